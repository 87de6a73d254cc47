/*
 * Registers the broker's services in client mode, with a database connection factory that records
 * each connection string and always returns the same NSubstitute connection. It then drives the
 * session manager through start, heartbeat, timeout cleanup and close, checking the SQL text and
 * parameters each step sends. ExecuteScalar answers 42, which becomes the session key that the
 * heartbeat and close statements must use. ExecuteNonQuery answers 2 for every statement. The
 * application id given at start must reappear in the cleanup statement.
 */
using CYLATRO.Database;
using CYLATRO.Framework.Core.Hosting.Abstractions;
using CYLATRO.Framework.Database;
using CYLATRO.Framework.EventBus.Mqtt.Abstraction;
using CYLATRO.Framework.EventBus.Server.Abstraction.Routing;
using CYLATRO.Framework.EventBus.Server.Abstraction.SessionManagement;
using CYLATRO.Framework.EventBus.Server.Abstraction.Settings;
using CYLATRO.Framework.EventBus.Server.Extensions;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.MessageBroker.Tests;

[TestFixture]
public class SessionRegistryTests
{
    /// <summary>
    /// Reads the named property by reflection from the object passed as query parameters; gives
    /// null if it has no such property.
    /// </summary>
    private static object? Value(object parameters, string name) => parameters.GetType().GetProperty(name)?.GetValue(parameters);

    [Test]
    public async Task SessionIsRecordedKeptAliveTimedOutAndClosedInTheSessionTable()
    {
        var connection = Substitute.For<IDatabaseConnection>();
        // The insert reads its new key through ExecuteScalar, so 42 becomes the session's
        // SessionKey.
        connection.ExecuteScalar<int>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(42);
        // Cleanup reports this row count as the number of timed-out sessions, hence the expected 2
        // below.
        connection.ExecuteNonQuery(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(2);
        var connectionStrings = new List<string>();
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?> { ["ConnectionStrings:CYLATRO.MessageBroker"] = "Server=db;Database=eazybusiness;User ID=mb;Password=x" })
            .Build();
        // The services as the event bus server's start registers them, the connection faked.
        var services = new ServiceCollection().AddLogging().AddSingleton<IConfiguration>(configuration);
        // Every connection request hands over its connection string, which the test collects
        // before returning the one connection.
        services.AddSingleton<Func<string, IDatabaseConnection>>(_ => connectionString =>
        {
            connectionStrings.Add(connectionString);
            return connection;
        });
        var applicationSettings = new ApplicationSettings { StartupOptions = new StartupOptions { Mode = BrokerMode.Client } };
        services.AddSingleton(applicationSettings).AddSingleton<ReadinessStatus>().AddSingleton<IDatabaseSettingsProvider, ConfigurationDatabaseSettingsProvider>();
        services.AddMessageBrokerServer(configuration, applicationSettings).AddMessageBrokerSessionManagement();
        var sessions = services.BuildServiceProvider().GetRequiredService<IMessageBrokerSessionManager>();
        var applicationId = Guid.NewGuid();

        var session = await sessions.StartSessionAsync(applicationId, new MessageBrokerSessionPayload { Version = "1.0.0" });
        Assert.That(session.SessionKey, Is.EqualTo(42));
        // One entry, the string from ConnectionStrings:CYLATRO.MessageBroker, so only the start
        // has asked for a connection so far.
        Assert.That(connectionStrings, Is.EqualTo(new[] { "Server=db;Database=eazybusiness;User ID=mb;Password=x" }));
        // OUTPUT INSERTED.SessionKey returns the new key from the same INSERT. The payload is
        // stored as text in CustomPayload, which must contain the version 1.0.0.
        connection.Received().ExecuteScalar<int>(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO MessageBroker.tSession") && sql.Contains("OUTPUT INSERTED.SessionKey")),
            Arg.Is<object>(p => (Guid)Value(p, "ApplicationId")! == applicationId && ((string)Value(p, "CustomPayload")!).Contains("1.0.0")), Arg.Any<int?>());

        await sessions.UpdateHeartbeatAsync();
        // The heartbeat updates only the row of session 42.
        connection.Received().ExecuteNonQuery(Arg.Is<string>(sql => sql.Contains("SET LastHeartbeat = @Heartbeat WHERE SessionKey = @SessionKey")),
            Arg.Is<object>(p => (int)Value(p, "SessionKey")! == 42), Arg.Any<int?>());

        Assert.That(await sessions.CleanupTimedOutSessionsAsync(TimeSpan.FromMinutes(5)), Is.EqualTo(2));
        // Oldest must lie five minutes before now, within five seconds. At time t, any value
        // between t−5 min−5 s and t−5 min+5 s passes. Sessions already invalidated are excluded by
        // the WHERE clause.
        connection.Received().ExecuteNonQuery(Arg.Is<string>(sql => sql.Contains("SessionInvalidated IS NULL AND LastHeartbeat < @Oldest")),
            Arg.Is<object>(p => (Guid)Value(p, "ApplicationId")! == applicationId
                                && Math.Abs(((DateTimeOffset)Value(p, "Oldest")! - DateTimeOffset.Now.AddMinutes(-5)).TotalSeconds) < 5), Arg.Any<int?>());

        await sessions.CloseSessionAsync();
        // After the close, the manager reports no running session.
        Assert.That(sessions.IsSessionRunning, Is.False);
        connection.Received().ExecuteNonQuery(Arg.Is<string>(sql => sql.Contains("SET SessionInvalidated = @Invalidated WHERE SessionKey = @SessionKey")),
            Arg.Is<object>(p => (int)Value(p, "SessionKey")! == 42), Arg.Any<int?>());
        // Each call works on a connection of its own and gives it back.
        connection.Received(4).Dispose();
    }
}
