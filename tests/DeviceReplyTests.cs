/*
 * Checks that device-state objects read back what they write. Each object's GetXmlElements output
 * is placed under an out element and passed to a fresh object's SetFromXmlNode. Hand-written
 * replies cover a bad number and the file list. The tests pin down integer screen fields, a
 * lower-case exist flag for the boot logo, and a file list that is rebuilt on each read.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SDKLibrary;
using Xunit;

public class DeviceReplyTests
{
    // A reply's node holding the given elements, as the device sends them back.
    static XmlNode Reply(XmlDocument doc, List<XmlElement> elements)
    {
        XmlElement reply = doc.CreateElement("out");
        foreach (XmlElement e in elements)
        {
            reply.AppendChild(e);
        }
        return reply;
    }

    static XmlNode Parse(string xml)
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(xml);
        // Returns the out element, the level that SetFromXmlNode is given.
        return doc.DocumentElement;
    }

    [Fact]
    public void DeviceInfoIsReadBackFromItsReplyNodes()
    {
        DeviceInfo info = new DeviceInfo();
        info.deviceCPU = "A9"; info.deviceModel = "HD-C16"; info.deviceID = "C16-1"; info.deviceName = "hall";
        info.versionFpga = "f1"; info.versionApp = "a2"; info.versionKernel = "k3";
        info.screenWidth = 128; info.screenHeight = 64; info.screenRotation = 90;
        XmlDocument doc = new XmlDocument();

        DeviceInfo read = new DeviceInfo();
        // Writing and reading through one doc keeps every node in the same document, so no import
        // is needed.
        read.SetFromXmlNode(Reply(doc, info.GetXmlElements(doc)));

        Assert.Equal(new[] { "A9", "HD-C16", "C16-1", "hall" }, new[] { read.deviceCPU, read.deviceModel, read.deviceID, read.deviceName });
        Assert.Equal(new[] { "f1", "a2", "k3" }, new[] { read.versionFpga, read.versionApp, read.versionKernel });
        Assert.Equal(new[] { 128, 64, 90 }, new[] { read.screenWidth, read.screenHeight, read.screenRotation });
    }

    [Fact]
    public void DeviceInfoRefusesANonNumericScreenWidth()
    {
        // A width that is not a number makes reading throw FormatException, so a bad reply ends
        // the read rather than being skipped.
        Assert.Throws<FormatException>(() =>
            new DeviceInfo().SetFromXmlNode(Parse("<out><screen width=\"wide\" height=\"16\" rotation=\"0\"/></out>")));
    }

    [Fact]
    public void BootLogoIsWrittenLowerCaseAndReadBack()
    {
        BootLogoInfo logo = new BootLogoInfo();
        logo.exist = true; logo.name = "logo.png"; logo.md5 = "abc123";
        XmlDocument doc = new XmlDocument();
        List<XmlElement> elements = logo.GetXmlElements(doc);
        // The bool is written as "true" in lower case, where bool.ToString() would give "True".
        Assert.Equal("true", elements[0].GetAttribute("exist"));

        BootLogoInfo read = new BootLogoInfo();
        read.SetFromXmlNode(Reply(doc, elements));

        Assert.True(read.exist);
        Assert.Equal("logo.png", read.name);
        Assert.Equal("abc123", read.md5);
    }

    [Fact]
    public void FileListReadsEachEntryOfTheFilesNode()
    {
        ReadbackFileListInfo list = new ReadbackFileListInfo();
        list.SetFromXmlNode(Parse("<out><files>"
            + "<file name=\"a.mp4\" size=\"2048\" existSize=\"1024\" md5=\"m1\" type=\"video\"/>"
            + "<file name=\"b.png\" size=\"10\" existSize=\"10\" md5=\"m2\" type=\"image\"/>"
            + "</files></out>"));

        Assert.Equal(2, list.fileList.Count);
        FileSession first = list.fileList[0];
        // size and existSize come back as long values, 2048 and 1024 here, so the tuple compares
        // them against long literals.
        Assert.Equal(("a.mp4", 2048L, 1024L, "m1", "video"), (first.name, first.size, first.existSize, first.md5, first.type));
        Assert.Equal("b.png", list.fileList[1].name);

        list.SetFromXmlNode(Parse("<out/>"));
        // A reply with no files node leaves the list empty, so the two earlier entries are
        // dropped, not kept.
        Assert.Empty(list.fileList);
    }
}
