using System;
using System.Xml.Serialization;
using System.Threading;
using System.Globalization;

using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
	/// <summary>
	/// This encapsulates interface information.
	/// </summary>
	[Serializable]
	public class InterfaceInfo
	{
		// const for data members
		private const TerminatorType defaultTerminator = TerminatorType.LFandEOI;
		/// <summary>
		/// The default values are stored as strings, so a new instance holds "50", "22" and "0".
		/// </summary>
		private const int    defaultResponseTimeout   = 50;     // the measurement of response timeout
		private const int    defaultPrimaryAddress    = 22;
		private const int    defaultInterfaceNumber   = 0;
		/// <summary>
		/// GPIB primary addresses are limited to 0 to 30; AddressByVal enforces this on both get
		/// and set.
		/// </summary>
		private const int    gpibMinAddress           = 0;      // The  minimum value of GPIB primary address
		private const int    gpibMaxAddress           = 30;     // The  maximum value of GPIB primary address

		// data members
		private TerminatorType terminator;
		private string responseTimeout;           // the measurement of response timeout
		private string primaryAddress;
		private string interfaceNumber;

		/// <summary>
		/// This is constructor for serialization.
		/// </summary>
        public InterfaceInfo() : this(defaultTerminator, defaultResponseTimeout.ToString(), 
			defaultPrimaryAddress.ToString())
		{
		}

		/// <summary>
		/// This is constructor.
		/// </summary>
		/// <param name="terminator">Terminator type for Query</param>
		/// <param name="responseTimeout">Timeout to Query while returning response.</param>
		/// <param name="primaryAddress">GPIB primary address with String value</param>
		public InterfaceInfo(TerminatorType terminator, string responseTimeout, string primaryAddress) : 
			this(terminator, responseTimeout, primaryAddress, defaultInterfaceNumber.ToString())
		{
		}

		/// <summary>
		/// This is a constructor.
		/// </summary>
		/// <param name="terminator">Terminator type for Query</param>
		/// <param name="responseTimeout">Timeout to Query while returning response.</param>
		/// <param name="primaryAddress">GPIB primary address with String value</param>
		/// <param name="interfaceNumber">Interface number to identifying location in GPIB interface.</param>
		public InterfaceInfo(TerminatorType terminator, string responseTimeout, string primaryAddress, string interfaceNumber)
		{
           initClass(terminator, responseTimeout, primaryAddress, interfaceNumber);
		}

		/// <summary>
		/// This is initializer.
		/// </summary>
		/// <param name="terminator">Terminator type for Query</param>
		/// <param name="responseTimeout">Timeout to Query while returning response.</param>
		/// <param name="primaryAddress">GPIB primary address with String value</param>
		/// <param name="interfaceNumber">Interface number to identifying location in GPIB interface.</param>
		private void initClass(TerminatorType terminator, string responseTimeout, string primaryAddress, string interfaceNumber)
		{
			// Each setter throws on null or empty text, so a default-built instance is always
			// complete.
			this.terminator = terminator;
			// Only null or empty timeout text is rejected here; the numeric check happens on read
			// through TimeoutByVal.
			this.setTimeout(responseTimeout);
			this.setAddress(primaryAddress);
			this.setInterfaceNumber(interfaceNumber);
		}

		/// <summary>
		/// This is accessor for the field "terminator".
		/// </summary>
		[XmlIgnore]
		public TerminatorType Terminator
		{
            get
            {
				return this.terminator;
			}
			set
			{
				this.terminator = value;
			}
		}

		/// <summary>
		/// This is accessor for the field "responseTimeout".
		/// </summary>
		[XmlIgnore]
		public string Timeout
		{
            get
            {
				return this.responseTimeout;
			}
			set
			{
				this.setTimeout(value);
			}
		}

		/// <summary>
		/// This method sets the field "responseTimeout" by not converting string but copying string.
		/// </summary>
		private void setTimeout(string timeout)
		{
			if ((timeout != null) && (timeout.Length > 0))
			{
				this.responseTimeout = timeout;
			}
			else
			{
				// An empty timeout string is also reported as ArgumentNullException, not only a
				// null one.
				throw new ArgumentNullException();
			}
		}

		/// <summary>
		/// This is the accessor for the field "responseTimeout".
		/// </summary>
		[XmlIgnore]
		public int TimeoutByVal
		{
			get
			{
				 return this.getTimeoutByVal();
			}
			set
			{
				this.setTimeoutByVal(value);
			}
		}

		/// <summary>
		/// This method gets the field "responseTimeout" by converting string to int32 value.
		/// </summary>
		private int getTimeoutByVal()
		{	
			// Timeout text that is not numeric, or is out of int range, throws
			// InvalidOperationException here rather than when it was set.
			int _timeout = toInt(responseTimeout);
			if (_timeout < 0)
			{
				throw new InvalidOperationException();
			}
			return _timeout;
		}

		/// <summary>
		/// This method sets the field "responseTimeout" by converting int32 to string value.
		/// </summary>
		private void setTimeoutByVal(int timeout)
		{
			if (timeout >= 0)
			{
				this.setTimeout(timeout.ToString());
			}
			else
			{
				// A negative timeout throws the domain exception and leaves the stored text
				// unchanged.
				throw new InvalidTimeoutValueException();
			}
		}

		/// <summary>
		/// This is accessor for the field "primaryAddress".
		/// </summary>
		[XmlIgnore]
		public string Address
		{
            get
            {
				return this.primaryAddress;
			}
			set
			{
				this.setAddress(value);
			}
		}

		/// <summary>
		/// This method sets the field "primaryAddress" by not converting stirng but copying string.
		/// </summary>
		private void setAddress(string address)
		{
			// The string setter copies the text without a range check, so "31" is stored and only
			// fails when read through AddressByVal.
			if ((address != null) && (address.Length > 0))
			{
				primaryAddress = address;
			}
			else
			{
				throw new ArgumentNullException();
			}
		}

		/// <summary>
		/// This is accessor for the field "primaryAddress".
		/// </summary>
		[XmlIgnore]
		public int AddressByVal
		{
			get
			{
				return this.getAddressByVal();
			}
			set
			{
				this.setAddressByVal(value);
			}
		}

		/// <summary>
		/// This method gets the field "primaryAddress" by converting stirng to Int32 value.
		/// </summary>
		private int getAddressByVal()
		{	
			int _address = toInt(primaryAddress);

			// For example, "31" or "-1" passes the string setter but is rejected here.
			if ((_address < gpibMinAddress) || (_address > gpibMaxAddress))
			{
				throw new InvalidOperationException();
			}
			return _address;
			
		}

		/// <summary>
		/// This method sets the field "primaryAddress" by converting int32 to string value.
		/// </summary>
		private void setAddressByVal(int address)
		{
			// 0 and 30 are both valid, since the bounds are inclusive.
			if ((address >= gpibMinAddress) && (address <= gpibMaxAddress))
			{
				setAddress(address.ToString());
			}
			else
			{
				throw new InvalidGpibAddressValueException();
			}
		}

		/// <summary>
		/// This is accessor for the field "interfaceNumber".
		/// </summary>
		[XmlIgnore]
		public string InterfaceNumber
		{
            get
            {
				return this.interfaceNumber;
			}
			set
			{
				this.setInterfaceNumber(value);
			}
		}

		/// <summary>
		/// This method sets the field "interfaceNumber" by not converting stirng but copying string.
		/// </summary>
		private void setInterfaceNumber(string interfaceNumber)
		{
			// The interface number has a lower bound of 0 only; any non-negative value is
			// accepted.
			if ((interfaceNumber != null) && (interfaceNumber.Length > 0))
			{
				this.interfaceNumber = interfaceNumber;
			}
			else
			{
				throw new ArgumentNullException();
			}
		}

		/// <summary>
		/// This is accessor for the field "interfaceNumber".
		/// </summary>
		[XmlIgnore]
		public int InterfaceNumberByVal
		{
			get
			{
				return this.getInterfaceNumberByVal();
			}
			set
			{
				this.setInterfaceNumberByVal(value);
			}
		}

		/// <summary>
		/// This method gets the field "interfaceNumber" by converting stirng to Int32 value.
		/// </summary>
		private int getInterfaceNumberByVal()
		{	
			int _interfaceNumber = toInt(interfaceNumber);
			if (_interfaceNumber < 0)
			{
				throw new InvalidOperationException();
			}
			return _interfaceNumber;
		}

		/// <summary>
		/// This method sets the field "interfaceNumber" by converting int32 to string value.
		/// </summary>
		private void setInterfaceNumberByVal(int interfaceNumber)
		{
			if (interfaceNumber >= 0)
			{
				this.setInterfaceNumber(interfaceNumber.ToString());
			}
			else
			{
				throw new InvalidGpibInterfaceNumberValueException();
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
                // Parsing uses the invariant culture and truncates the fraction, so "5.9" gives 5.
                double val_double = double.Parse(valString, CultureInfo.InvariantCulture);
                // The range check comes before the cast, because a double above int.MaxValue would
                // not cast to a meaningful int.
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
                throw new InvalidOperationException(string.Empty, e);
            }
            catch (OverflowException e)
            {
                throw new InvalidOperationException(string.Empty, e);
            }
            return val;
        }

		/// <summary>
		/// This is accessor to get or set the set of data members(properties and variable).
		/// </summary>
		public InterfaceInformationSet InterfaceInfoSet
		{
            get
            {
				return this.getInterfaceInfoSet();
			}
			set
			{
				this.setInterfaceInfoSet(value);
			}
		}

		/// <summary>
		/// This method gets the entire set of data members(properties and variable).
		/// </summary>
		/// <returns>The set of data members(properties and variable) of this InterfaceInfo</returns>
		private InterfaceInformationSet getInterfaceInfoSet()
		{
			// The set takes the stored strings directly, not the parsed values, so invalid text
			// round-trips unchanged.
			return new InterfaceInformationSet(Terminator, Timeout, Address, InterfaceNumber);
		}

		/// <summary>
		/// This method sets all data members.
		/// </summary>
		/// <param name="infoSet">The set of data members(properties and variable)</param>
		private void setInterfaceInfoSet(InterfaceInformationSet infoSet)
		{
			// A null set is ignored; a set holding null or empty strings throws
			// ArgumentNullException from initClass.
			if (infoSet != null)
			{
				this.initClass(infoSet.Terminator, infoSet.ResponseTimeout, 
					infoSet.PrimaryAddress, infoSet.InterfaceNumber);				
			}
		}

		/// <summary>
		/// This method means deep copy.
		/// </summary>
        public InterfaceInfo Copy()
		{
            // MemberwiseClone is enough for a full copy here, because the fields are an enum and
            // strings, which are immutable.
            return (InterfaceInfo) MemberwiseClone();
		}



		/// <summary>
		/// This is the set of all data members.
		/// </summary>
		[Serializable]
		public class InterfaceInformationSet
		{
			/// <summary>
			/// This means terminator type for Query.
			/// </summary>
			public TerminatorType Terminator;

			/// <summary>
			/// This means timeout to Query while returning response.
			/// </summary>
			public string ResponseTimeout;

			/// <summary>
			/// This means GPIB primary address with String value.
			/// </summary>
			public string PrimaryAddress;

			/// <summary>
			/// This means interface number to identifying location in GPIB interface.
			/// </summary>
			public string InterfaceNumber;

			/// <summary>
			/// This is constructor for serialization.
			/// </summary>
			public InterfaceInformationSet()
			{
                // These match the defaults of InterfaceInfo(), so an empty set rebuilds the
                // default settings.
                this.Terminator = defaultTerminator;
				this.ResponseTimeout = defaultResponseTimeout.ToString();
				this.PrimaryAddress = defaultPrimaryAddress.ToString();
				this.InterfaceNumber = defaultInterfaceNumber.ToString();
			}

			/// <summary>
			/// This is constructor.
			/// </summary>
			/// <param name="terminator">Terminator type for Query</param>
			/// <param name="responseTimeout">Timeout to Query while returning response.</param>
		    /// <param name="primaryAddress">GPIB primary address with String value</param>
			/// <param name="interfaceNumber">Interface number to identifying location in GPIB interface.</param>
			public InterfaceInformationSet(TerminatorType terminator, string responseTimeout, 
				string primaryAddress, string interfaceNumber)
			{
				this.Terminator = terminator;
				this.ResponseTimeout = responseTimeout;
				this.PrimaryAddress = primaryAddress;
				this.InterfaceNumber = interfaceNumber;
			}
		}
	}
}
