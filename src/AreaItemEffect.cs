using System.Xml;

namespace SDKLibrary
{
    /// <summary>
    /// Effect of a text or image item, written as an "effect" node whose "in" attribute is the
    /// effect's name.
    /// </summary>
    public class AreaItemEffect
    {
        public EffectType inEffet;

        public AreaItemEffect()
        {
            inEffet = EffectType.IMMEDIATE_SHOW;
        }

        public XmlElement GetXmlElement(XmlDocument doc)
        {
            if (doc == null)
            {
                doc = new XmlDocument();
            }

            //<effect/> node
            XmlElement effectNode = doc.CreateElement("effect");
            effectNode.SetAttribute("in", inEffet.ToString());

            return effectNode;
        }
    }
}
