using System.Net.Http.Json;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Api.Abstraction.Services.GraphQL;
using CYLATRO.Keys;
using CYLATRO.Shared.Patterns.Maybe;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using NUnit.Framework;

namespace ApiServer.Tests;

/// <summary>
/// The key and May GraphQL converters of 014 in a schema of their own, served on 127.0.0.1.
/// </summary>
[TestFixture]
public class GraphQlConverterTests
{
    [Test]
    public async Task Keys_AreIds_AndMayArguments_AreNullableValues()
    {
        var keyConverter = new SimpleIdentityKeyConverter();
        var id = keyConverter.GetBaseGuidValue(new ArtikelKey(42))!.Value;
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        builder.Services.AddSingleton<ISimpleIdentityKeyConverter>(keyConverter);
        builder.Services.AddGraphQLServer().AddQueryType<Query>().AddKeyTypeConverter().AddMayTypeConverters();
        await using var app = builder.Build();
        app.MapGraphQL();
        await app.StartAsync();
        using var client = new HttpClient { BaseAddress = new Uri(app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First()) };

        var response = await client.PostAsJsonAsync("/graphql", new
        {
            query = $$"""{ given: item(id: "{{id}}", count: 3) { id count } omitted: item(id: "{{id}}") { count } }""",
        });
        var schema = await client.GetStringAsync("/graphql?sdl");

        Assert.That(await response.Content.ReadAsStringAsync(),
            Is.EqualTo("{\"data\":{\"given\":{\"id\":\"" + id + "\",\"count\":3},\"omitted\":{\"count\":-1}}}"));
        Assert.That(schema, Does.Contain("item(id: ID, count: Int)"));
    }

    public sealed class Query
    {
        public Item GetItem(ArtikelKey id, May<int> count) => new(id, count.HasValue ? count.Value : -1);
    }

    public sealed record Item(ArtikelKey Id, int Count);
}
