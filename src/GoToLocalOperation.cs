using System;
using System.Xml.Serialization;

using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
	/// <summary>
	/// This encapsulates GPIB go to local command.
	/// </summary>
	[Serializable]
	public class GoToLocalOperation : GpibOperation
	{
		/// <summary>
		/// This is constructor for serialization.
		/// </summary>
		public GoToLocalOperation() : this(new InterfaceInfo()){}

		/// <summary>
		/// This is constructor.
		/// </summary>
		/// <param name="interfaceInfo">This means interface properties</param>
		public GoToLocalOperation(InterfaceInfo interfaceInfo) : base(interfaceInfo){}

		/// <summary>
		/// This is copy constructor.
		/// </summary>
		/// <param name="operation">Go to local operation object to be copied</param>
		protected GoToLocalOperation(GoToLocalOperation operation) : base(operation){}

		/// <summary>
		/// This method gets operation name.
		/// </summary>
		/// <returns>String of operation name.</returns>
		protected override string GetOperationName()
		{
			// This fixed text is what OperationName returns for go to local.
			return "Go To Local";
		}

		/// <summary>
		/// This method means deep copy.
		/// </summary>
		public new GoToLocalOperation Copy()
		{
			// The cast holds because Clone is overridden below to build a GoToLocalOperation.
			return (GoToLocalOperation) Clone();
		}

		/// <summary>
		/// This method means deep copy.
		/// </summary>
		public override object Clone()
		{
			// The clone gets its own copy of the interface settings through the base copy
			// constructor.
			return new GoToLocalOperation(this);
		}

	}
}
