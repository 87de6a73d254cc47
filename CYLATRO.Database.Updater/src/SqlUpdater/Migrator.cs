using System;
using System.IO;
using System.Linq;
using System.Reflection;
using CYLATRO.Database.Migration.Core.Abstraction;
using CYLATRO.Database.SqlUpdater.Abstraction.Domain;

namespace CYLATRO.Framework.Database.SqlUpdater
{
    /// <summary>
    /// The versions of the scripts in the folder <c>Scripts</c> beside the updater, where the updater runs them from.
    /// </summary>
    public class Migrator : IMigrator
    {
        private readonly UpdaterConfiguration _configuration = new UpdaterConfiguration(
            new DirectoryInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty, "Scripts")));

        public bool HasVersion(Version version)
        {
            return _configuration.Scripts.Any(item => item.Key == version);
        }
    }
}
