/*
 * Builds each command with the library, parses the string back, and checks it at the sdk/cmd path.
 * The get command must carry only the GUID and the method name. The clock, brightness and
 * power-schedule commands are written and then passed to a fresh object's SetFromXmlNode, so each
 * test covers both writing and reading. The Cmd helper loads the whole string, so the declaration
 * and the sdk root must be well formed before any assert can run.
 */
using System.Linq;
using System.Xml;
using SDKLibrary;
using Xunit;

public class CommandTests
{
    // The cmd node of a command, as SetFromXmlNode reads it.
    static XmlNode Cmd(string xml)
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(xml);
        return doc.SelectSingleNode("/sdk/cmd");
    }

    [Fact]
    public void GetCommandHasTheGuidAndMethodAndNoItems()
    {
        string xml = new TimeInfo().GetXml_GetTimeInfo("some guid");

        Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", xml);
        XmlNode cmd = Cmd(xml);
        // The GUID sits on the sdk root, not on cmd, so it is read from cmd's parent.
        Assert.Equal("some guid", cmd.ParentNode.Attributes["guid"].Value);
        Assert.Equal("GetTimeInfo", cmd.Attributes["method"].Value);
        // A get command sends no settings, so cmd must have no child nodes at all, not even text.
        Assert.False(cmd.HasChildNodes);
    }

    [Fact]
    public void ClockCommandRoundTrips()
    {
        TimeInfo info = new TimeInfo();
        info.timezone = "(UTC+01:00)Berlin"; info.summer = true; info.sync = "gps"; info.time = "2026-12-14 10:20:30";

        XmlNode cmd = Cmd(info.SetTimeInfoToXml("g"));
        Assert.Equal("SetTimeInfo", cmd.Attributes["method"].Value);
        // Order is checked as well as names: the settings must be written as timezone, summer,
        // sync, time.
        Assert.Equal("timezone,summer,sync,time", string.Join(",", cmd.ChildNodes.Cast<XmlNode>().Select(n => n.Name)));

        TimeInfo read = new TimeInfo();
        read.SetFromXmlNode(cmd);
        Assert.Equal(("(UTC+01:00)Berlin", true, "gps", "2026-12-14 10:20:30"), (read.timezone, read.summer, read.sync, read.time));
    }

    [Fact]
    public void BrightnessScheduleReplacesTheDefaultItemWhenReadBack()
    {
        LuminanceInfo info = new LuminanceInfo();
        info.mode = 1;
        // The default schedule is cleared first, so only the two entries added here are written
        // and the count of 2 below shows nothing else is left.
        info.customItem.Clear();
        info.customItem.Add(new LuminanceInfo.customItemData { start = "06:00:00", percent = 80 });
        // Only this entry sets enable, to false, and that value is checked after reading.
        info.customItem.Add(new LuminanceInfo.customItemData { enable = false, start = "20:00:00", percent = 30 });

        XmlNode cmd = Cmd(info.SetLuminanceInfoToXml("g"));
        Assert.Equal("SetLuminancePloy", cmd.Attributes["method"].Value);
        // Mode 1 is written as the word "ploys" in mode's value attribute, not as a number.
        Assert.Equal("ploys", cmd.SelectSingleNode("mode").Attributes["value"].Value);
        Assert.Equal(2, cmd.SelectNodes("ploy/item").Count);

        LuminanceInfo read = new LuminanceInfo();
        // read starts with its own default entry, and reading must replace it: the result is 2
        // entries, not 3.
        read.SetFromXmlNode(cmd);
        Assert.Equal(1, read.mode);
        Assert.Equal(2, read.customItem.Count);
        Assert.Equal(("20:00:00", 30, false), (read.customItem[1].start, read.customItem[1].percent, read.customItem[1].enable));
    }

    [Theory]
    [InlineData(0)]
    [InlineData(2)]
    public void BrightnessModesReadBack(int mode)
    {
        LuminanceInfo info = new LuminanceInfo();
        info.mode = mode;
        LuminanceInfo read = new LuminanceInfo();
        // read is set to 1 first, so reading 0 or 2 must overwrite a value that would not already
        // match.
        read.mode = 1;

        read.SetFromXmlNode(Cmd(info.SetLuminanceInfoToXml("g")));

        Assert.Equal(mode, read.mode);
    }

    [Fact]
    public void PowerScheduleRoundTripsAndASecondReadDoesNotDoubleIt()
    {
        SwitchTimeInfo info = new SwitchTimeInfo();
        info.open_enable = false; info.ploy_enable = true;
        info.items.Add(new SwitchTimeInfo.PloyItem { start = "08:00:00", end = "12:00:00" });
        info.items.Add(new SwitchTimeInfo.PloyItem { enable = false, start = "13:00:00", end = "18:00:00" });
        XmlNode cmd = Cmd(info.SetSwitchTimeInfoToXml("g"));
        Assert.Equal("SetSwitchTime", cmd.Attributes["method"].Value);

        SwitchTimeInfo read = new SwitchTimeInfo();
        read.SetFromXmlNode(cmd);
        // Reading the same cmd twice must still give two items, so a second read must replace the
        // list rather than append to it.
        read.SetFromXmlNode(cmd);

        Assert.False(read.open_enable);
        Assert.True(read.ploy_enable);
        Assert.Equal(2, read.items.Count);
        Assert.Equal((false, "13:00:00", "18:00:00"), (read.items[1].enable, read.items[1].start, read.items[1].end));
    }
}
