using System;
using System.Xml.Serialization;
using System.Collections.Specialized;
using System.Globalization;
using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
	/// <summary>
	/// This encapsulates query operation. 
	/// </summary>
	[Serializable]
	public class QueryOperation : GpibOperation
	{
		// const for data members of QueryOperation
		private const TerminatorType  defaultTerminator = TerminatorType.LFandEOI;

		// gpib query information
		private string           writeString;
		private StringCollection writeParameters;
		private TerminatorType   writeTerminator;
		private string           count;
		private string           delimiter;
		private string           readCountOutput;
		private string           readStringOutput;
		private TerminatorType   readTerminator;
		private string           stringTerminatedOutput;
		private string           readValueOutput;
		private string           readValuesOutput;
		private string           valueCountOutput;
		private string           prefixStringOutput;
		private string           postfixStringOutput;

		/// <summary>
		/// This is constructor for serialization.
		/// </summary>
		public QueryOperation() : this(new InterfaceInfo()){}

		/// <summary>
		/// This is constructor.
		/// </summary>
		/// <param name="interfaceInfo">This means interface properties</param>
		public QueryOperation(InterfaceInfo interfaceInfo) : this(interfaceInfo, string.Empty){}

		/// <summary>
		/// This is constructor.
		/// </summary>
		/// <param name="interfaceInfo">This means interface properties</param>
		/// <param name="writeString">Command for write</param>
		public QueryOperation(InterfaceInfo interfaceInfo, string writeString) : 
			this(interfaceInfo, writeString, null, null, null, null, null){}

		/// <summary>
		/// This is constructor.
		/// </summary>
		/// <param name="interfaceInfo">Interface information</param>
		/// <param name="writeString">Command for write</param>
		/// <param name="writeParameters">Parameters for command for write</param>
		/// <param name="count">Number of reading bytes</param>
		/// <param name="readCountOutput">Return data for byte count</param>
		/// <param name="readStringOutput">Return data for reading string</param>
		/// <param name="stringTerminatedOutput">Return data for string termination</param>
		public QueryOperation(InterfaceInfo interfaceInfo, string writeString, string[] writeParameters, string count,
			string readCountOutput, string readStringOutput, string stringTerminatedOutput) : base(interfaceInfo)
		{
			// Both terminators start at LFandEOI, and the delimiter and the value, prefix and
			// postfix outputs start empty, because this constructor does not take them.
			this.initClass(writeString, writeParameters, defaultTerminator, count, null, readCountOutput, readStringOutput, defaultTerminator, 
				stringTerminatedOutput, null, null, null, null, null);
		}

		/// <summary>
		/// This is copy constructor.
		/// </summary>
		/// <param name="operation">GPIB query command object to be copied</param>
		protected QueryOperation(QueryOperation operation) : base(operation)
		{
			// The parameters are copied into a new array, so the clone gets its own
			// StringCollection and edits to either list stay separate.
			string[] _writeParameters = new string[operation.writeParameters.Count];
			operation.writeParameters.CopyTo(_writeParameters, 0);
			this.initClass(operation.writeString, _writeParameters, operation.writeTerminator, operation.count, operation.delimiter, 
				operation.readCountOutput, operation.readStringOutput, operation.readTerminator,
				operation.stringTerminatedOutput, operation.readValueOutput, operation.readValuesOutput,
				operation.valueCountOutput, operation.prefixStringOutput, operation.postfixStringOutput);
		}

		/// <summary>
		/// This is common initializer.
		/// </summary>
		/// <param name="writeString">Command for write</param>
		/// <param name="writeParameters">Parameters for command for write</param>
		/// <param name="writeTerminator">Terminator type for write</param>
		/// <param name="count">Number of reading bytes</param>
		/// <param name="delimiter">Delimiter of separated value</param>
		/// <param name="readCountOutput">Return data for byte count</param>
		/// <param name="readStringOutput">Return data for reading string</param>
		/// <param name="readTerminator">Termination type for read</param>
		/// <param name="stringTerminatedOutput">Return data for string termination</param>
		/// <param name="readValueOutput">Return data for reading value</param>
		/// <param name="readValuesOutput">Return data for reading values</param>
		/// <param name="valueCountOutput">Return data for value count</param>
		/// <param name="prefixStringOutput">Return data for reading string with prefix</param>
		/// <param name="postfixStringOutput">Return data for reading string with postfix</param>
		private void initClass(string writeString, string[] writeParameters, TerminatorType writeTerminator, string count, string delimiter,
			string readCountOutput, string readStringOutput, TerminatorType readTerminator, string stringTerminatedOutput,
			string readValueOutput, string readValuesOutput, string valueCountOutput, string prefixStringOutput, string postfixStringOutput)
		{
			// Every string field is stored as empty rather than null, so readers never need a null
			// check.
			this.writeString = (writeString != null) ? writeString : string.Empty;
			// A new collection is always built, so a caller's array is never shared, and a null
			// array gives an empty list.
			this.writeParameters = new StringCollection();
			this.writeTerminator = writeTerminator;
			if (writeParameters != null)
			{
				this.writeParameters.AddRange(writeParameters);
			}
			// Count goes through setCount so that a null or empty count becomes "0".
			this.setCount(count);
			this.delimiter = (delimiter != null) ? delimiter : string.Empty;
			this.readCountOutput = (readCountOutput != null) ? readCountOutput : string.Empty;
			this.readStringOutput = (readStringOutput != null) ? readStringOutput : string.Empty;
			this.readTerminator = readTerminator;
			this.stringTerminatedOutput = (stringTerminatedOutput != null) ? stringTerminatedOutput : string.Empty;
			this.readValueOutput = (readValueOutput != null) ? readValueOutput : string.Empty;
			this.readValuesOutput = (readValuesOutput != null) ? readValuesOutput : string.Empty;
			this.valueCountOutput = (valueCountOutput != null) ? valueCountOutput : string.Empty;
			this.prefixStringOutput = (prefixStringOutput != null) ? prefixStringOutput : string.Empty;
			this.postfixStringOutput = (postfixStringOutput != null) ? postfixStringOutput : string.Empty;
		}

		/// <summary>
		/// This is accessor to get or set the field "writeString".
		/// </summary>
		[XmlIgnore]
		public string WriteString
		{
			get
			{
				return this.writeString;
			}
			set
			{
				this.writeString = (value != null) ? value : string.Empty;
			}
		}

		/// <summary>
		/// This is accessor to get the field "writeParameters".
		/// </summary>
		[XmlIgnore]
		public StringCollection WriteParameters
		{
			get
			{
				return this.writeParameters;
			}
		}

		/// <summary>
		/// This is accessor to get or set the field "count".
		/// </summary>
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
		/// This method sets the field "count".
		/// </summary>
		private void setCount(string count)
		{
			if ((count != null) && (count.Length > 0))
			{
				this.count = count;
			}
			else
			{
				// An empty or null count is stored as "0", so the getters never see an empty
				// string.
				this.count = "0";
			}
		}

		/// <summary>
		/// This is accessor to get or set the field "count".
		/// </summary>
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
		/// This is accessor to access the field "count" by integer value.
		/// </summary>
		private int getCountByVal()
		{	
			// Count is kept as text and may hold a non-number; a value that does not parse throws
			// InvalidOperationException here rather than on set.
			int _count = toInt(count);
			if (_count < 0)
			{
				// A stored negative count is rejected on read, since the byte count must be zero
				// or more.
				throw new InvalidOperationException();
			}
			return _count;
		}

		/// <summary>
		/// This is accessor to access the field "count" by integer value.
		/// </summary>
		private void setCountByVal(int count)
		{
			// Zero is accepted and means "0"; a negative value throws before anything is stored.
			if (count >= 0)
			{
				this.setCount(count.ToString());
			}
			else
			{
				throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// This method gets integer value from stirng.
		/// </summary>
		/// <param name="valString">String to be converted to integer</param>
		/// <returns>Integer value of the argument specified</returns>
		private int toInt(string valString)
		{
			int val = 0;
			try
			{
				// The text is parsed as a double with the invariant culture, so "12.7" works
				// whatever the machine locale, and the fraction is cut off, giving 12.
				double val_double = double.Parse(valString, CultureInfo.InvariantCulture);
				// The range is checked before the cast, because casting an out-of-range double to
				// int gives an unspecified result instead of throwing.
				if ((val_double >= int.MinValue) && (val_double <= int.MaxValue))
				{
                    val = (int)val_double;
				}
				else
				{
					throw new OverflowException();
				}
			}
			catch (FormatException e)
			{
                // Parse and range failures both come out as InvalidOperationException, with the
                // cause kept as the inner exception.
                throw new InvalidOperationException(string.Empty, e);
			}
			catch (OverflowException e)
			{
                throw new InvalidOperationException(string.Empty, e);
			}
			return val;
		}

		/// <summary>
		/// This is accessor to get or set the field "writeTerminator".
		/// </summary>
		[XmlIgnore]
		public TerminatorType WriteTerminator
		{
            get
            {
				return this.writeTerminator;
			}
			set
			{
				this.writeTerminator = value;
			}
		}

		/// <summary>
		/// This is accessor to get or set the field "delimiter".
		/// </summary>
		[XmlIgnore]
		public string Delimiter
		{
            get
            {
				return this.delimiter;
			}
			set
			{
				this.delimiter = (value != null) ? value : string.Empty;
			}
		}

		/// <summary>
		/// This is accessor to get or set the field "readCountOutput".
		/// </summary>
		[XmlIgnore]
		public string ReadCountOutput
		{
            get
            {
				return this.readCountOutput;
			}
			set
			{
				this.readCountOutput = (value != null) ? value : string.Empty;
			}
		}

		/// <summary>
		/// This is accessor to get or set the field "readStringOutput".
		/// </summary>
		[XmlIgnore]
		public string ReadStringOutput
		{
            get
            {
				return this.readStringOutput;
			}
			set
			{
				this.readStringOutput = (value != null) ? value : string.Empty;
			}
		}

		/// <summary>
		/// This is accessor to get or set the field "readTerminator".
		/// </summary>
		[XmlIgnore]
		public TerminatorType ReadTerminator
		{
            get
            {
				return this.readTerminator;
			}
			set
			{
				this.readTerminator = value;
			}
		}

		/// <summary>
		/// This is accessor to get or set the field "stringTerminatedOutput".
		/// </summary>
		[XmlIgnore]
		public string StringTerminatedOutput
		{
            get
            {
				return this.stringTerminatedOutput;
			}
			set
			{
				this.stringTerminatedOutput = (value != null) ? value : string.Empty;
			}
		}

		/// <summary>
		/// This is accessor to get or set the field "readValueOutput".
		/// </summary>
		[XmlIgnore]
		public string ReadValueOutput
		{
            get
            {
				return this.readValueOutput;
			}
			set
			{
				this.readValueOutput = (value != null) ? value : string.Empty;
			}
		}

		/// <summary>
		/// This is accessor to get or set the field "readValuesOutput".
		/// </summary>
		[XmlIgnore]
		public string ReadValuesOutput
		{
            get
            {
				return this.readValuesOutput;
			}
			set
			{
				this.readValuesOutput = (value != null) ? value : string.Empty;
			}
		}

		/// <summary>
		/// This is accessor to get or set the field "valueCountOutput".
		/// </summary>
		[XmlIgnore]
		public string ValueCountOutput
		{
            get
            {
				return this.valueCountOutput;
			}
			set
			{
				this.valueCountOutput = (value != null) ? value : string.Empty;
			}
		}

		/// <summary>
		/// This is accessor to get or set the field "prefixStringOutput".
		/// </summary>
		[XmlIgnore]
		public string PrefixStringOutput
		{
            get
            {
				return this.prefixStringOutput;
			}
			set
			{
				this.prefixStringOutput = (value != null) ? value : string.Empty;
			}
		}

		/// <summary>
		/// This is accessor to get or set the field "postfixStringOutput".
		/// </summary>
		[XmlIgnore]
		public string PostfixStringOutput
		{
            get
            {
				return this.postfixStringOutput;
			}
			set
			{
				this.postfixStringOutput = (value != null) ? value : string.Empty;
			}
		}

		/// <summary>
		/// This is accessor to get or set the set of data members(properties and variable).
		/// </summary>
		public QueryOperationSet QueryOpeSet
		{
            get
            {
				return this.getQueryOpeSet();
			}
			set
			{
				this.setQueryOpeSet(value);
			}
		}

		/// <summary>
		/// This method gets the entire set of data members(properties and variable).
		/// </summary>
		/// <returns>The set of data members(properties and variable) of this GPIB operation</returns>
		private QueryOperationSet getQueryOpeSet()
		{
			// The parameters are copied into an array, so changing the returned set does not
			// change this operation's list.
			string[] _writeParameters = new string[this.WriteParameters.Count];
			this.WriteParameters.CopyTo(_writeParameters, 0);

			return new QueryOperationSet(this.WriteString, _writeParameters, this.WriteTerminator, this.Count,
				this.Delimiter, this.ReadCountOutput, this.ReadStringOutput, this.ReadTerminator, this.StringTerminatedOutput,
				this.ReadValueOutput, this.ReadValuesOutput, this.ValueCountOutput, this.PrefixStringOutput,
				this.PostfixStringOutput);
		}

		/// <summary>
		/// This method sets all data members.
		/// </summary>
		/// <param name="operationSet">The set of data members(properties and variable)</param>
		private void setQueryOpeSet(QueryOperationSet operationSet)
		{
            // A null set leaves every field unchanged; a non-null set replaces all fields, and its
            // null strings become empty.
            if (operationSet != null)
			{
				this.initClass(operationSet.WriteString, operationSet.WriteParameters,
					operationSet.WriteTerminator, operationSet.Count, operationSet.Delimiter,
					operationSet.ReadCountOutput, operationSet.ReadStringOutput,
					operationSet.ReadTerminator, operationSet.StringTerminatedOutput,
					operationSet.ReadValueOutput, operationSet.ReadValuesOutput,
					operationSet.ValueCountOutput, operationSet.PrefixStringOutput,
					operationSet.PostfixStringOutput);
			}
		}

		/// <summary>
		/// This method gets operation name.
		/// </summary>
		/// <returns>String of operation name.</returns>
		protected override string GetOperationName()
		{
			// This fixed text is what OperationName returns for a query.
			return "Query";
		}

		/// <summary>
		/// This method means deep copy.
		/// </summary>
		public new QueryOperation Copy()
		{
			return (QueryOperation) Clone();
		}

		/// <summary>
		/// This method means deep copy.
		/// </summary>
		public override object Clone()
		{
			// The copy constructor copies every query field and the parameter list, as well as the
			// interface settings copied by the base constructor.
			return new QueryOperation(this);
		}



		/// <summary>
		/// This is the set of all data members.
		/// </summary>
		[Serializable]
		public class QueryOperationSet
		{
			//-----------------
			// data members
			//-----------------
			/// <summary>
			/// Command for write
			/// </summary>
			public string WriteString;
			/// <summary>
			/// Parameters for command for write
			/// </summary>
			public string[] WriteParameters;
			/// <summary>
			/// Terminator type for write
			/// </summary>
			public TerminatorType WriteTerminator;
			/// <summary>
			/// Number of reading bytes
			/// </summary>
			public string Count;
			/// <summary>
			/// Delimiter of separated value
			/// </summary>
			public string Delimiter;
			/// <summary>
			/// Return data for byte count
			/// </summary>
			public string ReadCountOutput;
			/// <summary>
			/// Return data for reading string
			/// </summary>
			public string ReadStringOutput;
			/// <summary>
			/// Termination type for read
			/// </summary>
			public TerminatorType ReadTerminator;
			/// <summary>
			/// Return data for string termination
			/// </summary>
			public string StringTerminatedOutput;
			/// <summary>
			/// Return data for reading value
			/// </summary>
			public string ReadValueOutput;
			/// <summary>
			/// Return data for reading values
			/// </summary>
			public string ReadValuesOutput;
			/// <summary>
			/// Return data for value count
			/// </summary>
			public string ValueCountOutput;
			/// <summary>
			/// Return data for reading string with prefix
			/// </summary>
			public string PrefixStringOutput;
			/// <summary>
			/// Return data for reading string with postfix
			/// </summary>
			public string PostfixStringOutput;

			/// <summary>
			/// This is constructor.
			/// </summary>
			public QueryOperationSet(){}

			/// <summary>
			/// This is constructor.
			/// </summary>
			/// <param name="writeString">Command for write</param>
			/// <param name="writeParameters">Parameters for command for write</param>
			/// <param name="writeTerminator">Terminator type for write</param>
			/// <param name="count">Number of reading bytes</param>
			/// <param name="delimiter">Delimiter of separated value</param>
			/// <param name="readCountOutput">Return data for byte count</param>
			/// <param name="readStringOutput">Return data for reading string</param>
			/// <param name="readTerminator">Termination type for read</param>
			/// <param name="stringTerminatedOutput">Return data for string termination</param>
			/// <param name="readValueOutput">Return data for reading value</param>
			/// <param name="readValuesOutput">Return data for reading values</param>
			/// <param name="valueCountOutput">Return data for value count</param>
			/// <param name="prefixStringOutput">Return data for reading string with prefix</param>
			/// <param name="postfixStringOutput">Return data for reading string with postfix</param>
			public QueryOperationSet(string writeString, string[] writeParameters, TerminatorType writeTerminator, string count, string delimiter,
				string readCountOutput, string readStringOutput, TerminatorType readTerminator, string stringTerminatedOutput,
				string readValueOutput, string readValuesOutput, string valueCountOutput, string prefixStringOutput, string postfixStringOutput)
			{
				// The fields are stored as given, including nulls; null handling happens only when
				// the set is applied in setQueryOpeSet.
				this.WriteString = writeString;
				this.WriteParameters = writeParameters;
				this.WriteTerminator = writeTerminator;
				this.Count = count;
				this.Delimiter = delimiter;
				this.ReadCountOutput = readCountOutput;
				this.ReadStringOutput = readStringOutput;
				this.ReadTerminator = readTerminator;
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
