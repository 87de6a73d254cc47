/*
 * Describes TaxClassWithTaxRate to the GraphQL schema, exposing Id, Name, IsStandard and the
 * computed Rate. Unlike TaxClassObjectType, it has no TaxType field.
 */
using HotChocolate.Types;
using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;

namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries;

internal sealed class TaxClassWithTaxRateObjectType : ObjectType<TaxClassWithTaxRate>
{
    protected override void Configure(IObjectTypeDescriptor<TaxClassWithTaxRate> descriptor)
    {
        // Binding is explicit, so any new DTO property needs its own Field call before clients can
        // see it.
        descriptor.BindFieldsExplicitly();
        descriptor.Description("Represents a tax class with tax rates.");

        descriptor.Field(o => o.Id)
            .ID()
            .Description("The unique identifier of the tax class.");

        descriptor.Field(o => o.Name)
            .Description("The name of the tax class");

        descriptor.Field(o => o.IsStandard)
            .Description("Indicates if this tax class is the standard tax class");

        // Rate is a percentage, so 19 means 19 percent and not 0.19.
        descriptor.Field(o => o.Rate)
            .Description("The tax rate in percent calculated for this tax class with the given parameters.");
    }
}
