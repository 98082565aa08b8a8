/*
 * Describes a program's border decoration and writes it as a <border> element. The numeric effect
 * and speed codes are mapped to the words the XML uses. When useBorder is false, the element is
 * returned with no attributes.
 */
using System.Xml;

namespace SDKLibrary
{
    public class BorderParam
    {
        //图片资源的索引
        public int imageIndex;
        //滚动的方式,提供以下几种 数值类型
        public int effect;
        //滚动的速度
        public int speed;

        /// <summary>
        /// When false, GetXmlElement emits an empty &lt;border/&gt;, and ProgramParam.GetXmlElement
        /// leaves the border node out entirely.
        /// </summary>
        public bool useBorder;

        public BorderParam()
        {
            useBorder = false;
            imageIndex = 0;
            effect = 0;
            speed = 1;
        }

        //获取XmlElement
        public XmlElement GetXmlElement(XmlDocument doc)
        {

            if (doc == null)
            {
                doc = new XmlDocument();
            }

            //<border/> node
            XmlElement borderNode = doc.CreateElement("border");
            //节目使用边框
            if (useBorder)
            {
                //index 属性
                borderNode.SetAttribute("index", imageIndex.ToString());

                //effect 属性 类型 < rotate | blink | null >, 默认值: null
                string str_effect = "rotate";
                // Mapping: 0 gives rotate and 1 gives blink. Any other value, such as 5 or -1,
                // gives the literal string "null".
                if (effect == 0)
                {
                    str_effect = "rotate";
                }
                else if (effect == 1)
                {
                    str_effect = "blink";
                }
                else
                {
                    str_effect = "null";
                }

                borderNode.SetAttribute("effect", str_effect);

                //speed属性 类型 < slow | middle | fast >, 默认值: middle

                string str_speed = "middle";
                // Mapping: 0 gives slow and 1 gives middle, the constructor default. Anything else
                // gives fast, so speed 2 and speed 7 both write "fast".
                if (speed == 0)
                {
                    str_speed = "slow";
                }
                else if (speed == 1)
                {
                    str_speed = "middle";
                }
                else
                {
                    str_speed = "fast";
                }
                borderNode.SetAttribute("speed", str_speed);
            }

            return borderNode;
        }
    }
}
