/*
 * Configures the GraphQL input object for one package by attaching a client-facing description to
 * each field of PackageInput. ApiModule registers it with the other shipment mutation input types,
 * and its nested dimensions field is described by DimensionsInputType.
 */
using CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations.Inputs;

namespace CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations;

internal sealed class PackageInputType : InputObjectType<PackageInput>
{
    protected override void Configure(IInputObjectTypeDescriptor<PackageInput> descriptor)
    {
        descriptor.Description("One package with its positions, shipping method, weight, dimensions, optional packaging materials, SSCC, tracking id and delivery date.");
        descriptor.Field(o => o.Positions).Description("The positions packed into this package.");
        // ID() exposes the shipping method key as a GraphQL ID scalar instead of its underlying
        // key type.
        descriptor.Field(o => o.ShippingMethodId).ID().Description("The shipping method of this package.");
        descriptor.Field(o => o.Weight).Description("The package weight in kilograms.");
        descriptor.Field(o => o.Dimensions).Description("Optional package dimensions (length x width x height); only used for freight shipments (feature-flagged), ignored otherwise.");
        descriptor.Field(o => o.PackagingMaterials).Description("Optional packaging materials (e.g. cartons) used for this package.");
        descriptor.Field(o => o.Sscc).Description("The SSCC of this package; generated server-side when omitted.");
        descriptor.Field(o => o.TrackingId).Description("Per-package tracking id. For shipping methods that require a tracking id the package cannot be completed without it; ignored for cylatro-Shipping packages.");
        descriptor.Field(o => o.DeliveryDate).Description("Per-package delivery date. When set, the package is marked shipped (tVersand.dVersendet); ignored for cylatro-Shipping packages.");
        // The bin location key is also exposed as an ID scalar, and because it is optional,
        // clients may leave it out entirely.
        descriptor.Field(o => o.PackagingMaterialBinLocationId).ID()
            .Description("Optional WMS bin location (kWarenLagerPlatz) the package's packaging materials are taken from. WMS-internal; when omitted, the server uses the bin location of the oldest in-stock packaging material (FIFO by goods-receipt date).");
    }
}
