using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using NUnit.Framework;

namespace ApiServer.Tests;

/// <summary>
/// The routes of the shipment module (003), loaded by the API server through 014's module loading. They need the
/// extended WMS API licence, which the licence service (a stand-in) refuses: REST answers 402 with the licence error
/// code, GraphQL with the error code 402.
/// </summary>
[TestFixture]
public class ApiServerRouteTests
{
    private const string ShipOrderBody = """
        {"OrderId":"0512c518-a424-4f90-824f-028cc8f80000","PicklistId":"8b6b1400-398b-4295-ac30-2a935e000000",
         "WarehouseId":"e76aa3fa-0124-4df4-990f-e7c609000000","UserId":"e0a445f7-6901-4bc2-8d1c-b8a701000000",
         "Comment":"fragile","Packages":[{"ShippingMethodId":"d04f7074-3a0a-476a-9f2f-6cfb07000000","Weight":1.5,
         "Positions":[{"ItemId":"66854d69-cf83-4d37-8b01-a73ebe9a0000","Quantity":1}]}]}
        """;

    private ApiServerProcess _server;
    private HttpClient _client;

    [OneTimeSetUp]
    public async Task StartServer()
    {
        _server = ApiServerProcess.Start();
        _client = await _server.ReadyAsync();
    }

    [OneTimeTearDown]
    public void StopServer()
    {
        _client?.Dispose();
        _server?.Dispose();
    }

    [Test]
    public async Task ShipOrder_Rest_AnswersPaymentRequiredWithTheLicenceErrorCode()
    {
        var response = await SendAsync(HttpMethod.Post, "v2/wms/shipments/ship-order", ShipOrderBody, "inventory.write");

        Assert.That(response.StatusCode, Is.EqualTo(HttpStatusCode.PaymentRequired));
        Assert.That(await response.Content.ReadAsStringAsync(), Does.Contain("\"errorCode\":\"FeatureWmsExtendedApiLicenseKey\""));
    }

    [Test]
    public async Task ShipOrder_Rest_NeedsTheWriteScope()
    {
        var response = await SendAsync(HttpMethod.Post, "v2/wms/shipments/ship-order", ShipOrderBody, "inventory.read");

        Assert.That(response.StatusCode, Is.EqualTo(HttpStatusCode.Forbidden));
    }

    [Test]
    public async Task ShipOrder_GraphQl_AnswersTheLicenceCode()
    {
        var error = await GraphQlErrorAsync("""
            mutation { ShipOrder(request: { orderId: "0512c518-a424-4f90-824f-028cc8f80000",
              picklistId: "8b6b1400-398b-4295-ac30-2a935e000000", warehouseId: "e76aa3fa-0124-4df4-990f-e7c609000000",
              userId: "e0a445f7-6901-4bc2-8d1c-b8a701000000", isPartialDelivery: true,
              packages: [{ shippingMethodId: "d04f7074-3a0a-476a-9f2f-6cfb07000000", weight: 2, trackingId: "JJD1",
                positions: [{ itemId: "66854d69-cf83-4d37-8b01-a73ebe9a0000", quantity: 1 }] }] })
              { deliveryNotes { id number packages { id isShipped } } } }
            """, "inventory.write");

        Assert.That(error, Does.Contain("\"code\":\"402\"").And.Contain("FeatureWmsExtendedApiLicenseKey"));
    }

    [Test]
    public async Task PackagingMaterials_FastEndpoint_AnswersPaymentRequired()
    {
        var response = await SendAsync(HttpMethod.Get,
            "v2/wms/packaging-materials?shippingMethodId=d04f7074-3a0a-476a-9f2f-6cfb07000000&pageNumber=2&pageSize=5&sortBy=name,sku",
            null, "inventory.read");

        Assert.That(response.StatusCode, Is.EqualTo(HttpStatusCode.PaymentRequired));
        Assert.That(await response.Content.ReadAsStringAsync(), Does.Contain("\"errorCode\":\"FeatureWmsExtendedApiLicenseKey\""));
    }

    [Test]
    public async Task PackagingMaterials_GraphQl_AnswersTheLicenceCode()
    {
        var error = await GraphQlErrorAsync("""
            { QueryPackagingMaterials(shippingMethodId: "d04f7074-3a0a-476a-9f2f-6cfb07000000",
                where: { id: { eq: "66854d69-cf83-4d37-8b01-a73ebe9a0000" }, shippingWeight: { gt: 1 }, sku: { startsWith: "K" } },
                order: [{ name: DESC }]) { totalCount nodes { id sku assignedShippingMethodIds } } }
            """, "inventory.read");

        Assert.That(error, Does.Contain("\"code\":\"402\""));
    }

    [Test]
    public async Task PackagingMaterials_GraphQl_PagesAtMost500()
    {
        var error = await GraphQlErrorAsync("{ QueryPackagingMaterials(first: 501) { nodes { id } } }", "inventory.read");

        Assert.That(error, Does.Contain("\"maxAllowedItems\":500"));
    }

    [Test]
    public async Task PackagingMaterials_GraphQl_NeedsASignIn()
    {
        using var response = await _client.PostAsJsonAsync("v2/graphql", new { query = "{ QueryPackagingMaterials { nodes { id } } }" });

        Assert.That(await response.Content.ReadAsStringAsync(), Does.Contain("AUTH_NOT_AUTHENTICATED"));
    }

    [Test]
    public async Task PackagingMaterials_IsMarkedStableInTheApiDescription()
    {
        using var description = JsonDocument.Parse(await _client.GetStringAsync("swagger/v2/swagger.json"));

        var tags = description.RootElement.GetProperty("paths").GetProperty("/v2/wms/packaging-materials")
            .GetProperty("get").GetProperty("tags").EnumerateArray().Select(tag => tag.GetString());
        Assert.That(tags, Does.Contain("stability:Stable").And.Contain("WMS"));
    }

    [Test]
    public void ShipmentScopes_AreRegisteredAtStart()
    {
        Assert.That(_server.Output, Does.Contain("API scope inventory.write (v2): Inventory write scope"));
    }

    private async Task<HttpResponseMessage> SendAsync(HttpMethod method, string path, string body, params string[] roles)
    {
        using var request = new HttpRequestMessage(method, path);
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", ApiServerProcess.Token(roles));
        if (body is not null)
        {
            request.Content = new StringContent(body, System.Text.Encoding.UTF8, "application/json");
        }

        return await _client.SendAsync(request);
    }

    private async Task<string> GraphQlErrorAsync(string query, params string[] roles)
    {
        using var response = await SendAsync(HttpMethod.Post, "v2/graphql", JsonSerializer.Serialize(new { query }), roles);
        using var result = JsonDocument.Parse(await response.Content.ReadAsStringAsync());
        Assert.That(result.RootElement.TryGetProperty("errors", out var errors), Is.True, result.RootElement.ToString());
        return errors[0].ToString();
    }
}
