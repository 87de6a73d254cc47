/*
 * Checks how ApiGatewayDomainService rewrites cloud URLs. Each test builds the service from an
 * in-memory configuration, with or without a Cloud:Domain entry, and from a substituted feature
 * flag service that answers only for the BetaCloud flag. It then compares the resolved URIs and
 * the environment the service reads back from a URI.
 */
using CYLATRO.Shared.FeatureFlags;
using CYLATRO.Wawi.CloudConnected.Core.ApplicationServices;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Configuration;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Features;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using Microsoft.Extensions.Configuration;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.CloudConnected.Core.Tests;

[TestFixture]
public class ApiGatewayDomainServiceTests
{
    /// <summary>
    /// When domain is null, Cloud:Domain is left out entirely, so the service sees no configured
    /// domain rather than an empty one. The substitute returns beta only for BetaCloud; every other
    /// flag gets NSubstitute's default of false.
    /// </summary>
    private static ApiGatewayDomainService Create(string? domain, bool beta)
    {
        var settings = new Dictionary<string, string?>();
        if (domain != null)
        {
            settings["Cloud:Domain"] = domain;
        }

        var featureFlags = Substitute.For<IFeatureFlagService>();
        featureFlags.IsFeatureActivated(Arg.Is<FeatureFlag>(flag => flag == WawiCloudConnectFeatures.BetaCloud)).Returns(beta);
        return new ApiGatewayDomainService(new ConfigurationBuilder().AddInMemoryCollection(settings).Build(), featureFlags,
            new ApiGatewayEnvironmentRegistry());
    }

    [Test]
    public void ResolveUrl_ConfiguredDomainWinsOverBeta_OtherHostsPassThrough()
    {
        var service = Create("gateway.local", beta: true);

        // With a domain configured and beta on, only the host api.cloud.example is replaced by
        // gateway.local, and path and query (/v1/info?x=1) are kept. A host the service does not
        // know comes back unchanged.
        Assert.That(service.ResolveUrl(new Uri("https://api.cloud.example/v1/info?x=1")),
            Is.EqualTo(new Uri("https://gateway.local/v1/info?x=1")));
        Assert.That(service.ResolveUrl(new Uri("https://other.example/v1")), Is.EqualTo(new Uri("https://other.example/v1")));
    }

    [Test]
    public void BetaFlag_LeadsToBetaGateway_AndBetaEnvironment()
    {
        var service = Create(null, beta: true);

        var resolved = service.ResolveUrl(new Uri("https://api.cloud.example"));

        // Without a configured domain, the beta flag alone moves the request to the beta host, and
        // the service maps that host back to CloudEnvironment.Beta.
        Assert.That(resolved.Host, Is.EqualTo("api.beta.cloud.example"));
        Assert.That(service.GetEnvironmentFromUrl(resolved), Is.EqualTo(CloudEnvironment.Beta));
    }
}
