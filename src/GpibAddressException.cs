using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
	/// <summary>
	/// This is for GPIB address exceptions.
	/// </summary>
	/// <remarks>
	/// This is abstract class. 
	/// </remarks>
	[Serializable]
	public abstract class GpibAddressException : NlsException
	{
		// address
		protected readonly int address;

		/// <summary>
		/// Constructor
		/// </summary>
		protected GpibAddressException(int address)
		{
			// The address is kept as given; this type does no range check, so the subclass or
			// caller decides what counts as a violation.
			this.address = address;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		protected GpibAddressException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The key must match the one written in GetObjectData, or a deserialized exception
			// loses its address.
			address = info.GetInt32(Qualify("address"));
		}

		/// <summary>
		/// Get the GPIB address. 
		/// </summary>
		public int Address
		{
			get
			{
				return address;
			}
		}

		/// <summary>
		/// Set GPIB address for serialization.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context) 
		{ 
			base.GetObjectData(info,context);
			// The base data is written first, then the address under the qualified key that the
			// serialization constructor reads back.
			info.AddValue(Qualify("address"), address);
		}

		/// <summary>
		/// Message creation method
		/// </summary>
		protected override NlsMessage CreateNlsMessage(string key)
		{
			// The address goes into the localized message as its argument, so message texts for
			// these keys can show it.
			return new NlsMessage(key, address);
		}
		
	}
}
