/*
 * Starts one API server process for the whole fixture and sends REST and GraphQL requests to the
 * tax routes, each with a bearer token for the roles it needs. Each request is expected to fail at
 * the database. For REST this shows as a 500 whose body names SqlException and the handler or
 * endpoint. For GraphQL it shows as an error mentioning SQL Server. Routes_NeedTheirScope checks
 * the scopes: a read-only token cannot write, a write-only token cannot read, system.all passes,
 * and a request without a token gets 401.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Text.Json;
using ApiServer.Tests;
using NUnit.Framework;

namespace CYLATRO.Wawi.Taxes.PublicApi.Tests;

/// <summary>
/// The routes of the Taxes module (023), loaded by the API server through 014's module loading. No SQL Server runs
/// here: a route that needs it answers with the connection error, which shows the request got through its handler to
/// the database.
/// </summary>
[TestFixture]
public class TaxesApiRouteTests
{
    /// <summary>
    /// One fixed key serves as every id in paths, query strings and GraphQL arguments.
    /// </summary>
    private const string Key = "07000000-0000-0000-0000-000000000000";

    private ApiServerProcess _server = null!;
    private HttpClient _client = null!;

    [OneTimeSetUp]
    public async Task StartServer()
    {
        // The server is started once and shared by all tests; ReadyAsync supplies the client bound
        // to it.
        _server = ApiServerProcess.Start();
        _client = await _server.ReadyAsync();
    }

    [OneTimeTearDown]
    public void StopServer()
    {
        // The null-conditional calls cover a setup that failed before both fields were assigned.
        _client?.Dispose();
        _server?.Dispose();
    }

    /// <summary>
    /// Each case gives method, path, JSON body or null, and the command name, which serves only as
    /// the assertion message.
    /// </summary>
    [TestCase("POST", "v2/tax-classes", """{"Name":"Ermäßigt","TaxType":3,"IsStandard":false}""", "CreateTaxClassCommand")]
    [TestCase("PATCH", "v2/tax-classes/" + Key, """{"Name":"Neu"}""", "UpdateTaxClassCommand")]
    [TestCase("DELETE", "v2/tax-classes/" + Key, null, "DeleteTaxClassCommand")]
    [TestCase("POST", "v2/tax-codes", """{"Name":"USt 19","GeneralLedgerAccount":"1776","CashDiscountAccount":"1778","IsAutomatic":true,"Number":3}""", "CreateTaxCodeCommand")]
    [TestCase("PATCH", "v2/tax-codes/" + Key, """{"GeneralLedgerAccount":"1777"}""", "UpdateTaxCodeCommand")]
    [TestCase("DELETE", "v2/tax-codes/" + Key, null, "DeleteTaxCodeCommand")]
    [TestCase("POST", "v2/taxes", """{"TaxZones":[{"Id":"00000000-0000-0000-0000-000000000000","Name":"Inland","DepartureCountryIso":"DE","Countries":[{"CountryIso":"DE"}],"TaxRates":[]}]}""", "SaveTaxConfigurationCommand")]
    public async Task Commands_Rest_RunUpToTheDatabase(string method, string path, string? body, string command)
    {
        // Commands are sent with the write role only.
        using var response = await SendAsync(new HttpMethod(method), path, body, "taxes.write");

        Assert.That(response.StatusCode, Is.EqualTo(HttpStatusCode.InternalServerError));
        // A 500 alone could come from anywhere; the body must name both SqlException and a
        // CommandHandler to show the failure arose inside a handler.
        Assert.That(await response.Content.ReadAsStringAsync(), Does.Contain("SqlException").And.Contain("CommandHandler"), command);
    }

    /// <summary>
    /// The second value is the endpoint or handler method that the error text must name.
    /// </summary>
    [TestCase("v2/tax-classes?pageNumber=2&pageSize=5&sortBy=name&sortDescending=true", "QueryTaxClassesEndpoint")]
    [TestCase("v2/tax-codes", "QueryTaxCodesEndpoint")]
    [TestCase("v2/tax-zones", "QueryTaxZonesEndpoint")]
    [TestCase("v2/tax-classes/with-tax-rates?companyId=" + Key + "&departureCountryIso=DE&shipmentAddressCountryIso=AT&taxReference=BillingAddress&specialTaxTreatment=ReverseCharge&taxClasses=" + Key,
        "ListTaxClassesWithTaxRatesAsync")]
    public async Task Queries_Rest_RunUpToTheDatabase(string path, string caller)
    {
        using var response = await SendAsync(HttpMethod.Get, path, null, "taxes.read");

        Assert.That(response.StatusCode, Is.EqualTo(HttpStatusCode.InternalServerError));
        Assert.That(await response.Content.ReadAsStringAsync(), Does.Contain("SqlException").And.Contain("TaxDomainQueryHandler").And.Contain(caller));
    }

    [TestCase("{ QueryTaxClasses(order: [{ name: ASC }]) { totalCount nodes { id name taxType isStandard } } }")]
    [TestCase("{ QueryTaxCodes { nodes { id number generalLedgerAccount } } }")]
    [TestCase("{ QueryTaxZones { nodes { id countries { countryIso } taxRates { vatRate taxRateAssignments { lineItemType } } } } }")]
    [TestCase("{ ListTaxClassesWithTaxRates(companyId: \"" + Key + "\", departureCountryIso: \"DE\", taxReference: BILLING_ADDRESS, specialTaxTreatment: REVERSE_CHARGE) { id name rate } }")]
    [TestCase("mutation { CreateTaxClass(request: { name: \"Ermäßigt\", taxType: REDUCED, isStandard: false }) }")]
    [TestCase("mutation { DeleteTaxCode(request: { id: \"" + Key + "\" }) }")]
    public async Task Operations_GraphQl_RunUpToTheDatabase(string query)
    {
        // The request carries both roles because the cases mix queries and mutations.
        using var response = await SendAsync(HttpMethod.Post, "v2/graphql", JsonSerializer.Serialize(new { query }), "taxes.read", "taxes.write");
        using var result = JsonDocument.Parse(await response.Content.ReadAsStringAsync());

        // The whole response is the failure message, so an unexpected reply can be read off the
        // test output.
        Assert.That(result.RootElement.TryGetProperty("errors", out var errors), Is.True, result.RootElement.ToString());
        Assert.That(errors[0].ToString(), Does.Contain("SQL Server"));
    }

    [Test]
    public async Task Routes_NeedTheirScope()
    {
        // Writing with only the read role.
        using var read = await SendAsync(HttpMethod.Post, "v2/tax-classes", """{"Name":"A","TaxType":3,"IsStandard":false}""", "taxes.read");
        // Reading with only the write role.
        using var write = await SendAsync(HttpMethod.Get, "v2/tax-zones", null, "taxes.write");
        using var all = await SendAsync(HttpMethod.Get, "v2/tax-zones", null, "system.all");
        // A request without an Authorization header.
        using var anonymous = await _client.GetAsync("v2/tax-classes/with-tax-rates?companyId=" + Key + "&departureCountryIso=DE");

        Assert.That(read.StatusCode, Is.EqualTo(HttpStatusCode.Forbidden));
        Assert.That(write.StatusCode, Is.EqualTo(HttpStatusCode.Forbidden));
        // system.all passes authorization, so the request reaches the database and fails there.
        Assert.That(all.StatusCode, Is.EqualTo(HttpStatusCode.InternalServerError));
        // A missing token gives 401, whereas a token with the wrong role gives 403.
        Assert.That(anonymous.StatusCode, Is.EqualTo(HttpStatusCode.Unauthorized));
    }

    private async Task<HttpResponseMessage> SendAsync(HttpMethod method, string path, string? body, params string[] roles)
    {
        using var request = new HttpRequestMessage(method, path);
        // The bearer token is built by ApiServerProcess from the given roles.
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", ApiServerProcess.Token(roles));
        // GET and DELETE cases pass null and are sent without a body.
        if (body is not null)
        {
            request.Content = new StringContent(body, System.Text.Encoding.UTF8, "application/json");
        }

        return await _client.SendAsync(request);
    }
}
