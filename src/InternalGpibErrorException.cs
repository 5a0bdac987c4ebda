using System;
using System.Text;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
	/// <summary>
	/// This means internal exceptions for GPIB interface.
	/// </summary>
	[Serializable]
	public class InternalGpibErrorException : GpibInterfaceException
	{
		// const for data members
		private const string reasonTag = "reason";
		private const string resourceTag = "resource";

		// data members 
		private string reason;
		private string resource;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="reason">Reason string returned from Agilent IO Library</param>
		/// <param name="resource">Resource name for GPIB interface</param>
		public InternalGpibErrorException(string reason, string resource)
		{
			 // Null reason or resource is stored as empty, so Reason and Resource never return
			 // null.
			 this.reason = (reason != null) ? reason : string.Empty;
			 this.resource = (resource != null) ? resource : string.Empty;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public InternalGpibErrorException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
            // These keys must match the ones written in GetObjectData, or a round trip through
            // serialization loses the reason and resource.
            reason = info.GetString(Qualify(reasonTag));
            resource = info.GetString(Qualify(resourceTag));
        }

		/// <summary>
		/// This is accessor for reason string
		/// </summary>
		public string Reason
		{
            get
            {
				return reason;
			}
        }

		/// <summary>
		/// This is accessor for resource
		/// </summary>
		public string Resource
		{
            get
            {
				return resource;
			}
        }
 
		/// <summary>
		/// Set reason and resource for serialization.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context) 
		{ 
			base.GetObjectData(info,context);

			// The base data is written first, then reason and resource under the same qualified
			// keys that the serialization constructor reads.
			info.AddValue(Qualify(reasonTag) , reason);
			info.AddValue(Qualify(resourceTag) , resource);
		}
	}
}
