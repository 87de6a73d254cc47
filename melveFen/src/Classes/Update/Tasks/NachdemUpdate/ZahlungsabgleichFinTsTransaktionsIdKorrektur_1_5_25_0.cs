/*
 * Regenerates the transaction IDs of payment-matching entries whose cTransaktionID contains
 * "rest-single" or "rest-sammel", as a task run after the update. Run opens a connection, keeps it
 * in Connection for the helper methods, finds the distinct module/account/booking-date groups that
 * hold such entries, loads the affected rows of each group, then gives every row a new ID and
 * saves it. Rows whose save throws are deleted. The payments linked to them are reported in a
 * message and a stored HTML file, and their cAbgleichsIdentitaet is cleared in batches of 100.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using CYLATRO.Database;
using melveFen.Classes.Update.Interface;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.DatabaseType;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Helpers;
using lanvaFen.Linq;
using CYLATRO.Framework.Core.Tools.Linq;
using melveFen.Classes.Auftragsimport;
using System.IO;

// ReSharper disable once CheckNamespace
namespace melveFen.Classes.Update.Tasks.NachdemUpdate;

public sealed class ZahlungsabgleichFinTsTransaktionsIdKorrektur_1_5_25_0 : IPostVersionedUpdateTask
{
    public int Sort => 0;

    public IUpdateProgress Progress
    {
        get => _updateProgress;
        private set
        {
            _updateProgress = value;
            // A null value passed to the setter throws NullReferenceException here, because the
            // title is written through the null-forgiving operator.
            _updateProgress!.Titel = "Transaktions-ID Korrektur";
        }
    }

    public Version StartVersion => _version!;
    
    private IUpdateProgress? _updateProgress;
    private readonly string _backupPrefix;
    private readonly Version? _version;

    /// <summary>
    /// Set and disposed inside Run by its using declaration, so every private query method works
    /// only while Run is executing.
    /// </summary>
    private IDbConnection Connection { get; set; }

    public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
    {
        Progress = updateProgress;

        // The same connection is stored in the property for the helpers and disposed when Run
        // returns.
        using var connection = Connection = DB.ConnectionFactory();

        var korrekturwuerdigeUmsaetze = GetKorrekturwuerdigeUmsaetze();
        // With no affected groups, progress is reported as complete and nothing is loaded, saved
        // or deleted.
        if (!korrekturwuerdigeUmsaetze.Any())
        {
            Progress.SetProgress(100, "Keine Umsätze müssen geprüft werden", 100);
            return;
        }

        // All affected rows are loaded before any is modified, so the rewriting loop never reads
        // rows it has already changed.
        var korrigierteZahlungsabgleichUmsaetze = BerechneTransaktionsIdKorrekturfuerZahlungsabgleichumsaetze(korrekturwuerdigeUmsaetze);
        FuehreKorrekturDurch(korrigierteZahlungsabgleichUmsaetze, meldungsFramework);
    }

    private IList<AlteKorrekturwuerdigeUmsaetze> GetKorrekturwuerdigeUmsaetze()
    {
        // One row per distinct module, account and booking date combination. Each becomes the
        // parameter set for one detail query in the next step.
        return Connection.Query<AlteKorrekturwuerdigeUmsaetze>(@"SELECT kZahlungsabgleichModul,
                                                                       cKontoIdentifikation,
                                                                       dBuchungsdatum
                                                                  FROM zahlungsabgleichumsatz
                                                                 WHERE cTransaktionID LIKE '%rest-single%' OR cTransaktionID LIKE '%rest-sammel%'
                                                              GROUP BY kZahlungsabgleichModul,
                                                                       cKontoIdentifikation,
                                                                       dBuchungsdatum");
    }

    private IList<cylatroZahlungsabgleichumsatz> BerechneTransaktionsIdKorrekturfuerZahlungsabgleichumsaetze(IEnumerable<AlteKorrekturwuerdigeUmsaetze> alteUmsaetze)
    {
        // Each group pulls only the affected entries of its module, account and booking date, so
        // the groups do not overlap and every entry is regenerated and saved once.
        return alteUmsaetze.SelectMany(x => Connection.Query<cylatroZahlungsabgleichumsatz>(@"SELECT kZahlungsabgleichModul,
                                                                                                  kZahlungsabgleichUmsatz,
                                                                                                  cTransaktionID,
                                                                                                  fBetrag,
                                                                                                  cVerwendungszweck,
                                                                                                  cGegenkontoName,
                                                                                                  dBuchungsdatum,
                                                                                                  nTransaktionsart,
                                                                                                  cRohdaten,
                                                                                                  cPrimanota,
                                                                                                  cGeschaeftsvorfallCode,
                                                                                                  cText
                                                                                             FROM zahlungsabgleichumsatz
                                                                                            WHERE kZahlungsabgleichModul = @kZahlungsabgleichModul
                                                                                              AND cKontoIdentifikation = @cKontoIdentifikation
                                                                                              AND dBuchungsdatum = @dBuchungsdatum
                                                                                              AND (cTransaktionID LIKE '%rest-single%' OR cTransaktionID LIKE '%rest-sammel%')",
                parameters: new[]
                {
                    new pelriTix("@kZahlungsabgleichModul", x.kZahlungsabgleichModul).oParameter,
                    new pelriTix("@cKontoIdentifikation", x.cKontoIdentifikation).oParameter,
                    new pelriTix("@dBuchungsdatum", x.dBuchungsdatum).oParameter
                })).ToList();
    }

    /// <summary>
    /// Splits the failed entry IDs into chunks through FactorizeInSetsOf and runs one parameterised
    /// IN query per chunk. Because of the inner join to tbestellung, only payments tied to an order
    /// are returned.
    /// </summary>
    private IList<KorrigierteZahlungsabgleichumsaetze> BerechneInZahlungsabgleichumsaetzenVerzeichneteZahlungenMitVorhandenemUmsatz(IEnumerable<int> korrigierteUmsaetze)
    {
        return korrigierteUmsaetze.FactorizeInSetsOf(chunk =>
        {
            var parameters = DB.CreateAnonymousParameters("kZahlungsabgleichUmsatz", chunk);
            // The CASE makes each amount non-negative: a stored -12.50 is reported as 12.50.
            const string queryTemplate = @"  SELECT za.kZahlung,
                                                    za.kZahlungsabgleichUmsatz,
                                                    CASE WHEN za.fBetrag < 0 THEN za.fBetrag * -1
                                                        ELSE za.fBetrag
                                                    END AS fBetrag,
                                                    b.cBestellNr
                                               FROM zahlung as za
                                               LEFT JOIN kunde AS k ON za.kZahlung = k.kKunde
                                               JOIN tbestellung AS b ON b.kBestellung = za.kBestellung
                                              WHERE za.kZahlungsabgleichUmsatz in ({0})
                                           ORDER BY za.kZahlungsabgleichUmsatz";
            // {0} becomes the generated parameter names, so the IDs themselves are bound as
            // parameters and never inlined.
            var query = string.Format(queryTemplate, parameters.GetParameterNamesCommaSeparated());
            return Connection.Query<KorrigierteZahlungsabgleichumsaetze>(query, parameters: parameters.GetDataParameter());
        }).ToList();
    }

    private void FuehreKorrekturDurch(IList<cylatroZahlungsabgleichumsatz> korrigierteZahlungsabgleichumsaetze, IMeldungsFramework meldungsFramework)
    {
        var fehlerUmsaetze = new List<cylatroZahlungsabgleichumsatz>();

        foreach (var umsatz in korrigierteZahlungsabgleichumsaetze)
        {
            // The ID is computed from the loaded row's own fields before saving, which is why the
            // detail query selects all of those columns.
            umsatz.cTransaktionID = CustomTransactionIdExtensions.GenerateTransactionId(umsatz);
            try
            {
                umsatz.Save();
            }
            catch (Exception ex)
            {
                // The exception is only traced and not rethrown, so one failed row does not stop
                // the loop, and the other rows keep their saved corrections.
                Trace.WriteLine(ex.Message);
                fehlerUmsaetze.Add(umsatz);
            }
        }

        if (fehlerUmsaetze.Any())
        {
            var fehlerUmsatzIds = fehlerUmsaetze.Select(x => x.kZahlungsabgleichUmsatz).ToList();
            // The linked payments are read before the delete, while the failed entries still exist
            // for the query to match against.
            var korrekturWertigeUmsaetze = BerechneInZahlungsabgleichumsaetzenVerzeichneteZahlungenMitVorhandenemUmsatz(fehlerUmsatzIds);

            // Each row whose save failed is removed instead of being left with an old-format
            // transaction ID.
            Connection.Delete(fehlerUmsaetze);

            if (korrekturWertigeUmsaetze.Any())
            {
                // For two payments this gives the heading, a line break, then lines such as
                // "Bestell-Nr: 1001 / Betrag: 12.50", one per payment, joined by line breaks.
                var result = string.Format("Folgende Zahlungen müssen manuell geprüft werden:{0}{1}", Environment.NewLine, string.Join(Environment.NewLine, korrekturWertigeUmsaetze.Select(item => $"Bestell-Nr: {item.BestellNr} / Betrag: {item.Betrag}")));
                // The backup prefix "Backup_1_5_25_0" goes with the message so that it can be tied
                // to this update.
                meldungsFramework.SetMessageWithStandardHtmlTemplate("Fehlermeldung", "", _backupPrefix, AddMarginToTables(result));

                // The file gets the unmodified text, without the table margins added for the
                // message.
                using (var sw = new StreamWriter(meldungsFramework.GetStorageStream("korrekturerforderligeZahlungen.html", "Fehlermeldung")))
                {
                    sw.Write(result);
                }

                // The payment IDs are integers written straight into the IN list, at most 100 per
                // statement, which keeps each UPDATE bounded in size.
                foreach (var zahlungsgruppen in korrekturWertigeUmsaetze.InSetsOf(100))
                {
                    Connection.ExecuteNonQuery("UPDATE zahlung SET cAbgleichsIdentitaet = NULL WHERE kZahlung in (" + string.Join(", ", zahlungsgruppen.Select(z => z.ZahlungId)) + ")", null, default, 7200);
                }

            }
        }
    }

    /// <summary>
    /// Each opening table tag, along with any attributes it has, is replaced by a bare tag with a
    /// 15px top margin, unless the text just before it is "margin-top:". The same replacement runs
    /// twice with an identical pattern.
    /// </summary>
    private string AddMarginToTables(string html)
    {
        return Regex.Replace(
            Regex.Replace(
                html, @"(?<!margin-top:)<table[^>]*>", m => $"<table style=\"margin-top: 15px\">", RegexOptions.Multiline | RegexOptions.Singleline),
            @"(?<!margin-top:)<table[^>]*>", m => $"<table style=\"margin-top: 15px\">", RegexOptions.Multiline | RegexOptions.Singleline);
    }

    /// <summary>
    /// Fixes the backup prefix and the start version for this task, both derived from 1.5.25.0.
    /// </summary>
    public ZahlungsabgleichFinTsTransaktionsIdKorrektur_1_5_25_0()
    {
        _backupPrefix = string.Format("Backup_{0}", "1_5_25_0");
        _version = new Version(1, 5, 25, 0);
    }

    #region Nested type: AlteKorrekturwuerdigeUmsaetze

    /// <summary>
    /// The grouping key read by GetKorrekturwuerdigeUmsaetze; each instance selects one batch of
    /// rows to regenerate.
    /// </summary>
    private class AlteKorrekturwuerdigeUmsaetze
    {
        [Column("kZahlungsabgleichModul")]
        public int kZahlungsabgleichModul { get; set; }

        [Column("cKontoIdentifikation")]
        public string? cKontoIdentifikation { get; set; }

        [Column("dBuchungsdatum")]
        public DateTime dBuchungsdatum { get; set; }
    }

    #endregion

    #region Nested type: KorrigierteZahlungsabgleichumsaetze

    /// <summary>
    /// One payment tied to a failed entry, as read by the report query; Betrag is already
    /// non-negative there, and ZahlungId drives the reset UPDATE.
    /// </summary>
    private class KorrigierteZahlungsabgleichumsaetze
    {
        [Column("kZahlung")]
        public int ZahlungId { get; set; }

        [Column("kZahlungsabgleichUmsatz")]
        public int ZahlungsabgleichUmsatzId { get; set; }

        [Column("fBetrag")]
        public decimal Betrag { get; set; }

        [Column("cBestellNr")]
        public string BestellNr { get; set; }
    }

    #endregion
}
