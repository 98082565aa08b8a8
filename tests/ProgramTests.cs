/*
 * Checks the nodes written by the screen, program, border, music, play-control and video settings,
 * each built with a null document. Several outputs are conditional: timeStamps appears only for a
 * new screen, the program's flag and border only when their switches are on, border attributes
 * only with useBorder, and count not at all when it is 0. Border effect and speed codes are
 * written as words, with a fallback word for codes outside the known set.
 */
using System;
using System.Xml;
using SDKLibrary;
using Xunit;

public class ProgramTests
{
    [Fact]
    public void ScreenWritesATimestampOnlyWhenNew()
    {
        ScreenParam screen = new ScreenParam();
        Assert.False(screen.GetXmlElement(null).HasAttribute("timeStamps"));

        screen.isNewScreen = true;
        // The stamp is a Unix time in milliseconds, and it is compared with the clock read after
        // it was made.
        long stamp = long.Parse(screen.GetXmlElement(null).GetAttribute("timeStamps"));

        // Rounded to the nearest millisecond, so it may run one ahead of the clock.
        Assert.InRange(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - stamp, -1, 60000);
    }

    [Fact]
    public void ProgramWritesItsAttributesAndChildren()
    {
        ProgramParam program = new ProgramParam();
        program.id = 3; program.guid = "p-guid"; program.name = "news";
        program.backgroundMusiccParam.files.Add("a.mp3");
        program.playControlParam.count = 2;

        // With realProgramflag and useBorder both off, no flag attribute and no border child are
        // written.
        XmlElement plain = program.GetXmlElement(null);
        Assert.Equal(("normal", "3", "p-guid", "news"), (plain.GetAttribute("type"), plain.GetAttribute("id"), plain.GetAttribute("guid"), plain.GetAttribute("name")));
        Assert.False(plain.HasAttribute("flag"));
        Assert.Null(plain.SelectSingleNode("border"));
        // backgroundMusiccParam keeps its spelling; each file becomes a file child with a name
        // attribute.
        Assert.Equal("a.mp3", plain.SelectSingleNode("backgroundMusic/file/@name").Value);
        Assert.Equal("2", plain.SelectSingleNode("playControl/@count").Value);

        program.realProgramflag = true;
        program.borderParam.useBorder = true;
        XmlElement full = program.GetXmlElement(null);
        // The flag is written as the word "realtime", not as a bool.
        Assert.Equal("realtime", full.GetAttribute("flag"));
        Assert.NotNull(full.SelectSingleNode("border"));
    }

    /// <summary>
    /// Effect codes 0 and 1 become rotate and blink, and 7 becomes "null"; speed codes 0 and 1
    /// become slow and middle, and -1 becomes fast.
    /// </summary>
    [Theory]
    [InlineData(0, 0, "rotate", "slow")]
    [InlineData(1, 1, "blink", "middle")]
    [InlineData(7, -1, "null", "fast")]
    public void BorderNamesItsEffectAndSpeed(int effect, int speed, string effectName, string speedName)
    {
        BorderParam border = new BorderParam();
        border.effect = effect; border.speed = speed; border.imageIndex = 4;
        // With useBorder off, the node has no attributes at all, even though effect, speed and
        // index are set.
        Assert.False(border.GetXmlElement(null).HasAttributes);

        border.useBorder = true;
        XmlElement node = border.GetXmlElement(null);

        Assert.Equal(("4", effectName, speedName), (node.GetAttribute("index"), node.GetAttribute("effect"), node.GetAttribute("speed")));
    }

    [Fact]
    public void BackgroundMusicWritesOneFileNodeANameInOrder()
    {
        BackgroundMusicParam music = new BackgroundMusicParam();
        music.files.Add("b.mp3");
        music.files.Add("a.mp3");

        // Files keep the order they were added in, so b.mp3 comes before a.mp3.
        XmlNodeList files = music.GetXmlElement(null).SelectNodes("file");

        Assert.Equal(2, files.Count);
        Assert.Equal("b.mp3", files[0].Attributes["name"].Value);
        Assert.Equal("a.mp3", files[1].Attributes["name"].Value);
    }

    [Fact]
    public void PlayRulesWriteDurationDatesTimesAndWeekdays()
    {
        PlayControlParam rules = new PlayControlParam();
        // A count of 0 removes the count attribute entirely, as the assert below shows.
        rules.count = 0;
        rules.disabled = true;
        rules.dates.Add(new PlayControlParam.Date { dateStart = "2026:01:01", dateEnd = "2026:12:31" });
        rules.times.Add(new PlayControlParam.Time { timeStart = "08:00:00", timeEnd = "18:00:00" });
        PlayControlParam.Week week = new PlayControlParam.Week();
        // Index 0 is Mon and index 4 is Fri, so the array starts on Monday and the enabled days
        // are joined with commas.
        week.enables = new[] { true, false, false, false, true, false, false };
        rules.weeks.Add(week);

        XmlElement node = rules.GetXmlElement(null);

        // duration is never set here, so 00:05:00 is its default value, written as hh:mm:ss.
        Assert.Equal("00:05:00", node.GetAttribute("duration"));
        Assert.False(node.HasAttribute("count"));
        Assert.Equal("true", node.GetAttribute("disabled"));
        Assert.Equal("2026:12:31", node.SelectSingleNode("date/@end").Value);
        Assert.Equal("08:00:00", node.SelectSingleNode("time/@start").Value);
        // One date was added, so exactly one date node is written.
        Assert.Single(node.SelectNodes("date"));
        Assert.Equal("Mon,Fri", node.SelectSingleNode("week/@enable").Value);
    }

    [Fact]
    public void VideoItemWritesItsFile()
    {
        VideoAreaItemParam video = new VideoAreaItemParam();
        video.name = "clip"; video.guid = "v-guid"; video.aspectRatio = true; video.file = "clip.mp4";

        XmlElement node = video.GetXmlElement(null);

        // aspectRatio true is written as lower-case "true".
        Assert.Equal(("v-guid", "clip", "true"), (node.GetAttribute("guid"), node.GetAttribute("name"), node.GetAttribute("aspectRatio")));
        Assert.Equal("clip.mp4", node.SelectSingleNode("file/@name").Value);
    }
}
