/*
 * Checks that Copy on every step type gives an object of the same class whose settings,
 * parameters, count and output names are not shared with the source. It also checks that saving a
 * step with XmlSerializer and loading it back keeps its settings and each of its own fields. The
 * theories take their steps from Steps, and RoundTrip and Xml hold the serializer calls the tests
 * share.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace Agilent.B1500.GpibInterface.ServiceInterface.Tests
{
	/// <summary>
	/// J7 and J8: copies of the steps, and their XML form.
	/// </summary>
	public class CopyAndXmlTests
	{
		/// <summary>
		/// One step of each type, on settings that are not the defaults.
		/// </summary>
		public static TheoryData<GpibOperation> Steps()
		{
			// The settings are terminator, timeout 7, address 9 and interface number 1, in the
			// order the round trip reads them back. New settings hold LFandEOI, 50, 22 and 0, so
			// each of these values can only come back if it was saved.
			InterfaceInfo info = new InterfaceInfo(TerminatorType.CRLFandEOI, "7", "9", "1");
			return new TheoryData<GpibOperation>
			{
				new ClearOperation(info), new GoToLocalOperation(info), new LocalLockoutOperation(info),
				new TriggerOperation(info), new WriteOperation(info, "DV", new string[] { "1", "2" }),
				new ReadOperation(info, "3", ",", "n", "s", "t", "v", "vs", "vc", "pre", "post"),
				new QueryOperation(info, "MM", new string[] { "1" }, "4", "n", "s", "t"),
				new ReadStatusByteOperation(info, "stb"),
			};
		}

		[Theory]
		[MemberData(nameof(Steps))]
		public void CopyIsOfTheSameTypeAndHasItsOwnSettings(GpibOperation operation)
		{
			GpibOperation copy = operation.Copy();
			Assert.IsType(operation.GetType(), copy);
			// Changing the copy's address to 30 must leave the source at 9, which holds only if
			// Copy gives the copy its own InterfaceInfo rather than the same object.
			copy.InterfaceInfo.AddressByVal = 30;
			Assert.Equal("9", operation.InterfaceInfo.Address);
		}

		[Fact]
		public void CopyHasItsOwnParametersAndCount()
		{
			WriteOperation write = new WriteOperation(new InterfaceInfo(), "DV", new string[] { "1" });
			WriteOperation writeCopy = write.Copy();
			// Each pair changes the copy and then reads the source: an added or replaced
			// parameter, a new count or a new output name must not reach the original. The query
			// is built with null output names, and the read copy must still carry the count 4.
			writeCopy.WriteParameters.Add("2");
			Assert.Single(write.WriteParameters);

			QueryOperation query = new QueryOperation(new InterfaceInfo(), "MM", new string[] { "1" }, "4", null, null, null);
			QueryOperation queryCopy = query.Copy();
			queryCopy.WriteParameters[0] = "9";
			queryCopy.CountByVal = 5;
			Assert.Equal("1", query.WriteParameters[0]);
			Assert.Equal("4", query.Count);

			ReadOperation read = new ReadOperation(new InterfaceInfo(), "4", "n", "s", "t");
			ReadOperation readCopy = read.Copy();
			readCopy.ReadStringOutput = "other";
			Assert.Equal("s", read.ReadStringOutput);
			Assert.Equal("4", readCopy.Count);
		}

		[Theory]
		[MemberData(nameof(Steps))]
		public void XmlRoundTripKeepsSettingsAndOwnFields(GpibOperation operation)
		{
			GpibOperation loaded = RoundTrip(operation);
			Assert.IsType(operation.GetType(), loaded);
			// Comparing the saved text of the source with that of the loaded step catches a field
			// that is written but not read back. A field never written would match on both sides,
			// so the settings are also checked by value.
			Assert.Equal(Xml(operation), Xml(loaded));
			Assert.Equal(TerminatorType.CRLFandEOI, loaded.InterfaceInfo.Terminator);
			Assert.Equal(new int[] { 7, 9, 1 }, new int[] {
				loaded.InterfaceInfo.TimeoutByVal, loaded.InterfaceInfo.AddressByVal, loaded.InterfaceInfo.InterfaceNumberByVal });
		}

		[Fact]
		public void XmlRoundTripKeepsEachOwnField()
		{
			QueryOperation query = new QueryOperation(new InterfaceInfo(), "MM", new string[] { "1", "2" }, "4", "n", "s", "t");
			// Own fields are checked by value because comparing XML texts cannot catch a field
			// left out of the XML. EOI differs from the LFandEOI a new query holds, so it only
			// comes back if saved.
			query.ReadTerminator = TerminatorType.EOI;
			query.PostfixStringOutput = "post";
			QueryOperation loadedQuery = RoundTrip(query);
			Assert.Equal(new string[] { "MM", "1", "2", "4", "n", "s", "t", "post", "EOI" }, new string[] {
				loadedQuery.WriteString, loadedQuery.WriteParameters[0], loadedQuery.WriteParameters[1], loadedQuery.Count,
				loadedQuery.ReadCountOutput, loadedQuery.ReadStringOutput, loadedQuery.StringTerminatedOutput,
				loadedQuery.PostfixStringOutput, loadedQuery.ReadTerminator.ToString() });

			ReadOperation loadedRead = RoundTrip(new ReadOperation(new InterfaceInfo(), "3", ",", "n", "s", "t", "v", "vs", "vc", "pre", "post"));
			Assert.Equal(new string[] { "3", ",", "n", "s", "t", "v", "vs", "vc", "pre", "post" }, new string[] {
				loadedRead.Count, loadedRead.Delimiter, loadedRead.ReadCountOutput, loadedRead.ReadStringOutput,
				loadedRead.StringTerminatedOutput, loadedRead.ReadValueOutput, loadedRead.ReadValuesOutput,
				loadedRead.ValueCountOutput, loadedRead.PrefixStringOutput, loadedRead.PostfixStringOutput });

			WriteOperation loadedWrite = RoundTrip(new WriteOperation(new InterfaceInfo(), "DV", new string[] { "1", "2" }));
			Assert.Equal("DV 1 2", loadedWrite.WriteString + " " + loadedWrite.WriteParameters[0] + " " + loadedWrite.WriteParameters[1]);
			Assert.Equal("stb", RoundTrip(new ReadStatusByteOperation(new InterfaceInfo(), "stb")).StatusByteOutput);
		}

		/// <summary>
		/// Saves a step as XML and loads it back.
		/// </summary>
		private static T RoundTrip<T>(T operation) where T : GpibOperation
		{
			// The serializer is built for the runtime type, not T, so a step passed as
			// GpibOperation is written and read as its own class and the cast back to T holds.
			XmlSerializer serializer = new XmlSerializer(operation.GetType());
			return (T) serializer.Deserialize(new StringReader(Xml(operation)));
		}

		/// <summary>
		/// Saves a step as XML.
		/// </summary>
		private static string Xml(GpibOperation operation)
		{
			StringWriter writer = new StringWriter();
			new XmlSerializer(operation.GetType()).Serialize(writer, operation);
			return writer.ToString();
		}
	}
}
