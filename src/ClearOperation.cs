using System;
using System.Xml.Serialization;

using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
	/// <summary>
	/// This encapsulates GPIB device clear.
	/// </summary>
	[Serializable]
	public class ClearOperation : GpibOperation
	{
		/// <summary>
		/// This is constructor for serialization.
		/// </summary>
		public ClearOperation() : this(new InterfaceInfo()){}

		/// <summary>
		/// This is constructor.
		/// </summary>
		/// <param name="interfaceInfo">This means interface properties</param>
		public ClearOperation(InterfaceInfo interfaceInfo) : base(interfaceInfo){}

		/// <summary>
		/// This is copy constructor.
		/// </summary>
		/// <param name="operation">Clear operation object to be copied</param>
		protected ClearOperation(ClearOperation operation) : base(operation){}

		/// <summary>
		/// This method gets operation name.
		/// </summary>
		/// <returns>String of operation name.</returns>
		protected override string GetOperationName()
		{
			// This fixed text is what OperationName returns for a device clear.
			return "Device Clear";
		}

		/// <summary>
		/// This method means deep copy.
		/// </summary>
		public new ClearOperation Copy()
		{
			// The cast holds because Clone is overridden below to build a ClearOperation.
			return (ClearOperation) Clone();
		}

		/// <summary>
		/// This method means deep copy.
		/// </summary>
		public override object Clone()
		{
			// The copy constructor copies the interface settings, so the clone does not share them
			// with this object.
			return new ClearOperation(this);
		}

	}
}
