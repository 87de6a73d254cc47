using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Reflection;
using melveFen.Forms.Zahlungsabgleich;
using CYLATRO.Database;
using CYLATRO.Database.QueryTools;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Shared.Extensions;

namespace melveFen.Forms.Zahlungsabgleich;

internal sealed class ZahlungsabgleichTransaktionGateway
{
    private readonly IDatabaseConnection _connection;

    public ZahlungsabgleichTransaktionGateway(IDatabaseConnection connection)
    {
        _connection = connection;
    }

    /// <summary>
    /// Pending means booking type 1 or status 5 on this account; the OR sits inside its own Where,
    /// assumed to be combined with AND and bracketed so the account filter stays in force.
    /// </summary>
    public IList<ZahlungsabgleichEntity> FindAllPendingTransactionsFor(int kontoId, DateTime? startDatum = null)
    {
        var query = _connection.Select<ZahlungsabgleichEntity>()
            .Where("tZahlungsabgleichUmsatz.kZahlungsabgleichKonto = @KontoId", new { KontoId = kontoId })
            .Where("tZahlungsabgleichUmsatz.nBuchungstyp = @Buchungstyp OR tZahlungsabgleichUmsatz.nStatus = @Status", new { Buchungstyp = 1, Status = 5 });

        // Without a start date every pending row of the account is returned, however old.
        if (startDatum.HasValue)
        {
            query.Where("tZahlungsabgleichUmsatz.dBuchungsdatum >= @Buchungsdatum", new { Buchungsdatum = startDatum.Value });
        }

        return query.FindAll();
    }

    public ZahlungsabgleichEntity? FindLatestTransactionsFor(int kontoId)
        => _connection.Select<ZahlungsabgleichEntity>()
            .Where(item => item.ZahlungsabgleichKontoId == kontoId)
            .OrderByDesc(item => item.Buchungsdatum)
            .FindFirstOrDefault();

    public DateTime? FindImportBlockingDateFor(int kontoId)
        => _connection.Select<ZahlungsabgleichKontoEntity>()
            .Where(item => item.Id == kontoId)
            .FindFirstOrDefault()?.UmsatzImportGesperrtVorBuchungsdatum;

    public ZahlungsabgleichEntity? FindById(int id)
        => _connection.Select<ZahlungsabgleichEntity>()
            .Where(item => item.Id == id)
            .FindFirstOrDefault();

    public void Delete(IEnumerable<ZahlungsabgleichEntity> items)
    {
        _connection.Delete(items);
    }

