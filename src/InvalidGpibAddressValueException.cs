using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
	/// <summary>
	/// This represents invalid GPIB address exceptions.
	/// </summary>
	[Serializable]
	public class InvalidGpibAddressValueException : GpibInterfaceException
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public InvalidGpibAddressValueException(){}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public InvalidGpibAddressValueException(SystemException e) : base(e){}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="e">an ,instance of GpibInterfaceException</param>
		public InvalidGpibAddressValueException(GpibInterfaceException e) : base(e){}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public InvalidGpibAddressValueException(SerializationInfo info, StreamingContext context) : base(info, context){}

	}
}
