/*
 * Describes the packed-position input for the GraphQL schema, one field per property of the input
 * class. The two key fields are typed as IDs, so clients pass those identifiers as ID values.
 */
using CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations.Inputs;

namespace CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations;

/// <summary>GraphQL input type for a packed position identified by picklist position or item.</summary>
internal sealed class PackagePositionInputType : global::HotChocolate.Types.InputObjectType<PackagePositionInput>
{
    /// <inheritdoc />
    protected override void Configure(global::HotChocolate.Types.IInputObjectTypeDescriptor<PackagePositionInput> descriptor)
    {
        // The rule of using either one key or the other exists only as description text. Both keys
        // are Optional, so the schema itself accepts input with both of them or with neither.
        descriptor.Description("A packed position. Identify EITHER by PicklistPositionId OR by ItemId plus its Data rows.");
        descriptor.Field(o => o.PicklistPositionId).ID().Description("The picklist position being packed (kPicklistePos) — variant A.");
        descriptor.Field(o => o.ItemId).ID().Description("The item being packed (kArtikel) — variant B.");
        descriptor.Field(o => o.Quantity).Description("The packed quantity for this position.");
        // Data is Optional, so leaving it out is distinguishable from sending null or an empty
        // list.
        descriptor.Field(o => o.Data).Description("Optional serial-number / batch / best-before data rows for this position.");
    }
}
