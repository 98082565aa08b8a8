/*
 * Models the device's power on/off schedule: an open flag, a schedule flag and a list of timed
 * items. The Get and Set methods wrap DataProtocol.GetSdkCmdXml to build the query and update
 * commands. The update command carries the <open> and <ploy> elements from GetXmlElements.
 * SetFromXmlNode reads those same two elements back from a reply.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SDKLibrary
{
    public class SwitchTimeInfo
    {
        public List<PloyItem> items;

        public bool ploy_enable;
        public bool open_enable;

        public SwitchTimeInfo()
        {
            open_enable = true;
            ploy_enable = false;
            // Starts with no schedule items, while each PloyItem added later defaults to the whole
            // day.
            items = new List<PloyItem>();
        }

        public string GetXml_GetSwitchTimeInfo(string SdkGuid)
        {
            // Query command built without an element list.
            string xml = DataProtocol.GetSdkCmdXml(SdkGuid, SdkMethod.GetSwitchTime.ToString());

            return xml;
        }

        public string SetSwitchTimeInfoToXml(string SdkGuid)
        {
            //获取提交的节点列表
            List<XmlElement> itemList = GetXmlElements(null);

            //向协议包添加节点
            string xml = DataProtocol.GetSdkCmdXml(SdkGuid, SdkMethod.SetSwitchTime.ToString(), itemList);

            return xml;
        }
        //获取开关机时间的xml节点
        public List<XmlElement> GetXmlElements(XmlDocument doc)
        {
            if (doc == null)
            {
                doc = new XmlDocument();
            }

            List<XmlElement> elementList = new List<XmlElement>();

            XmlElement e_open = doc.CreateElement("open");
            e_open.SetAttribute("enable", open_enable.ToString().ToLower());

            XmlElement e_ploy = doc.CreateElement("ploy");
            e_ploy.SetAttribute("enable", ploy_enable.ToString().ToLower());

            // Items are written inside <ploy> in list order, each with enable, start and end. An
            // empty list gives a <ploy> carrying only its enable flag.
            foreach (PloyItem item in items)
            {
                XmlElement xmlitem = doc.CreateElement("item");
                xmlitem.SetAttribute("enable", item.enable.ToString().ToLower());
                xmlitem.SetAttribute("start", item.start);
                xmlitem.SetAttribute("end", item.end);

                e_ploy.AppendChild(xmlitem);
            }

            elementList.Add(e_open);
            elementList.Add(e_ploy);

            return elementList;
        }
        //从xml节点列表中设置 参数列表包含一个有效信息的节点
        public void SetFromXmlNode(XmlNode element)
        {
            foreach (XmlNode n in element.ChildNodes)
            {
                if (n.Name == "open")
                {
                    // bool.Parse accepts true or false in any case and throws on other text such
                    // as "1".
                    open_enable = bool.Parse(n.Attributes["enable"].Value);
                }
                else if (n.Name == "ploy")
                {
                    ploy_enable = bool.Parse(n.Attributes["enable"].Value);

                    // The received schedule replaces the local list.
                    items.Clear();

                    // Every child counts as an item, and each one must carry enable, start and
                    // end.
                    foreach (XmlNode n1 in n.ChildNodes)
                    {
                        PloyItem item = new PloyItem();

                        item.enable = bool.Parse(n1.Attributes["enable"].Value);
                        item.start = n1.Attributes["start"].Value;
                        item.end = n1.Attributes["end"].Value;

                        items.Add(item);
                    }
                }
            }
        }

        public class PloyItem
        {
            public bool enable;
            public string start;
            public string end;

            public PloyItem()
            {
                // A new item is enabled and covers the whole day, from 00:00:00 to 23:59:59.
                enable = true;
                start = "00:00:00";
                end = "23:59:59";
            }
        }
    }
}
