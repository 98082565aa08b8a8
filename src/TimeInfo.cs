/*
 * Holds the device clock settings: a time zone label, a daylight-saving flag, a sync mode and a
 * time string. It converts them to protocol XML and back. SetTimeInfoToXml wraps the <timezone>,
 * <summer>, <sync> and <time> elements from GetXmlElements in a SetTimeInfo command.
 * SetFromXmlNode reads the same elements back from a reply.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SDKLibrary
{
    public class TimeInfo
    {
        public string timezone;
        public bool summer;
        public string sync;
        public string time;

        public TimeInfo()
        {
            // All four defaults are plain strings written verbatim. The time zone is a display
            // label, and time is a date-time string with a space between date and clock.
            timezone = "(UTC+08:00)Beijing,Chongqing,HongKong,Urumchi";
            summer = false;
            sync = "none";
            time = "2017-01-01 00:00:00";
        }

        public string GetXml_GetTimeInfo(string sdkGUID)
        {
            // Query command built without an element list.
            return DataProtocol.GetSdkCmdXml(sdkGUID, SdkMethod.GetTimeInfo.ToString());
        }

        public string SetTimeInfoToXml(string sdkGUID)
        {
            //获取提交的"time"节点列表

            List<XmlElement> timeItemList = GetXmlElements(null);

            //向协议包添加"time"节点

            string xml = DataProtocol.GetSdkCmdXml(sdkGUID, SdkMethod.SetTimeInfo.ToString(), timeItemList);

            return xml;
        }

        //获取时间设置的xml节点
        public List<XmlElement> GetXmlElements(XmlDocument doc)
        {
            if (doc == null)
            {
                doc = new XmlDocument();
            }

            List<XmlElement> elementList = new List<XmlElement>();

            XmlElement e_timezone = doc.CreateElement("timezone");
            e_timezone.SetAttribute("value", timezone);

            XmlElement e_summer = doc.CreateElement("summer");
            e_summer.SetAttribute("enable", summer.ToString().ToLower());

            XmlElement e_sync = doc.CreateElement("sync");
            e_sync.SetAttribute("value", sync);

            XmlElement e_time = doc.CreateElement("time");
            e_time.SetAttribute("value", time);

            elementList.Add(e_timezone);
            elementList.Add(e_summer);
            elementList.Add(e_sync);
            elementList.Add(e_time);

            return elementList;
        }

        //从xml节点列表中设置 参数列表包含一个有效信息的节点
        public void SetFromXmlNode(XmlNode element)
        {
            // timezone and sync are tested with separate ifs, while summer sits in an else-if
            // chained to time. Because a node has one name, each child still matches at most one
            // branch. Unknown names are ignored.
            foreach (XmlNode n in element.ChildNodes)
            {
                if (n.Name == "timezone")
                {
                    timezone = n.Attributes["value"].Value;
                }

                if (n.Name == "sync")
                {
                    sync = n.Attributes["value"].Value;
                }

                if (n.Name == "time")
                {
                    time = n.Attributes["value"].Value;
                }
                else if (n.Name == "summer")
                {
                    // The summer flag is read from the enable attribute rather than value,
                    // matching what GetXmlElements writes.
                    summer = bool.Parse(n.Attributes["enable"].Value);
                }
            }

        }
    }
}
