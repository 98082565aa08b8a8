using System;
using System.Xml;

namespace SDKLibrary
{
    public class ImageAreaItemParam
    {
        public string name;         // 素材名称
        public string guid;         // guid
        public ImageFitMode fit;    // 图片适应模式
        public AreaItemEffect effect;   //图片特效
        public string file;             //图片素材文件名

        public ImageAreaItemParam()
        {
            name = "";
            // Each new instance gets a fresh random GUID, so copy the guid field to keep an item's
            // identity across instances.
            guid = Guid.NewGuid().ToString();
            file = "";
            fit = ImageFitMode.stretch;
            effect = new AreaItemEffect();
        }
        public XmlElement GetXmlElement(XmlDocument doc)
        {
            if (doc == null)
            {
                doc = new XmlDocument();
            }

            XmlElement graphNode = doc.CreateElement("image");

            graphNode.SetAttribute("guid", guid);
            graphNode.SetAttribute("name", name);
            graphNode.SetAttribute("fit", fit.ToString());

            graphNode.AppendChild(effect.GetXmlElement(doc));

            XmlElement fileNode = doc.CreateElement("file");
            fileNode.SetAttribute("name", file);
            graphNode.AppendChild(fileNode);

            return graphNode;
        }
    }
}
