/*
 * Parses a file listing reported back from a device. ReadbackFileListInfo.SetFromXmlNode turns
 * each child of a <files> element into a FileSession holding the name, size, existing size, md5
 * and type. ReadbackFileInfo has no members.
 */
using System.Collections.Generic;
using System.Xml;

namespace SDKLibrary
{
    public class ReadbackFileInfo
    {
        public ReadbackFileInfo()
        {
        }
    }

    public class FileSession
    {
        public string md5;
        public string name;
        public string type;
        public long size;
        /// <summary>
        /// Read from the existSize attribute, separately from the full size.
        /// </summary>
        public long existSize;

        public FileSession()
        {

        }
    }

    public class ReadbackFileListInfo
    {
        public List<FileSession> fileList;


        //从xml节点列表中设置 参数列表包含一个有效信息的节点
        public void SetFromXmlNode(XmlNode element)
        {

            // The list is rebuilt on every call, so earlier results are dropped. The field stays
            // null until the first call.
            fileList = new List<FileSession>();
            foreach (XmlNode n in element.ChildNodes)
            {
                if (n.Name == "files")
                {
                    // If several <files> elements appear, they all append to the same list. Each
                    // child needs all five attributes, and long.Parse throws on non-numeric sizes.
                    foreach (XmlNode son in n)
                    {
                        FileSession session = new FileSession();
                        session.name = son.Attributes["name"].Value;
                        session.size = long.Parse(son.Attributes["size"].Value);
                        session.existSize = long.Parse(son.Attributes["existSize"].Value);
                        session.md5 = son.Attributes["md5"].Value;
                        session.type = son.Attributes["type"].Value;
                        fileList.Add(session);
                    }
                }
            }
        }

    }

}
