using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Gateways.ConnectionProfile;
using CYLATRO.Data.Contracts.TransferObjects.Connection;
using Microsoft.Win32;

namespace CYLATRO.Data.DataGateway.Gateways.ConnectionProfile
{
    /// <summary>
    /// The login's database profiles in the registry of the Windows user (under mono its file-backed one): one key per
    /// profile under the profile path with the values that the login reads (lanvaFen.Registry.RegistryRepository), and
    /// the name of the profile last saved (LetztesProfil).
    /// </summary>
    public class ConnectionProfileDataGateway : IConnectionProfileDataGateway
    {
        /// <summary>The login's profile path (lanvaFen.Registry.RegistryRepository.GetProfilePath).</summary>
        private const string ProfilePath = @"Software\cylatro-software\Profile";

        private const string LetztesProfil = "LetztesProfil";

        public List<ConnectionProfileDto> GetRegistryConnectionProfiles()
        {
            using (var profile = Registry.CurrentUser.CreateSubKey(ProfilePath))
            {
                return profile.GetSubKeyNames().Select(name => Read(profile, name)).ToList();
            }
        }

        /// <summary>The profile saved last; null where none was saved or it is gone.</summary>
        public ConnectionProfileDto GetLastUsedConnectionProfile()
        {
            using (var profile = Registry.CurrentUser.CreateSubKey(ProfilePath))
            {
                var name = profile.GetValue(LetztesProfil) as string;
                return string.IsNullOrEmpty(name) || !profile.GetSubKeyNames().Contains(name) ? null : Read(profile, name);
            }
        }

        /// <summary>Saves the profile's values under its name (its password as it is) and marks it as the last used.</summary>
        public void UpdateConnectionProfile(ConnectionProfileDto connectionProfile)
        {
            using (var profile = Registry.CurrentUser.CreateSubKey(ProfilePath))
            using (var key = profile.CreateSubKey(connectionProfile.Name))
            {
                key.SetValue("Beschreibung", connectionProfile.Description ?? "");
                key.SetValue("Server", connectionProfile.Server ?? "");
                key.SetValue("Benutzer", connectionProfile.User ?? "");
                key.SetValue("LetzterMandant", connectionProfile.LastMandant ?? "");
                profile.SetValue(LetztesProfil, connectionProfile.Name);
            }
        }

        private static ConnectionProfileDto Read(RegistryKey profile, string name)
        {
            using (var key = profile.OpenSubKey(name))
            {
                return new ConnectionProfileDto
                {
                    Name = name,
                    Description = key.GetValue("Beschreibung", "").ToString(),
                    Server = key.GetValue("Server", "").ToString(),
                    User = key.GetValue("Benutzer", "").ToString(),
                    LastMandant = key.GetValue("LetzterMandant", "").ToString()
                };
            }
        }
    }
}
