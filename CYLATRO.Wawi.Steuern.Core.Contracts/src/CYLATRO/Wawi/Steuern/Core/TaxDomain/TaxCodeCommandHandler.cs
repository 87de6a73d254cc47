/*
 * Writes tax codes to dbo.tSteuerschluessel through the injected database connection: an insert
 * that hands back the new key, a partial update, and a delete by key. Each handler runs its SQL
 * synchronously and returns an already completed task, and none of them consults the cancellation
 * token.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;

namespace CYLATRO.Wawi.Steuern.Core.TaxDomain;

/// <summary>
/// Creates, changes and deletes tax codes (dbo.tSteuerschluessel).
/// </summary>
public sealed class TaxCodeCommandHandler :
    ICommandHandler<CreateTaxCodeCommand, SteuerschluesselKey>,
    ICommandHandler<UpdateTaxCodeCommand>,
    ICommandHandler<DeleteTaxCodeCommand>
{
    private readonly IDatabaseConnection _connection;

    public TaxCodeCommandHandler(IDatabaseConnection connection)
    {
        _connection = connection;
    }

    /// <summary>
    /// The OUTPUT clause returns the identity value the database assigns, so the new key comes from
    /// the insert statement itself. The boolean flag is stored as 1 or 0.
    /// </summary>
    public Task<SteuerschluesselKey> HandleAsync(CreateTaxCodeCommand command, CancellationToken cancellationToken)
    {
        var id = _connection.ExecuteScalar<int>(
            "INSERT INTO dbo.tSteuerschluessel (nNummer, cName, cSachkonto, cSkontokonto, nAutomatisch) OUTPUT INSERTED.kSteuerschluessel"
            + " VALUES (@Number, @Name, @GeneralLedgerAccount, @CashDiscountAccount, @IsAutomatic)",
            new
            {
                command.Number,
                command.Name,
                command.GeneralLedgerAccount,
                command.CashDiscountAccount,
                IsAutomatic = command.IsAutomatic ? 1 : 0,
            });
        return Task.FromResult(new SteuerschluesselKey(id));
    }

    public Task HandleAsync(UpdateTaxCodeCommand command, CancellationToken cancellationToken)
    {
        // Only the properties the command carries a value for become SET clauses. For example, a
        // command with just Name and IsAutomatic yields "SET cName = @Name, nAutomatisch =
        // @IsAutomatic".
        var columns = new List<string>();
        if (command.Number.HasValue)
        {
            columns.Add("nNummer = @Number");
        }

        if (command.Name.HasValue)
        {
            columns.Add("cName = @Name");
        }

        if (command.GeneralLedgerAccount.HasValue)
        {
            columns.Add("cSachkonto = @GeneralLedgerAccount");
        }

        if (command.CashDiscountAccount.HasValue)
        {
            columns.Add("cSkontokonto = @CashDiscountAccount");
        }

        if (command.IsAutomatic.HasValue)
        {
            columns.Add("nAutomatisch = @IsAutomatic");
        }

        // A command with no value set issues no statement at all. Every parameter is still passed,
        // but the SQL references only those whose columns were added, so the defaults of unset
        // properties are never written.
        if (columns.Count > 0)
        {
            _connection.ExecuteNonQuery(
                $"UPDATE dbo.tSteuerschluessel SET {string.Join(", ", columns)} WHERE kSteuerschluessel = @Id",
                new
                {
                    Id = command.Id.GetIdentifier(),
                    Number = command.Number.OrDefault(),
                    Name = command.Name.OrDefault(),
                    GeneralLedgerAccount = command.GeneralLedgerAccount.OrDefault(),
                    CashDiscountAccount = command.CashDiscountAccount.OrDefault(),
                    IsAutomatic = command.IsAutomatic.OrDefault() ? 1 : 0,
                });
        }

        return Task.CompletedTask;
    }

    public Task HandleAsync(DeleteTaxCodeCommand command, CancellationToken cancellationToken)
    {
        _connection.ExecuteNonQuery("DELETE FROM dbo.tSteuerschluessel WHERE kSteuerschluessel = @Id", new { Id = command.Id.GetIdentifier() });
        return Task.CompletedTask;
    }
}
