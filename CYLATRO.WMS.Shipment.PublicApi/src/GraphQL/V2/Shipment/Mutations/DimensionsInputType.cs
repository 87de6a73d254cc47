/*
 * Describes the GraphQL input object for package dimensions, giving the type and each of its
 * length, width and height fields a description that states the unit is centimetres.
 */
using CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations.Inputs;

namespace CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations;

internal sealed class DimensionsInputType : InputObjectType<DimensionsInput>
{
    protected override void Configure(IInputObjectTypeDescriptor<DimensionsInput> descriptor)
    {
        descriptor.Description("Package dimensions in centimetres (cm).");
        descriptor.Field(o => o.Length).Description("Length in cm.");
        descriptor.Field(o => o.Width).Description("Width in cm.");
        descriptor.Field(o => o.Height).Description("Height in cm.");
    }
}
