/*
 * Checks WawiCloudSettingsTenantIdProvider against substituted settings. The first lookup reloads
 * the settings and returns their effective tenant id. A TenantId change notification raises
 * Changed, and later lookups return the value without reloading. An empty Guid yields null.
 */
using System.ComponentModel;
using CYLATRO.Cloud.Abstractions;
using CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.Tenants;
using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.CloudConnected.Core.Tests;

[TestFixture]
public class WawiCloudSettingsTenantIdProviderTests
{
    [Test]
    public void TryGetTenantId_ReloadsUntilATenantIsWrittenInProcess_ThenKeepsTheWrittenValue()
    {
        var tenantId = Guid.NewGuid();
        var settings = Substitute.For<IPersistedCloudSettings>();
        settings.GetEffectiveTenantId().Returns(tenantId);
        using var provider = new WawiCloudSettingsTenantIdProvider(settings, NullLogger<WawiCloudSettingsTenantIdProvider>.Instance);
        var changed = 0;
        provider.Changed += (_, _) => changed++;

        Assert.That(provider.TryGetTenantId(), Is.EqualTo(tenantId));
        // The first lookup reloads the settings exactly once.
        settings.Received(1).Reload();

        settings.PropertyChanged += Raise.Event<PropertyChangedEventHandler>(settings, new PropertyChangedEventArgs("TenantId"));
        // A TenantSlug notification does not raise Changed, so the count stays at 1, from the
        // TenantId notification alone.
        settings.PropertyChanged += Raise.Event<PropertyChangedEventHandler>(settings, new PropertyChangedEventArgs("TenantSlug"));

        Assert.That(changed, Is.EqualTo(1));
        Assert.That(provider.TryGetTenantId(), Is.EqualTo(tenantId));
        // Still one Reload in total: neither the change notification nor the second lookup
        // reloaded the settings.
        settings.Received(1).Reload();
    }

    [Test]
    public void TryGetTenantId_WithoutTenant_LeavesItToTheNextSource()
    {
        var settings = Substitute.For<IPersistedCloudSettings>();
        settings.GetEffectiveTenantId().Returns(Guid.Empty);
        using var provider = new WawiCloudSettingsTenantIdProvider(settings, NullLogger<WawiCloudSettingsTenantIdProvider>.Instance);

        // Guid.Empty counts as no tenant, and null lets the next ICloudTenantIdSource answer
        // instead.
        Assert.That(provider.TryGetTenantId(), Is.Null);
    }
}
