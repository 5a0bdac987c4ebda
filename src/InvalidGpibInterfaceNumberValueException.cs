using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
	/// <summary>
	/// This represents invalid GPIB interface number exceptions.
	/// </summary>
	[Serializable]
	public class InvalidGpibInterfaceNumberValueException : GpibInterfaceException
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public InvalidGpibInterfaceNumberValueException(){}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public InvalidGpibInterfaceNumberValueException(SystemException e) : base(e){}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="e">an ,instance of GpibInterfaceException</param>
		public InvalidGpibInterfaceNumberValueException(GpibInterfaceException e) : base(e){}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public InvalidGpibInterfaceNumberValueException(SerializationInfo info, StreamingContext context) : base(info, context){}

	}
}
