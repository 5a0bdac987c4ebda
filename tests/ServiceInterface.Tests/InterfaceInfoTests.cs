/*
 * Checks the settings of one instrument: numbers are kept as text and read or written through the
 * ByVal properties. Bad numbers are refused on write with their own exceptions and on read with
 * InvalidOperationException, and null or empty text is refused outright.
 */
using System;
using Xunit;

namespace Agilent.B1500.GpibInterface.ServiceInterface.Tests
{
	/// <summary>
	/// J1: interface settings of one instrument.
	/// </summary>
	public class InterfaceInfoTests
	{
		[Fact]
		public void NewSettingsHoldTheDefaultsAndNumbersGoThroughTheText()
		{
			InterfaceInfo info = new InterfaceInfo();
			Assert.Equal(TerminatorType.LFandEOI, info.Terminator);
			Assert.Equal("50", info.Timeout);
			Assert.Equal("22", info.Address);
			Assert.Equal("0", info.InterfaceNumber);

			info.AddressByVal = 30;
			info.TimeoutByVal = 0;
			info.InterfaceNumberByVal = 2;
			Assert.Equal("30", info.Address);
			Assert.Equal("0", info.Timeout);
			Assert.Equal("2", info.InterfaceNumber);

			info.Address = "5.9";
			// The fraction is dropped, not rounded: 5.9 reads as 5.
			Assert.Equal(5, info.AddressByVal);
		}

		[Fact]
		public void BadNumbersThrowTheirOwnExceptionAndKeepTheStoredText()
		{
			InterfaceInfo info = new InterfaceInfo();
			// 0 is accepted as an address while 31 and -1 are not. Each refused write leaves the
			// text stored before it, so the address stays 0 and the timeout 50.
			info.AddressByVal = 0;
			Assert.Throws<InvalidGpibAddressValueException>(() => info.AddressByVal = 31);
			Assert.Throws<InvalidGpibAddressValueException>(() => info.AddressByVal = -1);
			Assert.Throws<InvalidTimeoutValueException>(() => info.TimeoutByVal = -1);
			Assert.Throws<InvalidGpibInterfaceNumberValueException>(() => info.InterfaceNumberByVal = -1);
			Assert.Equal("0", info.Address);
			Assert.Equal("50", info.Timeout);
			Assert.Equal("0", info.InterfaceNumber);
		}

		[Fact]
		public void BadStoredTextIsRefusedOnRead()
		{
			// The constructor takes bad text without complaint, and the fault shows only when the
			// number is read. 1e10, past the range of int, is refused the same way.
			InterfaceInfo info = new InterfaceInfo(TerminatorType.EOI, "-1", "31", "abc");
			Assert.Throws<InvalidOperationException>(() => info.AddressByVal);
			Assert.Throws<InvalidOperationException>(() => info.TimeoutByVal);
			Assert.Throws<InvalidOperationException>(() => info.InterfaceNumberByVal);
			info.Address = "abc";
			Assert.Throws<InvalidOperationException>(() => info.AddressByVal);
			info.Timeout = "1e10";
			Assert.Throws<InvalidOperationException>(() => info.TimeoutByVal);
		}

		[Fact]
		public void NullOrEmptyTextIsRefused()
		{
			InterfaceInfo info = new InterfaceInfo();
			// An empty string counts as missing, like null, whether set on one property, through
			// the constructor or in a whole settings set.
			Assert.Throws<ArgumentNullException>(() => info.Address = null);
			Assert.Throws<ArgumentNullException>(() => info.Timeout = string.Empty);
			Assert.Throws<ArgumentNullException>(() => info.InterfaceNumber = null);
			Assert.Throws<ArgumentNullException>(() => new InterfaceInfo(TerminatorType.LF, "10", string.Empty));
			Assert.Throws<ArgumentNullException>(() => info.InterfaceInfoSet =
				new InterfaceInfo.InterfaceInformationSet(TerminatorType.LF, "10", null, "0"));
		}
	}
}
