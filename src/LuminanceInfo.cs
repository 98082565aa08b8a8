/*
 * Models a brightness policy with three modes: a fixed default, a time-based schedule of items, or
 * a light sensor. It converts the policy to and from XML. GetXml_GetLuminanceInfo and
 * SetLuminanceInfoToXml wrap a request in a protocol command through DataProtocol.GetSdkCmdXml.
 * The set variant first calls GetXmlElements to produce the <mode>, <default>, <ploy> and <sensor>
 * elements. SetFromXmlNode parses a reply with the same element names back into the fields and
 * replaces the schedule list.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SDKLibrary
{
    public class LuminanceInfo
    {
        /// <summary>
        /// Codes 0, 1 and 2 stand for default, ploys and sensor. GetXmlElements maps them to words,
        /// and SetFromXmlNode maps them back.
        /// </summary>
        public int mode;
        public int defualtValue;
        public List<customItemData> customItem;

        public int sensorMin;
        public int sensorMax;
        public int sensorTime;

        public LuminanceInfo()
        {
            mode = 0;
            // Starts with one schedule entry: enabled, starting at 00:00:00, at 100 percent.
            customItem = new List<customItemData>();
            customItem.Add(new customItemData());
            defualtValue = 100;

            sensorMin = 1;
            sensorMax = 100;
            sensorTime = 10;
        }

        public string GetXml_GetLuminanceInfo(string sdkGUID)
        {
            // Uses the overload without an element list, so only the GUID and the method name go
            // into the command.
            return DataProtocol.GetSdkCmdXml(sdkGUID, SdkMethod.GetLuminancePloy.ToString());
        }

        public string SetLuminanceInfoToXml(string sdkGUID)
        {
            //获取提交的节点列表
            List<XmlElement> itemList = GetXmlElements(null);

            //向协议包添加节点
            string xml = DataProtocol.GetSdkCmdXml(sdkGUID, SdkMethod.SetLuminancePloy.ToString(), itemList);

            return xml;
        }

        //获取亮度设置的xml节点
        public List<XmlElement> GetXmlElements(XmlDocument doc)
        {
            if (doc == null)
            {
                doc = new XmlDocument();
            }

            List<XmlElement> elementList = new List<XmlElement>();

            XmlElement e_mode = doc.CreateElement("mode");
            XmlElement e_default = doc.CreateElement("default");
            XmlElement e_ploy = doc.CreateElement("ploy");
            XmlElement e_sensor = doc.CreateElement("sensor");

            //亮度模式
            string modeStr = null;
            // A mode outside 0 to 2 leaves modeStr null, and that null is passed to SetAttribute.
            if (mode == 0)
            {
                modeStr = "default";
            }
            else if (mode == 1)
            {
                modeStr = "ploys";
            }
            else if (mode == 2)
            {
                modeStr = "sensor";
            }
            e_mode.SetAttribute("value", modeStr);

            //计划表
            foreach (customItemData data in customItem)
            {
                XmlElement xmlitem = doc.CreateElement("item");
                xmlitem.SetAttribute("enable", data.enable.ToString().ToLower());
                xmlitem.SetAttribute("start", data.start);
                xmlitem.SetAttribute("percent", data.percent.ToString());

                e_ploy.AppendChild(xmlitem);
            }

            //默认亮度
            e_default.SetAttribute("value", defualtValue.ToString());

            //传感器设定
            e_sensor.SetAttribute("min", sensorMin.ToString());
            e_sensor.SetAttribute("max", sensorMax.ToString());
            e_sensor.SetAttribute("time", sensorTime.ToString());

            elementList.Add(e_mode);
            elementList.Add(e_default);
            elementList.Add(e_ploy);
            elementList.Add(e_sensor);

            return elementList;
        }

        //从xml节点列表中设置 参数列表包含一个有效信息的节点
        public void SetFromXmlNode(XmlNode element)
        {
            foreach (XmlNode n in element.ChildNodes)
            {
                // An unrecognized mode word leaves mode unchanged.
                if (n.Name == "mode")
                {
                    string value = n.Attributes["value"].Value;

                    if (value == "default")
                    {
                        mode = 0;
                    }
                    else if (value == "ploys")
                    {
                        mode = 1;
                    }
                    else if (value == "sensor")
                    {
                        mode = 2;
                    }
                }
                else if (n.Name == "default")
                {
                    defualtValue = int.Parse(n.Attributes["value"].Value);
                }

                else if (n.Name == "ploy")
                {
                    // The received schedule replaces the local one. A <ploy> with no children
                    // leaves the list empty, unlike the constructor, which seeds one entry.
                    customItem.Clear();

                    // Every child is treated as an item. A non-element child such as a comment has
                    // null Attributes, so the attribute lookup throws.
                    foreach (XmlNode n1 in n.ChildNodes)
                    {
                        customItemData data = new customItemData();

                        data.enable = bool.Parse(n1.Attributes["enable"].Value);
                        data.start = n1.Attributes["start"].Value;
                        data.percent = int.Parse(n1.Attributes["percent"].Value);

                        customItem.Add(data);
                    }
                }
                else if (n.Name == "sensor")
                {
                    sensorMin = int.Parse(n.Attributes["min"].Value);
                    sensorMax = int.Parse(n.Attributes["max"].Value);
                    sensorTime = int.Parse(n.Attributes["time"].Value);
                }
            }

        }

        /// <summary>
        /// One schedule entry: start is a time string such as 00:00:00, and percent is written as
        /// an integer (100 by default).
        /// </summary>
        public class customItemData
        {
            public bool enable;
            public string start;
            public int percent;

            public customItemData()
            {
                enable = true;
                start = "00:00:00";
                percent = 100;
            }
        }

    }
}
