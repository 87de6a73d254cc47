using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CYLATRO.Database.SqlUpdater.Abstraction.Domain
{
    /// <summary>
    /// Where the update's SQL scripts are: one file a version, named after it (<c>1.6.0.0.sql</c>), its batches
    /// separated by lines that hold only <c>GO</c>.
    /// </summary>
    public class UpdaterConfiguration
    {
        public UpdaterConfiguration(DirectoryInfo scriptsDirectory)
        {
            ScriptsDirectory = scriptsDirectory;
        }

        public DirectoryInfo ScriptsDirectory { get; }

        /// <summary>The scripts by version, lowest first; none when the folder is not there.</summary>
        public IReadOnlyList<KeyValuePair<Version, FileInfo>> Scripts =>
            !ScriptsDirectory.Exists
                ? new List<KeyValuePair<Version, FileInfo>>()
                : ScriptsDirectory.GetFiles("*.sql")
                    .Select(file => new KeyValuePair<Version, FileInfo>(Version.TryParse(Path.GetFileNameWithoutExtension(file.Name), out var version) ? version : null, file))
                    .Where(item => item.Key != null)
                    .OrderBy(item => item.Key)
                    .ToList();
    }
}
