using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
	/// <summary>
	/// This is exceptions for B1500 GPIB address violation.
	/// </summary>
	[Serializable]
	public class B1500AddressException : GpibAddressException
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public B1500AddressException(int address) : base(address){}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public B1500AddressException(SerializationInfo info, StreamingContext context) : base(info, context){}
	}
}
