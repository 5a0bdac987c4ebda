using System;
using System.Runtime.Serialization;

namespace Agilent.B1500.Nls
{
	/// <summary>
	/// This is the base of exceptions whose message comes from the message resource.
	/// </summary>
	[Serializable]
	public class NlsException : Exception
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public NlsException(){}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="e">Exception to be wrapped, kept as InnerException</param>
		public NlsException(Exception e) : base(null, e){}

		/// <summary>
		/// Constructor
		/// </summary>
		protected NlsException(SerializationInfo info, StreamingContext context) : base(info, context){}

		/// <summary>
		/// Get the message text for the class name of this exception.
		/// </summary>
		public override string Message
		{
			get
			{
				return this.CreateNlsMessage(this.GetType().Name).ToString();
			}
		}

		/// <summary>
		/// Message creation method
		/// </summary>
		/// <param name="key">Key of the message text</param>
		protected virtual NlsMessage CreateNlsMessage(string key)
		{
			return new NlsMessage(key);
		}

		/// <summary>
		/// This method gets the serialization key of a field of this exception class.
		/// </summary>
		/// <param name="name">Name of the field</param>
		protected string Qualify(string name)
		{
			return this.GetType().FullName + "." + name;
		}
	}
}
