/*
 * Checks the exceptions' messages and serialized data: Message looks up text keyed by the class
 * name, which differs between classes and can carry arguments such as an address. It also checks
 * that a wrapped exception is kept as InnerException and that fields written with GetObjectData
 * come back through the serialization constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Xunit;

namespace Agilent.B1500.GpibInterface.ServiceInterface.Tests
{
	/// <summary>
	/// J9 and J10: error messages and error data.
	/// </summary>
	public class NlsExceptionTests
	{
		[Fact]
		public void RaisedExceptionHasItsOwnText()
		{
			InterfaceInfo info = new InterfaceInfo();
			InvalidGpibAddressValueException e = Assert.Throws<InvalidGpibAddressValueException>(() => info.AddressByVal = 31);
			Assert.Equal("The GPIB address must be from 0 to 30.", e.Message);
		}

		[Fact]
		public void EachExceptionClassHasItsOwnTextAndTheAddressTextNamesTheAddress()
		{
			Exception[] exceptions = new Exception[]
			{
				new B1500AddressException(17), new GpibInterfaceException(), new GpibOperationTimeoutException("r", "s"),
				new GpibResourceNotFoundException("r", "s"), new InternalGpibErrorException("r", "s"),
				new InvalidDelimiterCharacterException(), new InvalidGpibAddressValueException(),
				new InvalidGpibInterfaceNumberValueException(), new InvalidGpibResourceNameException("r", "s"),
				new InvalidTimeoutValueException(), new IoLibraryNotInstalledException(),
			};
			// A repeated message fails the test with that text as the reason, since HashSet.Add
			// returns false for it. 17 must appear in the address message because the address is
			// formatted into it.
			HashSet<string> texts = new HashSet<string>();
			foreach (Exception e in exceptions)
			{
				Assert.DoesNotContain(e.GetType().FullName, e.Message);
				Assert.True(texts.Add(e.Message), e.Message);
			}
			Assert.Contains("17", exceptions[0].Message);
		}

		[Fact]
		public void ExceptionWithoutItsOwnTextIsNamedByItsClass()
		{
			// The expected text is the key itself, the class name, which is what NlsMessage keeps
			// when the resource has no text for it.
			Assert.Equal("NlsException", new Agilent.B1500.Nls.NlsException().Message);
		}

		[Fact]
		public void WrappedExceptionIsKeptAsInnerException()
		{
			SystemException cause = new FormatException();
			GpibInterfaceException wrapper = new GpibInterfaceException(cause);
			Assert.Same(cause, wrapper.InnerException);
			// Wrapping nests: an exception of this family can itself be the inner exception of
			// another.
			Assert.Same(wrapper, new InvalidTimeoutValueException(wrapper).InnerException);
		}

		[Fact]
		public void SerializedDataIsReadBack()
		{
			B1500AddressException address = RoundTrip(new B1500AddressException(17),
				(info, context) => new B1500AddressException(info, context));
			Assert.Equal(17, address.Address);
			Assert.Contains("17", address.Message);

			GpibOperationTimeoutException timeout = RoundTrip(new GpibOperationTimeoutException("VI_ERROR_TMO", "GPIB0::17::INSTR"),
				(info, context) => new GpibOperationTimeoutException(info, context));
			Assert.Equal("VI_ERROR_TMO", timeout.Reason);
			Assert.Equal("GPIB0::17::INSTR", timeout.Resource);
		}

		/// <summary>
		/// Writes an exception's data with GetObjectData and builds it again from that data.
		/// </summary>
		private static T RoundTrip<T>(T e, Func<SerializationInfo, StreamingContext, T> load) where T : Exception
		{
#pragma warning disable SYSLIB0050, SYSLIB0051
			// The data goes into a SerializationInfo and straight to the load delegate, with no
			// formatter or stream between. The warnings are turned off only around these
			// serialization calls.
			SerializationInfo info = new SerializationInfo(typeof(T), new FormatterConverter());
			StreamingContext context = new StreamingContext(StreamingContextStates.All);
			e.GetObjectData(info, context);
#pragma warning restore SYSLIB0050, SYSLIB0051
			return load(info, context);
		}
	}
}
