using System;
using System.Collections.Generic;
using System.Linq;

namespace mellaRel.SQL
{
    /// <summary>
    /// The update SQL that ships embedded in this assembly: one resource a version, named
    /// <c>mellaRel.SQL.&lt;Version&gt;.sql</c>.
    /// </summary>
    public class SqlUpdateResourcesRepository
    {
        private const string Praefix = "mellaRel.SQL.";

        /// <summary>The versions of the embedded update SQL, lowest first.</summary>
        public IEnumerable<Version> GetVersionen()
        {
            return typeof(SqlUpdateResourcesRepository).Assembly.GetManifestResourceNames()
                .Where(name => name.StartsWith(Praefix, StringComparison.Ordinal) && name.EndsWith(".sql", StringComparison.OrdinalIgnoreCase))
                .Select(name => Version.TryParse(name.Substring(Praefix.Length, name.Length - Praefix.Length - 4), out var version) ? version : null)
                .Where(version => version != null)
                .OrderBy(version => version)
                .ToList();
        }
    }
}
