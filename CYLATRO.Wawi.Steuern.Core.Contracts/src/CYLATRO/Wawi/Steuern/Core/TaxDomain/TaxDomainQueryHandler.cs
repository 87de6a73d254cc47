/*
 * Reads the tax tables and answers four queries: tax classes, tax codes and tax zones as in-memory
 * queryables, plus a list of tax classes, each paired with the VAT rate for one sale. LoadZones
 * assembles zones with their countries, rates and the rates' assignments. The rate lookup first
 * picks a destination country. FindZone then finds the zone that holds it, and FindRate takes each
 * class's rate, falling back to the departure country's zone. All SQL runs synchronously against
 * the injected connection.
 */
using CYLATRO.Database;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Wawi.Sales.Types.Shared;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Queries;
using CYLATRO.Wawi.Steuern.Core.TaxDomain.Models;

namespace CYLATRO.Wawi.Steuern.Core.TaxDomain;

/// <summary>
/// Answers the tax queries from dbo.tSteuerklasse, dbo.tSteuerschluessel, dbo.tSteuerzone, dbo.tSteuerzoneLand,
/// dbo.tSteuersatz and dbo.tSteuersatzZuordnung.
/// </summary>
public sealed class TaxDomainQueryHandler :
    IQueryHandler<QueryTaxClassesQuery, IQueryable<ITaxClass>>,
    IQueryHandler<QueryTaxCodesQuery, IQueryable<ITaxCode>>,
    IQueryHandler<QueryTaxZonesQuery, IQueryable<ITaxZone>>,
    IQueryHandler<ListTaxClassesWithTaxRatesQuery, List<ITaxClassWithTaxRate>>
{
    /// <summary>
    /// The aliases give the columns the names of the model properties read below, such as Id,
    /// TaxZoneId and Priority. The CASTs present the stored numbers as bool or int.
    /// </summary>
    private const string TaxClassesSql =
        "SELECT kSteuerklasse AS Id, cName AS Name, CAST(nStandard AS BIT) AS IsStandard, CAST(nSteuertyp AS INT) AS TaxType FROM dbo.tSteuerklasse";

    private const string TaxCodesSql =
        "SELECT kSteuerschluessel AS Id, nNummer AS Number, cName AS Name, cSachkonto AS GeneralLedgerAccount,"
        + " cSkontokonto AS CashDiscountAccount, CAST(nAutomatisch AS BIT) AS IsAutomatic FROM dbo.tSteuerschluessel";

    private const string TaxZonesSql =
        "SELECT kSteuerzone AS Id, kFirma AS CompanyId, cName AS Name, cAbgangslandISO AS DepartureCountryIso,"
        + " CAST(nUStIdB2B AS INT) AS VatIdB2B, CAST(nUStIdB2C AS INT) AS VatIdB2C FROM dbo.tSteuerzone";

    private const string TaxZoneCountriesSql =
        "SELECT kSteuerzone AS TaxZoneId, cISO AS CountryIso, cBundesland AS StateCode FROM dbo.tSteuerzoneLand";

    private const string TaxRatesSql =
        "SELECT kSteuersatz AS Id, kSteuerzone AS TaxZoneId, kSteuerklasse AS TaxClassId, fSteuersatz AS VatRate, nPrio AS Priority,"
        + " kSteuerschluessel AS TaxCodeId, kSteuerschluesselIG AS IntraCommunityDeliveryTaxCodeId,"
        + " kSteuerschluesselDrittland AS ExemptFromVatNotEuTaxCodeId, kSteuerschluesselReverseCharge AS ReverseChargeTaxCodeId"
        + " FROM dbo.tSteuersatz";

    private const string TaxRateCodesSql =
        "SELECT kSteuersatz AS TaxRateId, kWarengruppe AS ProductGroupId, kVersandart AS ShippingMethodId, nPositionTyp AS LineItemType,"
        + " kSteuerschluessel AS TaxCodeId, kSteuerschluesselIG AS IntraCommunityDeliveryTaxCodeId,"
        + " kSteuerschluesselDrittland AS ExemptFromVatNotEuTaxCodeId, kSteuerschluesselReverseCharge AS ReverseChargeTaxCodeId"
        + " FROM dbo.tSteuersatzZuordnung";

    /// <summary>
    /// This condition is appended to the zone, zone-country and rate queries, each of which has a
    /// kSteuerzone column to filter on.
    /// </summary>
    private const string CompanyZonesCondition = " WHERE kSteuerzone IN (SELECT kSteuerzone FROM dbo.tSteuerzone WHERE kFirma = @CompanyId AND cAbgangslandISO = @DepartureCountryIso)";

    private readonly IDatabaseConnection _connection;

    /// <summary>
    /// A static constructor runs once, before the first instance is created, so this registration
    /// precedes every query of this handler.
    /// </summary>
    static TaxDomainQueryHandler()
    {
        KeyTypeHandlers.Register();
    }

    public TaxDomainQueryHandler(IDatabaseConnection connection)
    {
        _connection = connection;
    }

    /// <summary>
    /// The rows are materialised with ToList before wrapping, so any later filtering of the
    /// returned queryable runs in memory, not in SQL.
    /// </summary>
    public Task<IQueryable<ITaxClass>> HandleAsync(QueryTaxClassesQuery query, CancellationToken cancellationToken) =>
        Task.FromResult<IQueryable<ITaxClass>>(new AsyncEnumerableQuery<ITaxClass>(_connection.Query<TaxClass>(TaxClassesSql).ToList()));

    public Task<IQueryable<ITaxCode>> HandleAsync(QueryTaxCodesQuery query, CancellationToken cancellationToken) =>
        Task.FromResult<IQueryable<ITaxCode>>(new AsyncEnumerableQuery<ITaxCode>(_connection.Query<TaxCode>(TaxCodesSql).ToList()));

    public Task<IQueryable<ITaxZone>> HandleAsync(QueryTaxZonesQuery query, CancellationToken cancellationToken) =>
        Task.FromResult<IQueryable<ITaxZone>>(new AsyncEnumerableQuery<ITaxZone>(LoadZones(null, null)));

    /// <summary>
    /// The destination is the address the tax reference names (the shipment address where none is named); where
    /// that address has no country, the other one; where neither has, the departure country. Each class gets the
    /// rate of the company's zone (for the departure country) that holds the destination, its state first, else
    /// the rate of the zone that holds the departure country; among rates of one zone and class the highest
    /// priority wins. Reverse charge and exemption from VAT give a rate of 0.
    /// </summary>
    public Task<List<ITaxClassWithTaxRate>> HandleAsync(ListTaxClassesWithTaxRatesQuery query, CancellationToken cancellationToken)
    {
        // Example: with reference Billing, an empty billing country and shipment country "AT", the
        // destination is AT with the shipment state. If both countries are empty, it falls to the
        // departure country with no state.
        var billingFirst = query.TaxReference.OrDefault() == TaxReference.Billing;
        var (country, state) = billingFirst
            ? (query.BillingAddressCountryIso.OrDefault(), query.BillingAddressState.OrDefault())
            : (query.ShipmentAddressCountryIso.OrDefault(), query.ShipmentAddressState.OrDefault());
        if (string.IsNullOrEmpty(country))
        {
            (country, state) = billingFirst
                ? (query.ShipmentAddressCountryIso.OrDefault(), query.ShipmentAddressState.OrDefault())
                : (query.BillingAddressCountryIso.OrDefault(), query.BillingAddressState.OrDefault());
        }

        if (string.IsNullOrEmpty(country))
        {
            (country, state) = (query.DepartureCountryIso, null);
        }

        var zones = LoadZones(query.CompanyId.GetIdentifier(), query.DepartureCountryIso);
        var destinationZone = FindZone(zones, country!, state);
        var homeZone = FindZone(zones, query.DepartureCountryIso, null);
        // A missing filter keeps every class. An empty one keeps none, since Contains then fails
        // for each class.
        var classFilter = query.TaxClasses.OrDefault();
        var treatment = query.SpecialTaxTreatment.OrDefault();
        // Only these two treatments zero the rate, and only for classes where a rate was found; a
        // class without a rate stays null.
        var noVat = treatment == SpecialTaxTreatment.ReverseCharge || treatment == SpecialTaxTreatment.ExemptFromVat;

        var result = _connection.Query<TaxClass>(TaxClassesSql)
            .Where(taxClass => classFilter == null || classFilter.Contains(taxClass.Id))
            .Select(taxClass =>
            {
                // The home zone is consulted only when the destination zone is absent or has no
                // rate for the class; a destination rate of 0 is kept. Example: if the destination
                // zone has no rate for class 3 and the home zone has 19, the result is 19.
                var rate = FindRate(destinationZone, taxClass) ?? FindRate(homeZone, taxClass);
                return (ITaxClassWithTaxRate)new TaxClassWithTaxRate
                {
                    Id = taxClass.Id,
                    Name = taxClass.Name,
                    IsStandard = taxClass.IsStandard,
                    Rate = rate.HasValue && noVat ? 0m : rate,
                };
            })
            .ToList();
        return Task.FromResult(result);
    }

    /// <summary>
    /// The zones with their countries, rates and the rates' assignments; all of them, or those of one company and
    /// departure country.
    /// </summary>
    private List<TaxZone> LoadZones(int? companyId, string? departureCountryIso)
    {
        // Without a company, every zone is loaded and the parameters go unused. The departure
        // country takes effect only together with a company.
        var condition = companyId.HasValue ? CompanyZonesCondition : "";
        var parameters = new { CompanyId = companyId, DepartureCountryIso = departureCountryIso };
        var zones = _connection.Query<TaxZone>(TaxZonesSql + condition, parameters).ToList();
        var countries = _connection.Query<TaxZoneCountry>(TaxZoneCountriesSql + condition, parameters).ToLookup(c => c.TaxZoneId);
        var rates = _connection.Query<TaxRate>(TaxRatesSql + condition, parameters).ToList();
        // Assignments have no zone column, so they are narrowed through the rates of the selected
        // zones.
        var rateCodes = _connection.Query<TaxRateCode>(
                TaxRateCodesSql + (companyId.HasValue ? " WHERE kSteuersatz IN (SELECT kSteuersatz FROM dbo.tSteuersatz" + condition + ")" : ""),
                parameters)
            .ToLookup(c => c.TaxRateId);

        // A rate or zone with no entries gets an empty sequence from the lookup, so AddRange adds
        // nothing. Rates are grouped by zone in memory, and any rate whose zone was not loaded is
        // left out.
        foreach (var rate in rates)
        {
            rate.TaxRateCodes.AddRange(rateCodes[rate.Id]);
        }

        var ratesByZone = rates.ToLookup(r => r.TaxZoneId);
        foreach (var zone in zones)
        {
            zone.Countries.AddRange(countries[zone.Id]);
            zone.TaxRates.AddRange(ratesByZone[zone.Id]);
        }

        return zones;
    }

    private static TaxZone? FindZone(List<TaxZone> zones, string country, string? state)
    {
        bool Holds(TaxZone zone, Func<TaxZoneCountry, bool> match) =>
            zone.Countries.Any(c => string.Equals(c.CountryIso, country, StringComparison.OrdinalIgnoreCase) && match(c));

        // With a state, the first zone listing that country and state wins. Without a state, or
        // without such a zone, the first zone listing the country with no state wins. For example,
        // DE/BY with only a countrywide DE entry falls back to that entry. Comparisons ignore
        // case.
        return (string.IsNullOrEmpty(state)
                   ? null
                   : zones.FirstOrDefault(zone => Holds(zone, c => string.Equals(c.StateCode, state, StringComparison.OrdinalIgnoreCase))))
               ?? zones.FirstOrDefault(zone => Holds(zone, c => string.IsNullOrEmpty(c.StateCode)));
    }

    /// <summary>
    /// The highest Priority comes first, and a missing priority counts as 0. Among equal
    /// priorities, the first rate as loaded wins, because OrderByDescending keeps the original
    /// order of ties. The result is null when the zone is null or has no rate for the class.
    /// </summary>
    private static decimal? FindRate(TaxZone? zone, TaxClass taxClass) =>
        zone?.TaxRates.Where(r => r.TaxClassId == taxClass.Id)
            .OrderByDescending(r => r.Priority ?? 0)
            .Select(r => (decimal?)r.VatRate)
            .FirstOrDefault();
}
