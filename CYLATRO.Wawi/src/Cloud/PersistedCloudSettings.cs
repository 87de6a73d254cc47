// Stand-in: the cloud sign-in settings of the desktop client; the cloud service and its stored settings are not rebuilt.
using System;
using System.ComponentModel;
using CYLATRO.Cloud.Abstractions;

namespace CYLATRO.Cloud
{
    /// <summary>
    /// Cloud settings of a client that is connected to no tenant; the values live for the session only.
    /// </summary>
    public class PersistedCloudSettings : IPersistedCloudSettings
    {
        private Guid _tenantId = Guid.Empty;

        public event PropertyChangedEventHandler PropertyChanged;

        public Guid TenantId
        {
            get => _tenantId;
            set
            {
                _tenantId = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(TenantId)));
            }
        }

        public string TenantSlug { get; set; }

        public bool CloudLoginAllowed { get; set; } = true;

        /// <summary>
        /// No earlier settings version is kept: the tenant of this session.
        /// </summary>
        public Guid GetEffectiveTenantId()
        {
            return TenantId;
        }

        public void Reload()
        {
        }

        public void Save()
        {
        }
    }
}
