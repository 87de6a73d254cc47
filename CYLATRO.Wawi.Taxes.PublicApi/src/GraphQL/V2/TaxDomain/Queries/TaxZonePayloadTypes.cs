/*
 * Declares the GraphQL output types for the rates of a tax zone and for the assignments under each
 * rate. TaxZoneRateObjectType exposes a rate tied to one zone and one tax class, with four
 * tax-code references, and nests its assignments through TaxRateAssignments. HotChocolate resolves
 * those assignments to TaxZoneRateAssignmentObjectType when both types are registered. Each
 * assignment points back to its rate and carries its own four tax-code references for a product
 * group, a shipping method and a line item type.
 */
namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries;

using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;
using HotChocolate.Types;


// --- TaxZoneRate ObjectType ---

internal sealed class TaxZoneRateObjectType : ObjectType<TaxZoneRate>
{
    protected override void Configure(IObjectTypeDescriptor<TaxZoneRate> descriptor)
    {
        // Only the fields declared below are exposed, and every other TaxZoneRate property stays
        // out of the schema.
        descriptor.BindFieldsExplicitly();
        descriptor.Description("Represents a tax rate assigned to a tax zone and tax class.");

        // Each key field here goes through ID(), so the schema shows it as the ID scalar rather
        // than its key type.
        descriptor.Field(o => o.Id)
            .ID()
            .Description("The unique identifier of the tax rate.");

        descriptor.Field(o => o.TaxZoneId)
            .ID()
            .Description("The tax zone this rate belongs to.");

        descriptor.Field(o => o.TaxClassId)
            .ID()
            .Description("The tax class this rate applies to.");

        // The rate is a percentage, not a fraction: 19.0 means 19 %, so a net amount of 100 yields
        // 100 × 19.0 / 100 = 19 in tax.
        descriptor.Field(o => o.VatRate)
            .Description("The VAT rate as a decimal value (e.g. 19.0 for 19%).");

        descriptor.Field(o => o.Priority)
            .Description("The priority of this tax rate.");

        descriptor.Field(o => o.TaxCodeId)
            .ID()
            .Description("The main tax code (Steuerschlüssel).");

        descriptor.Field(o => o.IntraCommunityDeliveryTaxCodeId)
            .ID()
            .Description("The intra-community delivery tax code.");

        descriptor.Field(o => o.ExemptFromVatNotEuTaxCodeId)
            .ID()
            .Description("The tax code for shipments from EU to non-EU countries (exempt from VAT, not EU).");

        descriptor.Field(o => o.ReverseChargeTaxCodeId)
            .ID()
            .Description("The reverse charge tax code.");

        // There is no ID() here, because this field holds nested assignment objects that are typed
        // by TaxZoneRateAssignmentObjectType.
        descriptor.Field(o => o.TaxRateAssignments)
            .Description("The tax rate key assignments for this rate.");
    }
}

// --- TaxZoneRateAssignment ObjectType ---

internal sealed class TaxZoneRateAssignmentObjectType : ObjectType<TaxZoneRateAssignment>
{
    protected override void Configure(IObjectTypeDescriptor<TaxZoneRateAssignment> descriptor)
    {
        // Explicit binding again means assignments expose only the fields listed here.
        descriptor.BindFieldsExplicitly();
        descriptor.Description("Represents a tax rate key assignment mapping tax codes to product groups, shipping methods, and line item types.");

        // This field links back to the owning rate's Id, so clients can match assignments to
        // rates.
        descriptor.Field(o => o.TaxRateId)
            .ID()
            .Description("The ID of the tax rate this assignment belongs to.");

        descriptor.Field(o => o.ProductGroupId)
            .ID()
            .Description("The product group ID.");

        descriptor.Field(o => o.ShippingMethodId)
            .ID()
            .Description("The shipping method ID.");

        descriptor.Field(o => o.LineItemType)
            .Description("The line item type.");

        // These four tax-code fields use the same descriptions as those on TaxZoneRateObjectType;
        // change both types together.
        descriptor.Field(o => o.TaxCodeId)
            .ID()
            .Description("The main tax code (Steuerschlüssel).");

        descriptor.Field(o => o.IntraCommunityDeliveryTaxCodeId)
            .ID()
            .Description("The intra-community delivery tax code.");

        descriptor.Field(o => o.ExemptFromVatNotEuTaxCodeId)
            .ID()
            .Description("The tax code for shipments from EU to non-EU countries (exempt from VAT, not EU).");

        descriptor.Field(o => o.ReverseChargeTaxCodeId)
            .ID()
            .Description("The reverse charge tax code.");
    }
}
