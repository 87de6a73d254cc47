/*
 * Query-string model for QueryPackagingMaterialsEndpoint. Every property is nullable, so an
 * omitted parameter stays null. The handler replaces those nulls with an empty sort field,
 * ascending order, or NoValue for paging.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Api.Attributes;
using Microsoft.AspNetCore.Mvc;
using FastEndpoints;

namespace CYLATRO.WMS.Shipment.PublicApi.Endpoints.V2.Shipment;
public sealed class QueryPackagingMaterialsRequest
{
    [QueryParam, BindFrom("shippingMethodId")]
    public VersandartKey? ShippingMethodId { get; set; }

    [QueryParam, BindFrom("pageNumber"), ExampleValue(1)]
    public int? PageNumber { get; set; }

    [QueryParam, BindFrom("pageSize"), ExampleValue(25)]
    public int? PageSize { get; set; }

    [QueryParam, BindFrom("sortBy")]
    public string? SortBy { get; set; }

    [QueryParam, BindFrom("sortDescending"), ExampleValue(false)]
    public bool? SortDescending { get; set; }
}
