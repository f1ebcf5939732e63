/*
 * Describes one input field of a provider form and converts it to and from a "field" XML element.
 * ReadFromXml fills the id and texts first, then the bar code, then the flag attributes. Last, it
 * picks a FieldType from the type attribute and lets that type read its own settings from the same
 * node. BuildXmlOn writes the flags as "1"/"0" attributes and the texts as child elements, then
 * the type and the optional bar code.
 */
using System;
using System.Xml;
using Domain.Payments;
using Domain.Providers.FieldTypes;
using Domain.Core;

namespace Domain.Providers
{
    [Serializable]
    public class ProviderField
    {
        public ProviderField()
        {
            // A new field defaults to an integer type and is required; the other flags start
            // false.
            Type = new IntFieldType();
            IsReadOnly = false;
            IsHidden = false;
            IsName = false;
            IsRequired = true;
            AmountNeed = false;
        }

        public virtual int Id { get; set; }
        public virtual string Name { get; set; }

        public virtual string DisplayName()
        {
            // Example: a field with Id 101 and no name shows as "field101"; an empty name is
            // returned as is.
            if (Name == null)
                return "field" + Id; 
            return Name;
        }

        public virtual string Comment { get; set; }
        public virtual FieldType Type { get; set; }
        public virtual bool UsedInSearch { get; set; }
        public virtual bool IsReadOnly { get; set; }
        public virtual bool IsHidden { get; set; }
        public virtual bool IsName { get; set; }
        public virtual bool IsRequired { get; set; }
        public virtual bool IsInfoOnly { get; set; }
        public virtual bool ShouldBeCrypted { get; set; }
        public virtual bool AllowReedit { get; set; }
        public virtual string ChequeMask { get; set; }
        public virtual bool IsSecrete { get; set; }
        public virtual BarCodeFormat BarCode { get; set; }
        public virtual bool AmountNeed { get; set; }

        public virtual void BuildXmlOn(XmlNode node, bool stripFieldsPrefixes = false)
        {
            node.Attributes.Append(node.OwnerDocument.CreateAttribute("id")).Value = Id.ToString();
            node.Attributes.Append(node.OwnerDocument.CreateAttribute("invoice_search")).Value = UsedInSearch ? "1" : "0";
            node.Attributes.Append(node.OwnerDocument.CreateAttribute("read_only")).Value = IsReadOnly ? "1" : "0";
            node.Attributes.Append(node.OwnerDocument.CreateAttribute("hidden")).Value = IsHidden ? "1" : "0";
            node.Attributes.Append(node.OwnerDocument.CreateAttribute("info_only")).Value = IsInfoOnly ? "1" : "0";
            node.Attributes.Append(node.OwnerDocument.CreateAttribute("allow_reedit")).Value = AllowReedit ? "1" : "0";
            node.Attributes.Append(node.OwnerDocument.CreateAttribute("secrete")).Value = IsSecrete ? "1" : "0";
            node.Attributes.Append(node.OwnerDocument.CreateAttribute("crypt")).Value = ShouldBeCrypted ? "1" : "0";
            node.Attributes.Append(node.OwnerDocument.CreateAttribute("isName")).Value = IsName ? "1" : "0";
            node.Attributes.Append(node.OwnerDocument.CreateAttribute("required")).Value = IsRequired ? "1" : "0";
            node.Attributes.Append(node.OwnerDocument.CreateAttribute("amount_need")).Value = AmountNeed ? "1" : "0";

            node.AppendChild(node.OwnerDocument.CreateElement("name")).InnerText = Name;
            node.AppendChild(node.OwnerDocument.CreateElement("comment")).InnerText = Comment;
            // The cheque_mask element is written only for a non-empty mask, and ReadFromXml turns
            // a missing element into null, so an empty mask reads back as null.
            if (!String.IsNullOrEmpty(ChequeMask)) 
                node.AppendChild(node.OwnerDocument.CreateElement("cheque_mask")).InnerText = ChequeMask;

            Type.BuildXmlOn(node, stripFieldsPrefixes);

            if (BarCode != null)
            {
                BarCode.BuildXmlOn(node);
            }
        }

