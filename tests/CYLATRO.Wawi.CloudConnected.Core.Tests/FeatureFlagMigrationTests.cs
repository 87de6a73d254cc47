/*
 * Runs FeatureFlagMigrationService from the core start's container over the CloudConnectedV2
 * migration, changing the flag between runs. A substituted IDatabaseConnection turns dbo.tSetting
 * reads and writes into a dictionary keyed "section/name", so whatever one run writes is what the
 * next run reads. The OAuth configuration and tokens sit in a FakeOAuthStore. The test expects the
 * upgrade to drop the tokens only on the first run while the flag stays on, and the downgrade to
 * restore client credentials once the flag is off.
 */
using CYLATRO.Database;
using CYLATRO.Framework.Core.OAuth;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Shared.FeatureFlags;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Features;
using CYLATRO.Wawi.FeatureFlags.Core.ApplicationServices;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.CloudConnected.Core.Tests;

/// <summary>
/// The features' migrations as the client runs them once it is logged in, on the core start's container: the
/// CloudConnectedV2 migration of the cloud connection, the stored OAuth data in memory, the settings table (dbo.tSetting)
/// behind a fake connection.
/// </summary>
[TestFixture]
public class FeatureFlagMigrationTests
{
    private const string CloudConfig = "CYLATROCloud";

    [Test]
    public void SwitchedOn_TheUpgradeRunsOnce_SwitchedOff_TheDowngradeRuns()
    {
        WawiKernStartup.Run(0, false);
        var settings = new Dictionary<string, string>();
        var connection = Substitute.For<IDatabaseConnection>();
        // Any query whose SQL mentions dbo.tSetting looks up the parameter object's section and
        // name. A hit returns that one value and a miss returns an empty array.
        connection.Query<string>(Arg.Is<string>(sql => sql.Contains("dbo.tSetting")), Arg.Any<object>(), Arg.Any<int?>())
            .Returns(call => settings.TryGetValue(Value(call[1], "section") + "/" + Value(call[1], "name"), out var wert) ? new[] { wert } : new string[0]);
        // A write to dbo.tSetting stores the parameter wert under the same "section/name" key, so
        // a later query finds it.
        connection.When(c => c.ExecuteNonQuery(Arg.Is<string>(sql => sql.Contains("dbo.tSetting")), Arg.Any<object>(), Arg.Any<int?>()))
            .Do(call => settings[Value(call[1], "section") + "/" + Value(call[1], "name")] = Value(call[1], "wert"));
        var oAuthStore = new FakeOAuthStore();
        oAuthStore.AddOrUpdate(new OAuthConfig(true, CloudConfig, "CYLATRO-Cloud", OAuthFlow.AuthorizationCode, "http://127.0.0.1/connect/authorize",
            "http://127.0.0.1/connect/token", "wawi", "http://127.0.0.1/callback/", null, new[] { "api" }));
        // Captured by the lambda below, so changing this variable changes what the flag service
        // answers on its next call.
        var switchedOn = true;
        var featureFlags = Substitute.For<IFeatureFlagService>();
        // The flag is matched by name rather than by instance.
        featureFlags.IsFeatureActivated(Arg.Is<FeatureFlag>(flag => flag.Name == WawiCloudConnectFeatures.CloudConnectedV2.Name)).Returns(_ => switchedOn);
        DiContainer.Instance.LoadModules(new ModuleBase[] { new TestModule(connection, featureFlags, oAuthStore) });

        // Switched on: the upgrade drops the tokens of the old sign-in, once; the next start leaves the new token.
        oAuthStore.AddOrUpdateForConfiguration(CloudConfig, new OAuthAuthorization("alt", null, DateTime.UtcNow.AddHours(1)));
        DiContainer.Instance.GetInstance<FeatureFlagMigrationService>().Run();
        Assert.That(oAuthStore.GetByConfiguration(CloudConfig), Is.Empty);
        oAuthStore.AddOrUpdateForConfiguration(CloudConfig, new OAuthAuthorization("neu", null, DateTime.UtcNow.AddHours(1)));
        DiContainer.Instance.GetInstance<FeatureFlagMigrationService>().Run();
        Assert.That(oAuthStore.GetByConfiguration(CloudConfig).Single().AccessToken, Is.EqualTo("neu"));

        // Switched off again: the downgrade restores client credentials and drops the token.
        switchedOn = false;
        DiContainer.Instance.GetInstance<FeatureFlagMigrationService>().Run();
        Assert.That(oAuthStore.GetById(CloudConfig).ClientId, Is.EqualTo("YOUR_CLIENT_ID"));
        Assert.That(oAuthStore.GetByConfiguration(CloudConfig), Is.Empty);
    }

    /// <summary>
    /// Reads a named property of the parameter object by reflection and casts it to string.
    /// </summary>
    private static string Value(object parameters, string name) => (string)parameters.GetType().GetProperty(name)!.GetValue(parameters);

    /// <summary>
    /// Registers the connection as a factory that returns the same substitute on every call, along
    /// with the flags and the store under both repository interfaces.
    /// </summary>
    private sealed class TestModule(IDatabaseConnection connection, IFeatureFlagService featureFlags, FakeOAuthStore oAuthStore) : ModuleBase
    {
        public override void Configure(ITypeRegistrar typeRegistrar)
        {
            typeRegistrar.AddSingleton<Func<IDatabaseConnection>>(() => connection);
            typeRegistrar.AddSingleton(featureFlags);
            typeRegistrar.AddSingleton<IOAuthConfigRepo>(oAuthStore);
            typeRegistrar.AddSingleton<IOAuthTokenRepo>(oAuthStore);
        }
    }
}
