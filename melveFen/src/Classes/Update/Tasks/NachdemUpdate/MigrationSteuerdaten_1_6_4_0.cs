/*
 * Post-update migration that works out a Steuerklasse and Steuerschluessel for the positions of
 * every Auftrag and Rechnung selected by LadeAuftragIds and LadeRechnungIds, then hands the
 * results to stored procedures. Run drives both passes through FuehreMigrationFuerTabelleDurch.
 * That method walks the ids in sets of 500, loads positions through the shared _gateway, asks
 * GetSteuerermittlungResult for each position and writes the results into a temp table. Once all
 * sets are saved, a follow-up callback runs transactional procedure calls against that temp table,
 * and the table is dropped. Both passes share one connection batch and one
 * CachingSteuerermittlungRepository. Progress runs 0–40 then 40–50 for Auftrag work, and 50–90
 * then 90–100 for Rechnung work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Steuerdaten;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Verkauf.Positionen.BasePositionsdaten;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Repositories.BaseDataGateway.Dbo;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Repositories.Steuerdaten;
using melveFen.Classes.Update.Interface;
using prireTec;
using prireTec.classes.Steuern;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate;

public class MigrationSteuerdaten_1_6_4_0 : IPostVersionedUpdateTask
{
    #region Properties

    public int Sort => 0;

    public Version StartVersion => new Version(1, 6, 4, 0);

    #endregion

    #region Fields

    /// <summary>
    /// Used for every temp-table creation, position load, save and drop; created once in the
    /// constructor and shared by both passes of Run.
    /// </summary>
    private readonly ISteuerdatenGateway _gateway;

    #endregion

    #region Constructors

    public MigrationSteuerdaten_1_6_4_0()
    {
        _gateway = new SteuerdatenGateway();
    }

    #endregion

    #region Methods

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
    {
        // The connection and batch are disposed when Run returns. Every helper receives the batch
        // as its connection, so all reads, temp-table writes and procedure calls go through it.
        using var databaseConnection = DbConnectionManager.Current.GetDatabaseConnection();
        using var batch = databaseConnection.BeginBatch();
        
        updateProgress.Titel = $"Setze Steuersätze";
        updateProgress.SetProgress(0, null, 100);
        var auftragIds = LadeAuftragIds(batch);
        // Spreads a 40-point budget over the sets of 500 ids: 1000 ids give 40 / (1000 / 500) = 20
        // per set. The Any check keeps an empty list from dividing by a zero count, leaving steps
        // at 0.
        var steps = auftragIds.Any() ? 40d / (auftragIds.Count() / 500d) : 0;
        var progress = 0.0;
        // Created once and passed to both passes, so the Auftrag and Rechnung calculations work
        // against the same repository instance.
        var steuerdatenRepository = new CachingSteuerermittlungRepository();

        // The local function captures progress and steps as variables, not values, so the
        // reassignments before the Rechnung pass change where later steps start and how far they
        // advance.
        void ProcessStep()
        {
            progress += steps;
            updateProgress.SetProgress(progress, null, 100);
        }

        // Auftrag pass. The follow-up runs only after every set is saved. It sets progress to 40,
        // pushes the temp table through the procedures, then sets 45 and runs the old check-logic
        // migration.
        FuehreMigrationFuerTabelleDurch(batch, steuerdatenRepository, "#positionSteuerschluesselAuftrag", auftragIds, ids => _gateway.GetPositionen(batch, ids.Select(id => new VerkaufAuftragKey(id))), (tempTableName) =>
        {
            progress = 40;
            updateProgress.SetProgress(progress, null, 100);
            FuehreUpdateAufrufAlterPrueflogikDurch(batch, tempTableName);
        
            progress = 45;
            updateProgress.SetProgress(progress, null, 100);
            updateProgress.Titel = "Migriere alte Prüflogik";
            MigriereAltePrueflogik(batch);
        }, ProcessStep, LadeVersandZusatzdatenAuftrag);

        var rechnungIds = LadeRechnungIds(batch);
        // Recomputed for the Rechnung pass, which fills 50 to 90 using the same 500-per-set rule.
        steps = rechnungIds.Any() ? 40d / (rechnungIds.Count() / 500d) : 0;
        progress = 50;
        updateProgress.Titel = $"Setze Steuersätze";
        updateProgress.SetProgress(progress, null, 100);

        // Rechnung pass. Its follow-up sets progress to 90 before the procedure calls, and Run
        // finishes at 100 once they return.
        FuehreMigrationFuerTabelleDurch(batch, steuerdatenRepository, "#positionSteuerschluesselRechnung", rechnungIds, ids => _gateway.GetPositionen(batch, ids.Select(id => new RechnungKey(id))), (tempTableName) =>
        {
            progress = 90;
            updateProgress.SetProgress(progress, null, 100);
            FuehreUpdateAufrufRechnungDurch(batch, tempTableName);
        }, ProcessStep, LadeVersandZusatzdatenRechnung);
        updateProgress.SetProgress(100, null, 100);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private IList<int> LadeAuftragIds(IDatabaseConnection connection)
    {
        // Distinct Auftrag ids having at least one position whose six TmpCPY Steuerschluessel
        // columns are all NULL and whose fUst is at least 0.01 in absolute value, so positions
        // with a zero rate alone do not qualify. NOLOCK reads without taking shared locks.
        var auftragIds = connection.Query<AuftragKeyDbo>(@"SELECT DISTINCT kAuftrag FROM Verkauf.tAuftragPosition mcsl (NOLOCK) 
            WHERE mcsl.kSteuerschluesselStdDeTmpCPY IS NULL
            AND mcsl.kSteuerschluesselVerkaufDeTmpCPY IS NULL
            AND mcsl.kSteuerschluesselStdEuAuslandTmpCPY IS NULL
            AND mcsl.kSteuerschluesselVerkaufEuAuslandTmpCPY IS NULL
            AND mcsl.kSteuerschluesselStdKundeAuslandTmpCPY IS NULL
            AND mcsl.kSteuerschluesselVerkaufKundeAuslandTmpCPY IS NULL
            AND ABS(mcsl.fUst) >= 0.01").Select(auftragKey => auftragKey.AuftragId).ToList();
        return auftragIds;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private IList<int> LadeRechnungIds(IDatabaseConnection connection)
    {
        // Same selection as LadeAuftragIds, but on Rechnung.Position, testing Steuersatz instead
        // of fUst. The lambda parameter named auftragKey holds a RechnungKeyDbo.
        var rechnungIds = connection.Query<RechnungKeyDbo>(@"SELECT DISTINCT kRechnung FROM Rechnung.Position mcsl (NOLOCK) 
            WHERE mcsl.kSteuerschluesselStdDeTmpCPY IS NULL
            AND mcsl.kSteuerschluesselVerkaufDeTmpCPY IS NULL
            AND mcsl.kSteuerschluesselStdEuAuslandTmpCPY IS NULL
            AND mcsl.kSteuerschluesselVerkaufEuAuslandTmpCPY IS NULL
            AND mcsl.kSteuerschluesselStdKundeAuslandTmpCPY IS NULL
            AND mcsl.kSteuerschluesselVerkaufKundeAuslandTmpCPY IS NULL
            AND ABS(mcsl.Steuersatz) >= 0.01").Select(auftragKey => auftragKey.RechnungId).ToList();
        return rechnungIds;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void FuehreUpdateAufrufAlterPrueflogikDurch(IDatabaseConnection connection, string tempTableName)
    {
        // All three calls share one transaction, and Commit is reached only when none of them
        // throws. The middle call gets the temp table name as a parameter and sits between calls
        // with arguments 1 and 2.
        using var sqlTransaction = connection.BeginTransaction();
        connection.ExecuteNonQuery("EXEC Verkauf.upd_DeklarationsprozessZusammenfassenPositionFuerSteuern 1",
                                   commandTimeout: 7200);
        connection.ExecuteNonQuery(@"EXEC Verkauf.upd_DeklarationsprozessZusammenfassenPositionFuerSteuern 0, @tempTableName",
                                   new { tempTableName },
                                   commandTimeout: 7200);
        connection.ExecuteNonQuery("EXEC Verkauf.upd_DeklarationsprozessZusammenfassenPositionFuerSteuern 2", commandTimeout: 7200);
        sqlTransaction.Commit();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void MigriereAltePrueflogik(IDatabaseConnection connection)
    {
        using var sqlTransaction = connection.BeginTransaction();
        // Uses the same 1 and 2 bracket around sp_MigrationAltePruefroutineDeklaration, with no
        // temp table. Run calls it only after FuehreUpdateAufrufAlterPrueflogikDurch has
        // committed.
        connection.ExecuteNonQuery("EXEC Verkauf.upd_DeklarationsprozessZusammenfassenPositionFuerSteuern 1", commandTimeout: 7200);
        connection.ExecuteNonQuery("EXEC sp_MigrationAltePruefroutineDeklaration", commandTimeout: 7200);
        connection.ExecuteNonQuery("EXEC Verkauf.upd_DeklarationsprozessZusammenfassenPositionFuerSteuern 2", commandTimeout: 7200);
        sqlTransaction.Commit();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void FuehreUpdateAufrufRechnungDurch(IDatabaseConnection connection, string tempTableName)
    {
        using var sqlTransaction = connection.BeginTransaction();
        // The bracketing calls use the Verkauf procedure, while the middle call uses the Rechnung
        // procedure with the temp table name.
        connection.ExecuteNonQuery("EXEC Verkauf.upd_DeklarationsprozessZusammenfassenPositionFuerSteuern 1", commandTimeout: 7200);
        connection.ExecuteNonQuery(@"EXEC Rechnung.upd_DeklarationsprozessZusammenfassenPositionFuerSteuern 0, @tempTableName",
                                   new { tempTableName },
                                   commandTimeout: 7200);
        connection.ExecuteNonQuery("EXEC Verkauf.upd_DeklarationsprozessZusammenfassenPositionFuerSteuern 2", commandTimeout: 7200);
        
        sqlTransaction.Commit();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private IList<VersandZusatzdatenDbo> LadeVersandZusatzdatenAuftrag(IDatabaseConnection connection, ICollection<int> ids)
    {
        // An empty set returns without a query, so no SQL is built from an empty id list.
        if (!ids.Any())
        {
            return Array.Empty<VersandZusatzdatenDbo>();
        }
        
        // Ids are ints, so the joined list holds only digits and commas, and STRING_SPLIT turns it
        // into @ids. For each Auftrag, the position ranked first by fUst and the one ranked first
        // by fPreisBrutto are paired. Their Steuerklassen lead to Steuersatz rows, from which
        // kSteuerschluesselVerkauf is read, with 0 where any link is missing. Example: positions
        // (fUst 19, brutto 10) and (fUst 7, brutto 50) take the Mehrwertsteuer key from the first
        // and the Brutto key from the second. An Auftrag without positions yields no row.
        var query = @$"
            DECLARE @ids TABLE(vorgangId INT NOT NULL)
            INSERT INTO @ids SELECT value FROM STRING_SPLIT('{string.Join(",", ids)}', ',') options(disable_retry_logic)

            SELECT x.kAuftrag AS VorgangId
                  ,ISNULL(mwst.kSteuerschluesselVerkauf, 0) AS MaximumMehrwertsteuerSteuerschluesselId
                  ,ISNULL(brutto.kSteuerschluesselVerkauf, 0) AS MaximumBruttoSteuerschluesselId
            FROM 
            (
	            SELECT weighted.kAuftrag
			            ,weighted.kSteuerklasseMaxMWStWert
			            ,weightedBrutto.kSteuerklasseMaxAuftragspositionWert
	            FROM
	            (
		            SELECT aps.kSteuerklasse AS kSteuerklasseMaxMWStWert
			            ,ROW_NUMBER() OVER (PARTITION BY va.kAuftrag
								            ORDER BY aps.fUst DESC) AS RowIdMWSt
                     ,va.kAuftrag
                     ,aps.fUst
                     ,v.kVersandArt
                     ,aps.kSteuerklasse
		            FROM Verkauf.tAuftrag va
		            JOIN Verkauf.tAuftragPosition aps
		              ON aps.kAuftrag = va.kAuftrag
		            LEFT JOIN Versand.tVersandArt v WITH (NOLOCK)
		              ON va.kVersandart = v.kVersandArt
		            WHERE va.kAuftrag IN (SELECT * FROM @ids)
	            ) AS weighted
	            JOIN
	            (
		            SELECT aps.kSteuerklasse AS kSteuerklasseMaxAuftragspositionWert
						            ,ROW_NUMBER() OVER (PARTITION BY va.kAuftrag
												            ORDER BY aps.fPreisBrutto DESC) AS RowIdBrutto
             ,va.kAuftrag
             ,aps.fUst
             ,v.kVersandArt
             ,aps.kSteuerklasse
		            FROM Verkauf.tAuftrag va 
		            JOIN Verkauf.tAuftragPosition aps
		              ON aps.kAuftrag = va.kAuftrag
		            LEFT JOIN Versand.tVersandArt v WITH (NOLOCK)
		              ON va.kVersandart = v.kVersandArt
		            WHERE va.kAuftrag IN (SELECT * FROM @ids)
	            ) AS weightedBrutto
	              ON weightedBrutto.kAuftrag = weighted.kAuftrag
	             AND weightedBrutto.RowIdBrutto = 1
	            WHERE weighted.RowIdMWSt = 1
            ) x

            LEFT JOIN dbo.tSteuerklasse klasse_brutto
            ON klasse_brutto.kSteuerklasse = x.kSteuerklasseMaxAuftragspositionWert

            LEFT JOIN dbo.tSteuerklasse klasse_mwst
            ON klasse_mwst.kSteuerklasse = x.kSteuerklasseMaxMWStWert
            
            LEFT JOIN dbo.tSteuersatz mwst
              ON mwst.kSteuersatz = klasse_mwst.kSteuersatz
            
            LEFT JOIN dbo.tSteuersatz brutto
              ON brutto.kSteuersatz = klasse_brutto.kSteuersatz";

        // Returns at most one row per Auftrag, because both windows are filtered to row 1.
        // FuehreMigrationFuerTabelleDurch depends on this when it keys a dictionary by VorgangId.
        return connection.Query<VersandZusatzdatenDbo>(query);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private IList<VersandZusatzdatenDbo> LadeVersandZusatzdatenRechnung(IDatabaseConnection connection, ICollection<int> ids)
    {
        if (!ids.Any())
        {
            return Array.Empty<VersandZusatzdatenDbo>();
        }
        
        // Rechnung form of the Auftrag query. It ranks by Steuersatz instead of fUst, reads
        // kSteuerschluesselVerkaufDe, and has no Versandart join.
        var query = @$"
DECLARE @ids TABLE(vorgangId INT NOT NULL)
INSERT INTO @ids SELECT value FROM STRING_SPLIT('{string.Join(",", ids)}', ',') options(disable_retry_logic)

SELECT x.kRechnung AS VorgangId
      ,ISNULL(mwst.kSteuerschluesselVerkaufDe, 0) AS MaximumMehrwertsteuerSteuerschluesselId
      ,ISNULL(brutto.kSteuerschluesselVerkaufDe, 0) AS MaximumBruttoSteuerschluesselId
FROM 
(
	SELECT weighted.kRechnung
			,weighted.kSteuerklasseMaxMWStWert
			,weightedBrutto.kSteuerklasseMaxAuftragspositionWert
	FROM
	(
		SELECT aps.kSteuerklasse AS kSteuerklasseMaxMWStWert
			,ROW_NUMBER() OVER (PARTITION BY r.kRechnung
								ORDER BY aps.Steuersatz DESC) AS RowIdMWSt
             ,r.kRechnung
             ,aps.Steuersatz
		FROM Rechnung.Rechnung r
		JOIN Rechnung.Position aps
		  ON aps.kRechnung = r.kRechnung
		WHERE r.kRechnung IN (SELECT * FROM @ids)
	) AS weighted
	JOIN
	(
		SELECT aps.kSteuerklasse AS kSteuerklasseMaxAuftragspositionWert
						,ROW_NUMBER() OVER (PARTITION BY r.kRechnung
												ORDER BY aps.fPreisBrutto DESC) AS RowIdBrutto
             ,r.kRechnung
             ,aps.Steuersatz
		FROM Rechnung.Rechnung r 
		JOIN Rechnung.Position aps
		  ON aps.kRechnung = r.kRechnung
		WHERE r.kRechnung IN (SELECT * FROM @ids)
	) AS weightedBrutto
	  ON weightedBrutto.kRechnung = weighted.kRechnung
	 AND weightedBrutto.RowIdBrutto = 1
	WHERE weighted.RowIdMWSt = 1
) x

LEFT JOIN dbo.tSteuerklasse klasse_brutto
ON klasse_brutto.kSteuerklasse = x.kSteuerklasseMaxAuftragspositionWert

LEFT JOIN dbo.tSteuerklasse klasse_mwst
ON klasse_mwst.kSteuerklasse = x.kSteuerklasseMaxMWStWert

LEFT JOIN dbo.tSteuersatz mwst
  ON mwst.kSteuersatz = klasse_mwst.kSteuersatz

LEFT JOIN dbo.tSteuersatz brutto
  ON brutto.kSteuersatz = klasse_brutto.kSteuersatz";

        // At most one row per Rechnung, for the same row-1 reason as the Auftrag query.
        return connection.Query<VersandZusatzdatenDbo>(query);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void FuehreMigrationFuerTabelleDurch(IDatabaseConnection connection,
                                                 ISteuerermittlungRepository steuerermittlungRepository,
                                                 string tempTableName,
                                                 IList<int> ids,
                                                 Func<IList<int>, IEnumerable<IPositionSteuerEntity>> getPositionen,
                                                 Action<string> followUp,
                                                 Action progressStep,
                                                 Func<IDatabaseConnection, ICollection<int>, IList<VersandZusatzdatenDbo>> versandzusatzdatenFunktion)
    {
        // The gateway returns the name to use, and it replaces the requested one for saving, the
        // follow-up and the drop.
        tempTableName = _gateway.CreateTempTable<PositionSteuerdaten>(connection, tempTableName);

        // Each set is loaded, evaluated and saved before the next one starts, and progressStep
        // then advances the bar once per set.
        foreach (var idSet in ids.InSetsOf(500))
        {
            var positionSteuerdaten = new List<PositionSteuerdaten>();
            // Versand data is loaded once per set and indexed by VorgangId. ToDictionary would
            // throw on a repeated id, which the row-1 filters in both queries rule out.
            var versandZusatzdatenCacheDict = versandzusatzdatenFunktion(connection, idSet).ToDictionary(x => x.VorgangId, x => x.VersandZusatzdaten);

            foreach (var position in getPositionen(idSet))
            {
                var parameter = position.GetSteuerermittlungParameter();
                // Deferring the lookup means it runs only for positions that reach the Versandart
                // branch of GetSteuerermittlungResult.
                Func<VersandZusatzdaten> getVersandZusatzdaten = () =>
                {
                    // Any other entity type falls back to id 0.
                    var vorgangId = position switch
                    {
                        AuftragPositionSteuerEntity aps   => aps.VorgangKey.kAuftrag,
                        RechnungPositionSteuerEntity rps  => rps.VorgangKey.kRechnung,
                        _                                 => 0
                    };

                    // An id with no row gets a default VersandZusatzdaten instead of failing.
                    return versandZusatzdatenCacheDict.TryGetValue(vorgangId, out var vzd) ? vzd : new VersandZusatzdaten();
                };
                var steuerermittlungResult = GetSteuerermittlungResult(steuerermittlungRepository, parameter, position.Positionstyp, position.Steuersatz, position.ArtikelKey,
                                                                       position.WarengruppeKey, position.VersandartKey, getVersandZusatzdaten);
                // The result keys are stored with the position key whichever branch produced them,
                // including the empty result that a failed calculation returns.
                positionSteuerdaten.Add(new PositionSteuerdaten(steuerermittlungResult.SteuerklasseKey, position.GetPositionKey(),
                                                                steuerermittlungResult.SteuerschluesselKey));
            }

            // Each set is written to the temp table before the next set is read.
            _gateway.SaveSteuerschluessel(connection, positionSteuerdaten, tempTableName);
            progressStep();
        }

        // Runs even when ids is empty, so the procedures still get an empty temp table. The drop
        // happens only after the follow-up returns.
        followUp(tempTableName);
        _gateway.DropTempTable(connection, tempTableName);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private SteuerermittlungResult GetSteuerermittlungResult(ISteuerermittlungRepository steuerermittlungRepository, SteuerermittlungParameter parameter, Positionstyp positionsTyp,
                                                             decimal mwstSatz, ArtikelKey artikelKey, WarengruppeKey warengruppeKey, VersandartKey versandartKey, 
                                                             Func<VersandZusatzdaten> getVersandZusatzdaten)
    {
        // An Artikel key takes precedence. Otherwise a Versandart key is used with the Vorgang's
        // Versand data, and otherwise only the rate and position type. Any exception yields an
        // empty SteuerermittlungResult, so one position cannot stop the migration.
        try
        {
            var steuerermittlung = new Steuerermittlung(parameter, steuerermittlungRepository);
            if (!artikelKey.IsNullOrNew())
            {
                return steuerermittlung.GetSteuerdaten(mwstSatz, artikelKey, warengruppeKey, positionsTyp);
            }

            if (!versandartKey.IsNullOrNew())
            {
                var versandZusatzDaten = getVersandZusatzdaten();
                return steuerermittlung.GetSteuerdaten(mwstSatz, versandartKey, versandZusatzDaten.SteuerschluesselKeyHoechsterPosWert, versandZusatzDaten.SteuerschluesselKeyHoechsterMwStWert);
            }

            return steuerermittlung.GetSteuerdaten(mwstSatz, positionsTyp);
        }
        catch
        {
            return new SteuerermittlungResult();
        }
    }

    #endregion

    #region DBO

    /// <summary>
    /// Maps the kAuftrag column selected by LadeAuftragIds.
    /// </summary>
    public class AuftragKeyDbo
    {
        [Column("kAuftrag")]
        public int AuftragId { get; set; }
    }

    /// <summary>
    /// A row saved to the temp table: the base position and Steuerschluessel keys plus the
    /// Steuerklasse.
    /// </summary>
    public class PositionSteuerdaten : PositionSteuerdatenEntity
    {
        public PositionSteuerdaten(SteuerklasseKey steuerklasseKey, ISimpleIdentityKey positionKey, SteuerschluesselKey steuerschluesselKey) : base(positionKey, steuerschluesselKey)
        {
            SteuerklasseKey = steuerklasseKey;
        }

        public SteuerklasseKey SteuerklasseKey { get; set; }

        [Column("kSteuerklasse")]
        public int? SteuerklasseId
        {
            // A null or new key is written as a NULL column. A null value clears the key, and any
            // other value such as 5 becomes new SteuerklasseKey(5).
            get => SteuerklasseKey.IsNullOrNew() ? null : SteuerklasseKey.kSteuerklasse;
            set => SteuerklasseKey = value.HasValue ? new SteuerklasseKey(value.Value) : null;
        }
    }

    /// <summary>
    /// Maps the kRechnung column selected by LadeRechnungIds.
    /// </summary>
    public class RechnungKeyDbo
    {
        [Column("kRechnung")]
        public int RechnungId { get; set; }
    }
    
    /// <summary>
    /// Column names match the aliases returned by both Versand queries.
    /// </summary>
    public class VersandZusatzdatenDbo
    {
        [Column("VorgangId")]
        public int VorgangId { get; set; }
        [Column("MaximumBruttoSteuerschluesselId")]
        public int MaximumBruttoSteuerschluesselId { get; set; }
        [Column("MaximumMehrwertsteuerSteuerschluesselId")]
        public int MaximumMehrwertsteuerSteuerschluesselId { get; set; }

        public VersandZusatzdaten VersandZusatzdaten
        {
            // Builds a fresh VersandZusatzdaten on each read, passing the Brutto id first and the
            // Mehrwertsteuer id second.
            get => new VersandZusatzdaten(MaximumBruttoSteuerschluesselId, MaximumMehrwertsteuerSteuerschluesselId);
        }

    }

    #endregion 
}
