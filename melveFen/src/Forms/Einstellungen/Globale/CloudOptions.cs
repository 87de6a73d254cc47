/*
 * Holds the editable cloud-login flag for the global settings. The constructor resolves the
 * persisted cloud settings from the container and copies the flag into a working value and a
 * baseline. HasChanged compares the two, and Save writes back only when they differ.
 */
using System;
using CYLATRO.Cloud.Abstractions;
using CYLATRO.Infrastructure.Ioc;

namespace melveFen.Forms.Einstellungen.Globale
{
    internal sealed class CloudOptions
    {
        private readonly IPersistedCloudSettings _cloudSettings;
        
        private bool _cloudLoginAllowed;
        private bool _initialCloudLoginAllowed;

        public CloudOptions()
        {
            _cloudSettings = DiContainer.Instance.GetInstance<IPersistedCloudSettings>();
            _cloudLoginAllowed = _cloudSettings?.CloudLoginAllowed ?? false;
            _initialCloudLoginAllowed = _cloudLoginAllowed;
        }

        public bool HasChanged => _cloudLoginAllowed != _initialCloudLoginAllowed;
        public bool CloudLoginAllowed { get => _cloudLoginAllowed; set => _cloudLoginAllowed = value; }

        public bool HasCloudConnection => _cloudSettings is not null && _cloudSettings.TenantId != Guid.Empty;

        public void Save()
        {
            if (_cloudSettings is null || !HasChanged)
            {
                return;
            }
            
            _cloudSettings.Reload();
            _cloudSettings.CloudLoginAllowed = _cloudLoginAllowed;
            _cloudSettings.Save();
            
            // Moving the baseline makes HasChanged false, so a second Save without edits returns
            // early.
            _initialCloudLoginAllowed = _cloudLoginAllowed;
        }
    }
}
