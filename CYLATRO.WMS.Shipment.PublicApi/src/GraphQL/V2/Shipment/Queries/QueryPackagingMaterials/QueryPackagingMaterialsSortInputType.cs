/*
 * Lists the packaging-material fields that QueryPackagingMaterials results may be sorted by,
 * binding them explicitly.
 */
using CYLATRO.WMS.Shipment.PublicApi.DataTransferObjects.V2.Shipment;

namespace CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Queries.QueryPackagingMaterials;

internal sealed class QueryPackagingMaterialsSortInputType : SortInputType<PackagingMaterial>
{
    protected override void Configure(ISortInputTypeDescriptor<PackagingMaterial> descriptor)
    {
        // Assigned shipping methods are not bound, so results cannot be ordered by them.
        descriptor.BindFieldsExplicitly();
        descriptor.Field(o => o.Id);
        descriptor.Field(o => o.Sku);
        descriptor.Field(o => o.Name);
        descriptor.Field(o => o.Gtin);
        descriptor.Field(o => o.ShippingWeight);
        descriptor.Field(o => o.ItemWeight);
    }
}
