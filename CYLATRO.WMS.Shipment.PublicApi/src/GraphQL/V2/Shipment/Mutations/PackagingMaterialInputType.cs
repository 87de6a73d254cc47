/*
 * Registers the packaging-material input in the GraphQL schema, with descriptions for the type and
 * for its two fields.
 */
using CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations.Inputs;

namespace CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations;

/// <summary>GraphQL input type for a packaging material (e.g. a carton) consumed while packing.</summary>
internal sealed class PackagingMaterialInputType : global::HotChocolate.Types.InputObjectType<PackagingMaterialInput>
{
    /// <inheritdoc />
    protected override void Configure(global::HotChocolate.Types.IInputObjectTypeDescriptor<PackagingMaterialInput> descriptor)
    {
        descriptor.Description("A packaging material (e.g. a carton) consumed while packing.");
        // ItemId is not Optional, so every packaging material must name its item, and the item is
        // sent as an ID.
        descriptor.Field(o => o.ItemId).ID().Description("The packaging-material item (kArtikel).");
        // The default of 1 is only described here. This method sets schema metadata and does not
        // fill in an omitted Quantity.
        descriptor.Field(o => o.Quantity).Description("The number of this packaging material used (defaults to 1 when omitted).");
    }
}
