/*
 * Checks the SQL that SelectQuery builds from lambda and raw conditions: a substituted
 * IDatabaseConnection records each Query call, and the tests read back its SQL text and parameter
 * object. Captured values become numbered parameters instead of literals.
 */
using System.ComponentModel.DataAnnotations.Schema;
using CYLATRO.Database;
using Dapper;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Data.Tests;

[TestFixture]
public class SelectQueryTests
{
    [Table("tKonto", Schema = "dbo")]
    public class KontoEntity
    {
        [Column("kKonto")]
        public int Id { get; set; }

        [Column("cIBAN")]
        public string? Iban { get; set; }

        [Column("kKunde")]
        public int? KundeId { get; set; }

        [Column("nAktiv")]
        public bool Aktiv { get; set; }
    }

    /// <summary>
    /// A new substitute is made before each test, so recorded calls never carry over between tests.
    /// </summary>
    private IDatabaseConnection _connection = null!;

    [SetUp]
    public void SetUp() => _connection = Substitute.For<IDatabaseConnection>();

    [Test]
    public void Select_RunsTheConditionsAsSqlWithTheirValuesAsParameters()
    {
        // The captured member kunde.Id is read when the query is built and sent as parameter p0
        // with value 42.
        var kunde = new { Id = 42 };
        _connection.Query<KontoEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns([new KontoEntity { Id = 1 }]);

        var found = new SelectQuery<KontoEntity>(_connection)
            .Where(k => k.KundeId == kunde.Id && !string.IsNullOrWhiteSpace(k.Iban))
            .Where("kKonto > @Min", new { Min = 5 })
            .OrderByDesc(k => k.Id)
            .FindFirstOrDefault();

        Assert.That(found!.Id, Is.EqualTo(1));
        var call = _connection.ReceivedCalls().Single();
        // FindFirstOrDefault adds TOP (1); IsNullOrWhiteSpace becomes IS NULL OR an empty trimmed
        // value; the raw condition is wrapped in parentheses and joined by AND.
        Assert.That(call.GetArguments()[0], Is.EqualTo(
            "SELECT TOP (1) [kKonto], [cIBAN], [kKunde], [nAktiv] FROM [dbo].[tKonto]"
            + " WHERE ([kKunde] = @p0 AND NOT (([cIBAN] IS NULL OR LTRIM(RTRIM([cIBAN])) = ''))) AND (kKonto > @Min) ORDER BY [kKonto] DESC"));
        var parameters = (SqlMapper.IParameterLookup)call.GetArguments()[1]!;
        Assert.That(parameters["p0"], Is.EqualTo(42));
    }

    [Test]
    public void Select_TranslatesNullListsAndFlags()
    {
        var ids = new List<int> { 3, 4 };
        // Clears earlier calls, runs FindAll and returns the text after " WHERE ", whose 7
        // characters are skipped.
        string Sql(Func<SelectQuery<KontoEntity>, SelectQuery<KontoEntity>> where)
        {
            _connection.ClearReceivedCalls();
            where(new SelectQuery<KontoEntity>(_connection)).FindAll();
            var text = (string)_connection.ReceivedCalls().Single().GetArguments()[0]!;
            return text.Substring(text.IndexOf(" WHERE ", StringComparison.Ordinal) + 7);
        }

        Assert.Multiple(() =>
        {
            Assert.That(Sql(q => q.Where(k => k.KundeId == null)), Is.EqualTo("[kKunde] IS NULL"));
            Assert.That(Sql(q => q.Where(k => null != k.Iban)), Is.EqualTo("[cIBAN] IS NOT NULL"));
            // A non-empty list becomes one parameter used with IN, which Dapper expands into the
            // list's values.
            Assert.That(Sql(q => q.Where(k => ids.Contains(k.Id))), Is.EqualTo("[kKonto] IN @p0"));
            // An empty list can match nothing, so it becomes the always-false condition 1 = 0.
            Assert.That(Sql(q => q.Where(k => new List<int>().Contains(k.Id))), Is.EqualTo("1 = 0"));
            // A bare bool member becomes a comparison with 1; the OR is wrapped in parentheses.
            Assert.That(Sql(q => q.Where(k => k.Aktiv || k.Id >= 7)), Is.EqualTo("([nAktiv] = 1 OR [kKonto] >= @p0)"));
        });
    }
}
