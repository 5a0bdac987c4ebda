using System.Globalization;
using System.Resources;

namespace Agilent.B1500.Nls
{
	/// <summary>
	/// This is a message text of the message resource, with its arguments formatted into it.
	/// </summary>
	public class NlsMessage
	{
		// message resource, NlsMessage.resx beside this file
		private static readonly ResourceManager resources = new ResourceManager(typeof(NlsMessage));

		// data members
		private readonly string text;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="key">Key of the message text, which stands as the text where the resource has none</param>
		/// <param name="args">Arguments formatted into the message text</param>
		public NlsMessage(string key, params object[] args)
		{
			this.text = string.Format(CultureInfo.CurrentCulture,
				resources.GetString(key, CultureInfo.CurrentUICulture) ?? key, args);
		}

		/// <summary>
		/// This method gets the message text.
		/// </summary>
		public override string ToString()
		{
			return this.text;
		}
	}
}
