/*
 * Defines which packaging-material fields clients may filter on in QueryPackagingMaterials, using
 * comparison operations for the id and weights and string operations for the text fields.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.WMS.Shipment.PublicApi.DataTransferObjects.V2.Shipment;

namespace CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Queries.QueryPackagingMaterials;

internal sealed class QueryPackagingMaterialsFilterInputType : FilterInputType<PackagingMaterial>
{
    protected override void Configure(IFilterInputTypeDescriptor<PackagingMaterial> descriptor)
    {
        // Assigned shipping methods are not bound here, so they cannot be filtered. That
        // restriction is applied instead through the query's separate shippingMethodId argument.
        descriptor.BindFieldsExplicitly();

        descriptor
            .Field(o => o.Id)
            .Type<ComparableOperationFilterInputType<ArtikelKey>>();

        descriptor
            .Field(o => o.Sku)
            .Type<StringOperationFilterInputType>();

        descriptor
            .Field(o => o.Name)
            .Type<StringOperationFilterInputType>();

        descriptor
            .Field(o => o.Gtin)
            .Type<StringOperationFilterInputType>();

        descriptor
            .Field(o => o.ShippingWeight)
            .Type<ComparableOperationFilterInputType<decimal>>();

        descriptor
            .Field(o => o.ItemWeight)
            .Type<ComparableOperationFilterInputType<decimal>>();
    }
}
