/*
 * Builds the "update.7z" advertising package sent to payment points. Each point's AdSettings is
 * turned into a server file: its AdProfiles are loaded, an adver.xml grouping them by ad type is
 * written, the ad content files are copied beside it, and the working folder is packed under a
 * generated name. The result is cached per AdSettings in serverFiles, so within one command
 * instance points that share settings reuse one archive instead of building it again.
 */
using System.Collections.Generic;

using NHibernate;
using NHibernate.Criterion;

using NMagritte.Observables;

using Domain.Profiles;
using BusinessLogic.Tools;
using BusinessLogic.Descriptions.Points;
using System.Xml;
using System.IO;

namespace BusinessLogic.Commands.Points
{
    public class SendPointAdSettingsCommand : SendPointDataCommand
    {
        public SendPointAdSettingsCommand()
        {
            // The cache lives only as long as this command instance and is keyed by AdSettings
            // equality.
            serverFiles = new Dictionary<AdSettings, string>();
        }

        public override string PointDataFilename
        {
            get { return "update.7z"; }
        }

        protected override string BuildDataServerFileFor(ISession session, Domain.PaymentPoint point)
        {
            // A point with null AdSettings makes the dictionary lookup throw
            // ArgumentNullException.
            return BuildDataServerFileFor(session, point.AdSettings);
        }

        private string BuildDataServerFileFor(ISession session, AdSettings adSettings)
        {
            string result;
            // For example, with three points where two share settings S, two archives are built,
            // and the second point using S gets the first one's file name back.
            if (!serverFiles.TryGetValue(adSettings, out result))
            {
                result = GenerateDataServerFilename();
                BuildProfileFiles(session, adSettings, result);
                // The entry is added only after the build completes, so a build that throws leaves
                // nothing cached and the next call tries again.
                serverFiles.Add(adSettings, result);
            }
            return result;
        }

        private void BuildProfileFiles(ISession session, AdSettings settings, string dataServerFilename)
        {
            WorkingFolder folder = new WorkingFolder();
            IList<AdProfile> adProfiles = session.CreateCriteria<AdProfile>()
                .Add(Restrictions.Eq("SettingsId", settings.Id))
                .List<AdProfile>();
            // The XML and the content files are put into the folder first, and OutboundContent
            // runs last so the package includes all of them.
            FileOutAdSettingsDoc(adProfiles, folder);
            FileOutAdFiles(adProfiles, folder);
            folder.OutboundContent(dataServerFilename);
        }

        private void FileOutAdSettingsDoc(IList<AdProfile> adProfiles, WorkingFolder folder)
        {
            XmlDocument doc = BuildAdSettingsDoc(adProfiles);
            folder.Put(@"interface\adver\adver.xml", doc.OuterXml);
        }

        private void FileOutAdFiles(IList<AdProfile> adProfiles, WorkingFolder folder)
        {
            string folderName = @"interface\adver";
            foreach (AdProfile each in adProfiles)
            {
                // Preview and full content go into the same interface\adver\<type name> folder,
                // taken from the "ads" source folder. A missing name is skipped, so a profile can
                // contribute zero, one or two files.
                if (each.Ad.PreviewContentName != null)
                {
                    folder.PutFile(
                        Path.Combine("ads", each.Ad.PreviewContentName),
                        Path.Combine(folderName, each.AdType.Name)
                        );
                }
                if (each.Ad.FullContentName != null)
                {
                    folder.PutFile(
                        Path.Combine("ads", each.Ad.FullContentName),
                        Path.Combine(folderName, each.AdType.Name)
                        );
                }
            }
        }

        private XmlDocument BuildAdSettingsDoc(IList<AdProfile> adProfiles)
        {
            // Profiles are grouped by AdType so each type becomes one adver element. Within a
            // group they keep the order of the query result, and the groups follow the
            // dictionary's enumeration order.
            Dictionary<Domain.Advertisement.AdType, List<AdProfile>> hash =
                new Dictionary<Domain.Advertisement.AdType, List<AdProfile>>();

            foreach (AdProfile each in adProfiles)
            {
                List<AdProfile> list;
                if (!hash.TryGetValue(each.AdType, out list))
                {
                    list = new List<AdProfile>();
                    hash.Add(each.AdType, list);
                }
                list.Add(each);
            }

            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl;
            // The declaration only labels the text; OuterXml returns a .NET string, so the bytes
            // actually written are decided by folder.Put.
            xmldecl = doc.CreateXmlDeclaration("1.0", "Windows-1251", "");
            doc.InsertBefore(xmldecl, doc.DocumentElement);

            XmlNode advers = doc
                .AppendChild(doc.CreateElement("root"))
                .AppendChild(doc.CreateElement("advers"));

            foreach (var each in hash)
            {
                XmlNode node = advers.AppendChild(doc.CreateElement("adver"));
                node.Attributes.Append(doc.CreateAttribute("name")).Value = each.Key.Name;
                node.Attributes.Append(doc.CreateAttribute("title")).Value = each.Key.Title;
                // Every ad type that has at least one profile is written as enabled.
                node.Attributes.Append(doc.CreateAttribute("enable")).Value = "1";
                XmlNode sources = node.AppendChild(doc.CreateElement("sources"));
                foreach (AdProfile profile in each.Value)
                {
                    XmlNode source = sources.AppendChild(doc.CreateElement("source"));

                    if (profile.Ad.PreviewContentName != null)
                    {
                        // Content names are lowercased in the XML, while FileOutAdFiles copies the
                        // files under their names as stored.
                        source.Attributes.Append(doc.CreateAttribute("prev")).Value = profile.Ad.PreviewContentName.ToLower();
                    }
                    if (profile.Ad.FullContentName != null)
                    {
                        source.Attributes.Append(doc.CreateAttribute("full")).Value = profile.Ad.FullContentName.ToLower();
                    }

                    source.Attributes
                        .Append(doc.CreateAttribute("showtime")).Value = profile.DurationSeconds.ToString();
                }
            }
            return doc;
        }

        private Dictionary<AdSettings, string> serverFiles;
    }
}
