using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
	/// <summary>
	/// This means exceptions for GPIB interface.
	/// </summary>
	[Serializable]
	public class GpibInterfaceException : NlsException
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public GpibInterfaceException(){}
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="e">an ,instance of SystemException </param>
		public GpibInterfaceException(SystemException e) : base(e){}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="e">an ,instance of GpibInterfaceException</param>
		public GpibInterfaceException(GpibInterfaceException e) : base(e){}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public GpibInterfaceException(SerializationInfo info, StreamingContext context) : base(info, context){}
	}
}
