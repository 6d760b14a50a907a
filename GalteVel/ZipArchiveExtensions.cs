/*
 * Extension method that unpacks a ZipArchive one entry at a time, building each entry's folder
 * path under destination before it writes the file.
 */
using System.IO;
using System.IO.Compression;

namespace GalteVel
{
    public static class ZipArchiveExtensions
    {
        /// <summary>
        /// Extracts every entry below destination, overwriting files already there when asked.
        /// </summary>
        public static void ExtractToDirectory(this ZipArchive archive, string destination, bool overwrite)
        {
            foreach (ZipArchiveEntry entry in archive.Entries)
            {
                string path = Path.Combine(destination, entry.FullName);
                // An empty Name means the entry's path ends in a separator, so only its directory
                // is created.
                if (entry.Name == "")
                {
                    Directory.CreateDirectory(path);
                    continue;
                }
                // ExtractToFile needs the parent folder to exist already, so it is created here
                // first.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                entry.ExtractToFile(path, overwrite);
            }
        }
    }
}
