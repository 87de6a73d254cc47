/*
 * Runs the cloud connection end to end. A one-time setup performs the core start and routes
 * CloudSettings to an in-memory settings provider. It then launches the cloud as a child process,
 * reads its address from the process's console, and opens an HttpListener as the local Wawi API.
 * Each later test calls Load or PairAsync, which add a TestModule to the shared DiContainer with
 * the cloud's addresses, a flag substitute and a FakeOAuthStore, and then resolves the real
 * services from it. Order(1) runs the container check before the other tests, which all load their
 * own modules into that same container.
 */
using System.Configuration;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using CYLATRO.Cloud.Abstractions;
using CYLATRO.Cloud.Abstractions.ApplicationServices.LoginContext;
using CYLATRO.Cloud.Abstractions.ApplicationServices.Tenants;
using CYLATRO.Framework.Core.OAuth;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Shared.FeatureFlags;
using CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.Tenants;
using CYLATRO.Wawi.CloudConnected.Core.Contracts;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.ApiServiceEndpointMonitoring;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.CloudApis;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.IdentityProvider;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.ServiceMonitoring;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.Tenants;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.Tunnel;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.CloudApis;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Features;
using CYLATRO.Wawi.CloudConnected.Core.Properties;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.Domain.Models.Migration;
using CYLATRO.Wawi.UserManagement.Core.Contracts.SessionManagement;
using CYLATRO.Wawi.UserManagement.Core.Contracts.SessionManagement.ApplicationServices;
using melveFen.WawiKern;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.CloudConnected.Core.Tests;

/// <summary>
/// The cloud connection as the desktop client's core start loads it, run against the cloud's stand-in
/// (stubs/CylatroCloud, started on a free port) and a local Wawi API; the database's stores are kept in memory.
/// </summary>
[TestFixture]
public class CloudConnectionTests
{
    /// <summary>
    /// Id of the OAuth configuration for the cloud: Load seeds it, pairing stores the client
    /// credentials under it, and the assertions look up tokens by it.
    /// </summary>
    private const string CloudConfig = "CYLATROCloud";

    /// <summary>
    /// Plays the user's browser: it opens pairing URLs and sends requests through the cloud to the
    /// tunnel.
    /// </summary>
    private readonly HttpClient _browser = new HttpClient();
    private Process _cloud = null!;
    private string _cloudAddress = null!;
    private HttpListener _wawiApi = null!;
    private string _wawiApiAddress = null!;
    /// <summary>
    /// Written by the tests and read by AnswerWawiApiAsync on a pool thread, hence volatile.
    /// Together with _wawiApiRefuses it picks the status code the local API answers with.
    /// </summary>
    private volatile bool _wawiApiUp = true;
    private volatile bool _wawiApiRefuses;
    /// <summary>
    /// Replaced by each Load unless keepStores is set. Tests inspect it after the services have
    /// written configurations and tokens into it.
    /// </summary>
    private FakeOAuthStore _oAuthStore = null!;

    [OneTimeSetUp]
    public void StartCloudAndWawiApi()
    {
        // Performs the core start once for the whole fixture, so DiContainer.Instance is filled
        // before any test resolves from it.
        WawiKernStartup.Run(0, false);

        var settingsStore = new FakeSettingsStore();
        // Points every CloudSettings property at the in-memory provider, so that what pairing
        // saves can be read back by Reload without a database.
        CloudSettings.Default.Providers.Add(settingsStore);
        foreach (SettingsProperty property in CloudSettings.Default.Properties)
        {
            property.Provider = settingsStore;
        }

        // Walks up from the test output directory until it finds Wawi.sln, so the cloud's build
        // output can be located relative to the repository root.
        var root = TestContext.CurrentContext.TestDirectory;
        while (!File.Exists(Path.Combine(root, "Wawi.sln")))
        {
            root = Path.GetDirectoryName(root)!;
        }

        // Passes port 0 so the cloud picks a free port itself. Standard output is redirected so
        // that the chosen address can be read from it.
        _cloud = Process.Start(new ProcessStartInfo("dotnet", $"\"{Path.Combine(root, "stubs/CylatroCloud/bin/Debug/net10.0/CylatroCloud.dll")}\" http://127.0.0.1:0")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true
        })!;
        string? line;
        // Reads and discards the cloud's output line by line until the first line that starts with
        // "Listening on ".
        while ((line = _cloud.StandardOutput.ReadLine()) != null && !line.StartsWith("Listening on ", StringComparison.Ordinal))
        {
        }

