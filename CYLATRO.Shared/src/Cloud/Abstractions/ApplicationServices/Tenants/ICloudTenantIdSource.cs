using System;

namespace CYLATRO.Cloud.Abstractions.ApplicationServices.Tenants
{
    /// <summary>
    /// One place the cloud tenant id can be read from; the sources are asked by <see cref="Order"/> until one knows it.
    /// </summary>
    public interface ICloudTenantIdSource
    {
        /// <summary>Raised when the tenant id of this source changed.</summary>
        event EventHandler Changed;

        int Order { get; }

        string Name { get; }

        /// <summary>The tenant id, or null where this source does not know it.</summary>
        Guid? TryGetTenantId();
    }
}
