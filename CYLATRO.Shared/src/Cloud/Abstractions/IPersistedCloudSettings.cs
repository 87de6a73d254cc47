using System;
using System.ComponentModel;
using CYLATRO.Wawi.CloudConnected.Core.Contracts;

namespace CYLATRO.Cloud.Abstractions
{
    /// <summary>
    /// The stored settings of the connection to the cloud tenant; a written value is reported as changed.
    /// </summary>
    public interface IPersistedCloudSettings : ICloudSettings, INotifyPropertyChanged
    {
        /// <summary>The stored tenant, else the one the previous settings version stored.</summary>
        Guid GetEffectiveTenantId();

        /// <summary>True when users may log in through the cloud.</summary>
        bool CloudLoginAllowed { get; set; }

        /// <summary>Reads the stored values again.</summary>
        void Reload();
    }
}
