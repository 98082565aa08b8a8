/*
 * Holds the boot logo state (an exists flag, a name and an md5) and converts it to and from XML.
 * GetXmlElements returns a one-item list holding a <logo> element. SetFromXmlNode reads the same
 * three attributes back from a <logo> child of the given node.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SDKLibrary
{
    public class BootLogoInfo
    {
        public bool exist;
        public string name;
        public string md5;

        public BootLogoInfo()
        {
            exist = false;
            name = "";
            md5 = "";
        }

        //获取set/get Xml属性项所需节点
        public List<XmlElement> GetXmlElements(XmlDocument doc)
        {
            if (doc == null)
            {
                doc = new XmlDocument();
            }

            List<XmlElement> elementList = new List<XmlElement>();

            XmlElement e_logo = doc.CreateElement("logo");
            // bool.ToString gives "True" or "False", and lowering gives "true" or "false".
            // bool.Parse in SetFromXmlNode accepts either case.
            e_logo.SetAttribute("exist", exist.ToString().ToLower());
            e_logo.SetAttribute("name", name);
            e_logo.SetAttribute("md5", md5);

            elementList.Add(e_logo);

            return elementList;
        }

        //从xml节点列表中设置 参数列表包含一个有效信息的节点
        public void SetFromXmlNode(XmlNode element)
        {
            foreach (XmlNode n in element.ChildNodes)
            {
                // Every child named logo is read in turn, so if several appear the last one wins.
                // A missing attribute makes Attributes[...] return null, and the .Value access
                // then throws.
                if (n.Name == "logo")
                {
                    exist = bool.Parse(n.Attributes["exist"].Value);
                    name = n.Attributes["name"].Value;
                    md5 = n.Attributes["md5"].Value;
                }
            }
        }
    }
}
