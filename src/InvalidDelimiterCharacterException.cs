using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
	/// <summary>
	/// This is exceptions for INV_DELIMIT_VALUE.
	/// </summary>
	[Serializable]
	public class InvalidDelimiterCharacterException : GpibInterfaceException
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public InvalidDelimiterCharacterException(){}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public InvalidDelimiterCharacterException(SystemException e) : base(e){}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="e">an ,instance of GpibInterfaceException</param>
		public InvalidDelimiterCharacterException(GpibInterfaceException e) : base(e){}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public InvalidDelimiterCharacterException(SerializationInfo info, StreamingContext context) : base(info, context){}

	}
}
