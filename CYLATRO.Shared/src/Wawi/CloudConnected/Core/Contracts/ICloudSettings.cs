using System;

namespace CYLATRO.Wawi.CloudConnected.Core.Contracts
{
    /// <summary>
    /// The cloud tenant this installation is paired with.
    /// </summary>
    public interface ICloudSettings
    {
        /// <summary>The paired tenant; <see cref="Guid.Empty"/> while none is paired.</summary>
        Guid TenantId { get; set; }

        string TenantSlug { get; set; }

        /// <summary>The cloud environment the tenant was paired in (Production, Beta, …).</summary>
        string Environment { get; set; }

        /// <summary>Stores the values.</summary>
        void Save();
    }
}
