using System;
using NuGet.Versioning;

namespace CYLATRO.Shared.Versioning
{
    /// <summary>
    /// A program or database version in NuGet's semantic versioning, comparable with
    /// <see cref="Version"/>s.
    /// </summary>
    public class NugetVersion : NuGetVersion
    {
        public NugetVersion(Version version)
            : base(version)
        {
        }

        public NugetVersion(NuGetVersion version)
            : base(version)
        {
        }

        public static implicit operator NugetVersion(Version version)
        {
            return version == null ? null : new NugetVersion(version);
        }

        public static bool operator <(NugetVersion left, NugetVersion right)
        {
            return Compare(left, right) < 0;
        }

        public static bool operator >(NugetVersion left, NugetVersion right)
        {
            return Compare(left, right) > 0;
        }

        public static bool operator <=(NugetVersion left, NugetVersion right)
        {
            return Compare(left, right) <= 0;
        }

        public static bool operator >=(NugetVersion left, NugetVersion right)
        {
            return Compare(left, right) >= 0;
        }

        private static int Compare(NugetVersion left, NugetVersion right)
        {
            return VersionComparer.Default.Compare(left, right);
        }
    }
}
