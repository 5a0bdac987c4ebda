using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
	/// <summary>
	/// This means IOLib is not installed exceptions for GPIB interface.
	/// </summary>
	[Serializable]
	public class IoLibraryNotInstalledException : GpibInterfaceException
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public IoLibraryNotInstalledException(){}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public IoLibraryNotInstalledException(SerializationInfo info, StreamingContext context) : base(info, context){}

	}
}
