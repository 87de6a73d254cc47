/*
 * Reads and writes the settings row of one shipping method with four fixed, parameterized SQL
 * statements keyed by kVersandArt. Each public method hands a delegate to Run, which uses the
 * caller's connection when one is given and otherwise opens one from the factory for that call
 * alone. The statements run synchronously, so each returned task is already completed.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;
using CYLATRO.Wawi.Delivery.Core.FreightShipment.Models;

namespace CYLATRO.Wawi.Delivery.Core.FreightShipment;

/// <summary>
/// Stores the freight-shipment settings in dbo.tVersandArtSpedition (sql/dbo.tVersandArtSpedition.sql),
/// one row per shipping method. Without a given connection each call opens its own.
/// </summary>
public class FreightShipmentRepository : IFreightShipmentRepository
{
    /// <summary>
    /// The column aliases equal the property names of FreightShipmentConfig, the type each row is
    /// read into.
    /// </summary>
    private const string SelectSql =
        "SELECT cHinweis AS Note, cProdukt AS Product, cZusatzleistungen AS AdditionalServices FROM dbo.tVersandArtSpedition WHERE kVersandArt = @kVersandArt";

    private const string InsertSql =
        "INSERT INTO dbo.tVersandArtSpedition (kVersandArt, cHinweis, cProdukt, cZusatzleistungen) VALUES (@kVersandArt, @cHinweis, @cProdukt, @cZusatzleistungen)";

    /// <summary>
    /// For a method without a row this statement matches nothing and stores nothing, which is why
    /// SaveAsync relies on IsNew to choose INSERT instead.
    /// </summary>
    private const string UpdateSql =
        "UPDATE dbo.tVersandArtSpedition SET cHinweis = @cHinweis, cProdukt = @cProdukt, cZusatzleistungen = @cZusatzleistungen WHERE kVersandArt = @kVersandArt";

    private const string DeleteSql =
        "DELETE FROM dbo.tVersandArtSpedition WHERE kVersandArt = @kVersandArt";

    private readonly Func<IDatabaseConnection> _connectionFactory;

    /// <summary>
    /// The method group binds to DbConnectionManager.Current as it is at construction, so every
    /// later call keeps using that manager.
    /// </summary>
    public FreightShipmentRepository()
        : this(DbConnectionManager.Current.GetDatabaseConnection)
    {
    }

    public FreightShipmentRepository(Func<IDatabaseConnection> connectionFactory)
    {
        this._connectionFactory = connectionFactory;
    }

    /// <summary>
    /// A new entity is inserted, an existing one updated.
    /// </summary>
    public Task SaveAsync(IFreightShipmentConfigEntity entity, IDatabaseConnection? connection = null, CancellationToken cancellationToken = default)
    {
        // IsNew alone picks the statement; both statements take the same anonymous parameter
        // object, and UPDATE uses kVersandArt only in its WHERE clause.
        this.Run(connection, db => db.ExecuteNonQuery(
            entity.IsNew ? InsertSql : UpdateSql,
            new
            {
                kVersandArt = entity.ShippingMethodId.kVersandart,
                cHinweis = entity.Note,
                cProdukt = entity.Product,
                cZusatzleistungen = entity.AdditionalServices,
            }));
        return Task.CompletedTask;
    }

    /// <summary>
    /// Null when the shipping method has no stored settings.
    /// </summary>
    public Task<IFreightShipmentConfigEntity?> LoadAsync(VersandartKey shippingMethodId, IDatabaseConnection? connection = null, CancellationToken cancellationToken = default)
    {
        // With no row FirstOrDefault gives null, which becomes the null result; with several rows
        // only the first is used.
        var row = this.Run(connection, db => db.Query<FreightShipmentConfig>(SelectSql, new { kVersandArt = shippingMethodId.kVersandart }).FirstOrDefault());
        IFreightShipmentConfigEntity? entity = row == null
            ? null
            : new FreightShipmentConfigEntity(shippingMethodId, false)
            {
                Note = row.Note,
                Product = row.Product,
                AdditionalServices = row.AdditionalServices,
            };
        return Task.FromResult(entity);
    }

    public Task DeleteAsync(VersandartKey shippingMethodId, IDatabaseConnection? connection = null, CancellationToken cancellationToken = default)
    {
        this.Run(connection, db => db.ExecuteNonQuery(DeleteSql, new { kVersandArt = shippingMethodId.kVersandart }));
        return Task.CompletedTask;
    }

    /// <summary>
    /// A passed connection belongs to the caller and is not disposed here; only a factory-made
    /// connection is disposed, after the action returns or throws.
    /// </summary>
    private T Run<T>(IDatabaseConnection? connection, Func<IDatabaseConnection, T> action)
    {
        if (connection != null)
        {
            return action(connection);
        }

        using (var ownConnection = this._connectionFactory())
        {
            return action(ownConnection);
        }
    }
}
