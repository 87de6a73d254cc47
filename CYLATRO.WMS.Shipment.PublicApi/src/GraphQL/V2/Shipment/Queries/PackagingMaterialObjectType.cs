/*
 * Defines the GraphQL output type for a packaging material, which is the DTO that ShipmentQueries
 * projects query results into. ApiModule registers this type along with the Mapster mapping from
 * IPackagingMaterialListItem that fills it.
 */
using CYLATRO.WMS.Shipment.PublicApi.DataTransferObjects.V2.Shipment;

namespace CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Queries;

internal sealed class PackagingMaterialObjectType : ObjectType<PackagingMaterial>
{
    protected override void Configure(IObjectTypeDescriptor<PackagingMaterial> descriptor)
    {
        // With explicit binding, only the seven fields declared below appear in the schema, and
        // any other DTO property stays hidden until a Field call is added here.
        descriptor.BindFieldsExplicitly();

        descriptor.Description("A packaging material (Packmittel) of the system — an article marked with the Wawi packaging-material special type (nSonderTyp = 1).");

        descriptor
            .Field(o => o.Id)
            .ID()
            .Description("The packaging material article id (kArtikel).");

        descriptor
            .Field(o => o.Sku)
            .Description("The article number (SKU) of the packaging material.");

        descriptor
            .Field(o => o.Name)
            .Description("The article name of the packaging material in the system's default language; absent when no description exists.");

        descriptor
            .Field(o => o.Gtin)
            .Description("The GTIN/EAN of the packaging material, when maintained.");

        descriptor
            .Field(o => o.ShippingWeight)
            .Description("The shipping weight of the packaging material in kilograms.");

        descriptor
            .Field(o => o.ItemWeight)
            .Description("The article (net) weight of the packaging material in kilograms.");

        // ID() applied to this list field makes each shipping method key in it an ID scalar.
        descriptor
            .Field(o => o.AssignedShippingMethodIds)
            .ID()
            .Description("The shipping methods (kVersandArt) the packaging material is assigned to / allowed for.");
    }
}
