/*
 * Holds a payment provider's settings and writes them into an "operator" XML element for one
 * dealer. BuildXmlOn writes identity and display elements, then the bank requisites picked for
 * that dealer, then a cheque element parsed from ChequeTemplate, then the payment limits, and last
 * the field list from Fields. DefaultGroup and DefaultGroupId share state: each setter updates the
 * other, so the id and the group object stay in agreement.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Domain.Menus;
using Domain.Profiles;
using Domain.Core;
using Domain.Payments;

namespace Domain.Providers
{
    [Serializable]
    public class Provider : PersistableEntity
    {
        private GroupMenuItem defaultGroup;
        private int defaultGroupId;

        public Provider()
        {
            // The group object is set first so that later writes to DefaultGroupId always have a
            // non-null group to update.
            DefaultGroup = new GroupMenuItem { Id = PointMenu.DefaultGroupId };
            PhasesCount = 1;
            MinPaymentAmount = 0;
            // A new provider accepts amounts from 0 to 1000000 in a single phase until it is
            // configured otherwise.
            MaxPaymentAmount = 1000000;
            Processings = new List<ProviderData>();
        }

        public virtual GroupMenuItem DefaultGroup
        {
            get
            {
                return defaultGroup;
            }

            set
            {
                defaultGroup = value;
                // value must be non-null, because its Id is read to keep defaultGroupId in step.
                defaultGroupId = value.Id;
            }
        }

        public virtual int DefaultGroupId
        {
            get
            {
                return defaultGroupId;
            }

            set
            {
                defaultGroupId = value;
                // This writes the id into the current group object instead of replacing the
                // object. Any other holder of the same GroupMenuItem sees the change.
                defaultGroup.Id = value;
            }
        }

        public virtual string DisplayName
        {
            get
            {
                return LocalizationHelper.LocalizeString(Name);
            }
        }

        public virtual string Name { get; set; }

        public virtual string ImageName { get; set; }

        public virtual string NameForCheque { get; set; }
        public virtual string PaymentTarget { get; set; }

        public virtual bool UsePhaseLogic { get; set; }
        public virtual int PhasesCount { get; set; }

        public virtual double? MaxComissionPercent { get; set; }
        public virtual int MinPaymentAmount { get; set; }
        public virtual int MaxPaymentAmount { get; set; }
        public virtual bool IsPrivate { get; set; }
        public virtual bool IsSpecial { get; set; }

        public virtual ProviderBankRequisities BankRequisities { get; set; }

        public virtual ProviderFields Fields { get; set; }

        public virtual List<ProviderData> Processings { get; set; }

        public virtual Processing PostProcessing { get; set; }

        public virtual bool IsComissionRestricted()
        {
            return MaxComissionPercent != null;
        }

        public virtual bool NeedsPaymentSubmit { get; set; }

        public virtual string AccountFormat { get; set; }
        public virtual string ChequeTemplate { get; set; }

        /// <summary>
        /// With no cap, the same list instance is returned; otherwise FindAll builds a new list.
        /// Example: a cap of 2.5 with profiles at 2.0 and 3.0 keeps only the 2.0 profile.
        /// </summary>
        public virtual List<ComissionProfile> FilterSatisfiedComissions(List<ComissionProfile> comissions)
        {
            if (MaxComissionPercent == null)
            {
                return comissions;
            }

            return comissions.FindAll(each => each.MaxComissionPercent <= MaxComissionPercent);
        }

        public virtual XmlNode BuildXmlOn(XmlNode xml, int dealerId, bool stripFieldsPrefixes = false)
        {
            XmlNode providerNode = xml.AppendChild(xml.OwnerDocument.CreateElement("operator"));
            providerNode.Attributes.Append(xml.OwnerDocument.CreateAttribute("id")).Value = Id.ToString();
            providerNode.Attributes.Append(xml.OwnerDocument.CreateAttribute("private")).Value = IsPrivate ? "1" : "0";
            providerNode.AppendChild(xml.OwnerDocument.CreateElement("name")).InnerText = Name;
            providerNode.AppendChild(xml.OwnerDocument.CreateElement("image")).InnerText = ImageName;
            providerNode.AppendChild(xml.OwnerDocument.CreateElement("image_bg")).InnerText = ImageName;
            providerNode.AppendChild(xml.OwnerDocument.CreateElement("name_for_cheque")).InnerText = NameForCheque;
            // Bank requisites are optional here, but Fields below is used without a check and must
            // be set.
            if (BankRequisities != null)
            {
                BankRequisities.BuildXmlOn(providerNode, dealerId);
            }

            providerNode.AppendChild(xml.OwnerDocument.CreateElement("payment_target")).InnerText = PaymentTarget;
            if (!String.IsNullOrEmpty(ChequeTemplate))
            {
                var node = providerNode.AppendChild(xml.OwnerDocument.CreateElement("cheque"));
                // Entries are separated by commas. A bare entry becomes the filename attribute,
                // and a name=value entry becomes an attribute with the trimmed name. Example:
                // "receipt.xml,copies=2" gives filename="receipt.xml" and copies="2". An entry
                // with more than one '=' is ignored. If a name repeats, the last value is kept,
                // because Append replaces an attribute of the same name.
                foreach (var pair in ChequeTemplate.Split(','))
                {
                    var s = pair.Split('=');
                    if (s.Length == 1) // attribute name not specified
                        node.Attributes.Append(xml.OwnerDocument.CreateAttribute("filename")).Value = s[0];
                    if (s.Length == 2) 
                        node.Attributes.Append(xml.OwnerDocument.CreateAttribute(s[0].Trim())).Value = s[1];
                }
            }

            BuildLimitOn(providerNode);
            Fields.BuildContentXmlOn(providerNode, stripFieldsPrefixes);

            return providerNode;
        }

        public virtual void BuildLimitOn(XmlNode node)
        {
            var limitNode = node.AppendChild(node.OwnerDocument.CreateElement("limit"));
            limitNode.Attributes.Append(node.OwnerDocument.CreateAttribute("min")).Value = MinPaymentAmount.ToString();
            limitNode.Attributes.Append(node.OwnerDocument.CreateAttribute("max")).Value = MaxPaymentAmount.ToString();
        }

        /// <summary>
        /// Stores the search pattern built from the fields in AccountFormat, for example
        /// "[#100];[#102]".
        /// </summary>
        public virtual void BuildAccountsFormat()
        {
            AccountFormat = Fields.BuildAccountsFormat();
        }
    }


}