        public void ReadFromXml(XmlNode xml)
        {
            // The id attribute is mandatory: without it the Value access throws, and non-numeric
            // text makes int.Parse throw.
            Id = int.Parse(xml.Attributes["id"].Value);
            Name = ReadValueFrom(xml, "name");
            Comment = ReadValueFrom(xml, "comment");
            // A missing cheque mask stays null, unlike name and comment, which fall back to "".
            ChequeMask = ReadValueOrNullFrom(xml, "cheque_mask");

            // A bar code is created only when the element exists; otherwise BarCode keeps its
            // previous value.
            if (xml["bar_code"] != null)
            {
                BarCode = new BarCodeFormat();
                BarCode.ReadFromXml(xml["bar_code"]);
            }

            ReadOptionsFrom(xml);
            // Type is replaced by a fresh instance here, so any type settings held before this
            // call are discarded.
            ReadTypeFromXml(xml);
        }

        public void ReadOptionsFrom(XmlNode xml)
        {
            UsedInSearch = ReadOptionFrom(xml, "invoice_search");
            IsReadOnly = ReadOptionFrom(xml, "read_only");
            IsHidden = ReadOptionFrom(xml, "hidden");
            IsInfoOnly = ReadOptionFrom(xml, "info_only");
            AllowReedit = ReadOptionFrom(xml, "allow_reedit");
            ShouldBeCrypted = ReadOptionFrom(xml, "crypt");
            IsSecrete = ReadOptionFrom(xml, "secrete");
            IsName = ReadOptionFrom(xml, "isName");
            AmountNeed = ReadOptionFrom(xml, "amount_need");

            // если атрибут required не задан (в случае обратной сонместимости) равняемся по-умолчанию
            var req = xml.Attributes["required"];
            IsRequired = req == null || req.Value.Equals("1");
        }

        public bool ReadOptionFrom(XmlNode xml, string optionName)
        {
            // An absent attribute reads as false, and only the exact text "1" reads as true;
            // "true" or "yes" also read as false.
            return xml.Attributes[optionName] != null &&
                    xml.Attributes[optionName].Value.Equals("1");
        }

        public string ReadValueFrom(XmlNode xml, string nodeName)
        {
            if (xml[nodeName] == null)
            {
                return "";
            }

            return xml[nodeName].InnerText;
        }

        public string ReadValueOrNullFrom(XmlNode xml, string nodeName)
        {
            if (xml[nodeName] == null)
            {
                return null;
            }

            return xml[nodeName].InnerText;
        }

        private void ReadTypeFromXml(XmlNode xml)
        {
            // The type attribute is mandatory. Any value not listed here, including an empty one,
            // falls back to TextFieldType.
            switch (xml.Attributes["type"].Value)
            {
                case "masked":
                    Type = new MaskedFieldType();
                    break;
                case "integer":
                    Type = new IntFieldType();
                    break;
                case "regext": 
                    Type = new FloatFieldType();
                    break;
                case "passwordi":
                    Type = new PasswordIntFieldType();
                    break;
                case "enum":
                    Type = new ListFieldType();
                    break;
                case "currency":
                    Type = new CurrencyFieldType();
                    break;
                default:
                    Type = new TextFieldType();
                    break;
            }

            // is also matches subclasses, so the refinement below applies to any type derived from
            // FloatFieldType or MaskedFieldType.
            if (Type is FloatFieldType)
            {
                // Example: type="regext" with amount="1" becomes AmountFieldType; without
                // amount="1" it stays FloatFieldType.
                if (xml.Attributes["amount"] != null &&
                    xml.Attributes["amount"].Value.Equals("1"))
                {
                    Type = new AmountFieldType();
                }
            }
            else if (Type is MaskedFieldType)
            {
                // A masked field must have a mask child element, or this line throws. The exact
                // mask "**.**.****" turns the field into DateFieldType.
                if (xml["mask"].InnerText.Equals("**.**.****"))
                {
                    Type = new DateFieldType();
                }
            }

            Type.ReadFromXml(xml);
        }
    }
}
