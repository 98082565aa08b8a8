/*
 * Describes one text item and serializes it as a <text> element with guid, name, a single-line
 * flag and an optional background. Its <style>, <string>, <font> and <effect> children follow in
 * that order. Before writing, GetXmlElement adjusts isSingleLine from the entry effect, so the
 * call changes the object's own state.
 */
using System;
using System.Drawing;
using System.Xml;

namespace SDKLibrary
{
    public class TextAreaItemParam
    {
        public string name;
        public string guid;
        public bool isSingleLine;
        public Color backgroundColor;

        public HorizontalAlignment hAlignment;
        public VerticalAlignment vAlignment;
        public string text;
        public AreaItemEffect effect;

        public string fontName;
        public int fontSize;
        public Color color;

        public bool bold;
        public bool italic;
        public bool underline;

        /// <summary>
        /// Only when true is backgroundColor written; otherwise the background attribute is
        /// omitted.
        /// </summary>
        public bool useBackgroundColor;

        public TextAreaItemParam()
        {
            name = "";
            // Each new instance gets a fresh random GUID.
            guid = Guid.NewGuid().ToString();
            isSingleLine = false;
            backgroundColor = Color.Black;

            effect = new AreaItemEffect();

            hAlignment = HorizontalAlignment.center;
            vAlignment = VerticalAlignment.middle;

            text = "";

            fontName = "Arial";
            fontSize = 12;
            color = Color.Red;

            bold = false;
            italic = false;
            underline = false;

            useBackgroundColor = false;
        }

        public XmlElement GetXmlElement(XmlDocument doc)
        {
            if (doc == null)
            {
                doc = new XmlDocument();
            }

            // Sideways series-move entry effects force isSingleLine to true. The field itself is
            // changed, so the new value remains after the call returns.
            if (effect.inEffet == EffectType.HT_LEFT_SERIES_MOVE ||
                effect.inEffet == EffectType.LEFT_SERIES_MOVE ||
                effect.inEffet == EffectType.HT_RIGHT_SERIES_MOVE ||
                effect.inEffet == EffectType.RIGHT_SERIES_MOVE)
            {
                isSingleLine = true;
            }

            if (effect.inEffet == EffectType.HT_UP_SERIES_MOVE ||
                effect.inEffet == EffectType.UP_SERIES_MOVE ||
                effect.inEffet == EffectType.HT_DOWN_SERIES_MOVE || 
                effect.inEffet == EffectType.DOWN_SERIES_MOVE)
            {
                // Vertical series-move effects force multi-line text. Any other effect keeps
                // whatever isSingleLine already held, including a value set by an earlier call.
                isSingleLine = false;
            }

            XmlElement txtNode = doc.CreateElement("text");

            txtNode.SetAttribute("guid", guid);
            txtNode.SetAttribute("name", name);
            txtNode.SetAttribute("singleLine", isSingleLine.ToString().ToLower());

            if (useBackgroundColor)
            {
                // Both this background and the font color are converted by HdArea.ToHdColor.
                txtNode.SetAttribute("background", HdArea.ToHdColor(backgroundColor));
            }

            //<style/> node
            XmlElement styleNode = doc.CreateElement("style");
            //align attribute
            styleNode.SetAttribute("align", hAlignment.ToString());
            //valign attribute
            styleNode.SetAttribute("valign", vAlignment.ToString());
            txtNode.AppendChild(styleNode);

            //<string/> node
            XmlElement strNode = doc.CreateElement("string");
            // Setting InnerText stores the text as character data, so text such as a<b is escaped
            // instead of being parsed as markup.
            strNode.InnerText = text;
            txtNode.AppendChild(strNode);

            //<font/> node
            XmlElement fontNode = doc.CreateElement("font");
            //name attribute
            fontNode.SetAttribute("name", fontName);
            //size attribute
            fontNode.SetAttribute("size", fontSize.ToString());
            //color attribute
            fontNode.SetAttribute("color", HdArea.ToHdColor(color));
            //bold attribute
            fontNode.SetAttribute("bold", bold.ToString().ToLower());
            //italic attribute
            fontNode.SetAttribute("italic", italic.ToString().ToLower());
            //underline attribute
            fontNode.SetAttribute("underline", underline.ToString().ToLower());
            txtNode.AppendChild(fontNode);

            //<effect/> node
            XmlElement effectNode = effect.GetXmlElement(doc);
            txtNode.AppendChild(effectNode);

            return txtNode;
        }
    }
}
