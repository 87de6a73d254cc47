/*
 * Turns fee rows from GebuehrAuftragskostenzuordnungGateway into AuftragkostenEntity records and
 * writes them through a batch opened on the injected connection. TryCreateGebühr handles one
 * payment transaction and reports the fee transaction it costed. Run handles a list of
 * transactions, keeping only those of type Gebuehr. Both go through CreateFee, so the entity
 * mapping is the same in each path.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.BusinessLayer.Zahlungsabgleich;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Verkauf;
using CYLATRO.Framework.Core.Dispatcher;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

internal class GebuehrAuftragskostenzuordnungService
{
    private readonly IDatabaseConnection _connection;
    private readonly GebuehrAuftragskostenzuordnungGateway _gateway = new();

    public GebuehrAuftragskostenzuordnungService(IDatabaseConnection connection)
    {
        _connection = connection;
    }

    /// <summary>
    /// Returns null for a null row. Otherwise it builds a cost entity with Kostentyp 8 and uses the
    /// row's timestamp for both date fields. When the description is blank, it falls back to a
    /// resource text.
    /// </summary>
    private static AuftragkostenEntity? CreateFee(GebuehrAuftragskostenzuordnungGateway.Fee? fee)
    {
        if (fee == null)
        {
            return null;
        }

        var entity = new AuftragkostenEntity
        {
            AuftragId = fee.OrderId,
            BerechnungsdatumUtc = fee.Timestamp,
            ErstelltUtc = fee.Timestamp,
            Kostentyp = 8,
            Summe = fee.Amount,
            Beschreibung = string.IsNullOrWhiteSpace(fee.Description) ? ZahlungResources.Zahlungsabgleich_CreateFee_EmptyDescription_DefaultText : fee.Description,
            ZahlungsabgleichUmsatzId = fee.ZahlungsabgleichUmsatzId
        };

        return entity;
    }

    /// <summary>
    /// Creates at most one cost entry, because the gateway returns only the first matching fee. It
    /// returns false with the out value 0 when no fee is found.
    /// </summary>
    public bool TryCreateGebühr(IZahlungsabgleichUmsatz transaction, out int kZahlungsabgleichUmsatzGebuehr)
    {
        kZahlungsabgleichUmsatzGebuehr = 0;

        using var connection = _connection.BeginBatch();

        var fee = CreateFee(_gateway.GetFeeByTransaction(connection, transaction));

        if (fee == null)
        {
            return false;
        }

        // Taken from the entity, so it names the fee transaction, not the payment transaction that
        // was passed in.
        kZahlungsabgleichUmsatzGebuehr = fee.ZahlungsabgleichUmsatzId ?? 0;
        connection.Create(new[] { fee });

        return true;
    }

    /// <summary>
    /// Returns before opening a batch when no transaction is of type Gebuehr. All resulting
    /// entities are written in a single Create call.
    /// </summary>
    public void Run(IList<IZahlungsabgleichUmsatz> transactions)
    {
        var feeTransactions = transactions.Where(transaction => transaction.Buchungstyp == ZahlungsabgleichUmsatzBuchungstyp.Gebuehr).ToList();

        if (!feeTransactions.Any())
        {
            return;
        }

        using var connection = _connection.BeginBatch();

        var entities = _gateway
            .GetFeesPairsByFeeTransaction(connection, feeTransactions)
            .Select(CreateFee)
            .ToList();

        connection.Create(entities);
    }
}
