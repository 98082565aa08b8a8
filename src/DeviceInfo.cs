/*
 * Holds a device's identity, firmware versions and screen geometry, along with network and
 * readback-file sub-objects. GetXmlElements writes the first three groups as <device>, <version>
 * and <screen> elements, in that order. SetFromXmlNode reads the same three element names back
 * from a node's children. Neither method touches the network objects, fileListInfo or
 * lastScanTime, so those are filled elsewhere or keep their constructor values.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SDKLibrary
{
    public class DeviceInfo // 接收卡相关信息
    {
        public string deviceCPU;
        public string deviceModel;
        public string deviceID;
        public string deviceName;

        public string versionFpga;
        public string versionApp;
        public string versionKernel;

        public int screenWidth;
        public int screenHeight;
        public int screenRotation;
        public DateTime lastScanTime;

        public PppoeInfo ppoeInfo;
        public EthernetInfo ethernetInfo;
        public WifiInfo wifiInfo;

        public ReadbackFileListInfo fileListInfo;

        public DeviceInfo()
        {
            deviceCPU = "";
            deviceModel = "";
            deviceID = "";
            // The name stays the literal "unknow" until a <device> node is read.
            deviceName = "unknow";

            versionFpga = "";
            versionApp = "";
            versionKernel = "";

            // A 32x16 screen with rotation 0 is assumed until SetFromXmlNode overwrites it from a
            // <screen> node.
            screenWidth = 32;
            screenHeight = 16;
            screenRotation = 0;

            // Set to the construction time in UTC; neither XML method updates it.
            lastScanTime = DateTime.UtcNow;

            ppoeInfo = new PppoeInfo();
            ethernetInfo = new EthernetInfo();
            wifiInfo = new WifiInfo();

            fileListInfo = new ReadbackFileListInfo();
        }

        //获取设备信息的xml节点
        public List<XmlElement> GetXmlElements(XmlDocument doc)
        {
            if (doc == null)
            {
                doc = new XmlDocument();
            }

            List<XmlElement> elementList = new List<XmlElement>();

            // These attribute names (cpu, model, id, name) must match the ones SetFromXmlNode
            // reads, or a round trip loses data.
            XmlElement device = doc.CreateElement("device");
            device.SetAttribute("cpu", deviceCPU);
            device.SetAttribute("model", deviceModel);
            device.SetAttribute("id", deviceID);
            device.SetAttribute("name", deviceName);

            XmlElement version = doc.CreateElement("version");
            version.SetAttribute("fpga", versionFpga);
            version.SetAttribute("app", versionApp);
            version.SetAttribute("kernel", versionKernel);

            XmlElement screen = doc.CreateElement("screen");
            screen.SetAttribute("width", screenWidth.ToString());
            screen.SetAttribute("height", screenHeight.ToString());
            screen.SetAttribute("rotation", screenRotation.ToString());

            elementList.Add(device);
            elementList.Add(version);
            elementList.Add(screen);

            return elementList;
        }

        //从xml节点列表中设置 参数列表包含一个有效信息的节点
        public void SetFromXmlNode(XmlNode element)
        {
            // Children with other names are ignored. A group missing from the input keeps its
            // earlier or default values, and each group that is present is overwritten as a whole.
            foreach (XmlNode n in element.ChildNodes)
            {
                if (n.Name == "device")
                {
                    deviceCPU = n.Attributes["cpu"].Value;
                    deviceModel = n.Attributes["model"].Value;
                    deviceID = n.Attributes["id"].Value;
                    deviceName = n.Attributes["name"].Value;
                }
                else if (n.Name == "version")
                {
                    versionFpga = n.Attributes["fpga"].Value;
                    versionApp = n.Attributes["app"].Value;
                    versionKernel = n.Attributes["kernel"].Value;
                }
                else if (n.Name == "screen")
                {
                    // int.Parse throws FormatException on a non-numeric value such as "32px".
                    // Fields assigned before the failing parse stay changed, so a bad height still
                    // leaves the new width in place.
                    screenWidth = int.Parse(n.Attributes["width"].Value);
                    screenHeight = int.Parse(n.Attributes["height"].Value);
                    screenRotation = int.Parse(n.Attributes["rotation"].Value);
                }
            }
        }
    }
}
