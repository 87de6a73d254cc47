/*
 * Reads two version values from a gateway and normalizes them into System.Version objects with all
 * four parts set. The program version arrives as a Version and only has a missing revision filled
 * in. The EAZYBusiness version arrives as a string; it is either parsed as a dotted version or,
 * when it starts with "0", turned into 0.9.x.0 from its digits.
 */
namespace CYLATRO.Domain.Wawi.Services.Environment
{
    using System;
    using CYLATRO.Data.Contracts.Gateways.Environment;
    using CYLATRO.Domain.Contracts.Services.Environment;

    internal class WawiVersionService : DomainServiceBase, IWawiVersionService
    {
        private readonly IWawiVersionDatagateway _wawiVersionDataGateway;

        public WawiVersionService(IWawiVersionDatagateway wawiVersionDatagateway)
        {
            _wawiVersionDataGateway = wawiVersionDatagateway;
        }

        /// <summary>
        /// Version reports an absent revision as -1; Math.Max turns that into 0, so 1.2.3 becomes
        /// 1.2.3.0.
        /// </summary>
        private Version FormatVersion(Version version)
        {
            return new Version(version.Major, version.Minor, version.Build, Math.Max(version.Revision, 0));
        }

        private Version FormatVersion(string version)
        {
            if (version.StartsWith("0"))
            {
                // Dots are removed and the digits are read as one number whose last three digits
                // become the build: "0.9.912" gives 9912, and so 0.9.912.0.
                var versionNumber = int.Parse(version.Replace(".", string.Empty));
                return new Version(0, 9, (versionNumber % 1000), 0);
            }

            return this.FormatVersion(new Version(version));
        }

        /// <summary>
        /// Liefert die aktuelle Wawiversion
        /// </summary>
        /// <returns><see cref="Version"/></returns>
        public Version GetCurrentWawiVersion()
        {
            var versionDb = _wawiVersionDataGateway.GetWawiProgramVersion();
            return this.FormatVersion(versionDb);
        }

        /// <summary>
        /// Liefert die aktuelle EAZYBusiness-Version auf der Datenbank zurück
        /// </summary>
        /// <returns>Wawi-Version</returns>
        public Version GetEazybusinessVersion()
        {
            var eazybusinessVersion = _wawiVersionDataGateway.GetEazybusinessVersion();
            return this.FormatVersion(eazybusinessVersion);
        }
    }
}
