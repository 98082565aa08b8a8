/*
 * Builds a <screen> element. When isNewScreen is set, the element carries the current UTC time, as
 * milliseconds since the Unix epoch, in a timeStamps attribute.
 */
using System;
using System.Xml;

namespace SDKLibrary
{
    public class ScreenParam
    {
        public bool isNewScreen;
        public ScreenParam()
        {
            isNewScreen = false;
        }

        public XmlElement GetXmlElement(XmlDocument doc)
        {
            if (doc == null)
            {
                doc = new XmlDocument();
            }

            //<screen/> node
            XmlElement screenNode = doc.CreateElement("screen");

            if (isNewScreen)
            {
                TimeSpan timespan = DateTime.UtcNow - DateTime.UnixEpoch;
                // TotalMilliseconds is a double, and Convert.ToInt64 rounds it to the nearest
                // whole millisecond.
                string strtimestamp = Convert.ToInt64(timespan.TotalMilliseconds).ToString();
                screenNode.SetAttribute("timeStamps", strtimestamp);
            }

            return screenNode;
        }
    }
}
