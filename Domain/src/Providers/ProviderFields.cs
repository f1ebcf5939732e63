/*
 * Holds a provider's field list. The list is stored as an XML string in ContentsString and parsed
 * into ProviderField objects the first time Contents is read. Add numbers a new field from 100 by
 * its position, and Delete renumbers the remaining fields from 100 in list order.
 * BuildContentString turns the list back into a "fields" document string, and BuildAccountsFormat
 * builds the search pattern from the fields used in search.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Domain.Payments;
using Domain.Core;

namespace Domain.Providers
{
    [Serializable]
    public class ProviderFields : PersistableEntity
    {
        private List<ProviderField> contents;

        public virtual string ContentsString { get; set; }

        public virtual List<ProviderField> Contents
        {
            get
            {
                // Parsing happens only once. After that, changing ContentsString has no effect on
                // Contents until the list is set back to null.
                if (contents == null)
                {
                    ParseContents();
                }

                return contents;
            }

            set
            {
                contents = value;
            }
        }

        public virtual int Count
        {
            get
            {
                return Contents.Count;
            }
        }

        public virtual void Add(ProviderField field)
        {
            field.Id = Contents.Count + 100;
            Contents.Add(field);
        }

        public virtual void Delete(ProviderField field)
        {
            // Remove matches by reference. If the field is not in the list, nothing is removed,
            // but the renumbering still runs.
            Contents.Remove(field);

            //bug - при удалении поля перепутывались id у следующих полей
            int id = 100;
            // Example: ids 100, 101 and 102 become 100 and 101 after deleting 101.
            Contents.ForEach(each => each.Id = id++);
        }

        public virtual void DeleteFieldAt(int index)
        {
            ProviderField field = Contents[index];
            Delete(field);
        }

        public virtual void ForEach(Action<ProviderField> action)
        {
            Contents.ForEach(action);
        }

        public virtual ProviderField WithId(int fieldId)
        {
            return Contents.Find(each => each.Id == fieldId);
        }

        private void ParseContents()
        {
            // The empty list is assigned before reading so that ReadContentsFromXml's calls to
            // Contents see a non-null list instead of re-entering this method.
            Contents = new List<ProviderField>();
            if (String.IsNullOrEmpty(ContentsString))
                return;

            // Any exception is swallowed, including one from a malformed field element; fields
            // added before the exception stay in the list.
            try
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(ContentsString);

                ReadContentsFromXml(xmlDoc.DocumentElement);
            }
            catch
            {
                // not valid xml - its not an error
            }
        }

        private void ReadContentsFromXml(XmlElement xml)
        {
            foreach (XmlNode node in xml.ChildNodes)
            {
                if (node.Name != "field")
                    continue;

                var field = new ProviderField();
                field.ReadFromXml(node);

                Contents.Add(field);
            }
        }
        
        public virtual void BuildContentString()
        {
            var doc = new XmlDocument();
            BuildContentXmlOn(doc);

            ContentsString = doc.OuterXml;
        }

        public virtual void BuildContentXmlOn(XmlNode xml, bool stripFieldsPrefixes = false)
        {
            // An XmlDocument has no OwnerDocument, so when BuildContentString calls this, the
            // document itself is used and "fields" becomes its root element.
            XmlDocument doc = xml.OwnerDocument ?? (XmlDocument)xml;
            XmlNode fieldsNode = xml.AppendChild(doc.CreateElement("fields"));

            Contents.ForEach(each =>
            {
                XmlNode field = fieldsNode.AppendChild(doc.CreateElement("field"));
                each.BuildXmlOn(field, stripFieldsPrefixes);
            });
        }

        public virtual string BuildAccountsFormat()
        {
            var format = new StringBuilder();
            Contents.FindAll(each => each.UsedInSearch).ForEach(each =>
                format.Append("[#" + each.Id + "];")
            );
            if (format.Length == 0)
                return "";
            // Each search field adds "[#id];" and the final ';' is cut off. Example: ids 100 and
            // 102 give "[#100];[#102]", and no search fields give "".
            return format.ToString(0, format.Length - 1);
        }

    }
}
