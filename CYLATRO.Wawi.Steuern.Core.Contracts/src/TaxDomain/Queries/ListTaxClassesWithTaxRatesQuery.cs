/*
 * Inputs for listing tax classes with their rates for one company and departure country. Every
 * other input is wrapped in May.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Shared.Patterns.Maybe;
using CYLATRO.Wawi.Sales.Types.Shared;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Queries;

/// <summary>
/// Query to retrieve a list of tax classes along with their applicable tax rates.
/// </summary>
public sealed class ListTaxClassesWithTaxRatesQuery : IQuery<List<ITaxClassWithTaxRate>>
{
    /// <summary>
    /// Initialized with null!, so the compiler does not force callers to set it.
    /// </summary>
    public FirmaKey CompanyId { get; set; } = null!;

    public string DepartureCountryIso { get; set; } = null!;

    /// <summary>
    /// Both May and a nullable type, so a present value may still be null.
    /// </summary>
    public May<TaxReference?> TaxReference { get; set; }

    /// <summary>
    /// Shipment and billing addresses each supply VAT ID, country ISO and state as separate values.
    /// </summary>
    public May<string> ShipmentAddressVatId { get; set; }

    public May<string> ShipmentAddressCountryIso { get; set; }

    public May<string> ShipmentAddressState { get; set; }

    public May<string> BillingAddressVatId { get; set; }

    public May<string> BillingAddressCountryIso { get; set; }

    public May<string> BillingAddressState { get; set; }

    public May<SpecialTaxTreatment?> SpecialTaxTreatment { get; set; }

    public May<List<SteuerklasseKey>> TaxClasses { get; set; }
}
