using System;

namespace CYLATRO.Database.Migration.Core.Abstraction
{
    /// <summary>
    /// The versions that the update's scripts know.
    /// </summary>
    public interface IMigrator
    {
        /// <summary>True when a script brings a database to <paramref name="version"/>.</summary>
        bool HasVersion(Version version);
    }
}
