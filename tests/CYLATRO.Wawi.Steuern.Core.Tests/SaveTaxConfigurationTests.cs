/*
 * Tests SaveTaxConfigurationCommandHandler against a substituted IDatabaseConnection whose
 * BeginBatch returns a second substitute. Every statement the handler sends inside the batch is
 * therefore recorded on _batch and read back in order through Sql.Statements. The first test saves
 * a new zone and checks the insert order. It also checks that the keys ExecuteScalar returns for
 * the zone and the rate reach their child rows. The second test stubs stored zones, rates and rate
 * codes, and checks that given entries become updates, unmatched new ones become inserts, and
 * left-out ones are deleted.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Shared.Patterns.Maybe;
using CYLATRO.Wawi.Sales.Types.Shared;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;
using CYLATRO.Wawi.Steuern.Core.TaxDomain;
using CYLATRO.Wawi.Steuern.Core.TaxDomain.Models;
using CYLATRO.Wawi.Taxes.Types.TaxDomain;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.Steuern.Core.Tests;

[TestFixture]
public class SaveTaxConfigurationTests
{
    /// <summary>
    /// The connection handed to the handler; the tests only use it to open the batch.
    /// </summary>
    private IDatabaseConnection _connection = null!;
    /// <summary>
    /// Receives the handler's statements; tests stub its scalar and query results by the SQL text's
    /// prefix.
    /// </summary>
    private IDatabaseConnection _batch = null!;

    [SetUp]
    public void SetUp()
    {
        _connection = Substitute.For<IDatabaseConnection>();
        _batch = Substitute.For<IDatabaseConnection>();
        // Binding BeginBatch to _batch is what lets the tests read the batch's calls; otherwise
        // they would land on a substitute the test cannot reach.
        _connection.BeginBatch().Returns(_batch);
    }

    [Test]
    public async Task NewZone_IsCreatedWithItsCountriesRatesAndAssignments_InOneBatch()
    {
        // The zone insert returns key 40 and the rate insert below returns key 41; the assertions
        // then expect these as the parents' keys in the child rows.
        _batch.ExecuteScalar<int>(Arg.Is<string>(s => s.StartsWith("INSERT INTO dbo.tSteuerzone ")), Arg.Any<object>(), Arg.Any<int?>()).Returns(40);
        _batch.ExecuteScalar<int>(Arg.Is<string>(s => s.StartsWith("INSERT INTO dbo.tSteuersatz ")), Arg.Any<object>(), Arg.Any<int?>()).Returns(41);

        // With Id 0 for the zone and the rate, the handler inserts both, as the expected statement
        // list shows.
        await Save(new SaveTaxConfigurationTaxZone
        {
            Id = new SteuerzoneKey(0),
            CompanyId = new FirmaKey(1),
            Name = "Inland",
            DepartureCountryIso = "DE",
            VatIdB2B = VatIdSource.FromCompanyLocation,
            Countries = [new SaveTaxConfigurationTaxZoneCountry { CountryIso = "DE" }],
            TaxRates =
            [
                new SaveTaxConfigurationTaxRate
                {
                    Id = new SteuersatzKey(0),
                    TaxClassId = new SteuerklasseKey(1),
                    VatRate = 19m,
                    TaxCodeId = new SteuerschluesselKey(3),
                    TaxRateAssignments = [new SaveTaxConfigurationTaxRateAssignment { LineItemType = LineItemType.Shipping, TaxCodeId = new SteuerschluesselKey(4) }],
                },
            ],
        });

        var statements = Sql.Statements(_batch);
        // Each text is cut at its first " (" so that inserts compare by table name alone; texts
        // without it, such as the DELETE, stay whole. For example "INSERT INTO dbo.tSteuerzone
        // (..." becomes "INSERT INTO dbo.tSteuerzone". The country rows of the zone are deleted
        // before the new ones are inserted, even for a new zone.
        Assert.That(statements.Select(s => s.Text.Substring(0, s.Text.IndexOf(" (", StringComparison.Ordinal) is var i and > 0 ? i : s.Text.Length)), Is.EqualTo(new[]
        {
            "INSERT INTO dbo.tSteuerzone",
            "DELETE FROM dbo.tSteuerzoneLand WHERE kSteuerzone = @Id",
            "INSERT INTO dbo.tSteuerzoneLand",
            "INSERT INTO dbo.tSteuersatz",
            "INSERT INTO dbo.tSteuersatzZuordnung",
        }));
        Assert.That(Sql.Value(statements[0].Parameters, "VatIdB2B"), Is.EqualTo((int)VatIdSource.FromCompanyLocation));
        // The country insert and the rate insert carry 40, the key returned by the zone insert;
        // the assignment carries 41 from the rate insert.
        Assert.That(Sql.Value(statements[2].Parameters, "Id"), Is.EqualTo(40));
        Assert.That(Sql.Value(statements[3].Parameters, "ZoneId"), Is.EqualTo(40));
        // Keys are sent as their plain int value, so SteuerschluesselKey(3) arrives as 3.
        Assert.That(Sql.Value(statements[3].Parameters, "TaxCodeId"), Is.EqualTo(3));
        Assert.That(Sql.Value(statements[4].Parameters, "RateId"), Is.EqualTo(41));
        Assert.That(Sql.Value(statements[4].Parameters, "LineItemType"), Is.EqualTo((int)LineItemType.Shipping));
        // The handler must dispose the batch once it is done.
        _batch.Received().Dispose();
    }

    [Test]
    public async Task StoredEntries_AreChangedWhereGiven_AndDeletedWhereLeftOut()
    {
        // Zones 5 and 6 and rates 50 and 51 are stored; the command names only zone 5 and rate 50,
        // so 6 and 51 are expected to be deleted.
        _batch.Query<int>(Arg.Is<string>(s => s.StartsWith("SELECT kSteuerzone")), Arg.Any<object>(), Arg.Any<int?>()).Returns([5, 6]);
        _batch.Query<int>(Arg.Is<string>(s => s.StartsWith("SELECT kSteuersatz")), Arg.Any<object>(), Arg.Any<int?>()).Returns([50, 51]);
        // Rate 50 has stored codes for Item and for Shipping, both with product group 0 and
        // shipping method 0.
        _batch.Query<TaxRateCode>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(
            [Code(LineItemType.Item), Code(LineItemType.Shipping)]);

        await Save(new SaveTaxConfigurationTaxZone
        {
            Id = new SteuerzoneKey(5),
            Name = "Inland",
            TaxRates =
            [
                new SaveTaxConfigurationTaxRate
                {
                    Id = new SteuersatzKey(50),
                    ReverseChargeTaxCodeId = new May<SteuerschluesselKey?>(null),
                    TaxRateAssignments =
                    [
                        new SaveTaxConfigurationTaxRateAssignment { LineItemType = LineItemType.Item, TaxCodeId = new SteuerschluesselKey(8) },
                        new SaveTaxConfigurationTaxRateAssignment { LineItemType = LineItemType.Item, ShippingMethodId = new VersandartKey(2) },
                    ],
                },
            ],
        });

        var texts = Sql.Statements(_batch).Select(s => s.Text).ToList();
        // Only Name is set on the zone, so the update lists only cName.
        Assert.That(texts, Does.Contain("UPDATE dbo.tSteuerzone SET cName = @Name WHERE kSteuerzone = @Id"));
        Assert.That(texts, Does.Contain("UPDATE dbo.tSteuersatz SET kSteuerzone = @ZoneId, kSteuerschluesselReverseCharge = @ReverseChargeTaxCodeId WHERE kSteuersatz = @Id"));
        Assert.That(texts.Count(t => t.StartsWith("UPDATE dbo.tSteuersatzZuordnung SET kSteuerschluessel = @TaxCodeId WHERE")), Is.EqualTo(1));
        Assert.That(texts.Count(t => t.StartsWith("INSERT INTO dbo.tSteuersatzZuordnung")), Is.EqualTo(1), "another shipping method is another assignment");
        var deletes = Sql.Statements(_batch).Where(s => s.Text.StartsWith("DELETE")).ToList();
        Assert.That(deletes.Any(d => d.Text.StartsWith("DELETE FROM dbo.tSteuersatzZuordnung WHERE kSteuersatz = @RateId") && (int)Sql.Value(d.Parameters, "LineItemType")! == (int)LineItemType.Shipping));
        // A rate that is left out loses its assignments and then itself, in one statement keyed by
        // @Id.
        Assert.That(deletes.Any(d => d.Text.StartsWith("DELETE FROM dbo.tSteuersatzZuordnung WHERE kSteuersatz = @Id; DELETE FROM dbo.tSteuersatz") && (int)Sql.Value(d.Parameters, "Id")! == 51));
        Assert.That(deletes.Any(d => d.Text.Contains("DELETE FROM dbo.tSteuerzone WHERE kSteuerzone = @Id") && (int)Sql.Value(d.Parameters, "Id")! == 6));
        // Zone 5 is named in the command and must not be deleted.
        Assert.That(deletes.Any(d => d.Text.Contains("DELETE FROM dbo.tSteuerzone WHERE") && (int)Sql.Value(d.Parameters, "Id")! == 5), Is.False);
    }

    /// <summary>
    /// Builds a stored code of rate 50 with product group 0 and shipping method 0 for the given
    /// line item type.
    /// </summary>
    private static TaxRateCode Code(LineItemType type) =>
        new() { TaxRateId = new SteuersatzKey(50), ProductGroupId = new WarengruppeKey(0), ShippingMethodId = new VersandartKey(0), LineItemType = type };

    /// <summary>
    /// Wraps one zone in a command and runs a fresh handler on _connection.
    /// </summary>
    private Task Save(SaveTaxConfigurationTaxZone zone) =>
        new SaveTaxConfigurationCommandHandler(_connection).HandleAsync(new SaveTaxConfigurationCommand { TaxZones = [zone] }, CancellationToken.None);
}