    private void CreateOrUpdate(ZahlungsabgleichEntity item)
    {
        // HOLDLOCK keeps the match range locked until the statement ends, so two concurrent
        // imports of the same account and transaction id cannot both take the insert branch. Rows
        // match on transaction id and account, never on the key; an update leaves
        // cInternerKommentar and nSichtbar as stored.
        const string query = """
                             DECLARE @Identities TABLE ([Id] INT NOT NULL);
                             MERGE INTO [dbo].[tZahlungsabgleichUmsatz] WITH (HOLDLOCK) AS Target 
                             USING (VALUES (@kZahlungsabgleichUmsatz, @kZahlungsabgleichKonto, @cTransaktionID, @dBuchungsdatum, @fBetrag, @cWaehrungISO, @cName, @cKonto, @cKontozusatz, @cVerwendungszweck, @cInternerKommentar, @dAbgleichszeitpunkt, @kBenutzer, @nSichtbar, @nBuchungstyp, @cReferenzTransaktionID, @nStatus, @cStatusText, @cReferenz, @cZusatzinformationen)) AS Source ([kZahlungsabgleichUmsatz], [kZahlungsabgleichKonto], [cTransaktionID], [dBuchungsdatum], [fBetrag], [cWaehrungISO], [cName], [cKonto], [cKontozusatz], [cVerwendungszweck], [cInternerKommentar], [dAbgleichszeitpunkt], [kBenutzer], [nSichtbar], [nBuchungstyp], [cReferenzTransaktionID], [nStatus], [cStatusText], [cReferenz], [cZusatzinformationen])
                             ON Target.[cTransaktionID] = Source.[cTransaktionID] AND Target.[kZahlungsabgleichKonto] = Source.[kZahlungsabgleichKonto]
                             WHEN MATCHED THEN
                                UPDATE SET Target.[dBuchungsdatum] = Source.[dBuchungsdatum], Target.[fBetrag] = Source.[fBetrag], Target.[cWaehrungISO] = Source.[cWaehrungISO], Target.[cName] = Source.[cName], Target.[cKonto] = Source.[cKonto], Target.[cKontozusatz] = Source.[cKontozusatz], Target.[cVerwendungszweck] = Source.[cVerwendungszweck], Target.[dAbgleichszeitpunkt] = Source.[dAbgleichszeitpunkt], Target.[kBenutzer] = Source.[kBenutzer], Target.[nBuchungstyp] = Source.[nBuchungstyp], Target.[cReferenzTransaktionID] = Source.[cReferenzTransaktionID], Target.[nStatus] = Source.[nStatus], Target.[cStatusText] = Source.[cStatusText], Target.[cReferenz] = Source.[cReferenz], Target.[cZusatzinformationen] = Source.[cZusatzinformationen]
                             WHEN NOT MATCHED BY Target THEN
                               INSERT ([kZahlungsabgleichKonto], [cTransaktionID], [dBuchungsdatum], [fBetrag], [cWaehrungISO], [cName], [cKonto], [cKontozusatz], [cVerwendungszweck], [cInternerKommentar], [dAbgleichszeitpunkt], [kBenutzer], [nSichtbar], [nBuchungstyp], [cReferenzTransaktionID], [nStatus], [cStatusText], [cReferenz], [cZusatzinformationen]) VALUES ([kZahlungsabgleichKonto], [cTransaktionID], [dBuchungsdatum], [fBetrag], [cWaehrungISO], [cName], [cKonto], [cKontozusatz], [cVerwendungszweck], [cInternerKommentar], [dAbgleichszeitpunkt], [kBenutzer], [nSichtbar], [nBuchungstyp], [cReferenzTransaktionID], [nStatus], [cStatusText], [cReferenz], [cZusatzinformationen])
                             OUTPUT INSERTED.[kZahlungsabgleichUmsatz] AS [Id] INTO @Identities;
                             SELECT [Id] FROM @Identities
                             """;

        var identity = _connection.ExecuteScalar<int?>(query, new
        {
            kZahlungsabgleichUmsatz     = item.Id,
            kZahlungsabgleichKonto      = item.ZahlungsabgleichKontoId,
            cTransaktionID              = GetMaxLengthSubstring<ZahlungsabgleichEntity>(item.TransaktionID, nameof(ZahlungsabgleichEntity.TransaktionID)) ?? string.Empty,
            dBuchungsdatum              = item.Buchungsdatum,
            fBetrag                     = item.Betrag,
            cWaehrungISO                = GetMaxLengthSubstring<ZahlungsabgleichEntity>(item.WaehrungISO, nameof(ZahlungsabgleichEntity.WaehrungISO)) ?? string.Empty,
            cName                       = GetMaxLengthSubstring<ZahlungsabgleichEntity>(item.Name, nameof(ZahlungsabgleichEntity.Name)) ?? string.Empty,
            cKonto                      = GetMaxLengthSubstring<ZahlungsabgleichEntity>(item.Konto, nameof(ZahlungsabgleichEntity.Konto)) ?? string.Empty,
            cKontozusatz                = GetMaxLengthSubstring<ZahlungsabgleichEntity>(item.Kontozusatz, nameof(ZahlungsabgleichEntity.Kontozusatz)) ?? string.Empty,
            cVerwendungszweck           = GetMaxLengthSubstring<ZahlungsabgleichEntity>(item.Verwendungszweck, nameof(ZahlungsabgleichEntity.Verwendungszweck)) ?? string.Empty,
            cInternerKommentar          = GetMaxLengthSubstring<ZahlungsabgleichEntity>(item.InternerKommentar, nameof(ZahlungsabgleichEntity.InternerKommentar)) ?? string.Empty,
            dAbgleichszeitpunkt         = item.Abgleichszeitpunkt,
            kBenutzer                   = item.BenutzerId,
            nSichtbar                   = item.Sichtbar,
            nBuchungstyp                = item.Buchungstyp,
            cReferenzTransaktionID      = GetMaxLengthSubstring<ZahlungsabgleichEntity>(item.ReferenzTransaktionID, nameof(ZahlungsabgleichEntity.ReferenzTransaktionID)),
            nStatus                     = item.Status,
            cStatusText                 = GetMaxLengthSubstring<ZahlungsabgleichEntity>(item.StatusText, nameof(ZahlungsabgleichEntity.StatusText)),
            cReferenz                   = GetMaxLengthSubstring<ZahlungsabgleichEntity>(item.Referenz, nameof(ZahlungsabgleichEntity.Referenz)),
            cZusatzinformationen        = GetMaxLengthSubstring<ZahlungsabgleichEntity>(item.Zusatzinformationen, nameof(ZahlungsabgleichEntity.Zusatzinformationen))
        });

        // OUTPUT INSERTED fires on both branches, so the scalar is the key of either the new or
        // the matched row; a new item (Id 0) takes it, falling back to 0 if nothing came back.
        if (item.Id == 0)
        {
            item.Id = identity ?? 0;
        }
    }

    /// <summary>
    /// Truncates text to the MaxLength declared on property propertyName of T, e.g. 40 with a text
    /// of 55 characters returns the first 40. Null or empty text, an unknown property or a missing
    /// attribute return the text unchanged.
    /// </summary>
    static string? GetMaxLengthSubstring<T>(string? text, string propertyName)
    {
        if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(propertyName))
        {
            return text;
        }

