using System.IO;
using System.Linq;

namespace CYLATRO.Framework.Core.Tools
{
    /// <summary>
    /// File and folder names the file system accepts, and folders made when missing.
    /// </summary>
    public static class PathHelper
    {
        /// <summary>
        /// <paramref name="fileName"/> without the characters a file name may not hold.
        /// </summary>
        public static string StripInvalidFileNameChars(string fileName)
        {
            return new string(fileName.Where(c => !Path.GetInvalidFileNameChars().Contains(c)).ToArray());
        }

        /// <summary>
        /// <paramref name="fileName"/> with each character a file name may not hold replaced by <paramref name="replacement"/>.
        /// </summary>
        public static string StripInvalidFileNameChars(string fileName, string replacement)
        {
            return string.Concat(fileName.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? replacement : c.ToString()));
        }

        /// <summary>
        /// <paramref name="path"/> without the characters a path may not hold.
        /// </summary>
        public static string StripInvalidPathChars(string path)
        {
            return new string(path.Where(c => !Path.GetInvalidPathChars().Contains(c)).ToArray());
        }

        /// <summary>
        /// Creates the folder <paramref name="path"/> with its parents, where it does not exist yet.
        /// </summary>
        public static void ErstelleVerzeichnis(string path)
        {
            Directory.CreateDirectory(path);
        }
    }
}
