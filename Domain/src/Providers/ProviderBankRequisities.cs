/*
 * Keeps a provider's own bank requisites plus per-dealer entries and writes them into XML. The
 * DealerRequisities list is the authoritative store. DealerRequisitiesSet is a view that is
 * rebuilt from the list on every read; when the set is assigned, its contents are copied into a
 * new list.
 */
using System;
using System.Collections.Generic;
using Domain.Core;
using Iesi.Collections.Generic;
using System.Xml;

namespace Domain.Providers
{
    [Serializable]
    public class ProviderBankRequisities : PersistableEntity
    {
        private ISet<DealerProviderRequisities> dealerRequisitiesSet;

        public ProviderBankRequisities()
        {
            OwnRequisities = new SubjectRequisities();
            DealerRequisities = new List<DealerProviderRequisities>();
            dealerRequisitiesSet = new HashSet<DealerProviderRequisities>();
        }

        public virtual SubjectRequisities OwnRequisities { get; set; }

        public virtual ISet<DealerProviderRequisities> DealerRequisitiesSet
        {
            get
            {
                // Because the set is cleared and refilled on every get, edits made to the returned
                // set are lost on the next read unless the list changes too. Duplicate references
                // in the list collapse to one entry.
                dealerRequisitiesSet.Clear();
                dealerRequisitiesSet.UnionWith(DealerRequisities);

                return dealerRequisitiesSet;
            }

            set
            {
                dealerRequisitiesSet = value;
                DealerRequisities = new List<DealerProviderRequisities>(value);
            }
        }

        public virtual List<DealerProviderRequisities> DealerRequisities { get; set; }

        public virtual string GetValue(string paramName)
        {
            return OwnRequisities.GetValue(paramName);
        }

        public virtual void BuildXmlOn(XmlNode xml, int dealerId)
        {
            XmlNode orgsNode = xml;
            // Own requisites are written straight onto the given node with no wrapping element,
            // unlike BuildOwnRequisitiesXmlOn.
            OwnRequisities.BuildXmlOn(orgsNode);

            foreach (DealerProviderRequisities requisity in DealerRequisitiesSet)
            {
                if (requisity.DealerId == dealerId)
                {
                    requisity.Requisities.BuildXmlOn(orgsNode);
                    // Only the first entry found for the dealer is written. The set's iteration
                    // order is unspecified, so if one dealer has several entries, which one wins
                    // is not fixed.
                    break;
                }
            }
        }

        public virtual void BuildOwnRequisitiesXmlOn(XmlNode xml)
        {
            XmlNode requisitiesNode = xml.AppendChild(xml.OwnerDocument.CreateElement("org"));

            OwnRequisities.BuildXmlOn(requisitiesNode);
        }

        public virtual void BuildRawContents()
        {
            OwnRequisities.BuildValuesString();

            DealerRequisities.ForEach(each => each.Requisities.BuildValuesString());
        }
    }
}
