using System;
using System.Xml;

namespace SDKLibrary
{
    public class VideoAreaItemParam
    {
        public string name;         // 素材名称
        public string guid;         // guid
        public bool aspectRatio;    // 视频是否保持画面比例
        public string file;             //视频素材文件名

        public VideoAreaItemParam()
        {
            name = "";
            // Each new instance gets a fresh random GUID.
            guid = Guid.NewGuid().ToString();
            file = "";
            aspectRatio = false;
        }
        public XmlElement GetXmlElement(XmlDocument doc)
        {
            if (doc == null)
            {
                doc = new XmlDocument();
            }

            XmlElement videoNode = doc.CreateElement("video");

            videoNode.SetAttribute("guid", guid);
            videoNode.SetAttribute("name", name);
            videoNode.SetAttribute("aspectRatio", aspectRatio.ToString().ToLower());

            XmlElement fileNode = doc.CreateElement("file");
            fileNode.SetAttribute("name", file);
            videoNode.AppendChild(fileNode);

            return videoNode;
        }
    }
}
