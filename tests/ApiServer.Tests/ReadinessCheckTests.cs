/*
 * Starts a slim ASP.NET Core host on a loopback port and checks how the readiness middleware gates
 * requests on a ReadinessStatus. The test keeps the same instance it registers as a singleton, so
 * marking a category ready changes the middleware's answer without restarting the host. A second
 * test covers WaitForCategoryAsync on its own, both running out and being released.
 */
using System.Net;
using CYLATRO.Framework.Api.Abstraction.Services.ReadinessCheck;
using CYLATRO.Framework.Core.Hosting.Abstractions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using NUnit.Framework;

namespace ApiServer.Tests;

/// <summary>
/// The readiness middleware of 014 in a host on 127.0.0.1.
/// </summary>
[TestFixture]
public class ReadinessCheckTests
{
    [Test]
    public async Task Answers503UntilReady_ExceptOnAllowedPaths()
    {
        var readiness = new ReadinessStatus();
        // The category is pending before the host starts, so the first request already meets the
        // not-ready state.
        readiness.SetPending("DatabaseInitialization");
        var builder = WebApplication.CreateSlimBuilder();
        // Port 0 lets the OS choose a free port, and the address actually bound is read back from
        // IServerAddressesFeature once StartAsync has run.
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        builder.Services.AddSingleton(readiness);
        builder.Services.UseReadinessCheckMiddleware();
        await using var app = builder.Build();
        app.MapGet("/orders", () => "orders");
        app.MapGet("/api/health", () => "healthy");
        await app.StartAsync();
        using var client = new HttpClient { BaseAddress = new Uri(app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First()) };

        var notReady = await client.GetAsync("/orders");
        // While still pending, "/api/health" gets through with 200, whereas "/orders" gets 503
        // with the text "Service is not ready".
        var health = await client.GetAsync("/api/health");
        readiness.SetReady("DatabaseInitialization");
        // After SetReady the same route reaches its endpoint, with no restart in between.
        var ready = await client.GetAsync("/orders");

        Assert.That(notReady.StatusCode, Is.EqualTo(HttpStatusCode.ServiceUnavailable));
        Assert.That(await notReady.Content.ReadAsStringAsync(), Is.EqualTo("Service is not ready"));
        Assert.That(health.StatusCode, Is.EqualTo(HttpStatusCode.OK));
        Assert.That(await ready.Content.ReadAsStringAsync(), Is.EqualTo("orders"));
    }

    [Test]
    public async Task WaitForCategory_EndsWhenReadyOrAfterTheTimeout()
    {
        var readiness = new ReadinessStatus();
        readiness.SetPending("DatabaseInitialization");

        // Awaited with nothing to mark the category ready, so it runs out after 50 ms and returns
        // false.
        var timedOut = await readiness.WaitForCategoryAsync("DatabaseInitialization", TimeSpan.FromMilliseconds(50));
        // Started but not awaited before SetReady, so the ready signal must release a wait already
        // in progress; the 10 seconds are only an upper bound.
        var waiting = readiness.WaitForCategoryAsync("DatabaseInitialization", TimeSpan.FromSeconds(10));
        readiness.SetReady("DatabaseInitialization");

        Assert.That(timedOut, Is.False);
        Assert.That(await waiting, Is.True);
        // With its only pending category ready, the status as a whole reports available.
        Assert.That(readiness.IsAvailable, Is.True);
    }
}
