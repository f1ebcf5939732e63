/*
 * Describes a set of named parameters as XML and converts parameter values to and from XML.
 * ContentsString holds the description XML. Contents parses it on first read and caches the list,
 * and BuildContentsString writes that list back into ContentsString, so edits to Contents are
 * stored only after that call. ReadParamsFrom turns a values document into ParameterValue objects
 * tied to the matching descriptions, and BuildParamsString produces the same layout from a list.
 * The cached list is not rebuilt when ContentsString changes later unless Contents is first set to
 * null.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Domain.Core
{
    /// <summary>
    /// Интерфейс, представляющий формат состава некоторого списка параметров
    /// </summary>
    public interface IParamsFormat
    {
        List<ParameterDescription> Contents { get; set; }
        void BuildContentsString();
        List<ParameterValue> ReadParamsFrom(string paramsString);
        string BuildParamsString(List<ParameterValue> values);
    }

    /// <summary>
    /// Формат состава списка параметров, хранимый в xml
    /// </summary>
    [Serializable]
    public class ParamsFormat : PersistableEntity, IParamsFormat
    {
        /// <summary>
        /// Parsed cache of ContentsString. Null means not yet parsed; ParseContents always replaces
        /// it with a non-null list, which may be empty.
        /// </summary>
        private List<ParameterDescription> contents;

        #region Behaviour

        /// <summary>
        /// Имя формата
        /// </summary>
        public virtual string Name { get; set; }

        /// <summary>
        /// Xml-описание состава параметров
        /// </summary>
        public virtual string ContentsString { get; set; }

        /// <summary>
        /// Состав параметров. Ленивый разбор
        /// </summary>
        public virtual List<ParameterDescription> Contents
        {
            get
            {
                // Parsing runs once. An empty or failed parse leaves an empty list, not null, so
                // it is not retried.
                if (contents == null)
                    ParseContents();
                return contents;
            }
            set { contents = value; }
        }

        #endregion

        #region Other

        /// <summary>
        /// Читает значения параметров из xml-строки, дополняя недостающие значениями по умолчанию
        /// </summary>
        /// <param name="paramsString"></param>
        /// <returns></returns>
        public virtual List<ParameterValue> ReadParamsFrom(string paramsString)
        {
            var result = new List<ParameterValue>();
            // Malformed or null input, or a child node that is not an element, ends reading
            // through the empty catch. Values already added are kept, and the default-filling pass
            // below still runs.
            try
            {
                var doc = new XmlDocument { XmlResolver = null };
                doc.LoadXml(paramsString);
                // Each child element of the root is one value: its tag is the parameter name and
                // its inner text is the content, so <params><phone>123</phone></params> gives
                // phone = "123".
                foreach (XmlElement paramNode in doc.DocumentElement.ChildNodes)
                {
                    var paramName = paramNode.Name;
                    // The name match is exact and case-sensitive. If names repeat, the first
                    // description wins.
                    var description = Contents.Find(param => param.Name == paramName);
                    if (description == null)
                        description = new ParameterDescription { Name = paramName, DisplayName = paramName };
                    result.Add(new ParameterValue { Description = description, Content = paramNode.InnerText });
                }
            }
            catch (Exception)
            {
            }
            // Each described parameter that still has no value gets its DefaultValue. The check
            // compares description references, which works because matched values reuse the
            // objects from Contents.
            Contents.ForEach(processingParam =>
            {
                if (!result.Exists(each => each.Description == processingParam))
                    result.Add(new ParameterValue { Description = processingParam, Content = processingParam.DefaultValue });
            });
            return result;
        }

        private void ParseContents()
        {
            contents = new List<ParameterDescription>();
            // A null or empty description string leaves an empty list.
            if (string.IsNullOrEmpty(ContentsString))
                return;
            try
            {
                var doc = new XmlDocument { XmlResolver = null };
                doc.LoadXml(ContentsString);
                // Only param elements directly under a root named params are read. An XML error
                // leaves the list empty.
                foreach (XmlElement paramNode in doc.SelectNodes("params/param"))
                {
                    // A missing attribute becomes "" or false, and a missing child element becomes
                    // "", so no string field here is null.
                    var description = new ParameterDescription
                    {
                        Name = GetTextAttribute(paramNode, "name"),
                        DisplayName = GetTextAttribute(paramNode, "displayName"),
                        IsFileContent = GetBoolAttribute(paramNode, "isFileContent"),
                        IsSecrete = GetBoolAttribute(paramNode, "secrete"),
                        DefaultValue = GetText(paramNode, "default"),
                        Comment = GetText(paramNode, "comment")
                    };
                    contents.Add(description);
                }
            }
            catch (Exception)
            {
            }
        }

        private string GetTextAttribute(XmlNode node, string attrName)
        {
            var attr = node.Attributes[attrName];
            if (attr == null)
                return "";
            return attr.Value;
        }

        private bool GetBoolAttribute(XmlNode node, string attrName)
        {
            var attr = node.Attributes[attrName];
            if (attr == null)
                return false;
            // Only the exact text "1" counts as true; any other value, such as "true", reads as
            // false.
            return attr.Value == "1";
        }

        private string GetText(XmlNode node, string elementName)
        {
            // The indexer returns the first child element with that name, or null.
            var element = node[elementName];
            if (element == null)
                return "";
            return element.InnerText;
        }

        /// <summary>
        /// Строит xml-описание состава параметров
        /// </summary>
        public virtual void BuildContentsString()
        {
            var doc = new XmlDocument();
            // Writes the attribute and element layout that ParseContents reads back, with the
            // flags written as "1" or "0".
            var mainXml = doc.AppendChild(doc.CreateElement("params"));
            Contents.ForEach(each =>
            {
                var paramNode = mainXml.AppendChild(doc.CreateElement("param"));
                paramNode.Attributes.Append(doc.CreateAttribute("name")).Value = each.Name;
                paramNode.Attributes.Append(doc.CreateAttribute("displayName")).Value = each.DisplayName;
                paramNode.Attributes.Append(doc.CreateAttribute("isFileContent")).Value = each.IsFileContent ? "1" : "0";
                paramNode.Attributes.Append(doc.CreateAttribute("secrete")).Value = each.IsSecrete ? "1" : "0";
                paramNode.AppendChild(doc.CreateElement("default")).InnerText = each.DefaultValue;
                paramNode.AppendChild(doc.CreateElement("comment")).InnerText = each.Comment;
            });
            ContentsString = doc.OuterXml;
        }

        /// <summary>
        /// Строит xml-строку значений параметров
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public virtual string BuildParamsString(List<ParameterValue> values)
        {
            var doc = new XmlDocument();
            var paramsXml = doc.AppendChild(doc.CreateElement("params"));
            // A null list yields only the empty params root.
            if (values == null)
                return doc.OuterXml;
            values.ForEach(each =>
                paramsXml.AppendChild(doc.CreateElement(each.Description.Name)).InnerText = each.Content
            );
            return doc.OuterXml;
        }

        #endregion
    }
}
