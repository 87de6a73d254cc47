/*
 * Configures the ShipOrder request as a GraphQL input type: first the type description, then one
 * described field per property of the request class, with the four key fields marked as IDs. The
 * descriptions repeat the class's XML docs word for word, so a change to either one has to be
 * copied into the other by hand.
 */
using CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations.Inputs;

namespace CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations;

/// <summary>GraphQL input type for the ShipOrder request.</summary>
internal sealed class ShipOrderCommandRequestInputType : global::HotChocolate.Types.InputObjectType<ShipOrderCommandRequestInput>
{
    /// <inheritdoc />
    protected override void Configure(global::HotChocolate.Types.IInputObjectTypeDescriptor<ShipOrderCommandRequestInput> descriptor)
    {
        // This is the class summary joined into one paragraph with "- Request" added at the end.
        // Clients see it as the description of this input.
        descriptor.Description("Ships an order after batch picking — packs it into packages and persists it to the database. A package is marked shipped only when its DeliveryDate is supplied (and, for shipping methods that require a tracking id, only when its TrackingId is supplied); cylatro-Shipping packages complete themselves. Each package carries its positions, shipping method, weight, dimensions, optional packaging materials, SSCC, tracking id and delivery date. Returns the created delivery note and packages. A per-package PackageId (for shipping-label retrieval) is only assigned when the shipping-preparation feature and licence are active. - Request");
        // OrderId, PicklistId, WarehouseId and UserId all use .ID(), so clients send each of them
        // as an ID scalar.
        descriptor.Field(o => o.OrderId).ID().Description("The order to ship (kAuftrag).");
        descriptor.Field(o => o.PicklistId).ID().Description("The picklist associated with the order (kPickliste).");
        descriptor.Field(o => o.WarehouseId).ID().Description("The warehouse the packing runs on (kWarenLager).");
        descriptor.Field(o => o.UserId).ID().Description("The packing user (kBenutzer).");
        // Comment and IsPartialDelivery are Optional, which separates a field that was not sent
        // from one sent as null.
        descriptor.Field(o => o.Comment).Description("Optional packing comment (cKommentar).");
        descriptor.Field(o => o.IsPartialDelivery).Description("Whether this is a partial delivery; drives the SP packing mode.");
        // Packages is a plain list, not Optional, unlike the optional fields above.
        descriptor.Field(o => o.Packages).Description("The packages, each with its own positions, shipping method, weight, dimensions, packaging materials and SSCC.");
        // IdempotencyKey is a nullable string without .ID(), so it stays a plain String field that
        // clients may leave out.
        descriptor.Field(o => o.IdempotencyKey).Description("Client-supplied idempotency key. When provided, a repeated request with the same key and payload replays the original result instead of re-executing the mutation.");
    }
}
