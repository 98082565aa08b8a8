/*
 * Holds when and how long a program plays and writes it as a <playControl> element. The nested
 * Date, Time and Week types each become one child element per list entry, written in the order
 * dates, times, weeks. Location instances sit in a private list that GetXmlElement never writes.
 * The count field decides whether a duration or a count attribute is emitted.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SDKLibrary
{
    public class PlayControlParam
    {
        public class Date
        {
            public string dateStart;
            public string dateEnd;

            public Date()
            {
                // Dates use colon separators in the form yyyy:MM:dd and are copied verbatim into
                // the start and end attributes.
                dateStart = "2018:01:01";
                dateEnd = "2030:01:01";
            }
        }

        public class Week
        {
            /// <summary>
            /// Index 0 is Monday and index 6 is Sunday, matching the weekNames order used when
            /// writing.
            /// </summary>
            public bool[] enables = new bool[7];

            public Week()
            {
                // All seven days start enabled.
                for (int i = 0; i < enables.Length; i++)
                {
                    enables[i] = true;
                }
            }
        }

        public class Time
        {
            public string timeStart;
            public string timeEnd;

            public Time()
            {
                timeStart = "00:00:00";
                timeEnd = "23:59:59";
            }
        }

        public class Location
        {
            public double lng;
            public double lat;
            public double range;

            public bool preemptive;
            public bool playOutside;

            public Location()
            {
                lng = lat = 0;
                range = 1;

                preemptive = false;
                playOutside = true;
            }
        }

        /// <summary>
        /// Written only when count is 0, in the same hh:mm:ss form as the default.
        /// </summary>
        public string duration;
        /// <summary>
        /// Any nonzero count takes precedence over duration. With the default of 1, duration is
        /// ignored until count is set to 0.
        /// </summary>
        public int count;

        public bool disabled;

        public List<Date> dates;
        public List<Time> times;
        public List<Week> weeks;
        private List<Location> locations;

        public PlayControlParam()
        {
            duration = "00:05:00";
            count = 1;

            disabled = false;

            // All lists start empty, so by default no date, time or week constraints are written.
            dates = new List<Date>();
            times = new List<Time>();
            weeks = new List<Week>();
            locations = new List<Location>();
        }

        //获取XmlElement
        public XmlElement GetXmlElement(XmlDocument doc)
        {

            if (doc == null)
            {
                doc = new XmlDocument();
            }

            //<playControl/> node
            XmlElement playControlNode = doc.CreateElement("playControl");

            //duration :00:05:00 设置时长  count :1 播放次数,两者只能有一个
            if (count == 0)
            {
                // A count of 0 selects the duration attribute. Any other value, negatives
                // included, writes count instead, so the two never appear together.
                playControlNode.SetAttribute("duration", duration);
            }
            else
            {
                playControlNode.SetAttribute("count", count.ToString());
            }

            //disabled :boolean < true | false >, 默认值: false 是否禁止播放
            playControlNode.SetAttribute("disabled", disabled.ToString().ToLower());

            //<date/> node
            foreach (Date itemDate in dates)
            {
                XmlElement dateNode = doc.CreateElement("date");
                dateNode.SetAttribute("start", itemDate.dateStart);
                dateNode.SetAttribute("end", itemDate.dateEnd);
                playControlNode.AppendChild(dateNode);
            }

            //<time/> node
            foreach (Time itemTime in times)
            {
                XmlElement timeNode = doc.CreateElement("time");
                timeNode.SetAttribute("start", itemTime.timeStart);
                timeNode.SetAttribute("end", itemTime.timeEnd);
                playControlNode.AppendChild(timeNode);
            }

            //<week/> node
            string[] weekNames = new string[] { "Mon", "Tue", "Wed", "Thur", "Fri", "Sat", "Sun" };
            // Each Week becomes a comma-joined list of day names. For example, enables true only
            // at indexes 0, 2 and 4 gives "Mon,Wed,Fri".
            foreach (Week item in weeks)
            {
                string enable = "";
                XmlElement weekNode = doc.CreateElement("week");
                // The loop runs to enables.Length but indexes weekNames, so both arrays must hold
                // seven entries.
                for (int i = 0; i < item.enables.Length; i++)
                {
                    if (item.enables[i] == true)
                    {
                        enable += weekNames[i] + ",";
                    }
                }

                // Strips the trailing comma. With no day enabled the string stays empty, and an
                // empty enable attribute is written.
                if (enable.Length > 1)
                {
                    enable = enable.Remove(enable.Length - 1);
                }

                weekNode.SetAttribute("enable", enable);
                playControlNode.AppendChild(weekNode);
            }

            return playControlNode;
        }
    }
}
