/*
 * Handles three commands on tax classes. Create inserts a row and returns its new key; update
 * writes only the fields the command carries; delete removes the row by key. Create and update
 * issue their statements on one batch, so clearing the standard mark on other classes happens
 * alongside writing the class; delete runs directly on the connection.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;

namespace CYLATRO.Wawi.Steuern.Core.TaxDomain;

/// <summary>
/// Creates, changes and deletes tax classes (dbo.tSteuerklasse). There is one standard class: marking a class as
/// standard takes the mark from all others.
/// </summary>
public sealed class TaxClassCommandHandler :
    ICommandHandler<CreateTaxClassCommand, SteuerklasseKey>,
    ICommandHandler<UpdateTaxClassCommand>,
    ICommandHandler<DeleteTaxClassCommand>
{
    private const string ClearStandardSql = "UPDATE dbo.tSteuerklasse SET nStandard = 0 WHERE nStandard <> 0 AND kSteuerklasse <> @Id";

    private readonly IDatabaseConnection _connection;

    public TaxClassCommandHandler(IDatabaseConnection connection)
    {
        _connection = connection;
    }

    public Task<SteuerklasseKey> HandleAsync(CreateTaxClassCommand command, CancellationToken cancellationToken)
    {
        using var batch = _connection.BeginBatch();
        if (command.IsStandard)
        {
            // Runs before the INSERT, so the new row is the only one left marked as standard.
            batch.ExecuteNonQuery(ClearStandardSql, new { Id = 0 });
        }

        var id = batch.ExecuteScalar<int>(
            "INSERT INTO dbo.tSteuerklasse (cName, nStandard, nSteuertyp) OUTPUT INSERTED.kSteuerklasse VALUES (@Name, @IsStandard, @TaxType)",
            new { command.Name, IsStandard = command.IsStandard ? 1 : 0, TaxType = (int)command.TaxType });
        // Wraps the key the database generated, as read back through OUTPUT INSERTED.
        return Task.FromResult(new SteuerklasseKey(id));
    }

    public Task HandleAsync(UpdateTaxClassCommand command, CancellationToken cancellationToken)
    {
        var columns = new List<string>();
        if (command.Name.HasValue)
        {
            columns.Add("cName = @Name");
        }

        if (command.TaxType.HasValue)
        {
            columns.Add("nSteuertyp = @TaxType");
        }

        if (command.IsStandard.HasValue)
        {
            columns.Add("nStandard = @IsStandard");
        }

        // Nothing to change: returns without opening a batch or touching the database.
        if (columns.Count == 0)
        {
            return Task.CompletedTask;
        }

        using var batch = _connection.BeginBatch();
        // Unset values get defaults only to complete the parameter object; the SET clause names
        // only the given columns.
        var parameters = new
        {
            Id = command.Id.GetIdentifier(),
            Name = command.Name.OrDefault(),
            TaxType = (int)command.TaxType.OrDefault(),
            IsStandard = command.IsStandard.OrDefault() ? 1 : 0,
        };
        // Only an explicit true clears the other classes; a given false just removes this class's
        // own mark.
        if (command.IsStandard.OrDefault())
        {
            batch.ExecuteNonQuery(ClearStandardSql, parameters);
        }

        batch.ExecuteNonQuery($"UPDATE dbo.tSteuerklasse SET {string.Join(", ", columns)} WHERE kSteuerklasse = @Id", parameters);
        return Task.CompletedTask;
    }

    public Task HandleAsync(DeleteTaxClassCommand command, CancellationToken cancellationToken)
    {
        // Runs directly on the connection, not on a batch; a key that matches no row deletes
        // nothing.
        _connection.ExecuteNonQuery("DELETE FROM dbo.tSteuerklasse WHERE kSteuerklasse = @Id", new { Id = command.Id.GetIdentifier() });
        return Task.CompletedTask;
    }
}
