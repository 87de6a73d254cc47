using Newtonsoft.Json;
using System.Collections.Generic;
using HotChocolate;
using CYLATRO.Identity.Abstractions;
using CYLATRO.Framework.Api.Attributes;
using CYLATRO.Framework.CQRS.Idempotency.Abstractions;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations.Inputs;

/// <summary>
/// Ships an order after batch picking — packs it into packages and persists it to the database.
///
/// A package is marked shipped only when its DeliveryDate is supplied (and, for shipping
/// methods that require a tracking id, only when its TrackingId is supplied); cylatro-Shipping
/// packages complete themselves.
///
/// Each package carries its positions, shipping method, weight, dimensions, optional packaging
/// materials, SSCC, tracking id and delivery date.
///
/// Returns the created delivery note and packages. A per-package PackageId (for shipping-label
/// retrieval) is only assigned when the shipping-preparation feature and licence are active.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public sealed class ShipOrderCommandRequestInput : IIdempotentCommandRequest
{
    /// <summary>
    /// Client-supplied idempotency key. When provided, a repeated request with the same
    /// key and payload replays the original result instead of re-executing the mutation.
    /// </summary>
    public string? IdempotencyKey { get; set; }

    /// <summary>
    /// The order to ship (kAuftrag).
    /// </summary>
    [ExampleValue("0512c518-a424-4f90-824f-028cc8f80000")]
    public VerkaufAuftragKey OrderId { get; set; }

    /// <summary>
    /// The picklist associated with the order (kPickliste).
    /// </summary>
    [ExampleValue("8b6b1400-398b-4295-ac30-2a935e000000")]
    public PicklisteKey PicklistId { get; set; }

    /// <summary>
    /// The warehouse the packing runs on (kWarenLager).
    /// </summary>
    [ExampleValue("e76aa3fa-0124-4df4-990f-e7c609000000")]
    public WarenlagerKey WarehouseId { get; set; }

    /// <summary>
    /// The packing user (kBenutzer).
    /// </summary>
    [ExampleValue("e0a445f7-6901-4bc2-8d1c-b8a701000000")]
    public BenutzerKey UserId { get; set; }

    /// <summary>
    /// Optional packing comment (cKommentar).
    /// </summary>
    [ExampleValue("")]
    public Optional<string> Comment { get; set; }

    /// <summary>
    /// Whether this is a partial delivery; drives the SP packing mode.
    /// </summary>
    public Optional<bool?> IsPartialDelivery { get; set; }

    /// <summary>
    /// The packages, each with its own positions, shipping method, weight, dimensions,
    /// packaging materials and SSCC.
    /// </summary>
    public List<PackageInput> Packages { get; set; }
}
