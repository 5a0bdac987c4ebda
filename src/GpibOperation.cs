using System;
using System.Xml.Serialization;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
	/// <summary>
	/// This encapsulates GPIB operation.
	/// </summary>
	[Serializable]
	public class GpibOperation : ICloneable
	{
        /// <summary>
		/// This means interface properties. 
		/// </summary>
		private   InterfaceInfo      interfaceInfo;

		/// <summary>
		/// This is constructor for serialization.
		/// </summary>
		public GpibOperation() : this(new InterfaceInfo()){}

		/// <summary>
		/// This is constructor.
		/// </summary>
		/// <param name="interfaceInfo">This means interface properties</param>
		public GpibOperation(InterfaceInfo interfaceInfo)
		{
			// A null interfaceInfo throws ArgumentNullException, so every operation always holds
			// an InterfaceInfo.
			initClass(interfaceInfo);
		}

		/// <summary>
		/// This is copy constructor.
		/// </summary>
		/// <param name="operation">GPIB operation object to be copied</param>
		protected GpibOperation(GpibOperation operation)
		{
            // The interface settings are copied, so changing the clone's address or timeout leaves
            // the source operation unchanged.
            initClass(operation.interfaceInfo.Copy());
		}

		/// <summary>
		/// This is common initializer.
		/// </summary>
		/// <param name="interfaceInfo">This means interface properties</param>
		private void initClass(InterfaceInfo interfaceInfo)
		{
			if (interfaceInfo != null)
			{
				this.interfaceInfo = interfaceInfo;
			}
			else
			{
				// This guard is shared by construction and by the GpibOpeSet setter, so a set
				// whose InterfaceInfo is null throws rather than clearing the field.
				throw new ArgumentNullException();
			}
		}

		/// <summary>
		/// This is accessor to get the field "interfaceInfo".
		/// </summary>
		[XmlIgnore]
		public InterfaceInfo InterfaceInfo
		{
            get
            {
				return this.interfaceInfo;
			}
		}

		/// <summary>
		/// This gets operation name.
		/// </summary>
		[XmlIgnore]
		public string OperationName
		{ 
            get
            {
				return this.GetOperationName();
			}
		}

		/// <summary>
		/// This method gets operation or command name.
		/// </summary>
		/// <returns>String of operation name.</returns>
		protected virtual string GetOperationName()
		{
			// The base operation has no name; each subclass returns its own fixed text.
			return string.Empty;
		}

		/// <summary>
		/// This is accessor to get or set the set of data members(properties and variable).
		/// </summary>
		public GpibOperationSet GpibOpeSet
		{
            get
            {
				return this.getGpibOpeSet();
			}
			set
			{
				this.setGpibOpeSet(value);
			}
		}

		/// <summary>
		/// This method gets the whole set of data members(properties and variable).
		/// </summary>
		/// <returns>The set of data members(properties and variable) of this GPIB operation</returns>
		private GpibOperationSet getGpibOpeSet()
		{
			// The set holds the live InterfaceInfo rather than a copy, so editing the returned
			// set's InterfaceInfo changes this operation.
			return new GpibOperationSet(this.InterfaceInfo);
		}

		/// <summary>
		/// This method sets all data members.
		/// </summary>
		/// <param name="operationSet">The set of data members(properties and variable)</param>
		private void setGpibOpeSet(GpibOperationSet operationSet)
		{
            // A null set is ignored and the current interface settings stay as they are.
            if (operationSet != null)
			{
				this.initClass(operationSet.InterfaceInfo);
			}
		}

		/// <summary>
		/// This method means deep copy.
		/// </summary>
		public GpibOperation Copy()
		{
            return (GpibOperation) Clone();
		}

        /// <summary>
		/// This method means deep copy.
		/// </summary>
		public virtual object Clone()
		{
			// Subclasses override Clone so that Copy and Clone return their own type; without the
			// override a copy would lose the subclass.
			return new GpibOperation(this);
		}



		/// <summary>
		/// This is the set of all data members.
		/// </summary>
		[Serializable]
		public class GpibOperationSet
		{
			/// <summary>
			/// This means interface properties. 
			/// </summary>
			public InterfaceInfo InterfaceInfo;

			/// <summary>
			/// This is constructor.
			/// </summary>
			public GpibOperationSet()
			{
				this.InterfaceInfo  = new InterfaceInfo();
			}

			/// <summary>
			/// This is constructor.
			/// </summary>
			/// <param name="interfaceInfo">This means interface properties</param>
			public GpibOperationSet(InterfaceInfo interfaceInfo)
			{
				this.InterfaceInfo = interfaceInfo;
			}
		}
	}
		

}
