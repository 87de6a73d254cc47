using System;
using System.IO;

namespace CYLATRO.Framework.Core.Tools
{
    /// <summary>
    /// Folders for temporary files.
    /// </summary>
    public static class TemporaryDirectory
    {
        /// <summary>
        /// A new folder name in the system's temporary folder; the caller creates and deletes it.
        /// </summary>
        public static string GetTempDirectory()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        }
    }
}
