using System.Collections.Generic;
using System.Xml;

namespace SDKLibrary
{
    /// <summary>
    /// Wraps nodes in a command for the device: an "sdk" root with the SDK GUID, holding one "cmd"
    /// node with the method name.
    /// </summary>
    public class DataProtocol
    {
        public static string GetSdkCmdXml(string sdkGuid, string method)
        {
            return GetSdkCmdXml(sdkGuid, method, new List<XmlElement>());
        }

        public static string GetSdkCmdXml(string sdkGuid, string method, List<XmlElement> items)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));

            //<sdk/> node
            XmlElement sdkNode = doc.CreateElement("sdk");
            sdkNode.SetAttribute("guid", sdkGuid);
            doc.AppendChild(sdkNode);

            //<cmd/> node
            XmlElement cmdNode = doc.CreateElement("cmd");
            cmdNode.SetAttribute("method", method);
            sdkNode.AppendChild(cmdNode);

            // The items belong to other documents, so each is imported in list order.
            foreach (XmlElement item in items)
            {
                cmdNode.AppendChild(doc.ImportNode(item, true));
            }

            return doc.OuterXml;
        }
    }
}
