/*
 * Tests TaxClassCommandHandler and TaxCodeCommandHandler against substituted connections whose
 * BeginBatch returns a second substitute. The class commands are read back from _batch, and the
 * code commands straight from _connection, which shows that the two handlers send their SQL
 * through different objects. The cases cover: keys taken from ExecuteScalar, the standard mark
 * moving between classes, updates that write only the values given, and deletes by key.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Shared.Patterns.Maybe;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;
using CYLATRO.Wawi.Steuern.Core.TaxDomain;
using CYLATRO.Wawi.Taxes.Types.TaxDomain;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.Steuern.Core.Tests;

[TestFixture]
public class TaxClassAndTaxCodeCommandTests
{
    private IDatabaseConnection _connection = null!;
    private IDatabaseConnection _batch = null!;

    [SetUp]
    public void SetUp()
    {
        _connection = Substitute.For<IDatabaseConnection>();
        _batch = Substitute.For<IDatabaseConnection>();
        // Ties the batch to the connection so the class handler's batched statements can be read
        // from _batch.
        _connection.BeginBatch().Returns(_batch);
    }

    [Test]
    public async Task CreateTaxClass_InsertsTheClassAndReturnsItsKey()
    {
        // Any scalar on the batch returns 7, which the handler must wrap as the new class key.
        _batch.ExecuteScalar<int>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(7);

        var key = await new TaxClassCommandHandler(_connection).HandleAsync(
            new CreateTaxClassCommand { Name = "Ermäßigt", TaxType = TaxType.Reduced }, CancellationToken.None);

        var insert = Sql.Statements(_batch).Single();
        Assert.That(key, Is.EqualTo(new SteuerklasseKey(7)));
        Assert.That(insert.Text, Does.StartWith("INSERT INTO dbo.tSteuerklasse"));
        Assert.That(Sql.Value(insert.Parameters, "Name"), Is.EqualTo("Ermäßigt"));
        // The enum TaxType is sent as its integer value.
        Assert.That(Sql.Value(insert.Parameters, "TaxType"), Is.EqualTo((int)TaxType.Reduced));
        // The handler must dispose the batch after the insert.
        _batch.Received().Dispose();
    }

    [Test]
    public async Task StandardMark_IsTakenFromTheOtherClasses()
    {
        var handler = new TaxClassCommandHandler(_connection);

        // Three commands on one handler: create a standard class, set class 3 standard, and set
        // class 4 not standard.
        await handler.HandleAsync(new CreateTaxClassCommand { Name = "Normal", IsStandard = true }, CancellationToken.None);
        await handler.HandleAsync(new UpdateTaxClassCommand { Id = new SteuerklasseKey(3), IsStandard = true }, CancellationToken.None);
        await handler.HandleAsync(new UpdateTaxClassCommand { Id = new SteuerklasseKey(4), IsStandard = false }, CancellationToken.None);

        var statements = Sql.Statements(_batch);
        // Create gives UPDATE (clear the mark) then INSERT; setting 3 standard gives UPDATE (clear
        // the others) then UPDATE (its own flag); setting 4 to false gives just the flag update,
        // so 2 + 2 + 1 = five statements.
        Assert.That(statements.Select(s => s.Text.Split(' ')[0]), Is.EqualTo(new[] { "UPDATE", "INSERT", "UPDATE", "UPDATE", "UPDATE" }));
        Assert.That(statements[0].Text, Does.Contain("SET nStandard = 0"));
        // When class 3 is set standard, the mark is cleared on every class but 3, via @Id.
        Assert.That(statements[2].Text, Does.Contain("SET nStandard = 0").And.Contain("kSteuerklasse <> @Id"));
        Assert.That(Sql.Value(statements[2].Parameters, "Id"), Is.EqualTo(3));
        // With IsStandard false no other class is touched; only the flag of class 4 is written.
        Assert.That(statements[4].Text, Does.StartWith("UPDATE dbo.tSteuerklasse SET nStandard = @IsStandard WHERE"));
    }

    [Test]
    public async Task Update_ChangesOnlyTheGivenValues()
    {
        // Only Name is given, so the class update names only cName.
        await new TaxClassCommandHandler(_connection).HandleAsync(
            new UpdateTaxClassCommand { Id = new SteuerklasseKey(2), Name = "Neu" }, CancellationToken.None);
        // A May holding null writes NULL to cSkontokonto, and Number 19 is written too; values not
        // given are left out of the SET list.
        await new TaxCodeCommandHandler(_connection).HandleAsync(
            new UpdateTaxCodeCommand { Id = new SteuerschluesselKey(5), CashDiscountAccount = new May<string>(null!), Number = 19 }, CancellationToken.None);
        // An update that gives only an Id sends no statement, which the Single assertions below
        // depend on.
        await new TaxCodeCommandHandler(_connection).HandleAsync(
            new UpdateTaxCodeCommand { Id = new SteuerschluesselKey(6) }, CancellationToken.None);

        Assert.That(Sql.Statements(_batch).Single().Text, Is.EqualTo("UPDATE dbo.tSteuerklasse SET cName = @Name WHERE kSteuerklasse = @Id"));
        // Tax code updates run on _connection, not on a batch.
        var codeUpdate = Sql.Statements(_connection).Single();
        Assert.That(codeUpdate.Text, Is.EqualTo("UPDATE dbo.tSteuerschluessel SET nNummer = @Number, cSkontokonto = @CashDiscountAccount WHERE kSteuerschluessel = @Id"));
        Assert.That(Sql.Value(codeUpdate.Parameters, "CashDiscountAccount"), Is.Null);
        Assert.That(Sql.Value(codeUpdate.Parameters, "Id"), Is.EqualTo(5));
    }

    [Test]
    public async Task CreateTaxCode_InsertsTheCodeAndReturnsItsKey()
    {
        // The code handler takes its scalar from _connection directly; 11 becomes the new code
        // key.
        _connection.ExecuteScalar<int>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(11);

        var key = await new TaxCodeCommandHandler(_connection).HandleAsync(
            new CreateTaxCodeCommand { Number = 3, Name = "USt 19", GeneralLedgerAccount = "1776", IsAutomatic = true }, CancellationToken.None);

        var insert = Sql.Statements(_connection).Single();
        Assert.That(key, Is.EqualTo(new SteuerschluesselKey(11)));
        Assert.That(insert.Text, Does.StartWith("INSERT INTO dbo.tSteuerschluessel"));
        Assert.That(Sql.Value(insert.Parameters, "GeneralLedgerAccount"), Is.EqualTo("1776"));
        // The bool IsAutomatic is sent as 1.
        Assert.That(Sql.Value(insert.Parameters, "IsAutomatic"), Is.EqualTo(1));
    }

    [Test]
    public async Task Delete_RemovesTheRowOfTheKey()
    {
        await new TaxClassCommandHandler(_connection).HandleAsync(new DeleteTaxClassCommand { Id = new SteuerklasseKey(8) }, CancellationToken.None);
        await new TaxCodeCommandHandler(_connection).HandleAsync(new DeleteTaxCodeCommand { Id = new SteuerschluesselKey(9) }, CancellationToken.None);

        // Both deletes run on _connection, in the order the commands were handled.
        var statements = Sql.Statements(_connection);
        Assert.That(statements[0].Text, Is.EqualTo("DELETE FROM dbo.tSteuerklasse WHERE kSteuerklasse = @Id"));
        Assert.That(Sql.Value(statements[0].Parameters, "Id"), Is.EqualTo(8));
        Assert.That(statements[1].Text, Is.EqualTo("DELETE FROM dbo.tSteuerschluessel WHERE kSteuerschluessel = @Id"));
        Assert.That(Sql.Value(statements[1].Parameters, "Id"), Is.EqualTo(9));
    }
}
