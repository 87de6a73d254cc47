// Stand-in: the cloud sign-in settings of the desktop client; the cloud service and its stored settings are not rebuilt.
using System;
using CYLATRO.Cloud.Abstractions;

namespace CYLATRO.Cloud
{
    /// <summary>
    /// Cloud settings of a client that is connected to no tenant; the values live for the session only.
    /// </summary>
    public class PersistedCloudSettings : IPersistedCloudSettings
    {
        public Guid TenantId { get; set; } = Guid.Empty;

        public string TenantSlug { get; set; }

        public bool CloudLoginAllowed { get; set; } = true;

        public void Reload()
        {
        }

        public void Save()
        {
        }
    }
}
