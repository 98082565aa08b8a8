using System.Xml;
using System.Collections.Generic;

namespace SDKLibrary
{
    public class BackgroundMusicParam
    {
        public BackgroundMusicParam()
        {
            files = new List<string>();
        }

        public List<string> files;

        public XmlElement GetXmlElement(XmlDocument doc)
        {
            // With no document given, a new XmlDocument is created, and the returned element
            // belongs to it. Appending it under a node of another document needs ImportNode first.
            if (doc == null)
            {
                doc = new XmlDocument();
            }

            //<backgroundMusic/> node
            XmlElement musicNode = doc.CreateElement("backgroundMusic");

            //<file/> node
            foreach (string fileName in files)
            {
                XmlElement fileNode = doc.CreateElement("file");
                fileNode.SetAttribute("name", fileName);

                musicNode.AppendChild(fileNode);
            }

            return musicNode;
        }
    }
}
