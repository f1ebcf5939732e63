/*
 * Stores a legal entity's names, addresses, registration codes, bank details and contacts, and
 * writes part of the bank details to XML.
 */
using System;
using System.Xml;
using Domain.Core;

namespace Domain
{
    [Serializable]
    public class Organization : PersistableEntity
    {
        public virtual string Name { get; set; }

        public virtual string FullName { get; set; }

        public virtual string LegalAddress { get; set; }

        public virtual string ActualAddress { get; set; }

        public virtual string Ogrn { get; set; }

        public virtual string Okpo { get; set; }

        public virtual string Okded { get; set; }

        public virtual string Phone { get; set; }

        public virtual string Fax { get; set; }

        public virtual string Inn { get; set; }

        public virtual string Kpp { get; set; }

        public virtual string SettlementAccountId { get; set; }

        public virtual string SettlementAccountBank { get; set; }

        public virtual string CorrespondentAccountId { get; set; }

        public virtual string CorrespondentAccountBank { get; set; }

        public virtual string Bik { get; set; }

        public virtual string Agent { get; set; }

        public virtual string AgentPhone { get; set; }

        public virtual string Email { get; set; }

        public virtual string BankPhone { get; set; }

        public virtual string ContractNumber { get; set; }
        
        public virtual string SupportPhone { get; set; }

        /// <summary>
        /// Takes an Id of 0 as new.
        /// </summary>
        public virtual bool IsNew()
        {
            return (Id == 0);
        }

        /// <summary>
        /// Appends one new "org" element under xml, carrying inn, settlementAccount, bankName, bik,
        /// correspondentAccount and email attributes from the matching properties. Each call adds
        /// another element, even if one exists. xml must be a node inside a document, not the
        /// XmlDocument itself, since that has no OwnerDocument and the call would throw.
        /// </summary>
        public virtual void BuildProviderRequisitiesOn(XmlNode xml)
        {
            XmlNode Org = xml.AppendChild(xml.OwnerDocument.CreateElement("org"));
            Org.Attributes.Append(xml.OwnerDocument.CreateAttribute("inn")).Value = Inn;
            Org.Attributes.Append(xml.OwnerDocument.CreateAttribute("settlementAccount")).Value = SettlementAccountId;
            Org.Attributes.Append(xml.OwnerDocument.CreateAttribute("bankName")).Value = SettlementAccountBank;
            Org.Attributes.Append(xml.OwnerDocument.CreateAttribute("bik")).Value = Bik;
            Org.Attributes.Append(xml.OwnerDocument.CreateAttribute("correspondentAccount")).Value = CorrespondentAccountId;
            Org.Attributes.Append(xml.OwnerDocument.CreateAttribute("email")).Value = Email;
        }
    }
}
