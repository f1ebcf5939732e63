using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Normeno.PriroNia.MonitoringClientRemoting
{
    /// <summary>
    /// The local store of the terminal interface, laid out as on the terminal: the images of a
    /// menu in interface/thms/{menu}/i, the default and operator images in interface/thms/op.
    /// A changed menu image is also copied under changes/{menu}, in the same layout, to be sent
    /// to the terminals.
    /// </summary>
    public static class InterfaceManager
    {
        private static readonly string themesDir = Path.Combine("interface", "thms");
        private static readonly string defaultImagesDir = Path.Combine(themesDir, "op");
        private static readonly string changesDir = "changes";
        private static readonly string galleryDir = Path.Combine("Interface", "gallery");

        public static bool ExistsMenuImage(string menuId, string imageName)
        {
            return File.Exists(MenuImageFilename(menuId, imageName));
        }

        /// <summary>
        /// Null when the menu has no such image. The file is not kept open, so it can be replaced
        /// while the image is shown.
        /// </summary>
        public static Image GetMenuImage(string menuId, string imageName)
        {
            return ReadImage(MenuImageFilename(menuId, imageName));
        }

        public static Image GetDefaultMenuImage(string imageName)
        {
            return ReadImage(Path.Combine(Path.Combine(Application.StartupPath, defaultImagesDir), imageName));
        }

        /// <summary>
        /// Lets the user pick the new image in the gallery; nothing changes if the dialog is
        /// cancelled.
        /// </summary>
        public static void ChangeMenuImageByUser(string menuId, string imageName)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = Path.Combine(Application.StartupPath, galleryDir);
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;

                ChangeMenuImage(menuId, imageName, dialog.FileName);
            }
        }

        public static void ChangeMenuImage(string menuId, string imageName, string sourceFile)
        {
            CopyFile(sourceFile, MenuImageFilename(menuId, imageName));
            CopyFile(sourceFile, Path.Combine(Path.Combine(GetMenuChangesBaseDir(menuId), MenuImagesDir(menuId)), imageName));
        }

        public static string GetMenuChangesBaseDir(string menuId)
        {
            return Path.Combine(Path.Combine(Application.StartupPath, changesDir), menuId);
        }

        /// <summary>
        /// Adds the file to the default images under its own name, replacing an image of that name.
        /// </summary>
        public static void AddOperatorImage(string imageFile)
        {
            CopyFile(imageFile, Path.Combine(Path.Combine(Application.StartupPath, defaultImagesDir), Path.GetFileName(imageFile)));
        }

        private static string MenuImagesDir(string menuId)
        {
            return Path.Combine(Path.Combine(themesDir, menuId), "i");
        }

        private static string MenuImageFilename(string menuId, string imageName)
        {
            return Path.Combine(Path.Combine(Application.StartupPath, MenuImagesDir(menuId)), imageName);
        }

        private static Image ReadImage(string fileName)
        {
            if (!File.Exists(fileName))
                return null;

            using (Image image = Image.FromFile(fileName))
            {
                return new Bitmap(image);
            }
        }

        private static void CopyFile(string sourceFile, string destFile)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(destFile));
            File.Copy(sourceFile, destFile, true);
        }
    }
}
