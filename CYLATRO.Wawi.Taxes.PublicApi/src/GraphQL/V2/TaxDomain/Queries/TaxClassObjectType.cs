/*
 * Describes the TaxClass DTO to the GraphQL schema, with descriptions for Id, IsStandard, Name and
 * TaxType.
 */
using HotChocolate.Types;
using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;

namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries;

internal sealed class TaxClassObjectType : ObjectType<TaxClass>
{
    protected override void Configure(IObjectTypeDescriptor<TaxClass> descriptor)
    {
        // Because fields are bound explicitly, any TaxClass property not listed below stays out of
        // the schema.
        descriptor.BindFieldsExplicitly();
        descriptor.Description("Represents a tax class.");

        descriptor.Field(o => o.Id)
            .ID()
            .Description("The unique identifier of the tax class");

        descriptor.Field(o => o.IsStandard)
            .Description("Indicates if this tax class is the standard tax class");

        descriptor.Field(o => o.Name)
            .Description("The name of the tax class");

        descriptor.Field(o => o.TaxType)
            .Description("The type of the tax class");
    }
}
