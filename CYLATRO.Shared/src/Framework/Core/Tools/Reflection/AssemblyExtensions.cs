using System.Reflection;
using CYLATRO.Shared.Versioning;
using NuGet.Versioning;

namespace CYLATRO.Framework.Core.Tools.Reflection
{
    public static class AssemblyExtensions
    {
        /// <summary>
        /// The assembly's informational version; its assembly version where that is missing or is
        /// no semantic version.
        /// </summary>
        public static NugetVersion InformationalVersion(this Assembly assembly)
        {
            var informationalVersion = assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
            if (NuGetVersion.TryParse(informationalVersion, out var version))
            {
                return new NugetVersion(version);
            }

            return assembly.GetName().Version;
        }
    }
}
