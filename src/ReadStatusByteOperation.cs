/*
 * Holds one text setting, the status byte output, on top of GpibOperation and names the operation
 * "Read Status Byte". The field is never null, because the constructors, the property setter and
 * the ReadStatusByteOpeSet setter all route null to string.Empty. Only ReadStatusByteOpeSet lacks
 * XmlIgnore, so XML serialization carries the state as one nested ReadStatusByteOperationSet.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
    [Serializable]
    public class ReadStatusByteOperation : GpibOperation
    {
        //
        // Members
        //

        private string statusByteOutput;
                
        //
        // Constructors
        //
        public ReadStatusByteOperation()
            : this(new InterfaceInfo())
        {
        }

        public ReadStatusByteOperation(InterfaceInfo interfaceInfo)
            : this(interfaceInfo, null)
        {
        }
        public ReadStatusByteOperation(InterfaceInfo interfaceInfo, string statusByteOutput)
            : base(interfaceInfo)
        {
            this.initClass(statusByteOutput);
        }
        /// <summary>
        /// Used by Clone. It copies the string reference, which is enough because strings are
        /// immutable, and hands the source to the base copy constructor.
        /// </summary>
        protected ReadStatusByteOperation(ReadStatusByteOperation operation)
            : base(operation)
        {
            this.initClass(operation.statusByteOutput);
        }
        void initClass(string statusByteOutput)
        {
            this.statusByteOutput = (statusByteOutput != null ? statusByteOutput : string.Empty);
        }


        //
        // Properties StatusByteOutput
        //
        [XmlIgnore]
        public string StatusByteOutput
        {
            get
            {
                return this.statusByteOutput;
            }
            set
            {
                this.statusByteOutput = (value != null ? value : string.Empty);
            }
        }

        //
        // Properties ReadStatusByteOpeSet
        //
        public ReadStatusByteOperationSet ReadStatusByteOpeSet
        {
            get
            {
                return this.getReadStatusByteOpeSet();
            }
            set
            {
                this.setReadStatusByteOpeSet(value);
            }
        }
        /// <summary>
        /// Returns a new snapshot on each call. Edits to it reach the operation only if the
        /// snapshot is assigned back through the property.
        /// </summary>
        ReadStatusByteOperationSet getReadStatusByteOpeSet()
        {
            return new ReadStatusByteOperationSet(this.StatusByteOutput);
        }
        /// <summary>
        /// A null set leaves the current value unchanged. A set whose field is null resets the
        /// value to empty.
        /// </summary>
        private void setReadStatusByteOpeSet(ReadStatusByteOperationSet operationSet)
        {
            if (operationSet != null)
            {
                this.initClass(operationSet.StatusByteOutput);
            }
        }


        //
        // OverRide methods
        //
        protected override string GetOperationName()
        {
            return "Read Status Byte";
        }

        //
        // local methods
        //
        public ReadStatusByteOperation Copy()
        {
            return (ReadStatusByteOperation)Clone();
        }
        public override object Clone()
        {
            return new ReadStatusByteOperation(this);
        }
                

        /// <summary>
        /// Serialization carrier. Its parameterless constructor lets XmlSerializer create it before
        /// filling the public field.
        /// </summary>
        [Serializable]
        public class ReadStatusByteOperationSet
        {
            public string StatusByteOutput;


            //
            // Constructors
            //
            public ReadStatusByteOperationSet()
            {
            }
            public ReadStatusByteOperationSet(string statusByteOutput)
            {
                this.StatusByteOutput = statusByteOutput;
            }
        }
    }
}
