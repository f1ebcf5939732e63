/*
 * Holds a point's server addresses, display switches, skin and payment addresses, and renders them
 * into a terminal configuration XML string. The pay address list is parsed from one
 * semicolon-separated string on every access. Its first entry, or a built-in local fallback
 * address, becomes the base that CombineAddress extends for the key and number-capacity URLs.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Domain.Core;

namespace Domain.Profiles
{
    [Serializable]
    public class PointConfig : PersistableEntity
    {
        public virtual string TechnicalAddress1 { get; set; }
        public virtual string TechnicalAddress2 { get; set; }
        public virtual bool ShowTitleScreen { get; set; }
        public virtual bool ShowAdvSecondScreen { get; set; }
        public virtual string SkinName { get; set; }
        public virtual int? ProfileId { get; set; }
        public virtual string TechnicalAddress3 { get; set; }

        // множество строк с адресами, разделенными ';'
        public virtual string PayAddresses { get; set; }

        public PointConfig()
        {
            // Kept non-null because PayAddressesList splits it without a null check.
            PayAddresses = "";
        }

        virtual public List<string> PayAddressesList
        {
            get
            {
                // Empty pieces are dropped before trimming, so "a;;b" yields two entries but "a;
                // ;b" yields "a", "" and "b".
                string[] parts = PayAddresses.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                var list = new List<string>(parts.Length);
                foreach (var item in parts)
                {
                    list.Add(item.Trim());
                }
                return list;
            }
        }


        public virtual string BuildXmlWith(SubjectRequisities requisities)
        {
            var doc = new XmlDocument();
            // The declared Windows-1251 encoding stays in the declaration node and so appears in
            // the returned OuterXml string.
            doc.LoadXml(

@"<?xml version=""1.0"" encoding=""Windows-1251"" ?> 
<root>
</root>
"
                );

            XmlElement rootElement = doc.DocumentElement;

            XmlNode parametersNode = rootElement.AppendChild(doc.CreateElement("parameters"));

            // server ip
            XmlNode serverIpNode = parametersNode.AppendChild(doc.CreateElement("server_ip"));
            // TechnicalAddress1 becomes the element text, while addresses 2 and 3 go to alt_addr1
            // and alt_addr2.
            serverIpNode.Attributes.Append(doc.CreateAttribute("alt_addr1")).Value = TechnicalAddress2;
            serverIpNode.Attributes.Append(doc.CreateAttribute("alt_addr2")).Value = TechnicalAddress3;
            serverIpNode.InnerText = TechnicalAddress1;

            // http prefixes

            XmlNode prefixesNode = parametersNode.AppendChild(doc.CreateElement("http_prefixes"));

            // delete every prefix before adding
            prefixesNode.Attributes.Append(doc.CreateAttribute("delete")).Value = "*";

            // PayAddressesList reparses PayAddresses on each access: here, in the Count check and
            // inside DefaultPayAddress.
            foreach (var item in PayAddressesList)
            {
                prefixesNode.AppendChild(doc.CreateElement("prefix")).InnerText = item;
            }
            // Without configured addresses one prefix is still written, holding the fallback
            // address.
            if (PayAddressesList.Count == 0)
            {
                prefixesNode.AppendChild(doc.CreateElement("prefix")).InnerText = DefaultPayAddress;
            }

            // keys info
            XmlNode keysInfoNode = rootElement.AppendChild(doc.CreateElement("keys_info"));
            // For example, a first address of "a/b/" gives "a/b/genkey".
            keysInfoNode.Attributes.Append(doc.CreateAttribute("get_keys_url")).Value = CombineAddress(DefaultPayAddress, "genkey");


            // terminal
            XmlNode terminalInterfaceNode = rootElement
                                            .AppendChild(doc.CreateElement("terminal"))
                                            .AppendChild(doc.CreateElement("interface"));
            terminalInterfaceNode.Attributes.Append(doc.CreateAttribute("show_adv_on_secondary_monitor")).Value = ShowAdvSecondScreen ? "1" : "0";
            terminalInterfaceNode.Attributes.Append(doc.CreateAttribute("show_title_screen")).Value = ShowTitleScreen ? "1" : "0";

            // dirs
            XmlNode dirsInterfaceNode = rootElement
                .AppendChild(doc.CreateElement("dirs"))
                .AppendChild(doc.CreateElement("interface"));
            dirsInterfaceNode.Attributes.Append(doc.CreateAttribute("skin_name")).Value = SkinName;

            // Uses NumCapacityAddress when it is set, or else a path under the default pay
            // address.
            dirsInterfaceNode.Attributes.Append(doc.CreateAttribute("db_numcapacity_update_address")).Value = BuildNumCapacityAddress();

            // dealer info
            if (requisities == null)
                requisities = new SubjectRequisities();

            // A null requisites argument was replaced just above by a new SubjectRequisities, so
            // dealer_info is always written.
            XmlNode dealerInfoNode = rootElement.AppendChild(doc.CreateElement("dealer_info"));
            requisities.BuildXmlOn(dealerInfoNode);



            return doc.OuterXml;
        }

        public virtual string BuildNumCapacityAddress()
        {
            // A null or empty override falls back to the default; for example, a default of "a/b"
            // gives "a/b/update/db_numcapacity.7z".
            if (NumCapacityAddress == null || NumCapacityAddress == "")
                return CombineAddress(DefaultPayAddress, "/update/db_numcapacity.7z");

            return NumCapacityAddress;
        }


        /// <summary>
        /// Turns backslashes into slashes, strips trailing slashes from the base and leading ones
        /// from the path, then joins the two with exactly one slash. For example, "x\y\" and "\z"
        /// give "x/y/z", and an empty base gives "/z". Both arguments must be non-null.
        /// </summary>
        public virtual string CombineAddress(string baseAddress, string extraPath)
        {
            string baseCorrect = baseAddress.Replace("\\", "/");
            baseCorrect = baseCorrect.TrimEnd(new char[] { '/', '\\' });
            string extraCorrect = extraPath.Replace("\\", "/");
            extraCorrect = extraCorrect.TrimStart(new char[] { '/', '\\' });

            return baseCorrect + "/" + extraCorrect;
        }

        virtual public string DefaultPayAddress
        {
            get
            {
                List<string> addresses = PayAddressesList;
                // The first configured address, already trimmed, is the default; otherwise the
                // fixed local address below is used.
                if (addresses.Count != 0)
                    return addresses[0];

                return "http://localhost:10026";
            }
        }

        virtual public string NumCapacityAddress { get; set; }
    }
}
