using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
	/// <summary>
	/// This means exceptions for INV_TIMEOUT_VALUE.
	/// </summary>
	[Serializable]
	public class InvalidTimeoutValueException : GpibInterfaceException
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public InvalidTimeoutValueException(){}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public InvalidTimeoutValueException(SystemException e) : base(e){}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="e">an ,instance of GpibInterfaceException</param>
		public InvalidTimeoutValueException(GpibInterfaceException e) : base(e){}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public InvalidTimeoutValueException(SerializationInfo info, StreamingContext context) : base(info, context){}

	}
}
