/*
 * Tests TaxDomainQueryHandler against a substituted connection that serves three zones, their
 * countries and rates, and two tax classes. The zone query must give a result usable with EF
 * Core's async operators, with countries, rates and rate codes attached to their parents. The
 * ListTaxClassesWithTaxRates tests pin down several rules. The destination zone comes from the
 * shipment or billing address, the state and the tax reference. Rate priority decides between
 * rates of the same class. A class without a rate falls back to the departure country's zone.
 * Special tax treatments and the class filter change the result. The List helper sets company 1
 * and departure country DE on every such query.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Wawi.Sales.Types.Shared;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Queries;
using CYLATRO.Wawi.Steuern.Core.TaxDomain;
using CYLATRO.Wawi.Steuern.Core.TaxDomain.Models;
using Microsoft.EntityFrameworkCore;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.Steuern.Core.Tests;

[TestFixture]
public class TaxDomainQueryTests
{
    private IDatabaseConnection _connection = null!;

    [SetUp]
    public void SetUp()
    {
        _connection = Substitute.For<IDatabaseConnection>();
        // Zone 1: Germany for departure country DE; zone 2: Austria, with its own rate for Vorarlberg in zone 3.
        Returns(
            Zone(1, ("DE", null), (10, 1, 19m, null), (11, 2, 7m, null)),
            Zone(2, ("AT", null), (20, 1, 20m, null)),
            Zone(3, ("AT", "VB"), (30, 1, 21m, 1), (31, 1, 22m, 5)));
        // Class 1 is the standard class; zone 1 has rates for both classes, while zones 2 and 3
        // have rates only for class 1.
        _connection.Query<TaxClass>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(
            [
                new TaxClass { Id = new SteuerklasseKey(1), Name = "Normal", IsStandard = true },
                new TaxClass { Id = new SteuerklasseKey(2), Name = "Ermäßigt" },
            ]);
    }

    [Test]
    public async Task QueryTaxZones_GivesZonesWithCountriesRatesAndAssignments_ForEfCoreAsyncOperators()
    {
        // There is a code only for rate 10, so rate 11 must come back with an empty code list.
        _connection.Query<TaxRateCode>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(
            [new TaxRateCode { TaxRateId = new SteuersatzKey(10), ProductGroupId = new WarengruppeKey(0), ShippingMethodId = new VersandartKey(4), LineItemType = LineItemType.Shipping }]);

        var zones = await new TaxDomainQueryHandler(_connection).HandleAsync(new QueryTaxZonesQuery(), CancellationToken.None);

        // CountAsync and ToListAsync fail on a plain in-memory sequence, so these calls prove the
        // result supports EF Core's async operators.
        Assert.That(await zones.CountAsync(), Is.EqualTo(3));
        var germany = (await zones.Where(z => z.Name == "Zone 1").ToListAsync()).Single();
        Assert.That(germany.Countries.Single().CountryIso, Is.EqualTo("DE"));
        // Rates keep the order they were served in: 19 for rate 10, then 7 for rate 11.
        Assert.That(germany.TaxRates.Select(r => r.VatRate), Is.EqualTo(new[] { 19m, 7m }));
        Assert.That(germany.TaxRates[0].TaxRateCodes.Single().ShippingMethodId, Is.EqualTo(new VersandartKey(4)));
        Assert.That(germany.TaxRates[1].TaxRateCodes, Is.Empty);
    }

    [Test]
    public async Task QueryTaxClassesAndCodes_GiveTheRows()
    {
        _connection.Query<TaxCode>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(
            [new TaxCode { Id = new SteuerschluesselKey(3), Name = "USt 19", GeneralLedgerAccount = "1776" }]);
        var handler = new TaxDomainQueryHandler(_connection);

        var classes = await handler.HandleAsync(new QueryTaxClassesQuery(), CancellationToken.None);
        var codes = await handler.HandleAsync(new QueryTaxCodesQuery(), CancellationToken.None);

        Assert.That(await classes.OrderBy(c => c.Name).Select(c => c.Name).ToListAsync(), Is.EqualTo(new[] { "Ermäßigt", "Normal" }));
        Assert.That(await codes.Select(c => c.GeneralLedgerAccount).SingleAsync(), Is.EqualTo("1776"));
    }

    [Test]
    public async Task ListTaxClassesWithTaxRates_TakesTheRatesOfTheDestinationZone()
    {
        var result = await List(new ListTaxClassesWithTaxRatesQuery { ShipmentAddressCountryIso = "AT" });

        // For AT, Normal takes 20 from zone 2; Ermäßigt has no rate there and takes 7 from zone 1,
        // the DE zone.
        Assert.That(result.Select(r => (r.Name, r.Rate)), Is.EqualTo(new[] { ("Normal", (decimal?)20m), ("Ermäßigt", 7m) }),
            "a class without a rate in the destination zone takes the rate of the departure country's zone");
        // Zones are read filtered by the company and departure country that List sets on the
        // query.
        _connection.Received().Query<TaxZone>(
            Arg.Is<string>(s => s.Contains("kFirma = @CompanyId AND cAbgangslandISO = @DepartureCountryIso")),
            Arg.Is<object>(p => (int?)Sql.Value(p, "CompanyId") == 1 && (string?)Sql.Value(p, "DepartureCountryIso") == "DE"),
            Arg.Any<int?>());
    }

    [Test]
    public async Task ListTaxClassesWithTaxRates_ChoosesTheDestination()
    {
        Assert.Multiple(async () =>
        {
            // In zone 3 rate 31 has priority 5 and rate 30 has priority 1, so the higher number
            // wins and Normal gets 22, not 21.
            Assert.That(await NormalRate(new ListTaxClassesWithTaxRatesQuery { ShipmentAddressCountryIso = "AT", ShipmentAddressState = "VB" }),
                Is.EqualTo(22m), "the zone of the state, and its rate of highest priority");
            Assert.That(await NormalRate(new ListTaxClassesWithTaxRatesQuery { ShipmentAddressCountryIso = "AT", ShipmentAddressState = "W" }),
                Is.EqualTo(20m), "a state without a zone of its own falls to the country's zone");
            Assert.That(await NormalRate(new ListTaxClassesWithTaxRatesQuery { BillingAddressCountryIso = "AT" }),
                Is.EqualTo(20m), "without a shipment country the billing address counts");
            // The billing reference makes DE count over the shipment country AT, giving zone 1's
            // 19.
            Assert.That(await NormalRate(new ListTaxClassesWithTaxRatesQuery
                {
                    TaxReference = TaxReference.Billing, ShipmentAddressCountryIso = "AT", BillingAddressCountryIso = "DE",
                }),
                Is.EqualTo(19m), "the billing address where the tax reference names it");
            Assert.That(await NormalRate(new ListTaxClassesWithTaxRatesQuery()), Is.EqualTo(19m), "no address: the departure country");
            Assert.That(await NormalRate(new ListTaxClassesWithTaxRatesQuery { ShipmentAddressCountryIso = "FR" }),
                Is.EqualTo(19m), "a country of no zone: the departure country's zone");
        });
    }

    [Test]
    public async Task ListTaxClassesWithTaxRates_ReverseChargeAndExemptionGiveNoVat_AndTheClassFilterHolds()
    {
        // Reverse charge zeroes both classes, even though zone 2 has 20 for Normal.
        var reverseCharge = await List(new ListTaxClassesWithTaxRatesQuery
        {
            ShipmentAddressCountryIso = "AT", SpecialTaxTreatment = SpecialTaxTreatment.ReverseCharge,
        });
        // The class filter keeps only class 2, and the exemption turns its 7 into 0.
        var exempt = await List(new ListTaxClassesWithTaxRatesQuery
        {
            SpecialTaxTreatment = SpecialTaxTreatment.ExemptFromVat, TaxClasses = new List<SteuerklasseKey> { new(2) },
        });
        // SubjectToVat changes nothing here: with no address, zone 1 gives 19 and 7.
        var subjectToVat = await List(new ListTaxClassesWithTaxRatesQuery { SpecialTaxTreatment = SpecialTaxTreatment.SubjectToVat });

        Assert.That(reverseCharge.Select(r => r.Rate), Is.EqualTo(new decimal?[] { 0m, 0m }));
        Assert.That(exempt.Select(r => (r.Name, r.Rate)), Is.EqualTo(new[] { ("Ermäßigt", (decimal?)0m) }));
        Assert.That(subjectToVat.Select(r => r.Rate), Is.EqualTo(new decimal?[] { 19m, 7m }));
    }

    /// <summary>
    /// Runs the list query and picks the standard class's rate.
    /// </summary>
    private async Task<decimal?> NormalRate(ListTaxClassesWithTaxRatesQuery query) =>
        (await List(query)).Single(r => r.Name == "Normal").Rate;

    /// <summary>
    /// Sets company and departure country on the caller's query object itself before handling it.
    /// </summary>
    private Task<List<Contracts.TaxDomain.Models.ITaxClassWithTaxRate>> List(ListTaxClassesWithTaxRatesQuery query)
    {
        query.CompanyId = new FirmaKey(1);
        query.DepartureCountryIso = "DE";
        return new TaxDomainQueryHandler(_connection).HandleAsync(query, CancellationToken.None);
    }

    private void Returns(params (TaxZone Zone, TaxZoneCountry Country, List<TaxRate> Rates)[] zones)
    {
        // Zones and rates are built as fresh copies on each call through the callback form of
        // Returns, so children the handler attaches to them in one query do not pile up in the
        // next; the countries are served as one fixed list.
        _connection.Query<TaxZone>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(_ => zones.Select(z => Copy(z.Zone)).ToList());
        _connection.Query<TaxZoneCountry>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(zones.Select(z => z.Country).ToList());
        _connection.Query<TaxRate>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(_ => zones.SelectMany(z => z.Rates).Select(Copy).ToList());
    }

    /// <summary>
    /// Builds one zone of company 1 with departure country DE, its single country or state, and its
    /// rates; each rate tuple is rate id, class id, VAT rate, priority.
    /// </summary>
    private static (TaxZone, TaxZoneCountry, List<TaxRate>) Zone(int id, (string Iso, string? State) country, params (int Id, int ClassId, decimal Rate, byte? Priority)[] rates) =>
        (new TaxZone { Id = new SteuerzoneKey(id), Name = $"Zone {id}", CompanyId = new FirmaKey(1), DepartureCountryIso = "DE" },
         new TaxZoneCountry { TaxZoneId = new SteuerzoneKey(id), CountryIso = country.Iso, StateCode = country.State },
         rates.Select(r => new TaxRate { Id = new SteuersatzKey(r.Id), TaxZoneId = new SteuerzoneKey(id), TaxClassId = new SteuerklasseKey(r.ClassId), VatRate = r.Rate, Priority = r.Priority }).ToList());

    /// <summary>
    /// Copies only the scalar values, so each copy starts with no attached children.
    /// </summary>
    private static TaxZone Copy(TaxZone zone) =>
        new() { Id = zone.Id, Name = zone.Name, CompanyId = zone.CompanyId, DepartureCountryIso = zone.DepartureCountryIso };

    private static TaxRate Copy(TaxRate rate) =>
        new() { Id = rate.Id, TaxZoneId = rate.TaxZoneId, TaxClassId = rate.TaxClassId, VatRate = rate.VatRate, Priority = rate.Priority };
}
