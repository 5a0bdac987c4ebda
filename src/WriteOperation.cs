/*
 * Holds a write step's text and an ordered list of parameter strings on top of GpibOperation,
 * named "Write". The parameter list is exposed as a live StringCollection with no setter, so
 * callers edit it in place. Copies and the WriteOpeSet snapshot both go through arrays, so neither
 * shares the collection with this instance. XML serialization carries the state only through
 * WriteOpeSet, because the other properties are marked XmlIgnore.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml.Serialization;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
    [Serializable]
    public class WriteOperation : GpibOperation
    {
        //
        // Members
        //

        private string writeString;
        private StringCollection writeParameters;        
        //
        // Constructors
        //
        public WriteOperation()
            : this(new InterfaceInfo())
        {
        }

        public WriteOperation(InterfaceInfo interfaceInfo)
            : this(interfaceInfo, string.Empty)
        {
        }
        public WriteOperation(InterfaceInfo interfaceInfo, string writeString)
            : this(interfaceInfo, writeString, null)
        {
        }
        public WriteOperation(InterfaceInfo interfaceInfo, string writeString, string[] writeParameters)
            : base(interfaceInfo)
        {
            this.initClass(writeString, writeParameters);
        }
        protected WriteOperation(WriteOperation operation)
            : base(operation)
        {
            // Copies the elements into a new array instead of sharing the collection, so later
            // edits to the clone's parameters do not reach the source.
            string[] parameters = new string[operation.writeParameters.Count];
            operation.writeParameters.CopyTo(parameters, 0);
            this.initClass(operation.writeString, parameters);
        }
        void initClass(string writeString, string[] writeParameters)
        {
            this.writeString = (writeString != null ? writeString : string.Empty);
            // A new collection is created on every call. Assigning WriteOpeSet therefore replaces
            // the collection, and a reference obtained earlier from WriteParameters no longer
            // affects this operation.
            this.writeParameters = new StringCollection();

            // A null array yields an empty collection, so WriteParameters is never null.
            if (writeParameters != null)
            {
                this.writeParameters.AddRange(writeParameters);
            }
        }

        
        //
        // Properties WriteString
        //
        [XmlIgnore]
        public string WriteString
        {
            get
            {
                return this.writeString;
            }
            set
            {
                this.writeString = (value != null ? value : string.Empty);
            }
        }

        //
        // Properties WriteParameters
        //
        [XmlIgnore]
        public StringCollection WriteParameters
        {
            get
            {
                return this.writeParameters;
            }
        }

        //
        // Properties WriteOpeSet
        //
        public WriteOperationSet WriteOpeSet
        {
            get
            {
                return this.getWriteOpeSet();
            }
            set
            {
                this.setWriteOpeSet(value);
            }
        }
        /// <summary>
        /// The array is a copy, so changing the returned set leaves this operation unchanged until
        /// the set is assigned back.
        /// </summary>
        WriteOperationSet getWriteOpeSet()
        {
            string[] param = new string[this.WriteParameters.Count];
            this.WriteParameters.CopyTo(param, 0);
            return new WriteOperationSet(this.WriteString, param);
        }
        void setWriteOpeSet(WriteOperationSet operationSet)
        {
            // A null set is ignored. Otherwise both the string and the whole parameter list are
            // replaced.
            if (operationSet != null)
            {
                this.initClass(operationSet.WriteString, operationSet.WriteParameters);
            }
        }


        //
        // OverRide methods
        //
        protected override string GetOperationName()
        {
            return "Write";
        }

        //
        // local methods
        //
        public WriteOperation Copy()
        {
            return (WriteOperation)Clone();
        }
        public override object Clone()
        {
            return new WriteOperation(this);
        }


        /// <summary>
        /// Serialization carrier with public fields and a parameterless constructor. Its
        /// WriteParameters may be null, which initClass turns into an empty list.
        /// </summary>
        [Serializable]
        public class WriteOperationSet
        {
            public string WriteString; // not XmlIgnore
            public string[] WriteParameters; // not XmlIgnore


            //
            // Constructors
            //
            public WriteOperationSet()
            {
            }
            public WriteOperationSet(string writeString, string[] writeParameters)
            {
                this.WriteString = writeString;
                this.WriteParameters = writeParameters;
            }
        }

    }
}