        _cloudAddress = line!.Substring("Listening on ".Length);

        // HttpListener prefixes must end with "/". This same string later serves as the base URI
        // the tunnel proxies to and that the endpoint monitor checks.
        _wawiApiAddress = $"http://127.0.0.1:{FreePort()}/";
        _wawiApi = new HttpListener();
        _wawiApi.Prefixes.Add(_wawiApiAddress);
        _wawiApi.Start();
        // Serves requests in the background, without being awaited, for as long as the listener is
        // listening.
        Task.Run(AnswerWawiApiAsync);
    }

    [OneTimeTearDown]
    public void Stop()
    {
        // The cloud runs as a separate process and would otherwise outlive the test run.
        _cloud.Kill();
        _wawiApi.Close();
    }

    [SetUp]
    public void WawiApiUp()
    {
        // Before every test, resets the local API to answering 200, because two tests switch it to
        // 503 or 401.
        _wawiApiUp = true;
        _wawiApiRefuses = false;
    }

    [Test, Order(1)]
    public void CoreStart_ResolvesTheCloudConnectionsServices()
    {
        // Nothing is loaded here, so the container holds only what the core start registered.
        var container = DiContainer.Instance;

        Assert.That(container.GetInstance<ICloudPairingService>(), Is.Not.Null);
        Assert.That(container.GetInstance<ICloudTenantService>(), Is.Not.Null);
        Assert.That(container.GetInstance<IIdentityProviderOauthService>(), Is.Not.Null);
        Assert.That(container.GetInstance<ICloudTunnelService>(), Is.Not.Null);
        Assert.That(container.GetInstance<ILoginAttemptContext>(), Is.Not.Null);
        // Exactly these three monitors, by their resource names, in any order.
        Assert.That(container.GetInstance<IServiceMonitorRegister>().GetAll().Select(monitor => monitor.Name), Is.EquivalentTo(new[]
        {
            CloudConnectedCoreResource.CloudConnectedStatus_ApiGateway_Name,
            CloudConnectedCoreResource.CloudConnectedStatus_CloudLoginService_Name,
            CloudConnectedCoreResource.CloudConnectedStatus_TunnelService_Name
        }));
        Assert.That(container.GetInstance<IApiServiceEndpointMonitorRegister>().GetAll(), Has.Count.EqualTo(1));
        Assert.That(container.GetInstance<IPersistedCloudSettings>(), Is.SameAs(CloudSettings.Default));
        Assert.That(container.GetInstance<ICloudSettings>(), Is.SameAs(CloudSettings.Default));
        // Exactly one WawiCloudSettingsTenantIdProvider among the tenant id sources, so the core
        // start does not register it twice.
        Assert.That(container.GetInstance<IEnumerable<ICloudTenantIdSource>>().OfType<WawiCloudSettingsTenantIdProvider>().Count(), Is.EqualTo(1));
        // The V2 migration is a keyed service under the CloudConnectedV2 flag's name, which is how
        // V2Migration_UpgradeDropsTheTokens_DowngradeRestoresClientCredentialsWithoutTokens looks
        // it up.
        Assert.That(container.GetInstance<IServiceProvider>().GetRequiredKeyedService<IFeatureFlagMigration>(WawiCloudConnectFeatures.CloudConnectedV2.Name),
            Is.InstanceOf<V2CloudConnectedFeatureMigration>());
    }

    [Test]
    public async Task Pairing_StoresTenantAndClientCredentials_WithWhichTheTenantsAreListed()
    {
        Load(v2: true);
        var pairing = DiContainer.Instance.GetInstance<ICloudPairingService>();

        var info = (await pairing.RequestPairingInfoAsync())!;
        // Before the browser has confirmed the pairing, polling with the token gives null.
        Assert.That(await pairing.GetPairingDataAsync(info.Token), Is.Null, "not confirmed yet");
        StringAssert.Contains("appName=", info.Url.Query);
        // Opening the pairing URL with a tenant parameter confirms the pairing for slug "lager".
        // The URL already carries a query (appName=), hence the "&".
        await _browser.GetStringAsync(info.Url + "&tenant=lager");
        var data = (await pairing.GetPairingDataAsync(info.Token))!;
        await pairing.StorePairingDataAsync(data, CloudConfig);

        // Reload reads back through the in-memory provider what StorePairingDataAsync saved, so
        // the assertions see persisted values and not only the settings object's own copies.
        CloudSettings.Default.Reload();
        Assert.That(CloudSettings.Default.TenantId, Is.EqualTo(data.Tenant!.Id));
        Assert.That(CloudSettings.Default.TenantSlug, Is.EqualTo("lager"));
        var config = _oAuthStore.GetById(CloudConfig);
        // Pairing has turned the AuthorizationCode configuration that Load seeded into
        // ClientCredentials with the paired client id.
        Assert.That(config.Flow, Is.EqualTo(OAuthFlow.ClientCredentials));
        Assert.That(config.ClientId, Is.EqualTo(data.ClientId));

        // A token obtained from the stored client credentials is accepted by the cloud's tenant
        // endpoint, which lists exactly the paired tenant.
        var token = await DiContainer.Instance.GetInstance<IIdentityProviderOauthService>().GetTokenForConfigAsync(CancellationToken.None);
        var tenants = await DiContainer.Instance.GetInstance<ICloudTenantService>().GetTenantsAsync(token!);
        Assert.That(tenants.Single().Slug, Is.EqualTo("lager"));
    }

    [Test]
    public async Task RefreshToken_V2GetsANewMachineToken_TheOldFlowRedeemsTheStoredRefreshToken()
    {
        await PairAsync();
        var tokens = DiContainer.Instance.GetInstance<IIdentityProviderOauthService>();
        var first = (await tokens.GetTokenForConfigAsync(CancellationToken.None))!;

        // With V2 on, a refresh fetches a new machine token with a different access token and
        // replaces the single token stored under CloudConfig.
        var machineToken = (await tokens.RefreshTokenAsync(CancellationToken.None))!;

        Assert.That(machineToken.AccessToken, Is.Not.EqualTo(first.AccessToken));
        Assert.That(_oAuthStore.GetByConfiguration(CloudConfig).Single().AccessToken, Is.EqualTo(machineToken.AccessToken));

        // Reloads with V2 off but keeps the same store, so the old flow finds the token V2 stored.
        // It redeems that token's refresh token for a user token, and the single stored token then
        // carries the new refresh token.
        Load(v2: false, keepStores: true);
        var userToken = (await DiContainer.Instance.GetInstance<IIdentityProviderOauthService>().RefreshTokenAsync(CancellationToken.None))!;

        Assert.That(userToken.AccessToken, Is.Not.EqualTo(machineToken.AccessToken));
        Assert.That(_oAuthStore.GetByConfiguration(CloudConfig).Single().RefreshToken, Is.EqualTo(userToken.RefreshToken));
    }

    [Test]
    public async Task TunnelledRequest_ReachesTheLocalWawiApi()
    {
        var tenant = await PairAsync();
        var tunnelService = DiContainer.Instance.GetInstance<ICloudTunnelService>();

        // The tunnel proxies to the local listener's address over plain HTTP.
        using (var tunnel = await tunnelService.CreateTunnelAsync(configure => configure.ForApplication("Wawi").WithConfigurationFromDi()
                   .WithProxy(new Uri(_wawiApiAddress)).WithDefaultHttpClient().WithoutSsl().Build()))
        {
            await tunnel.StartAsync();
            Assert.That(tunnel.IsConnected, Is.True);

            // The cloud registers the tunnel just after the handshake that the client waits for: ask until it has (30 s, for a loaded machine).
            var answer = await _browser.GetAsync($"{_cloudAddress}/tenants/{tenant}/wawi/api/v1/info");
            // Only 503 is retried; any other status ends the loop at once and goes straight to the
            // assertion.
            for (var tries = 0; answer.StatusCode == HttpStatusCode.ServiceUnavailable && tries < 300; tries++)
            {
                await Task.Delay(100);
                answer = await _browser.GetAsync($"{_cloudAddress}/tenants/{tenant}/wawi/api/v1/info");
            }

            // The local listener echoes the path it received, so this proves the cloud removed
            // /tenants/{tenant}/wawi and forwarded /api/v1/info.
            Assert.That(await answer.Content.ReadAsStringAsync(), Is.EqualTo("Wawi API: /api/v1/info"));
            await tunnel.StopAsync();
            Assert.That(tunnel.IsConnected, Is.False);
        }
    }

    [Test]
    public async Task Monitors_ReportAnUpAndADownEndpoint()
    {
        Load(v2: true);
        // Checks only the gateway and tunnel monitors against the running cloud. The login service
        // monitor is covered in ServiceMonitoringTests.
        var gatewayAndTunnel = DiContainer.Instance.GetInstance<IServiceMonitorRegister>().GetAll()
            .Where(monitor => monitor.Name != CloudConnectedCoreResource.CloudConnectedStatus_CloudLoginService_Name).ToList();
        foreach (var monitor in gatewayAndTunnel)
        {
            Assert.That((await monitor.GetStatusAsync(CancellationToken.None)).State, Is.EqualTo(EndpointState.Available), monitor.Name);
        }

        // Reloads with a port that FreePort has just released and nothing listens on, so the
        // gateway monitor's request fails and the monitor reports Faulted with its faulted
        // tooltip.
        Load(v2: true, cloudAddress: $"http://127.0.0.1:{FreePort()}");
        var gatewayDown = await DiContainer.Instance.GetInstance<IServiceMonitorRegister>().GetAll()
            .Single(monitor => monitor.Name == CloudConnectedCoreResource.CloudConnectedStatus_ApiGateway_Name).GetStatusAsync(CancellationToken.None);
        Assert.That(gatewayDown.State, Is.EqualTo(EndpointState.Faulted));
        Assert.That(gatewayDown.Tooltip!.ToString(), Is.EqualTo(CloudConnectedCoreResource.CloudConnectedStatus_ApiGateway_Faulted_Tooltip));

        var wawiApi = DiContainer.Instance.GetInstance<IApiServiceEndpointMonitorRegister>().GetAll().Single();
        // Stores a token under "WawiApi" and wraps it so the endpoint check has an authorization
        // to send. The local listener ignores it.
        var oAuth = new OAuth(DiContainer.Instance.GetInstance<IOAuthService>(),
            _oAuthStore.AddOrUpdateForConfiguration("WawiApi", new OAuthAuthorization("wawi-api-token", null, DateTime.UtcNow.AddHours(1))));
        // Checks the same endpoint twice, first while the listener answers 200 and then after it
        // switches to 503. The results are Available and then NotAvailable.
        var up = await wawiApi.CheckEndpointAsync(new Uri(_wawiApiAddress), oAuth, null!, CancellationToken.None);
        _wawiApiUp = false;
        var down = await wawiApi.CheckEndpointAsync(new Uri(_wawiApiAddress), oAuth, null!, CancellationToken.None);

        Assert.That(up.State, Is.EqualTo(EndpointState.Available));
        Assert.That(down.State, Is.EqualTo(EndpointState.NotAvailable));
    }

    [Test]
    public async Task WawiApiMonitor_AnApiThatStillRefusesARenewedToken_IsNotAvailable()
    {
        Load(v2: true);
        var wawiApi = DiContainer.Instance.GetInstance<IApiServiceEndpointMonitorRegister>().GetAll().Single();
        // Authorization and RefreshTokenAsync both return the same token, so the retry after the
        // first 401 sends exactly what was just refused.
        var oAuth = Substitute.For<IOAuth>();
        IOAuthAuthorization token = new OAuthAuthorization("wawi-api-token", null, DateTime.UtcNow.AddHours(1));
        oAuth.Authorization.Returns(token);
        oAuth.RefreshTokenAsync(Arg.Any<CancellationToken>()).Returns(token);
        _wawiApiRefuses = true;

        // Cancels after 10 s, which bounds the check if it keeps retrying.
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(10));
        var status = await wawiApi.CheckEndpointAsync(new Uri(_wawiApiAddress), oAuth, null!, timeout.Token);

        Assert.That(status.State, Is.EqualTo(EndpointState.NotAvailable));
        // The 401 leads to exactly one refresh. After the refreshed token is refused too, the
        // check ends with NotAvailable.
        await oAuth.Received(1).RefreshTokenAsync(Arg.Any<CancellationToken>());
    }

    [Test]
    public async Task V2Migration_UpgradeDropsTheTokens_DowngradeRestoresClientCredentialsWithoutTokens()
    {
        await PairAsync();
        // Fetches a token so that there is one stored for the upgrade to drop.
        await DiContainer.Instance.GetInstance<IIdentityProviderOauthService>().GetTokenForConfigAsync(CancellationToken.None);
        var migration = DiContainer.Instance.GetInstance<IServiceProvider>()
            .GetRequiredKeyedService<IFeatureFlagMigration>(WawiCloudConnectFeatures.CloudConnectedV2.Name);

        Assert.That((await migration.ExecuteUpgradeAsync(null!)).Success, Is.True);
        Assert.That(_oAuthStore.GetByConfiguration(CloudConfig), Is.Empty);

        // Stores a token again so that the downgrade also has one to drop.
        await DiContainer.Instance.GetInstance<IIdentityProviderOauthService>().GetTokenForConfigAsync(CancellationToken.None);
        Assert.That((await migration.ExecuteDowngradeAsync(null)).Success, Is.True);

        // After the downgrade, the configuration holds client id "YOUR_CLIENT_ID" and only the
        // offline_access scope, and no token remains under CloudConfig.
        var config = _oAuthStore.GetById(CloudConfig);
        Assert.That(config.ClientId, Is.EqualTo("YOUR_CLIENT_ID"));
        Assert.That(config.Scopes, Is.EqualTo(new[] { "offline_access" }));
        Assert.That(_oAuthStore.GetByConfiguration(CloudConfig), Is.Empty);
    }

    /// <summary>
    /// Loads, on top of the core start's modules, the cloud's addresses, the feature flag and the stores in memory
    /// (new ones unless <paramref name="keepStores" />).
    /// </summary>
    private void Load(bool v2, string? cloudAddress = null, bool keepStores = false)
    {
        // Defaults to the running cloud; Monitors_ReportAnUpAndADownEndpoint passes an unused port
        // instead.
        cloudAddress ??= _cloudAddress;
        // The null check creates the store when keepStores is set before any store exists.
        if (!keepStores || _oAuthStore == null)
        {
            _oAuthStore = new FakeOAuthStore();
            // Seeds the cloud configuration as an AuthorizationCode flow against this cloud
            // address, with scope "api" and a callback on a port nothing serves. Pairing later
            // rewrites this configuration.
            _oAuthStore.AddOrUpdate(new OAuthConfig(true, CloudConfig, "CYLATRO-Cloud", OAuthFlow.AuthorizationCode, cloudAddress + "/connect/authorize",
                cloudAddress + "/connect/token", "wawi", $"http://127.0.0.1:{FreePort()}/callback/", null, new[] { "api" }));
        }

        // Every endpoint key points at the same cloud address, so pairing, tenants, tunnel
        // authentication and monitoring all reach the one process.
        var configuration = new Microsoft.Extensions.Configuration.ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["Cloud:Pairing:PairingEndpoint"] = cloudAddress + "/public-erp",
            ["Cloud:Tenants:TenantsEndpoint"] = cloudAddress + "/account/tenants",
            ["Cloud:CloudTunnel:AuthEndpointUrl"] = cloudAddress + "/tunnel/v2/auth",
            ["Cloud:ServiceMonitoring:BaseUrl"] = cloudAddress
        }).Build();
        var featureFlags = Substitute.For<IFeatureFlagService>();
        // Only CloudConnectedV2 answers v2; every other flag stays false through the substitute's
        // default.
        featureFlags.IsFeatureActivated(Arg.Is<FeatureFlag>(flag => flag == WawiCloudConnectFeatures.CloudConnectedV2)).Returns(v2);
        var sessions = Substitute.For<IUserSessionManagerService>();
        // Every session query returns one session, whatever its arguments.
        sessions.GetAllSessionsAsync(default!, default!, default).ReturnsForAnyArgs(new List<UserSession> { new UserSession() });

        // Each Load adds another TestModule to the shared container on top of the core start's
        // modules and those of earlier Loads.
        DiContainer.Instance.LoadModules(new ModuleBase[] { new TestModule(configuration, featureFlags, _oAuthStore, sessions) });
    }

    /// <summary>
    /// Pairs this installation with a new tenant as the user would (the V2 flow switched on) and returns the tenant.
    /// </summary>
    private async Task<Guid> PairAsync()
    {
        Load(v2: true);
        var pairing = DiContainer.Instance.GetInstance<ICloudPairingService>();
        var info = (await pairing.RequestPairingInfoAsync())!;
        // Unlike Pairing_StoresTenantAndClientCredentials_WithWhichTheTenantsAreListed, no tenant
        // slug is appended to the URL. The returned tenant id is what
        // TunnelledRequest_ReachesTheLocalWawiApi puts into the cloud path.
        await _browser.GetStringAsync(info.Url);
        var data = (await pairing.GetPairingDataAsync(info.Token))!;
        await pairing.StorePairingDataAsync(data, CloudConfig);
        return data.Tenant!.Id;
    }

    /// <summary>
    /// Answers every request with "Wawi API: " followed by its path. The status is 401 while
    /// refusing, otherwise 200 while up and 503 when down, so refusing wins over down.
    /// </summary>
    private async Task AnswerWawiApiAsync()
    {
        while (_wawiApi.IsListening)
        {
            var context = await _wawiApi.GetContextAsync();
            var body = Encoding.UTF8.GetBytes("Wawi API: " + context.Request.Url.AbsolutePath);
            context.Response.StatusCode = _wawiApiRefuses ? 401 : _wawiApiUp ? 200 : 503;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    /// <summary>
    /// Binds port 0 so the operating system assigns a free loopback port, reads that port, and
    /// releases it again.
    /// </summary>
    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>
    /// Registers the test's configuration, flags and sessions, and the one FakeOAuthStore under
    /// both repository interfaces, so configurations and tokens share one state.
    /// </summary>
    private sealed class TestModule(IConfigurationRoot configuration, IFeatureFlagService featureFlags, FakeOAuthStore oAuthStore, IUserSessionManagerService sessions)
        : ModuleBase
    {
        public override void Configure(ITypeRegistrar typeRegistrar)
        {
            typeRegistrar.AddSingleton(configuration);
            typeRegistrar.AddSingleton(featureFlags);
            typeRegistrar.AddSingleton<IOAuthConfigRepo>(oAuthStore);
            typeRegistrar.AddSingleton<IOAuthTokenRepo>(oAuthStore);
            typeRegistrar.AddSingleton(sessions);
        }
    }
}
