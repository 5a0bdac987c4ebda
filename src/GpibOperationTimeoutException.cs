using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
	/// <summary>
	/// This means operation timeout exceptions for GPIB interface.
	/// </summary>
	[Serializable]
	public class GpibOperationTimeoutException : InternalGpibErrorException
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="reason">Reason string returned from Agilent IO Library</param>
		/// <param name="resource">Resource name for GPIB interface</param>
		public GpibOperationTimeoutException(string reason, string resource) : base(reason, resource){}

		/// <summary>
		/// Constructor
		/// </summary>
		public GpibOperationTimeoutException(SerializationInfo info, StreamingContext context) : base(info, context){}

	}
}
