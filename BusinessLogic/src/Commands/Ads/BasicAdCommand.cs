/*
 * Shared base for ad commands. It holds the ad name plus an optional preview content and an
 * optional full content. It packs these into a transfer object tagged with the concrete command
 * type. It writes the content bytes to disk under names the ad already carries, so subclasses set
 * those names on the ad before calling SaveContentsTo.
 */
using System;
using System.IO;
using BusinessLogic.Commands.Core;
using Domain.Advertisement;
using NMagritte.Descriptions;

namespace BusinessLogic.Commands.Ads
{
    public abstract class BasicAdCommand : Command
    {
        public string AdName { get; set; }
        public FileContent PreviewContent { get; set; }
        public FileContent FullContent { get; set; }

        public override TransferObject AsTransferObject()
        {
            var transfer = new TransferObject
                           {
                               Clazz = GetType()
                           };
            FillTransferData(transfer);
            return transfer;
        }

        public virtual void FillTransferData(TransferObject transfer)
        {
            transfer.Add("AdName", AdName);
            transfer.Add("PreviewContent", PreviewContent);
            transfer.Add("FullContent", FullContent);
        }

        /// <summary>
        /// Writes each non-null content into the "ads" folder under the process's current
        /// directory, creating the folder first. A null content leaves its existing file untouched.
        /// </summary>
        public void SaveContentsTo(Ad ad)
        {
            var dir = "ads";
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            if (PreviewContent != null)
            {
                File.WriteAllBytes(ResolveContentPath(dir, ad.PreviewContentName), PreviewContent.Bytes);
            }
            if (FullContent != null)
            {
                File.WriteAllBytes(ResolveContentPath(dir, ad.FullContentName), FullContent.Bytes);
            }
        }

        /// <summary>
        /// Rejects names that resolve outside the folder. With a base of ".../ads\", the name
        /// "../x" resolves to ".../x" and throws ArgumentException. The added trailing separator
        /// stops a sibling folder such as "ads2" from passing the case-insensitive prefix check.
        /// </summary>
        private static string ResolveContentPath(string dir, string name)
        {
            var baseDir = Path.GetFullPath(dir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                          + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(Path.Combine(baseDir, name));
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Content name points outside the content folder: " + name);
            }
            return fullPath;
        }
    }
}
