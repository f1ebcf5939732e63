/*
 * Reads and writes one bar code description as a "bar_code" XML element with start, end and
 * className attributes and an optional divider. ReadFromXml takes that element itself, while
 * BuildXmlOn takes the parent and appends a new element under it.
 */
using System;
using System.Xml;

namespace Domain.Providers
{
    [Serializable]
    public class BarCodeFormat
    {
        public virtual int Start { get; set; }
        public virtual int End { get; set; }
        public virtual int? Divider { get; set; }
        public virtual string ClassName { get; set; }

        public virtual void ReadFromXml(XmlNode xml)
        {
            // start, end and className must all be present. A missing one makes the indexer return
            // null and the Value access throw, and non-integer text makes int.Parse throw.
            Start = int.Parse(xml.Attributes["start"].Value);
            End = int.Parse(xml.Attributes["end"].Value);
            ClassName = xml.Attributes["className"].Value;
            // Without a divider attribute, Divider keeps its current value instead of being reset
            // to null.
            if (xml.Attributes["divider"] != null)
            {
            	Divider = int.Parse(xml.Attributes["divider"].Value);
            }
        }

        public virtual void BuildXmlOn(XmlNode node)
        {
            XmlNode barCodeNode = node.AppendChild(node.OwnerDocument.CreateElement("bar_code"));
            barCodeNode.Attributes.Append(barCodeNode.OwnerDocument.CreateAttribute("start")).Value = Start.ToString();
            barCodeNode.Attributes.Append(barCodeNode.OwnerDocument.CreateAttribute("end")).Value = End.ToString();
            barCodeNode.Attributes.Append(barCodeNode.OwnerDocument.CreateAttribute("className")).Value = ClassName;
            if (Divider.HasValue)
            {
            	barCodeNode.Attributes.Append(barCodeNode.OwnerDocument.CreateAttribute("divider")).Value = Divider.ToString();
            }
        }
    }
}
