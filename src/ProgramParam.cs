/*
 * Describes one program and assembles its <program> element. Identity attributes come first, then
 * optional child elements built by BorderParam, BackgroundMusicParam and PlayControlParam using
 * the same document. The children appear in the order border, backgroundMusic, playControl.
 */
using System;
using System.Xml;

namespace SDKLibrary
{
    public class ProgramParam
    {
        public ProgramType type;
        public int id;
        public String guid;
        public String name;

        /// <summary>
        /// When true, a flag="realtime" attribute is added; when false, no flag attribute is
        /// written at all.
        /// </summary>
        public bool realProgramflag;

        //边框效果
        public BorderParam borderParam;
        //背景音乐对象
        public BackgroundMusicParam backgroundMusiccParam;
        //播放控制对象
        public PlayControlParam playControlParam;

        public ProgramParam()
        {
            type = ProgramType.normal;
            id = 0;
            guid = "";
            name = "";

            realProgramflag = false;

            borderParam = new BorderParam();
            backgroundMusiccParam = new BackgroundMusicParam();
            playControlParam = new PlayControlParam();
        }

        //获取XmlElement
        public XmlElement GetXmlElement(XmlDocument doc)
        {

            // Every child builder gets this same doc, which keeps all nodes in one document so
            // AppendChild accepts them.
            if (doc == null)
            {
                doc = new XmlDocument();
            }

            //<program/> node
            XmlElement programNode = doc.CreateElement("program");

            //type attribute
            programNode.SetAttribute("type", type.ToString());
            //id attribute
            programNode.SetAttribute("id", id.ToString());

            //guid attribute
            programNode.SetAttribute("guid", guid);
            //name attribute
            programNode.SetAttribute("name", name);

            //flag attribute
            if (realProgramflag)
            {
                programNode.SetAttribute("flag", "realtime");
            }

            //border node
            if (borderParam != null)
            {
                // The border is appended only when enabled, so the empty <border/> that
                // BorderParam returns for a disabled border never reaches the output.
                if (borderParam.useBorder == true)
                {
                    programNode.AppendChild(borderParam.GetXmlElement(doc));
                }
            }

            //backgroundMusic node
            if (backgroundMusiccParam != null)
            {
                // Background music is appended whenever the object exists, giving an empty
                // <backgroundMusic/> when its file list is empty.
                programNode.AppendChild(backgroundMusiccParam.GetXmlElement(doc));
            }

            //playControl node
            if (playControlParam != null)
            {
                programNode.AppendChild(playControlParam.GetXmlElement(doc));
            }

            return programNode;
        }
    }
}
