/*
 * Checks each step type: its operation name, the settings it is given, its own fields and the Set
 * objects that read or replace those fields together. Count is kept as text on read and query
 * steps. The count tests trace how that text maps to CountByVal and which values are refused on
 * write or on read.
 */
using System;
using Xunit;

namespace Agilent.B1500.GpibInterface.ServiceInterface.Tests
{
	/// <summary>
	/// J2 to J6: the steps and their own fields.
	/// </summary>
	public class OperationTests
	{
		[Fact]
		public void CommandStepsUseTheGivenSettingsAndTheirOwnName()
		{
			InterfaceInfo info = new InterfaceInfo(TerminatorType.CRLF, "10", "7");
			Assert.Equal("Device Clear", new ClearOperation(info).OperationName);
			Assert.Equal("Go To Local", new GoToLocalOperation(info).OperationName);
			Assert.Equal("Local Lockout", new LocalLockoutOperation(info).OperationName);
			Assert.Equal("Trigger", new TriggerOperation(info).OperationName);
			// The step keeps the given InterfaceInfo itself, not a copy, and refuses a null one.
			Assert.Same(info, new TriggerOperation(info).InterfaceInfo);
			Assert.Throws<ArgumentNullException>(() => new ClearOperation(null));
		}

		[Fact]
		public void SettingsSetIsAppliedAndANullSetIsIgnored()
		{
			InterfaceInfo info = new InterfaceInfo();
			GpibOperation operation = new ClearOperation();
			operation.GpibOpeSet = new GpibOperation.GpibOperationSet(info);
			Assert.Same(info, operation.InterfaceInfo);
			// A null set is ignored and keeps the settings, while a set holding null settings is
			// refused.
			operation.GpibOpeSet = null;
			Assert.Same(info, operation.InterfaceInfo);
			Assert.Throws<ArgumentNullException>(() => operation.GpibOpeSet = new GpibOperation.GpibOperationSet(null));
		}

		[Fact]
		public void WriteStepKeepsItsCommandAndOrderedParameters()
		{
			WriteOperation write = new WriteOperation(new InterfaceInfo(), "DV", new string[] { "1", "0", "5" });
			// WriteParameters is the list the step holds, so an added parameter shows in the set's
			// list after the three given, in order.
			write.WriteParameters.Add("2");
			Assert.Equal("Write", write.OperationName);
			Assert.Equal("DV", write.WriteString);
			Assert.Equal(new string[] { "1", "0", "5", "2" }, write.WriteOpeSet.WriteParameters);

			// A null command and null parameters become an empty string and an empty list.
			write.WriteOpeSet = new WriteOperation.WriteOperationSet(null, null);
			Assert.Equal(string.Empty, write.WriteString);
			Assert.Empty(write.WriteParameters);
		}

		[Fact]
		public void ReadStepKeepsItsCountAndOutputNames()
		{
			ReadOperation read = new ReadOperation(new InterfaceInfo(), "12.7", ",", "n", "s", "t", "v", "vs", "vc", "pre", "post");
			Assert.Equal("Read", read.OperationName);
			// The count text keeps its fraction as given while CountByVal drops it: 12.7 reads as
			// 12.
			Assert.Equal(12, read.CountByVal);
			Assert.Equal(new string[] { "12.7", ",", "n", "s", "t", "v", "vs", "vc", "pre", "post" }, new string[] {
				read.Count, read.Delimiter, read.ReadCountOutput, read.ReadStringOutput, read.StringTerminatedOutput,
				read.ReadValueOutput, read.ReadValuesOutput, read.ValueCountOutput, read.PrefixStringOutput, read.PostfixStringOutput });
		}

		[Fact]
		public void ReadStepCountRules()
		{
			ReadOperation read = new ReadOperation();
			Assert.Equal("0", read.Count);
			read.CountByVal = 4;
			Assert.Equal("4", read.Count);
			// A refused write throws ArgumentOutOfRangeException and leaves the text at 4.
			Assert.Throws<ArgumentOutOfRangeException>(() => read.CountByVal = -1);
			Assert.Equal("4", read.Count);
			// Unlike the interface settings, empty text is allowed and reads as 0, while -1 or abc
			// is stored and refused only on read.
			read.Count = string.Empty;
			Assert.Equal(0, read.CountByVal);
			read.Count = "-1";
			Assert.Throws<InvalidOperationException>(() => read.CountByVal);
			read.Count = "abc";
			Assert.Throws<InvalidOperationException>(() => read.CountByVal);
		}

		[Fact]
		public void QueryStepKeepsItsWriteAndReadHalves()
		{
			QueryOperation query = new QueryOperation(new InterfaceInfo(), "MM", new string[] { "1", "2" }, "8", "n", "s", "t");
			Assert.Equal("Query", query.OperationName);
			// The write and read terminators both start as LFandEOI and are kept apart. The set
			// taken afterwards reflects both changes and the values output name set after
			// construction.
			Assert.Equal(TerminatorType.LFandEOI, query.WriteTerminator);
			Assert.Equal(TerminatorType.LFandEOI, query.ReadTerminator);
			query.WriteTerminator = TerminatorType.CRLF;
			query.ReadTerminator = TerminatorType.EOI;
			query.ReadValuesOutput = "vs";
			QueryOperation.QueryOperationSet set = query.QueryOpeSet;
			Assert.Equal(new string[] { "MM", "1,2", "CRLF", "8", "n", "s", "EOI", "t", "vs" }, new string[] {
				set.WriteString, string.Join(",", set.WriteParameters), set.WriteTerminator.ToString(), set.Count,
				set.ReadCountOutput, set.ReadStringOutput, set.ReadTerminator.ToString(), set.StringTerminatedOutput, set.ReadValuesOutput });
			Assert.Equal(8, query.CountByVal);
		}

		[Fact]
		public void QueryStepCountRules()
		{
			QueryOperation query = new QueryOperation();
			Assert.Equal("0", query.Count);
			query.Count = "12.7";
			Assert.Equal(12, query.CountByVal);
			Assert.Throws<ArgumentOutOfRangeException>(() => query.CountByVal = -1);
			query.Count = "-3";
			Assert.Throws<InvalidOperationException>(() => query.CountByVal);
			// 9e99 is refused on read, like a negative count.
			query.Count = "9e99";
			Assert.Throws<InvalidOperationException>(() => query.CountByVal);
		}

		[Fact]
		public void ReadStatusByteStepKeepsItsOutputName()
		{
			ReadStatusByteOperation status = new ReadStatusByteOperation(new InterfaceInfo(), "stb");
			Assert.Equal("Read Status Byte", status.OperationName);
			Assert.Equal("stb", status.StatusByteOutput);
			// A null output name in the set becomes an empty string.
			status.ReadStatusByteOpeSet = new ReadStatusByteOperation.ReadStatusByteOperationSet(null);
			Assert.Equal(string.Empty, status.StatusByteOutput);
		}
	}
}
