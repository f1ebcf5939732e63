/*
 * Loads images by category and name from a "resources" folder beside the running assembly, and
 * caches each image that loads. The static Images front end forwards every call to the shared
 * Default manager. A call with no category uses an empty category, and Path.Combine("", name)
 * yields just name, so both overloads reach the same cache entry. A missing file yields a shared
 * placeholder instead of null.
 */
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Reflection;

namespace NMagritte
{
    public static class Images
    {
        public static Image Get(string category, string name)
        {
            return ImagesManager.Default.GetImage(category, name);
        }
        public static Image Get(string name)
        {
            return ImagesManager.Default.GetImage("", name);
        }
    }

    public class ImagesManager
    {
        public static ImagesManager Default = new ImagesManager();
        /// <summary>
        /// Placeholder returned for missing files: a 25x25 black square with a red X, built once
        /// per process and shared by all callers.
        /// </summary>
        static Image absentImage = GenerateAbsentImage();
        readonly Dictionary<string, Image> Images = new Dictionary<string, Image>();
        readonly string imagesDirectory;

        public ImagesManager()
        {
            var assemblyDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            imagesDirectory = Path.Combine(assemblyDirectory, "resources");
        }

        static Bitmap GenerateAbsentImage()
        {
            var absent = new Bitmap(25, 25);
            for (var x = 0; x < 25; x++)
            {
                for (var y = 0; y < 25; y++)
                {
                    absent.SetPixel(x, y, Color.Black);
                }
            }
            // Draws both diagonals. For i = 0 the red pixels are (0,0) and (24,0); for i = 24 they
            // are (24,24) and (0,24).
            for (var i = 0; i < 25; i++)
            {
                absent.SetPixel(i, i, Color.Red);
                absent.SetPixel(24 - i, i, Color.Red);
            }
            return absent;
        }

        public Image GetImage(string category, string name)
        {
            // The lock makes the lookup, load and Add one step, so two threads asking for the same
            // new path cannot both add it and make Dictionary.Add throw.
            lock (this)
            {
                Image loaded;
                var localPath = Path.Combine(category, name);
                if (Images.TryGetValue(localPath, out loaded))
                {
                    return loaded;
                }
                loaded = LoadImage(localPath);
                // Misses are not cached, so a file that appears later is picked up on the next
                // call, at the cost of a file check each time.
                if (loaded == null)
                {
                    return absentImage;
                }
                Images.Add(localPath, loaded);
                return loaded;
            }
        }

        Image LoadImage(string localPath)
        {
            var absoultePath = Path.Combine(imagesDirectory, localPath);
            return File.Exists(absoultePath) ? Image.FromFile(absoultePath) : null;
        }
    }
}
