/*
 * Turns the data-row input class into a GraphQL input type by attaching schema descriptions to the
 * type and each of its four fields. Clients see this text through introspection, and it repeats
 * the class's own XML docs.
 */
using CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations.Inputs;

namespace CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations;

/// <summary>GraphQL input type for per-position serial/batch/best-before data rows.</summary>
internal sealed class PackagePositionDataInputType : global::HotChocolate.Types.InputObjectType<PackagePositionDataInput>
{
    /// <inheritdoc />
    protected override void Configure(global::HotChocolate.Types.IInputObjectTypeDescriptor<PackagePositionDataInput> descriptor)
    {
        descriptor.Description("Serial-number / batch / best-before data for a packed position.");
        // Quantity is a plain decimal on the class rather than Optional, so the schema makes it a
        // required field.
        descriptor.Field(o => o.Quantity).Description("Quantity for this data row.");
        // SerialNumber, BatchNumber and BestBeforeDate are Optional, which lets the resolver tell
        // an omitted value apart from an explicit null.
        descriptor.Field(o => o.SerialNumber).Description("Serial number, when applicable.");
        descriptor.Field(o => o.BatchNumber).Description("Batch / charge number, when applicable.");
        descriptor.Field(o => o.BestBeforeDate).Description("Best-before date, when applicable.");
    }
}