        var lengthAttribute = typeof(T)
            .GetProperty(propertyName)?
            .GetCustomAttribute<MaxLengthAttribute>()?
            .Length;

        // MaxLength without an argument yields a negative length, which fails the length
        // comparison, so such text is returned whole.
        if (lengthAttribute is not null and >= 0 and < int.MaxValue && lengthAttribute < text.Length)
        {
            return text[..lengthAttribute.Value];
        }

        return text;
    }

    public void CreateOrUpdate(IReadOnlyList<ZahlungsabgleichEntity> items)
    {
        // Only the first item per account and transaction id is kept, so one batch never runs the
        // MERGE twice for the same key; later duplicates are dropped, not merged into the first.
        foreach (var item in items.DistinctBy(item => $"{item.ZahlungsabgleichKontoId}_{item.TransaktionId}").ToList())
        {
            CreateOrUpdate(item);
        }
    }

    /// <summary>
    /// A null or empty list is ignored instead of reaching the connection.
    /// </summary>
    public void Update(IReadOnlyList<ZahlungsabgleichEntity> items)
    {
        if (items is null || !items.Any())
        {
            return;
        }

        _connection.Update(items);
    }

    /// <summary>
    /// Saves only items whose transaction id is not already held by a different row of the same
    /// account, so an update can never give two rows the same id; colliding items are skipped
    /// without notice.
    /// </summary>
    public void UpdateWithoutTransactionIdCollisions(IReadOnlyList<ZahlungsabgleichEntity> items)
    {
        if (items is null || !items.Any())
        {
            return;
        }

        using var batch = _connection.BeginBatch();

        // The temporary table holds key, account and transaction id of each item and is keyed on
        // kZahlungsabgleichUmsatz.
        var tmpTableName = batch.CreateTemporarySqlTable(items.Select(ZahlungsabgleichUmsatzEntitySmall.Create), true, item => item.kZahlungsabgleichUmsatz);

        try
        {
            var collidingIds = batch.Query<ZahlungsabgleichUmsatzEntitySmall>(
                $"""
                 SELECT
                     tempTable.kZahlungsabgleichUmsatz,
                     tempTable.kZahlungsabgleichKonto,
                     tempTable.cTransaktionID,
                     tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz AS kZahlungsabgleichUmsatzAlt
                 FROM {tmpTableName} AS tempTable
                 JOIN dbo.tZahlungsabgleichUmsatz
                     ON tZahlungsabgleichUmsatz.cTransaktionID = tempTable.cTransaktionID
                 	AND tZahlungsabgleichUmsatz.kZahlungsabgleichKonto = tempTable.kZahlungsabgleichKonto
                 WHERE tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz != tempTable.kZahlungsabgleichUmsatz
                 """
            );

            var collidingIdsHashSet = collidingIds.Select(item => item.kZahlungsabgleichUmsatz).ToHashSet();
            // Collisions are found by key, so items with key 0 are all skipped as soon as any of
            // them collides.
            var nonCollidingItems = items.Where(item => !collidingIdsHashSet.Contains(item.Id)).ToList();

            Update(nonCollidingItems);
        }
        finally
        {
            // The temporary table is dropped even when the query or the update throws.
            batch.DropTemporarySqlTable(tmpTableName);
        }
    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    private sealed class ZahlungsabgleichUmsatzEntitySmall : IEquatable<ZahlungsabgleichUmsatzEntitySmall>
    {
        [Column("kZahlungsabgleichUmsatz")]
        public int kZahlungsabgleichUmsatz { get; set; }

        [Column("kZahlungsabgleichKonto")]
        public int kZahlungsabgleichKonto { get; set; }

        [Column("cTransaktionID")]
        public string? cTransaktionId { get; set; }

        [Column("kZahlungsabgleichUmsatzAlt")]
        public int kZahlungsabgleichUmsatzAlt { get; set; }

        public bool Equals(ZahlungsabgleichUmsatzEntitySmall? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Two unsaved objects (key 0) are never equal unless they are the same instance.
            return kZahlungsabgleichUmsatz != 0 && kZahlungsabgleichUmsatz == other.kZahlungsabgleichUmsatz;
        }

        public override bool Equals(object? obj)
        {
            return ReferenceEquals(this, obj) || obj is ZahlungsabgleichUmsatzEntitySmall other && Equals(other);
        }

        public override int GetHashCode()
        {
            return kZahlungsabgleichUmsatz;
        }

        public static ZahlungsabgleichUmsatzEntitySmall Create(ZahlungsabgleichEntity item)
        {
            return new ZahlungsabgleichUmsatzEntitySmall
            {
                kZahlungsabgleichUmsatz = item.Id,
                kZahlungsabgleichKonto  = item.ZahlungsabgleichKontoId,
                cTransaktionId          = item.TransaktionId,
            };
        }
    }
}
