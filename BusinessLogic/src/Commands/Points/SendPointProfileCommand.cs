/*
 * Builds each point's profile package and sends it as an upload command. For each point,
 * BuildDataServerFileFor looks up the point's profile. The first time a profile appears, it writes
 * config_update.xml, operators.xml and exchange-rates.xml into a WorkingFolder under a newly
 * generated server filename. Later points with the same profile reuse that filename. The config
 * comes from the profile's PointConfig plus the dealer's bank requisites. The operators file comes
 * from special providers, the profile's providers and the menu, and the rates come from the
 * point's dealer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using NHibernate;
using Domain;
using Domain.Menus;
using Domain.Profiles;
using Domain.Providers;
using BusinessLogic.Tools;
using NHibernate.Criterion;
using Domain.Core;

namespace BusinessLogic.Commands.Points {
    public class SendPointProfileCommand : SendPointDataCommand {
        /// <summary>
        /// Maps each profile already packed by this command to its server filename. The map lives
        /// as long as the command instance, so each profile is built once per instance.
        /// </summary>
        private Dictionary<PointProfile, string> serverFiles;

        public SendPointProfileCommand() {
            serverFiles = new Dictionary<PointProfile, string>();
        }

        #region SendPointDataCommand members

        public override string PointDataFilename {
            get { return "config.7z"; }
        }

        protected override string BuildDataServerFileFor(ISession session, PaymentPoint point) {
            string result;
            // The profile object itself is the key, so points share a file only when their Profile
            // values compare equal as dictionary keys.
            if(!serverFiles.TryGetValue(point.Profile, out result)) {
                result = this.GenerateDataServerFilename();
                this.BuildPointFiles(session, point, result);
                serverFiles.Add(point.Profile, result);
            }
            return result;
        }

        #endregion

        private void BuildPointFiles(ISession session, PaymentPoint point, string dataServerFilename) {
            WorkingFolder folder = new WorkingFolder();
            this.BuildConfigUpdate(session, folder, point.Profile);
            this.BuildOperatorsXml(session, folder, point.Profile);
            this.BuildExchangeRatesXml(session, folder, point.Dealer);
            folder.OutboundContent(dataServerFilename);
        }

        #region Configs -> XML

        private void BuildConfigUpdate(ISession session, WorkingFolder folder, PointProfile profile) {
            // UniqueResult throws when more than one config row matches the profile.
            PointConfig config = session.CreateCriteria(typeof(PointConfig))
                .Add(Restrictions.Eq("ProfileId", profile.Id)).UniqueResult<PointConfig>();
            SubjectRequisities dealerRequisites = session.CreateQuery("select d.BankRequisities from Dealer d where d.Id=:dealerId")
                .SetParameter("dealerId", profile.DealerId).UniqueResult<SubjectRequisities>();
            // Building stops with an exception when the profile's dealer has no bank requisites.
            if(dealerRequisites == null) {
                throw new Exception("There's no dealer requisites");
            }
            // The format is not stored with the requisites: an empty one reads every stored value by its name.
            if(dealerRequisites.Format == null) {
                dealerRequisites.Format = new ParamsFormat();
            }
            string xml = config.BuildXmlWith(dealerRequisites);
            folder.Put("config_update.xml", xml);
        }

        private void BuildOperatorsXml(ISession session, WorkingFolder folder, PointProfile profile) {
            IList<ProviderProfile> providers = new List<ProviderProfile>();
            // A profile without a menu produces no operators.xml at all.
            if(!profile.MenuId.HasValue) {
                return;
            }
            PointMenu menu = session.Get<PointMenu>(profile.MenuId);
            // A parse failure is rethrown with the menu id, so no package is built from a menu
            // that cannot be parsed.
            try {
                menu.Parse();
            } catch(Exception) {
                throw new Exception("Bad menu #" + profile.MenuId);
            }
            ICriteria criteria = session.CreateCriteria(typeof(ProviderProfile))
                .Add(Restrictions.Eq("ProfileId", profile.Id));
            criteria.SetFetchMode("Provider", FetchMode.Join);
            criteria.SetFetchMode("Provider.Fields", FetchMode.Join);
            providers = criteria.List<ProviderProfile>();

            IList<Provider> specialProviders = session.CreateCriteria<Provider>()
                .Add(Restrictions.Eq("IsSpecial", true))
                .SetFetchMode("Fields", FetchMode.Join)
                .List<Provider>();

            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "Windows-1251", ""));
            XmlNode root = doc.AppendChild(doc.CreateElement("root"));
            XmlNode xmlProviders = root.AppendChild(doc.CreateElement("operators"));
            // Special providers are written first under operators. Each gets a default
            // ComissionProfile and an offline processor element that has no id.
            foreach(Provider provider in specialProviders) {
                XmlNode providerNode = provider.BuildXmlOn(xmlProviders, profile.DealerId, false);
                ComissionProfile comission = new ComissionProfile();
                comission.BuildXmlOn(providerNode);
                XmlNode processor = providerNode.AppendChild(doc.CreateElement("processor"));
                processor.Attributes.Append(doc.CreateAttribute("offline")).Value = "1";
            }
            foreach(ProviderProfile providerProfile in providers) {
                XmlNode providerNode = providerProfile.Provider.BuildXmlOn(xmlProviders, profile.DealerId, true);
                // Bank requisites are taken from the processing only when the provider has none of
                // its own. They are skipped when that lookup finds nothing.
                if(providerProfile.Provider.BankRequisities == null) {
                    ProviderBankRequisities requisites = session.Get<ProviderBankRequisities>(providerProfile.Processing.BankRequisitiesId);
                    if(requisites != null) {
                        requisites.BuildXmlOn(providerNode, profile.DealerId);
                    }
                }

                // comission
                XmlNode comission = providerNode.AppendChild(providerNode.OwnerDocument.CreateElement("comission"));
                // Every provider profile gets a comission element. A cabinet_comission element is
                // added only when a cabinet commission id is set.
                session.Get<ComissionProfile>(providerProfile.ComissionId).BuildXmlOn(comission);
                if(providerProfile.CabinetComissionId.HasValue) {
                    comission = providerNode.AppendChild(providerNode.OwnerDocument.CreateElement("cabinet_comission"));
                    session.Get<ComissionProfile>(providerProfile.CabinetComissionId).BuildXmlOn(comission);
                }
                // processor
                XmlNode processor = providerNode.AppendChild(doc.CreateElement("processor"));
                processor.Attributes.Append(doc.CreateAttribute("id")).Value = providerProfile.Processing.Id.ToString();
                // offline is "0" when the provider profile does an online check, and "1"
                // otherwise.
                processor.Attributes.Append(doc.CreateAttribute("offline")).Value = providerProfile.OnlineCheck ? "0" : "1";
                processor.Attributes.Append(doc.CreateAttribute("currency")).Value = providerProfile.Processing.currency;
                // Providers with phase logic also get iface_logic="extra" and their phase count.
                if(providerProfile.Provider.UsePhaseLogic) {
                    processor.Attributes.Append(doc.CreateAttribute("iface_logic")).Value = "extra";
                    processor.Attributes.Append(doc.CreateAttribute("iface_phases")).Value = providerProfile.Provider.PhasesCount.ToString();
                }
            }

            // menu
            menu.MainGroup.BuildXmlOn(root);

            string xml = doc.OuterXml;
            folder.Put("operators.xml", xml);
        }

        private void BuildExchangeRatesXml(ISession session, WorkingFolder folder, Dealer dealer) {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "Windows-1251", ""));
            XmlNode root = doc.AppendChild(doc.CreateElement("root"));
            XmlNode exchangeRates = root.AppendChild(doc.CreateElement("exchange-rates"));
            foreach(ExchangeRate rate in dealer.exchangeRates) {
                XmlNode exchangeRate = exchangeRates.AppendChild(doc.CreateElement("rate"));
                exchangeRate.Attributes.Append(doc.CreateAttribute("sell")).Value = rate.sellCurrency;
                exchangeRate.Attributes.Append(doc.CreateAttribute("buy")).Value = rate.buyCurrency;
                // The rate is written with the invariant culture, so the decimal separator is a
                // dot on any server locale. The date uses the current culture's default format.
                exchangeRate.Attributes.Append(doc.CreateAttribute("rate")).Value = rate.rate.ToString(System.Globalization.CultureInfo.InvariantCulture);
                exchangeRate.Attributes.Append(doc.CreateAttribute("date")).Value = rate.lastTimeUpdated.ToString();
            }
            string xml = doc.OuterXml;
            folder.Put("exchange-rates.xml", xml);
        }

        #endregion
    }
}
