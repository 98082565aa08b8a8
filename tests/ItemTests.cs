/*
 * Checks the node each area item builds when GetXmlElement is given a null document. The text item
 * must write the style, string, font and effect children in that order, with colours in #RRGGBB
 * form. Its singleLine attribute depends on both the effect and isSingleLine. The image item
 * writes its effect before its file.
 */
using System.Drawing;
using System.Xml;
using SDKLibrary;
using Xunit;

public class ItemTests
{
    [Fact]
    public void TextItemWritesStyleStringFontAndEffect()
    {
        TextAreaItemParam item = new TextAreaItemParam();
        item.name = "title"; item.guid = "t-guid"; item.text = "a < b & c";
        // The three-argument FromArgb gives an opaque colour, and only R, G and B reach the font:
        // 0x12, 0xAB, 0x0F become #12AB0F.
        item.fontName = "Courier"; item.fontSize = 16; item.color = Color.FromArgb(0x12, 0xAB, 0x0F); item.bold = true;
        // Color.Red is 255, 0, 0, so the background attribute reads #FF0000.
        item.useBackgroundColor = true; item.backgroundColor = Color.Red;

        XmlElement node = item.GetXmlElement(null);

        Assert.Equal("text", node.Name);
        Assert.Equal(("t-guid", "title", "false", "#FF0000"), (node.GetAttribute("guid"), node.GetAttribute("name"), node.GetAttribute("singleLine"), node.GetAttribute("background")));
        Assert.Equal(new[] { "style", "string", "font", "effect" }, new[] { node.ChildNodes[0].Name, node.ChildNodes[1].Name, node.ChildNodes[2].Name, node.ChildNodes[3].Name });
        Assert.Equal(("center", "middle"), (node["style"].GetAttribute("align"), node["style"].GetAttribute("valign")));
        // InnerText gives the unescaped text, so this checks that "a < b & c" survives; the < and
        // & are escaped only in the serialized XML.
        Assert.Equal("a < b & c", node["string"].InnerText);
        XmlElement font = node["font"];
        Assert.Equal(("Courier", "16", "#12AB0F"), (font.GetAttribute("name"), font.GetAttribute("size"), font.GetAttribute("color")));
        Assert.Equal(("true", "false", "false"), (font.GetAttribute("bold"), font.GetAttribute("italic"), font.GetAttribute("underline")));
        Assert.Equal("IMMEDIATE_SHOW", node["effect"].GetAttribute("in"));
    }

    /// <summary>
    /// Each row gives the effect, isSingleLine and the expected singleLine text: LEFT_SERIES_MOVE
    /// writes true though false was asked, HT_DOWN_SERIES_MOVE writes false though true was asked,
    /// and IMMEDIATE_SHOW keeps the value asked for.
    /// </summary>
    [Theory]
    [InlineData(EffectType.LEFT_SERIES_MOVE, false, "true")]
    [InlineData(EffectType.HT_DOWN_SERIES_MOVE, true, "false")]
    [InlineData(EffectType.IMMEDIATE_SHOW, true, "true")]
    public void TextEffectDecidesTheLineRule(EffectType effect, bool singleLine, string written)
    {
        TextAreaItemParam item = new TextAreaItemParam();
        item.effect.inEffet = effect;
        item.isSingleLine = singleLine;

        XmlElement node = item.GetXmlElement(null);

        Assert.Equal(written, node.GetAttribute("singleLine"));
        Assert.Equal(effect.ToString(), node["effect"].GetAttribute("in"));
        // useBackgroundColor is left at its default, and then no background attribute is written
        // at all.
        Assert.False(node.HasAttribute("background"));
    }

    [Fact]
    public void ImageItemWritesEffectBeforeFile()
    {
        ImageAreaItemParam item = new ImageAreaItemParam();
        item.name = "logo"; item.guid = "i-guid"; item.file = "logo.png";

        XmlElement node = item.GetXmlElement(null);

        Assert.Equal(("stretch", "i-guid", "logo"), (node.GetAttribute("fit"), node.GetAttribute("guid"), node.GetAttribute("name")));
        // The effect comes first and the file second, the reverse of the text item's order.
        Assert.Equal("effect", node.ChildNodes[0].Name);
        Assert.Equal("file", node.ChildNodes[1].Name);
        Assert.Equal("logo.png", node["file"].GetAttribute("name"));
    }
}
