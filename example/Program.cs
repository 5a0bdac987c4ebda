using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

using Agilent.B1500.GpibInterface.ServiceInterface;

// Settings of one instrument at GPIB address 17.
InterfaceInfo info = new InterfaceInfo();
info.AddressByVal = 17;

// A query step: a command with two parameters, and the names its results are stored under.
QueryOperation query = new QueryOperation(info, "MM", new string[] { "1", "2" }, "0", "count", "reply", "terminated");

// Save it as XML.
XmlSerializer serializer = new XmlSerializer(typeof(QueryOperation));
StringWriter writer = new StringWriter();
serializer.Serialize(writer, query);
Console.WriteLine(writer);

// Load it back.
QueryOperation loaded = (QueryOperation) serializer.Deserialize(new StringReader(writer.ToString()));
Console.WriteLine("{0} at address {1}: {2} {3}", loaded.OperationName, loaded.InterfaceInfo.AddressByVal,
	loaded.WriteString, string.Join(",", loaded.WriteParameters.Cast<string>()));

// Address 31 is outside the GPIB range.
try
{
	info.AddressByVal = 31;
}
catch (InvalidGpibAddressValueException e)
{
	Console.WriteLine(e.Message);
}
