/*
 * Holds the settings of a read step as text on top of GpibOperation: a count, a delimiter and
 * several output fields, plus the operation name "Read" and cloning. Every constructor goes
 * through initClass, which turns null into string.Empty and a null or empty count into "0", so no
 * getter returns null. Count is kept as text; CountByVal parses it on each access and rejects
 * negative, non-numeric or out-of-range text. Among this class's properties only ReadOpeSet lacks
 * XmlIgnore, so XmlSerializer carries the whole state as one nested ReadOperationSet, whose setter
 * applies the same normalisation again.
 */
using System;
using System.Xml.Serialization;
using System.Globalization;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
    [Serializable]
    public class ReadOperation : GpibOperation
    {
        //
        // Members
        //

        string count;
        /// <summary>
        /// Every string field here is non-null once constructed. initClass and each setter replace
        /// null with string.Empty, and count is set only through setCount, which also turns null or
        /// empty into "0".
        /// </summary>
        string delimiter;
        string readCountOutput;
        string readStringOutput;
        string stringTerminatedOutput;
        string readValueOutput;
        string readValuesOutput;
        string valueCountOutput;
        string prefixStringOutput;
        string postfixStringOutput;
        //
        // Constructors
        //
        public ReadOperation()
            : this(new InterfaceInfo())
        {
        }

        /// <summary>
        /// Leaves every optional setting unset, so count ends up "0" and all other fields end up
        /// empty.
        /// </summary>
        public ReadOperation(InterfaceInfo interfaceInfo)
            : this(interfaceInfo, null, null, null, null)
        {
        }
        /// <summary>
        /// Short form for a count-and-string read. Delimiter and the value, value-count, prefix and
        /// postfix outputs are passed as null and become empty strings.
        /// </summary>
        public ReadOperation(InterfaceInfo interfaceInfo, string count, string readCountOutput, string readStringOutput, string stringTerminatedOutput)
            : this(interfaceInfo, count, null, readCountOutput, readStringOutput, stringTerminatedOutput, null, null, null, null, null)
        {
        }
        public ReadOperation(InterfaceInfo interfaceInfo, string count, string delimiter, string readCountOutput, string readStringOutput, string stringTerminatedOutput, string readValueOutput, string readValuesOutput, string valueCountOutput, string prefixStringOutput, string postfixStringOutput)
            : base(interfaceInfo)
        {
            this.initClass(count, delimiter, readCountOutput, readStringOutput, stringTerminatedOutput, readValueOutput, readValuesOutput, valueCountOutput, prefixStringOutput, postfixStringOutput);
        }
        /// <summary>
        /// Backs Clone. Copying the string references gives an independent instance for these
        /// fields because strings are immutable. The source is also handed to the base copy
        /// constructor.
        /// </summary>
        protected ReadOperation(ReadOperation operation)
            : base(operation)
        {
            this.initClass(operation.count, operation.delimiter, operation.readCountOutput, operation.readStringOutput, operation.stringTerminatedOutput, operation.readValueOutput, operation.readValuesOutput, operation.valueCountOutput, operation.prefixStringOutput, operation.postfixStringOutput);
        }

        /// <summary>
        /// Shared by all constructors and by the ReadOpeSet setter, so every entry point applies
        /// the same rules. It overwrites all ten fields, so a set with missing values resets those
        /// fields to defaults instead of keeping the old ones.
        /// </summary>
        void initClass(string count, string delimiter, string readCountOutput, string readStringOutput, string stringTerminatedOutput, string readValueOutput, string readValuesOutput, string valueCountOutput, string prefixStringOutput, string postfixStringOutput)
        {
            this.setCount(count);
            this.delimiter = (delimiter != null ? delimiter : string.Empty);
            this.readCountOutput = (readCountOutput != null ? readCountOutput : string.Empty);
            this.readStringOutput = (readStringOutput != null ? readStringOutput : string.Empty);
            this.stringTerminatedOutput = (stringTerminatedOutput != null ? stringTerminatedOutput : string.Empty);
            this.readValueOutput = (readValueOutput != null ? readValueOutput : string.Empty);
            this.readValuesOutput = (readValuesOutput != null ? readValuesOutput : string.Empty);
            this.valueCountOutput = (valueCountOutput != null ? valueCountOutput : string.Empty);
            this.prefixStringOutput = (prefixStringOutput != null ? prefixStringOutput : string.Empty);
            this.postfixStringOutput = (postfixStringOutput != null ? postfixStringOutput : string.Empty);
        }

        //
        // Properties Count
        //
        [XmlIgnore]
        public string Count
        {
            get
            {
                return this.count;
            }
            set
            {
                this.setCount(value);
            }
        }
        /// <summary>
        /// No numeric check happens here. "abc" is stored as is and fails only later in CountByVal,
        /// while null or "" becomes "0".
        /// </summary>
        void setCount(string count)
        {
            if (count != null && count.Length > 0)
            {
                this.count = count;
            }
            else
            {
                this.count = "0";
            }
        }

        //
        // Properties CountByVal
        //
        [XmlIgnore]
        public int CountByVal
        {
            get
            {
                return this.getCountByVal();
            }
            set
            {
                this.setCountByVal(value);
            }
        }
        /// <summary>
        /// Parses the stored text on every call. "3.7" gives 3 because the cast truncates, and "-2"
        /// parses but is rejected here with InvalidOperationException.
        /// </summary>
        int getCountByVal()
        {
            int val = this.toInt(this.count);
            if (val < 0)
            {
                throw new InvalidOperationException();
            }
            return val;
        }
        /// <summary>
        /// Zero is accepted and stored as "0". A negative value throws before count is touched, so
        /// the previous value stays.
        /// </summary>
        void setCountByVal(int count)
        {
            if (count >= 0)
            {
                this.setCount(count.ToString());
                return;
            }
            throw new ArgumentOutOfRangeException();
        }
        /// <summary>
        /// Parses through double, so fractional or exponent text such as "1e3" (1000) is accepted.
        /// The invariant culture makes "." the decimal separator whatever the machine's locale.
        /// </summary>
        int toInt(string valString)
        {
            int ret = 0;
            try
            {
                double dVal = double.Parse(valString, CultureInfo.InvariantCulture);
                // The range is checked before the cast because casting an out-of-range double to
                // int in unchecked code gives an unspecified value rather than throwing. For
                // example, "3e10" falls outside the range and is rejected.
                if (dVal >= int.MinValue && dVal <= int.MaxValue)
                {
                    ret = (int)dVal;
                }
                else
                {
                    // Thrown inside the try so that the OverflowException catch below wraps it the
                    // same way as a parse overflow. "NaN" also lands here because both comparisons
                    // are false for it.
                    throw new OverflowException();
                }
            }
            catch (FormatException exp)
            {
                // Every failure surfaces as InvalidOperationException, with the original exception
                // kept as InnerException, so callers need to catch only one type.
                throw new InvalidOperationException(string.Empty, exp);
            }
            catch (OverflowException exp)
            {
                throw new InvalidOperationException(string.Empty, exp);
            }
            return ret;
        }

        //
        // Properties Delimiter
        //
        [XmlIgnore]
        public string Delimiter
        {
            get
            {
                return this.delimiter;
            }
            set
            {
                this.delimiter = (value != null ? value : string.Empty);
            }
        }

        //
        // Properties ReadCountOutput
        //
        [XmlIgnore]
        public string ReadCountOutput
        {
            get
            {
                return this.readCountOutput;
            }
            set
            {
                this.readCountOutput = (value != null ? value : string.Empty);
            }
        }

        //
        // Properties ReadStringOutput
        //
        [XmlIgnore]
        public string ReadStringOutput
        {
            get
            {
                return this.readStringOutput;
            }
            set
            {
                this.readStringOutput = (value != null ? value : string.Empty);
            }
        }

        //
        // Properties StringTerminatedOutput
        //
        [XmlIgnore]
        public string StringTerminatedOutput
        {
            get
            {
                return this.stringTerminatedOutput;
            }
            set
            {
                this.stringTerminatedOutput = (value != null ? value : string.Empty);
            }
        }

        //
        // Properties ReadValueOutput
        //
        [XmlIgnore]
        public string ReadValueOutput
        {
            get
            {
                return this.readValueOutput;
            }
            set
            {
                this.readValueOutput = (value != null ? value : string.Empty);
            }
        }

        //
        // Properties ReadValuesOutput
        //
        [XmlIgnore]
        public string ReadValuesOutput
        {
            get
            {
                return this.readValuesOutput;
            }
            set
            {
                this.readValuesOutput = (value != null ? value : string.Empty);
            }
        }

        //
        // Properties ValueCountOutput
        //
        [XmlIgnore]
        public string ValueCountOutput
        {
            get
            {
                return this.valueCountOutput;
            }
            set
            {
                this.valueCountOutput = (value != null ? value : string.Empty);
            }
        }

        //
        // Properties PrefixStringOutput
        //
        [XmlIgnore]
        public string PrefixStringOutput
        {
            get
            {
                return this.prefixStringOutput;
            }
            set
            {
                this.prefixStringOutput = (value != null ? value : string.Empty);
            }
        }

        //
        // Properties PostfixStringOutput
        //
        [XmlIgnore]
        public string PostfixStringOutput
        {
            get
            {
                return this.postfixStringOutput;
            }
            set
            {
                this.postfixStringOutput = (value != null ? value : string.Empty);
            }
        }

        
        //
        // Properties ReadOpeSet
        //
        public ReadOperationSet ReadOpeSet
        {
            // Builds a fresh snapshot on each read, so edits to the returned object do not change
            // this operation until it is assigned back.
            get
            {
                return this.getReadOpeSet();
            }
            set
            {
                this.setReadOpeSet(value);
            }
        }
        ReadOperationSet getReadOpeSet()
        {
            return new ReadOperationSet(this.Count, this.Delimiter, this.ReadCountOutput, this.ReadStringOutput, this.StringTerminatedOutput, this.ReadValueOutput, this.ReadValuesOutput, this.ValueCountOutput, this.PrefixStringOutput, this.PostfixStringOutput);
        }
        private void setReadOpeSet(ReadOperationSet operationSet)
        {
            // A null set is ignored and the current values stay. Otherwise every field is
            // replaced, with nulls in the set turned into the defaults.
            if (operationSet != null)
            {
                this.initClass(operationSet.Count, operationSet.Delimiter, operationSet.ReadCountOutput, operationSet.ReadStringOutput, operationSet.StringTerminatedOutput, operationSet.ReadValueOutput, operationSet.ReadValuesOutput, operationSet.ValueCountOutput, operationSet.PrefixStringOutput, operationSet.PostfixStringOutput);
            }
        }

        
        //
        // OverRide methods
        //
        protected override string GetOperationName()
        {
            return "Read";
        }

        //
        // local methods
        //
        public ReadOperation Copy()
        {
            // The cast matches the type that Clone in this class constructs.
            return (ReadOperation)Clone();
        }
        public override object Clone()
        {
            return new ReadOperation(this);
        }
        
        
        /// <summary>
        /// Plain data carrier for XML. Its public fields and parameterless constructor are what
        /// XmlSerializer needs. The fields may hold null, which the owner normalises only when the
        /// set is assigned back.
        /// </summary>
        [Serializable]
        public class ReadOperationSet
        {
            public string Count;
            public string Delimiter;
            public string ReadCountOutput;
            public string ReadStringOutput;
            public string StringTerminatedOutput;
            public string ReadValueOutput;
            public string ReadValuesOutput;
            public string ValueCountOutput;
            public string PrefixStringOutput;
            public string PostfixStringOutput;
            
                        
            //
            // Constructors
            //
            public ReadOperationSet()
            {
            }
            public ReadOperationSet(string count, string delimiter, string readCountOutput, string readStringOutput, string stringTerminatedOutput, string readValueOutput, string readValuesOutput, string valueCountOutput, string prefixStringOutput, string postfixStringOutput)
            {
                this.Count = count;
                this.Delimiter = delimiter;
                this.ReadCountOutput = readCountOutput;
                this.ReadStringOutput = readStringOutput;
                this.StringTerminatedOutput = stringTerminatedOutput;
                this.ReadValueOutput = readValueOutput;
                this.ReadValuesOutput = readValuesOutput;
                this.ValueCountOutput = valueCountOutput;
                this.PrefixStringOutput = prefixStringOutput;
                this.PostfixStringOutput = postfixStringOutput;
            }
        }

    }
}
