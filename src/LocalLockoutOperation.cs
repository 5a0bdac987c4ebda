using System;
using System.Xml.Serialization;

using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
	/// <summary>
	/// This encapsulates GPIB local lockout command.
	/// </summary>
	[Serializable]
	public class LocalLockoutOperation : GpibOperation
	{
		/// <summary>
		/// This is constructor for serialization.
		/// </summary>
		public LocalLockoutOperation() : this(new InterfaceInfo()){}

		/// <summary>
		/// This is constructor.
		/// </summary>
		/// <param name="interfaceInfo">This means interface properties</param>
		public LocalLockoutOperation(InterfaceInfo interfaceInfo) : base(interfaceInfo){}

		/// <summary>
		/// This is copy constructor.
		/// </summary>
		/// <param name="operation">Local lockout operation object to be copied</param>
		protected LocalLockoutOperation(LocalLockoutOperation operation) : base(operation){}

		/// <summary>
		/// This method gets operation name.
		/// </summary>
		/// <returns>String of operation name.</returns>
		protected override string GetOperationName()
		{
			// This fixed text is what OperationName returns for local lockout.
			return "Local Lockout";
		}

		/// <summary>
		/// This method means deep copy.
		/// </summary>
		public new LocalLockoutOperation Copy()
		{
			// The cast holds because Clone is overridden below to build a LocalLockoutOperation.
			return (LocalLockoutOperation) Clone();
		}

		/// <summary>
		/// This method means deep copy.
		/// </summary>
		public override object Clone()
		{
			// The copy constructor copies the interface settings, so the clone does not share them
			// with this object.
			return new LocalLockoutOperation(this);
		}

	}
}
