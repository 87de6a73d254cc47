/*
 * Repairs credit notes (Gutschriften) that were booked for return positions in
 * Amazon.tRetourPosGutschriftMapping, reading its switches from dbo.tOptions at Init. Run works in
 * stages. It selects the mapping rows, loads the affected credit notes, and flips the sign of
 * their position keys so that corrections can be generated again. For each return it then compares
 * the repository's freshly built corrections with the old credit note and keeps, deletes or
 * replaces them, creating an inverse credit note where needed. Finally it restores the position
 * signs across tGutschriftPos and writes a CSV file and an HTML table to the message framework.
 * The lists _inversedGutschriften, _allGutschriftenByRechnung and _alreadyEditGutschriften carry
 * state between these stages, so Init must come before Run.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Diagnostics;
using CYLATRO.Database;
using CYLATRO.Database.ResultSetReaders;
using CYLATRO.Database.Update.Abstraction.Interfaces;
using CYLATRO.Database.Update.Abstraction.Progress;
using CYLATRO.Database.Updater;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using Microsoft.Data.SqlClient;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Amazon;
using prireTec.classes.Models.Amazon.Retouren;
using CYLATRO.Infrastructure.Ioc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CYLATRO.Wawi.CoreConnector.Contracts.Amazon.Marktplatzverwaltung;

namespace melveFen.Classes.Marktplatzverwaltung.Amazon;

/// <summary>
/// Each instance keeps _alreadyEditGutschriften between Run calls, so a second Run on the same
/// instance skips the credit note numbers the first run already handled.
/// </summary>
public class FbaRetoureInvoiceCorrectionService : IFbaRetoureInvoiceCorrectionService
{
    /// <summary>
    /// This connection is used for the option query, the raw SQL updates and the repository; Init
    /// assigns it and the parameterless constructor leaves it null.
    /// </summary>
    private SqlConnection _connection;

    /// <summary>
    /// Receives percentage steps: 5 while loading, then 20 to 100 during the per-return loop of
    /// Run.
    /// </summary>
    private IUpdateProgress _updateProgress;

    /// <summary>
    /// Target of BuildMeldungsframework and ShowMeldungsframework.
    /// </summary>
    private IMeldungsFramework _meldungsFramework;

    /// <summary>
    /// Filled by GetGutschriften with one entry per positive-priced credit note.
    /// GetInverseGutschrift reads it, so it stays null until GetGutschriften has run.
    /// </summary>
    private List<prireTec.classes.Models.Amazon.Retouren.InverseGutschrift> _inversedGutschriften;

    /// <summary>
    /// Falls back to trace-only progress and a message framework on the current connection
    /// manager's initial database, then runs Init and so loads the options right away.
    /// </summary>
    public FbaRetoureInvoiceCorrectionService(SqlConnection connection)
        : this(connection, CreateDefaultProgress(), CreateDefaultMeldungsFramework())
    {
    }
    /// <summary>
    /// Numbers of all credit notes on the affected invoices. GetGutschriften replaces the list, and
    /// InverseGutschrift appends each inverse it creates so the "#001" existence check also sees
    /// inverses made earlier in the same run.
    /// </summary>
    private List<FbaGutschrift> _allGutschriftenByRechnung = new List<FbaGutschrift>();

    /// <summary>
    /// Numbers of old credit notes already matched to a return. Run uses it to act only once per
    /// old credit note, and GetDuplicateGutschrift uses it to prefer unmatched candidates.
    /// </summary>
    private readonly List<string> _alreadyEditGutschriften = new List<string>();

    /// <summary>
    /// In dieser Liste sind die Optionen definiert, die das Programm benutzt.
    /// Magische-Optionen-Keys sind die schlüssel für die tOptions-Table
    /// Optionen-Keys sind die Programmeigenen Logischen-Keys
    /// </summary>
    private readonly IList<OptionEntry> _optionEntries = new List<OptionEntry>
                                                                                       {
                                                                                           new OptionEntry
                                                                                               {
                                                                                                   // Every OptionKey value has exactly one entry here.
                                                                                                   // GetMagigKey depends on that, because First throws
                                                                                                   // when an entry is missing. The same list supplies
                                                                                                   // the IN filter for loading and for the optional
                                                                                                   // delete at the end of Run.
                                                                                                   OptionKey = OptionKey.Active,
                                                                                                   MagicKey = "FbaInvoiceCorrection.Aktiv",
                                                                                                   DefaultValue = "1",
                                                                                               },
                                                                                               new OptionEntry
                                                                                               {
                                                                                                   OptionKey = OptionKey.StartDate,
                                                                                                   MagicKey = "FbaInvoiceCorrection.StartDate",
                                                                                                   DefaultValue = "",
                                                                                               },
                                                                                               new OptionEntry
                                                                                               {
                                                                                                   OptionKey = OptionKey.EndDate,
                                                                                                   MagicKey = "FbaInvoiceCorrection.EndDate",
                                                                                                   DefaultValue = "",
                                                                                               },
                                                                                               new OptionEntry
                                                                                               {
                                                                                                   OptionKey = OptionKey.OnlyMultipleGutschrift,
                                                                                                   MagicKey = "FbaInvoiceCorrection.OnlyMultipleGutschrift",
                                                                                                   DefaultValue = "1",
                                                                                               },
                                                                                               new OptionEntry
                                                                                               {
                                                                                                   OptionKey = OptionKey.RemoveOnlyDuplicats,
                                                                                                   MagicKey = "FbaInvoiceCorrection.RemoveOnlyDuplicats",
                                                                                                   DefaultValue = "1",
                                                                                               }
                                                                                       
                                                                                       };
    

    /// <summary>
    /// Immediately queries tOptions through Init, so the connection must already be usable.
    /// </summary>
    public FbaRetoureInvoiceCorrectionService(SqlConnection connection, IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
    {
        // This is the only path that sets the fields for these arguments, apart from calling Init
        // directly.
        Init(connection, updateProgress, meldungsFramework);
    }

    /// <summary>
    /// Leaves every dependency null. A caller must call Init before Run or ShowMeldungsframework,
    /// otherwise the first use of _connection, _updateProgress or _meldungsFramework throws.
    /// </summary>
    public FbaRetoureInvoiceCorrectionService()
    {
    }

    /// <summary>
    /// Assigns the dependencies first, because LoadOptions queries through _connection.
    /// </summary>
    public void Init(SqlConnection connection, IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
    {
        _connection = connection;
        _updateProgress = updateProgress;
        _meldungsFramework = meldungsFramework;

        // Overwrites OnlyMultipleInvoiceCorrections, RemoveOnlyDuplikates, StartDate and EndDate,
        // so values a caller set earlier are lost on each Init.
        LoadOptions();
    }

    /// <summary>
    /// Erstellt einen Meldungsframework
    /// </summary>
    /// <returns>MeldinungsFramework</returns>
    public static IMeldungsFramework CreateDefaultMeldungsFramework()
    {
        // Bound to whatever database DbConnectionManager.Current reports at call time, not to the
        // connection passed to the constructor.
        return new MeldungsFramework(DbConnectionManager.Current.InitialDatabase);
    }

    /// <summary>
    /// Forwards each progress step to the given TaltaTorress and to the trace output. The
    /// percentage is cast to int, so a fractional value is truncated: 37.9 becomes 37.
    /// </summary>
    public static IUpdateProgress CreateProgressByTaltaTorress(CYLATRO.Shared.TaltaTorress progress)
    {
        // The callback runs on every SetProgress call and also sends each step to the trace
        // output.
        var progressService = new ProgressService();
        progressService.RegisterProgress((percentComplete, message) =>
        {
            Trace.WriteLine($"{percentComplete}% - {message}");
            // Example: a step of 46.67 is shown as 46 on the progress object.
            progress.PercentComplete = (int)percentComplete;
            progress.StatusMessage = message;
        });

        // The progress is named "Korrektur", unlike CreateDefaultProgress, which requests it
        // without a name.
        return progressService.GetProgress("Korrektur");
    }

    public void ShowMeldungsframework()
    {
        // Runs only when an update message with a non-blank MessageName is present.
        // BuildMeldungsframework sets such a message only when at least one mapping was reported.
        if (!string.IsNullOrWhiteSpace(_meldungsFramework.MandantUpdateMeldung.MessageName))
        {
            // Ist eine update Meldung zu sehen
            var mandantUpdateMeldung = _meldungsFramework.MandantUpdateMeldung;
            // Yield wraps the single message into a one-element sequence, because the data source
            // takes a list.
            var dataSource = new UpdateMeldungDataSource(mandantUpdateMeldung.Yield().ToList());
            var meldungsController = new MeldungsController(dataSource);
            meldungsController.Run();
        }
    }

    /// <summary>
    /// Startet das Finden und Korrigieren der Rechnungs-Gutschriften
    /// </summary>
    public void Run()
    {
        // A global flag that is raised for the duration of the correction and cleared again after
        // CleanInvalidData.
        GlobalOptions.FbaRechnungskorrektur = true;
        
        var stopWatch = new Stopwatch();
        stopWatch.Start();
        
        // Collects one report entry per old credit note. PrepareForMeldungsframework fills it and
        // BuildMeldungsframework renders it.
        var gutschriftMapping = new List<GutschriftMapping>();

        // Both this call and GetGutschriften report 5%, and the per-return loop later jumps to the
        // 20–100 range.
        _updateProgress.SetProgress(5, "Ermittle FBA-Rechnungskorrekturen");
        // The option flags and the date range decide which of the four queries picks the mapping
        // rows.
        var retoureGutschriftMapping = GetRetourposgutschriftmapping().ToList();
        // Must run before the loop: it fills _inversedGutschriften and _allGutschriftenByRechnung,
        // which GetInverseGutschrift and InverseGutschrift read.
        var newGutschriften = GetGutschriften(retoureGutschriftMapping, _updateProgress).ToList();

        #region UpdateTables

        // Gutschriften erneut zur Ausgabe/Berechnung freigeben, indem Vorzeichen der freigebenen Positionen angepasst wird

        GutschrifterzeugungFreigeben(retoureGutschriftMapping);
        // Loads returns for the mapped positions. Only returns with an order (kBestellung > 0) are
        // kept, and duplicates per return position are removed so that each return position is
        // processed once.
        var amazonRetouren = prireTec.classes.solsaTec.Amazon.cylatroVretourenList.FindByAmazonRetourPos(retoureGutschriftMapping.Select(x => x.kAmazonRetourPos))
                                                                                     .Where(x => x.kBestellung > 0)
                                                                                     .DistinctBy(x => x.kAmazonRetourPos)
                                                                                     .Select(x => new AmazonRetoure(x))
                                                                                     .ToList();

        // One repository on the shared connection serves correction, numbering and inverse
        // creation for all returns.
        var repository = new AmazonRetourenRepository(_connection);

        #endregion

        // Schreibe Rechnungskorrekturen
        var count = 0;
        // The invoice creation service is resolved from this instance's dependency resolver and
        // handed to CorrectInvoiceCorrection.
        var rechnungskorrekturService = ObjectExtensions.GetDependencyResolver(this).GetInstance<IRechnungCreateService>();
        // exist is passed by ref and is not reset between returns, so each iteration sees whatever
        // CorrectInvoiceCorrection last left in it.
        var exist = false;
        
        // Ascending kAmazonRetourPos gives a fixed order. That matters because
        // _alreadyEditGutschriften makes later returns on the same old credit note take the
        // alreadyChecked path.
        foreach (var amazonRetoure in amazonRetouren.OrderBy(x => x.kAmazonRetourPos))
        {
            count++;
            // The resulting list of newly built corrections is mutated below: entries are deleted,
            // removed, numbered or cleared before it reaches FixGutschriftsNr and the report.
            var correctInvoiceCorrection =
                repository.CorrectInvoiceCorrection(amazonRetoure, rechnungskorrekturService, ref exist).ToList();
            // Picks the old credit note that the new corrections replace, limited to credit notes
            // on this order's invoices and preferring those mapped to this return position. It is
            // null when none of the loaded credit notes belongs to these invoices.
            var gutschrift = GetDuplicateGutschrift(newGutschriften, correctInvoiceCorrection, amazonRetoure.Auftrag.Rechnungen.Select(x => x.kRechnung).ToList(),
                                                    retoureGutschriftMapping.Where(x => x.kAmazonRetourPos == amazonRetoure.kAmazonRetourPos).ToList());

            // Null when gutschrift is null or has no positive-priced inverse candidate, and
            // InverseGutschrift then creates nothing.
            var inverse = GetInverseGutschrift(gutschrift);
            prireTec.classes.solsaTec.cylatroGutschrift inverseNew = null;

            // Prüfe ob eine hpype-gutschriften vorhanden sind
            var oldPreis = gutschrift?.fPreis;
            var oldGutNr = gutschrift?.cGutschriftNr;
            // The first return that reaches an old credit note claims its number. Later returns
            // for the same number skip the main branch.
            var alreadyChecked = false;
            if (gutschrift != null)
            {
                if (_alreadyEditGutschriften.Contains(oldGutNr))
                {
                    alreadyChecked = true;
                }
                else
                {
                    _alreadyEditGutschriften.Add(oldGutNr);
                }
            }

            // Main branch: the first time an old credit note is seen, the new corrections are
            // reconciled against it.
            if (gutschrift != null && !alreadyChecked)
            {
                // Only new corrections on the same invoice as the old credit note are compared.
                var convertToList = correctInvoiceCorrection.Where(item => item.kRechnung == gutschrift.kRechnung).ToList();
                // Exact price equality: a difference of zero, not a tolerance.
                var duplicate = convertToList.FirstOrDefault(item => Math.Abs(item.fPreis - oldPreis.Value) == 0);
                bool correspondWithOriginally = false;
                // The match check needs exactly one new correction on that invoice, and it must
                // have the same price. For each article present in both credit notes the
                // quantities are summed, and the result of the last article group visited decides.
                if (convertToList.Count == 1 && duplicate != null)
                {
                    // Groups the old credit note's positions by article, keeping only articles
                    // that also appear in the matching new correction.
                    foreach (var gutpos in gutschrift.Positionen
                                                     .Where(item => duplicate.Positionen
                                                                             .Any(pos => pos
                                                                                             .tArtikel_kArtikel ==
                                                                                         item
                                                                                             .tArtikel_kArtikel))
                                                     .GroupBy(item => item.tArtikel_kArtikel))
                    {
                        var sum = gutpos.Sum(item => item.nAnzahl);
                        var otherSum = duplicate
                                       .Positionen.Where(item => item
                                                                     .tArtikel_kArtikel ==
                                                                 gutpos.Key)
                                       .Sum(item => item.nAnzahl);
                        // Example: old credit note has article 5 with quantities 1 and 1 (sum 2),
                        // the new correction has article 5 with quantity 2, so the signs match,
                        // the difference is 0 and the value becomes true.
                        correspondWithOriginally = Math.Sign(sum) == Math.Sign(otherSum) && Math.Abs(sum - otherSum) == 0;
                    }
                }

                // When this option is set, all new corrections for this return are discarded,
                // whatever the match check found.
                if (RemoveOnlyDuplikates)
                {
                    // With no new corrections but exist set, an inverse of the old credit note is
                    // created without any reference to a replacement number.
                    if (!correctInvoiceCorrection.Any() & exist)
                    {
                        // Joining a one-element array returns that element unchanged, so the
                        // reference text here is empty.
                        inverseNew = InverseGutschrift(repository, inverse, amazonRetoure.kZahlungsartFromUser, string.Join(";", new[] { string.Empty }),
                                                       amazonRetoure.kAmazonRetourPos, amazonRetoure.FbaRetoureFullfilmentStatus);
                    }

                    // Positions of every new correction are removed through the stored procedure
                    // before the list is emptied.
                    foreach (var newGut in correctInvoiceCorrection)
                    {
                        DeleteGutschriftPosition(newGut);
                    }

                    // Clearing the list makes FixGutschriftsNr, FixGutschriftText and
                    // PrepareForMeldungsframework see no new credit notes for this return.
                    correctInvoiceCorrection.Clear();
                }
                else if (correspondWithOriginally)
                {
                    // Falls der Preis bereits existiert wird die neue Gutschrift entfernt.
                    var correspondWithOriginalGutschrift = convertToList.FirstOrDefault();
                    // The new correction duplicates the old one, so its positions are removed and
                    // it is taken out of the list.
                    DeleteGutschriftPosition(correspondWithOriginalGutschrift);
                    // Removing it from the list keeps it out of numbering and out of the report.
                    correctInvoiceCorrection.Remove(correspondWithOriginalGutschrift);

                    // Stelle Gutschrift wieder her.
                    GutschriftWiederFreigeben(_connection, gutschrift);
                }
                else if (correctInvoiceCorrection.Any())
                {
                    foreach (var newCylatroGutschrift in correctInvoiceCorrection)
                    {
                        // New corrections receive a number and are saved before the inverse is
                        // created, because the inverse's reference text is built from these
                        // numbers.
                        newCylatroGutschrift.cGutschriftNr = repository.GenerateNewGutschriftNr(newCylatroGutschrift);
                        newCylatroGutschrift.updateInDB();
                    }

                    // Example: corrections numbered A1 and A2 give the reference "A1;A2".
                    var newGutschriften1 = string.Join(";", correctInvoiceCorrection.Select(x => x.cGutschriftNr));
                    inverseNew = InverseGutschrift(repository, inverse, amazonRetoure.kZahlungsartFromUser, string.Join(";", new[] { newGutschriften1 }),
                                                   amazonRetoure.kAmazonRetourPos, amazonRetoure.FbaRetoureFullfilmentStatus);
                    // The old credit note keeps its number but its text now points to its
                    // replacements.
                    gutschrift.cText =
                        "Diese Rechnungskorrektur wurde aus technischen Gründen fehlerhaft erstellt und mit der Rechnungskorrektur " +
                        newGutschriften1 + " korrigiert.";
                    gutschrift.updateInDB();

                    // Writes an informational log entry for the user recorded on the return.
                    prireTec.classes.solsaTec.zenreNo.Log("FBA-Rechnungskorrektur " + oldGutNr + " wurde korrigiert zu Rechnungskorrektur " + newGutschriften1,
                                                zenreNoBase.Typ.MandantRelevantInformationen, zenreNoBase.Vorgang.Gutschrift, amazonRetoure.User.kBenutzer);
                }
                else
                {
                    // There are no new corrections and no duplicate, so only an inverse of the old
                    // credit note is created.
                    inverseNew = InverseGutschrift(repository, inverse, amazonRetoure.kZahlungsartFromUser, string.Join(";", new[] { string.Empty }),
                                                kAmazonRetourePos: amazonRetoure.kAmazonRetourPos,
                                                fbaRetoureFullfilmentStatus: amazonRetoure.FbaRetoureFullfilmentStatus);
                }
            }
            else if (RemoveOnlyDuplikates && alreadyChecked && exist)
            {
                // A later return on an already handled old credit note, with RemoveOnlyDuplikates
                // and exist set: its new corrections are discarded the same way.
                foreach (var newGut in correctInvoiceCorrection)
                {
                    DeleteGutschriftPosition(newGut);
                }

                correctInvoiceCorrection.Clear();
            }

            // Runs on every return. It does nothing when no old credit note was matched, and
            // otherwise numbers any correction that still has no number.
            FixGutschriftsNr(correctInvoiceCorrection, oldGutNr, repository);
            // Fills a blank text on corrections numbered earlier in this iteration, for example in
            // the branch that assigns numbers before the inverse.
            FixGutschriftText(oldGutNr, correctInvoiceCorrection);

            // With no matched credit note, oldPreis is null and 0 is passed, but
            // PrepareForMeldungsframework ignores calls without a credit note anyway.
            PrepareForMeldungsframework(gutschrift, correctInvoiceCorrection, inverseNew, oldPreis.GetValueOrDefault(), 
                                        oldGutNr, gutschriftMapping);
            // Maps progress onto 20–100. Example: with 3 returns, count 1 gives 20 + 26.67 = 46
            // after the int cast, and count 3 gives 100. The loop body never runs when the list is
            // empty, so there is no division by zero.
            _updateProgress.SetProgress((int)(20 + ((80m / amazonRetouren.Count) * count)),
                                       $"FBA-Rechnungskorrekturen werden korrigiert ({count}/{amazonRetouren.Count})");
        }

        // Second pass over positive-priced credit notes that no return claimed, each considered
        // once per kGutschrift.
        foreach (var unbearbeiteteGutschrift in newGutschriften.Where(item => !_alreadyEditGutschriften.Contains(item.cGutschriftNr) && item.fPreis > 0)
                                                               .DistinctBy(x =>x.kGutschrift))
        {

            // Null when the credit note has no entry in _inversedGutschriften, in which case
            // InverseGutschrift creates nothing.
            var inverse = GetInverseGutschrift(unbearbeiteteGutschrift);
            
            // Takes the first mapping row for this credit note; its return position links the
            // credit note to a loaded return.
            var mapping = retoureGutschriftMapping.Where(item => item.kGutschrift == unbearbeiteteGutschrift.kGutschrift)
                                                  .FirstOrDefault();

            AmazonRetoure amazonRetoure = null;
            // Credit notes without a mapping row, or whose return was filtered out, are skipped
            // below.
            if (mapping != null)
            {
                amazonRetoure = amazonRetouren.Where(item => item.kAmazonRetourPos == mapping.kAmazonRetourPos)
                                              .FirstOrDefault();
            }

            if (amazonRetoure != null)
            {
                var kZahlungsartFromUser = amazonRetoure.kZahlungsartFromUser;
                // Repeats the lookup that produced amazonRetoure and falls back to UNKNOWN if no
                // status is found.
                var fbaRetoureFullfilmentStatus = amazonRetouren.Where(item => item.kAmazonRetourPos == mapping.kAmazonRetourPos)
                                                                .FirstOrDefault()?.FbaRetoureFullfilmentStatus ??
                                                  FbaRetoureFullfilmentStatus.UNKNOWN;
                // Creates the inverse with an empty reference text, because no replacement
                // correction exists for these credit notes.
                var newInverseGutschrift = InverseGutschrift(repository, inverse, kZahlungsartFromUser,
                                                             string.Empty,
                                                             mapping?.kAmazonRetourPos ?? 0,
                                                             fbaRetoureFullfilmentStatus);

                // An empty list of new credit notes makes PrepareForMeldungsframework add a report
                // entry only when an inverse was created.
                PrepareForMeldungsframework(unbearbeiteteGutschrift, new List<prireTec.classes.solsaTec.cylatroGutschrift>(),
                                            newInverseGutschrift, unbearbeiteteGutschrift.fPreis,
                                            unbearbeiteteGutschrift.cGutschriftNr, gutschriftMapping);
            }
        }
        
        // Korrigiere Gutschriftspositionen werden fehlerhaft von der Rechnungskorrektur übernommen
        DbConnectionExtensions.ExecuteNonQuery(_connection, @"
DISABLE TRIGGER ALL ON [dbo].[tGutschriftPos];

UPDATE dbo.tGutschriftPos
SET tGutschriftPos.kBestellPos = tGutschriftPos.kBestellPos * -1
WHERE tGutschriftPos.kBestellPos < 0;

UPDATE dbo.tGutschriftPos
SET tGutschriftPos.kRechnungPosition = tGutschriftPos.kRechnungPosition * -1
WHERE tGutschriftPos.kRechnungPosition < 0;

ENABLE TRIGGER ALL ON [dbo].[tGutschriftPos];", commandTimeout: 7200);

        // Runs after the positive sign has been restored on all negative position keys in
        // tGutschriftPos.
        AmazonRetourenRepository.CleanInvalidData(_connection);
        // Cleared only after all database work of the correction has finished.
        GlobalOptions.FbaRechnungskorrektur = false;
        
        // This flag is not read from tOptions; it stays false unless a caller sets it before Run.
        if (RemoveMagicTOptionsEntry)
        {
            // Die von uns erstellten Optionen entfernen
            DbConnectionExtensions.ExecuteNonQuery(_connection,
                                                   $"DELETE FROM dbo.tOptions WHERE tOptions.cKey IN ({string.Join(", ", _optionEntries.Select(item => "'" + item.MagicKey + "'"))});",
                                                   commandTimeout: 7200);
        }

        // Ausgabe im Meldungsframework wenn Gutschriften korrigiert wurden
        BuildMeldungsframework(_meldungsFramework, gutschriftMapping);
        
        // The elapsed time covers the whole run, including the report, and is written only to the
        // trace output.
        stopWatch.Stop();
        var time12 = stopWatch.ElapsedMilliseconds;
        Trace.WriteLine($"FbaRetoureInvoiceCorrectionService Gesamtdauer: {time12}ms");
    }

    /// <summary>
    /// Loaded from the OnlyMultipleGutschrift option. When true, only credit notes on invoices with
    /// more than one credit note are selected.
    /// </summary>
    public bool OnlyMultipleInvoiceCorrections { get; set; }
    
    /// <summary>
    /// DateTime.MinValue means "not set". The date filter applies only when both StartDate and
    /// EndDate are set.
    /// </summary>
    public DateTime StartDate { get; set; }
    
    /// <summary>
    /// Inclusive upper bound on tgutschrift.dErstellt for the mapped credit note.
    /// </summary>
    public DateTime EndDate { get; set; }
    
    /// <summary>
    /// Loaded from the RemoveOnlyDuplicats option. It makes Run discard new corrections instead of
    /// replacing the old credit note.
    /// </summary>
    public bool RemoveOnlyDuplikates { get; set; }

    /// <summary>
    /// When true, Run deletes all five option keys from dbo.tOptions at the end.
    /// </summary>
    public bool RemoveMagicTOptionsEntry { get; set; }
    
    /// <summary>
    /// Returns the tOptions cKey value for a logical key, and throws if the key is missing from
    /// _optionEntries.
    /// </summary>
    private string GetMagigKey(OptionKey optionKey)
    {
        // First is used instead of FirstOrDefault, so a missing entry surfaces as an exception
        // rather than a null key.
        return _optionEntries.First(item => item.OptionKey == optionKey).MagicKey;
    }
    
    /// <summary>
    /// Holt die Optionen aus der Tabelle tOptions
    /// </summary>
    private void LoadOptions()
    {
        // Reads only the rows whose cKey is one of the MagicKey values. A key that has no row
        // simply yields no entry.
        var loadedOptions = _connection.Query<Options>(@"SELECT 
	tOptions.cKey,
	tOptions.cValue
FROM dbo.tOptions 
WHERE dbo.tOptions.cKey IN (" + string.Join(", ", _optionEntries.Select(item => "'" + item.MagicKey + "'")) + ")").ToList();

        // A missing row counts as "0". Only the exact string "1" gives true, so "true" or " 1"
        // read as false. The key comparison ignores case.
        OnlyMultipleInvoiceCorrections = string.Equals(loadedOptions
                                                      .FirstOrDefault(item => item.Key.Equals(GetMagigKey(OptionKey.OnlyMultipleGutschrift), StringComparison.InvariantCultureIgnoreCase))
                                                      ?.Value ?? "0", "1");
        
        // Follows the same rule as above: a missing row or any value other than "1" gives false.
        RemoveOnlyDuplikates = string.Equals(loadedOptions
                                                      .FirstOrDefault(item => item.Key.Equals(GetMagigKey(OptionKey.RemoveOnlyDuplicats), StringComparison.InvariantCultureIgnoreCase))
                                                      ?.Value ?? "0", "1");

        // A missing, blank or unparsable value becomes DateTime.MinValue, which turns the date
        // filter off.
        StartDate = ConvertDateTime(loadedOptions
                                                      .FirstOrDefault(item => item.Key.Equals(GetMagigKey(OptionKey.StartDate), StringComparison.InvariantCultureIgnoreCase))
                                                      ?.Value);

        EndDate = ConvertDateTime(loadedOptions
                                                      .FirstOrDefault(item => item.Key.Equals(GetMagigKey(OptionKey.EndDate), StringComparison.InvariantCultureIgnoreCase))
                                                      ?.Value);
    }

    /// <summary>
    /// Parses with DateTime.TryParse under the current culture and returns DateTime.MinValue on
    /// blank or invalid input.
    /// </summary>
    private static DateTime ConvertDateTime(string datetime)
    {

        // The blank check comes first, so whitespace never reaches TryParse.
        if (!string.IsNullOrWhiteSpace(datetime) && DateTime.TryParse(datetime, out var result))
        {
            return result;
        }

        return DateTime.MinValue;
    }
    
    /// <summary>
    /// Progress that only writes each step to the trace output; it is used by the connection-only
    /// constructor.
    /// </summary>
    private static IUpdateProgress CreateDefaultProgress()
    {
        var progressService = new ProgressService();
        progressService.RegisterProgress((d, s) =>
        {  
            Trace.WriteLine($"{d}% - {s}");
        });

        // Requested without a name, unlike CreateProgressByTaltaTorress.
        return progressService.GetProgress();
    }
    
    /// <summary>
    /// Chooses one of four selections, depending on whether both dates are set and whether only
    /// invoices with several credit notes count.
    /// </summary>
    private IList<cylatroRetourposgutschriftmapping> GetRetourposgutschriftmapping()
    {
        // With both flags and dates set: all credit notes on invoices that carry more than one
        // credit note, where at least one mapped credit note on that invoice was created within
        // the range.
        if (OnlyMultipleInvoiceCorrections && StartDate > DateTime.MinValue && EndDate > DateTime.MinValue)
        {
            // The innermost query gathers every credit note on invoices that have an in-range
            // mapped credit note. The middle query keeps invoices with more than one of those. The
            // outer query returns all their credit note keys, which FindByGutschriften turns into
            // mapping rows.
            return cylatroRetourposgutschriftmappingList.FindByGutschriften(_connection.Query<ModelById>(@"SELECT DISTINCT tgutschrift.kGutschrift AS kId
FROM dbo.tgutschrift 
JOIN 
(
	SELECT tgutschrift.kRechnung
	FROM dbo.tgutschrift 
	JOIN
	(
        SELECT GutschriftByRechnung.kGutschrift, GutschriftByRechnung.kRechnung
		FROM dbo.tgutschrift 
		JOIN Amazon.tRetourPosGutschriftMapping ON dbo.tgutschrift.kGutschrift = Amazon.tRetourPosGutschriftMapping.kGutschrift
		JOIN dbo.tgutschrift AS GutschriftByRechnung ON tgutschrift.kRechnung = GutschriftByRechnung.kRechnung 	
        WHERE tgutschrift.dErstellt >= @StartDate  AND tgutschrift.dErstellt <= @EndDate
		GROUP BY GutschriftByRechnung.kGutschrift, GutschriftByRechnung.kRechnung
	) AS Gutschriften ON tgutschrift.kGutschrift = Gutschriften.kGutschrift
	GROUP BY tgutschrift.kRechnung
	HAVING COUNT(*) > 1
) AS MultipleGutschrift ON MultipleGutschrift.kRechnung = tgutschrift.kRechnung", default(MissingPropertiesAction), default(MultipleResultSetsOption),
            new SqlParameter("@StartDate", StartDate),
            new SqlParameter("@EndDate", EndDate)).Select(item => item.Id));
        }
        
        // With both dates set but without the multiple option: every credit note on any invoice
        // that has a mapped credit note created in the range.
        if (StartDate > DateTime.MinValue && EndDate > DateTime.MinValue)
        {
            // Both bounds are inclusive, and the parameters carry the full DateTime values.
            return cylatroRetourposgutschriftmappingList.FindByGutschriften(_connection.Query<ModelById>(@"SELECT DISTINCT tgutschrift.kGutschrift AS kId
FROM dbo.tgutschrift 
JOIN 
(
	SELECT DISTINCT tgutschrift.kRechnung
	FROM Amazon.tRetourPosGutschriftMapping 
	JOIN dbo.tgutschrift ON tRetourPosGutschriftMapping.kGutschrift = tgutschrift.kGutschrift
    WHERE tgutschrift.dErstellt >= @StartDate  AND tgutschrift.dErstellt <= @EndDate
) AS MultipleGutschrift ON MultipleGutschrift.kRechnung = tgutschrift.kRechnung", default(MissingPropertiesAction), default(MultipleResultSetsOption),
                                                                              new SqlParameter("@StartDate", StartDate),
                                                                              new SqlParameter("@EndDate", EndDate)).Select(item => item.Id));
        }

        // With the multiple option but no usable date range, the first query runs without the date
        // condition.
        if (OnlyMultipleInvoiceCorrections)
        {
            // Same three-level query as the dated variant, only without the dErstellt filter.
            return cylatroRetourposgutschriftmappingList.FindByGutschriften(_connection.Query<ModelById>(@"SELECT DISTINCT tgutschrift.kGutschrift AS kId
FROM dbo.tgutschrift 
JOIN 
(
	SELECT tgutschrift.kRechnung
	FROM dbo.tgutschrift 
	JOIN
	(
		SELECT GutschriftByRechnung.kGutschrift, GutschriftByRechnung.kRechnung
		FROM dbo.tgutschrift 
		JOIN Amazon.tRetourPosGutschriftMapping ON dbo.tgutschrift.kGutschrift = Amazon.tRetourPosGutschriftMapping.kGutschrift
		JOIN dbo.tgutschrift AS GutschriftByRechnung ON tgutschrift.kRechnung = GutschriftByRechnung.kRechnung 			
		GROUP BY GutschriftByRechnung.kGutschrift, GutschriftByRechnung.kRechnung
	) AS Gutschriften ON tgutschrift.kGutschrift = Gutschriften.kGutschrift
	GROUP BY tgutschrift.kRechnung
	HAVING COUNT(*) > 1
) AS MultipleGutschrift ON MultipleGutschrift.kRechnung = tgutschrift.kRechnung").Select(item => item.Id));
        }
        
        // Without any filter, all mapping rows are returned.
        return cylatroRetourposgutschriftmappingList.FindAll().ToList();
    }

    /// <summary>
    /// Opens the selected credit notes for regeneration. It disables the table triggers, resets
    /// each return position's credit status from 1 to 0, and negates positive order and invoice
    /// position keys of the mapped credit notes.
    /// </summary>
    private void GutschrifterzeugungFreigeben(IList<cylatroRetourposgutschriftmapping> retoureGutschriftMapping)
    {
        // Triggers stay disabled across all batches; the retry loop below switches them back on.
        DbConnectionExtensions.ExecuteNonQuery(_connection, @"DISABLE TRIGGER ALL ON [dbo].[tGutschriftPos];", commandTimeout: 7200);
        // Works in batches of 300 mapping rows so that each IN list stays bounded. Example: 650
        // rows give batches of 300, 300 and 50.
        foreach (var batch in retoureGutschriftMapping.InSetsOf(300))
        {
            // Gutschriften erneut zur Ausgabe/Berechnung freigeben, indem Status auf 0 = No Order gesetzt wird
            // Gutschriften erneut zur Ausgabe/Berechnung freigeben, indem Vorzeichen der freigebenen Positionen angepasst wird
            _connection.ExecuteNonQuery($@"
UPDATE dbo.pf_amazon_retourpos
	SET pf_amazon_retourpos.nGutschriftStatus = 0
FROM dbo.pf_amazon_retourpos
JOIN Amazon.tRetourPosGutschriftMapping ON tRetourPosGutschriftMapping.kAmazonRetourPos = pf_amazon_retourpos.kAmazonRetourPos
WHERE pf_amazon_retourpos.nGutschriftStatus = 1 AND tRetourPosGutschriftMapping.kAmazonRetourPos IN ({string.Join(",", batch.Select(item => item.kAmazonRetourPos))});

UPDATE dbo.tGutschriftPos
SET tGutschriftPos.kBestellPos = tGutschriftPos.kBestellPos * -1
FROM dbo.tGutschriftPos
JOIN Amazon.tRetourPosGutschriftMapping ON tRetourPosGutschriftMapping.kGutschrift = tGutschriftPos.tGutschrift_kGutschrift
WHERE tGutschriftPos.kBestellPos > 0 AND tRetourPosGutschriftMapping.kGutschrift IN ({string.Join(", ", batch.Select(item => item.kGutschrift).Distinct())});

UPDATE dbo.tGutschriftPos
SET tGutschriftPos.kRechnungPosition = tGutschriftPos.kRechnungPosition * -1
FROM dbo.tGutschriftPos
JOIN Amazon.tRetourPosGutschriftMapping ON tRetourPosGutschriftMapping.kGutschrift = tGutschriftPos.tGutschrift_kGutschrift
WHERE tGutschriftPos.kRechnungPosition > 0 AND tRetourPosGutschriftMapping.kGutschrift IN ({string.Join(", ", batch.Select(item => item.kGutschrift).Distinct())});", commandTimeout: 7200);
        }

        // retry is set to true only after a successful enable, so the loop runs until the first
        // success.
        var retry = false;
        var count = 0;
        // Attempts are made back to back. After the fourth consecutive failure count reaches 4 and
        // the exception is rethrown.
        while (!retry)
        {
            try
            {
                // Every failure is written to the trace output before the next attempt.
                DbConnectionExtensions.ExecuteNonQuery(_connection, @"ENABLE TRIGGER ALL ON [dbo].[tGutschriftPos];", commandTimeout: 7200);
                retry = true;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                count++;
                if (count > 3)
                {
                    throw e;
                }
            }
        }
    }
    
    /// <summary>
    /// Gives new corrections that still have no number a number, adding the default replacement
    /// text if their text is blank, and saves each one.
    /// </summary>
    private static void FixGutschriftsNr(List<prireTec.classes.solsaTec.cylatroGutschrift> newGutschriften, string gutschriftNrAlt, 
                                                                 AmazonRetourenRepository repository)
    {
        // Without an old credit note number there is nothing to refer to, so nothing is done.
        if (string.IsNullOrWhiteSpace(gutschriftNrAlt))
        {
            return;
        }
        
        // Already numbered corrections, such as those numbered in Run's replacement branch, are
        // left alone here.
        foreach (var newGutschrift in newGutschriften.Where(item => string.IsNullOrWhiteSpace(item.cGutschriftNr)))
        {
            if (string.IsNullOrWhiteSpace(newGutschrift.cText))
            {
                // The text names the old credit note that this correction replaces.
                newGutschrift.cText = 
                    "Automatisch erzeugte FBA (MFN/AFN)-Rechnungskorrektur. Diese Rechnungskorrektur wurde als Ersatz für die Rechnungskorrektur " + 
                    gutschriftNrAlt + " angelegt.";
            }
            
            // The number is generated after the text is set, and both are stored by the same
            // updateInDB call.
            newGutschrift.cGutschriftNr = repository.GenerateNewGutschriftNr(newGutschrift);
            newGutschrift.updateInDB();
        }
    }
    
    /// <summary>
    /// Sets the default replacement text on new corrections whose text is still blank and saves
    /// each one.
    /// </summary>
    private static void FixGutschriftText(string gutschriftNrAlt, List<prireTec.classes.solsaTec.cylatroGutschrift> newGutschriften)
    {
        // Skipped when no old credit note was matched, just like FixGutschriftsNr.
        if (!string.IsNullOrWhiteSpace(gutschriftNrAlt))
        {
            // Catches corrections that FixGutschriftsNr skipped because they already had a number.
            foreach (var newGutschrift in newGutschriften.Where(item => string.IsNullOrWhiteSpace(item.cText)))
            {
                newGutschrift.cText = 
                    "Automatisch erzeugte FBA (MFN/AFN)-Rechnungskorrektur. Diese Rechnungskorrektur wurde als Ersatz für die Rechnungskorrektur " + 
                    gutschriftNrAlt + " angelegt.";
                newGutschrift.updateInDB();
            }
        }
    }

    /// <summary>
    /// Finds the prepared inverse for a credit note by invoice key and case-insensitive number. It
    /// returns null for a null credit note or when no entry exists.
    /// </summary>
    private prireTec.classes.Models.Amazon.Retouren.InverseGutschrift GetInverseGutschrift(prireTec.classes.solsaTec.cylatroGutschrift gutschrift)
    {
        // Run passes null when no old credit note matched a return.
        if (gutschrift == null)
        {
            return null;
        }
        
        // Only positive-priced credit notes were turned into entries, so a negative one never
        // finds a match.
        return _inversedGutschriften.FirstOrDefault(item => item.RechnungId == gutschrift.kRechnung &&
                                                                item.GutschriftsNr.Equals(gutschrift.cGutschriftNr,
                                                                                          StringComparison
                                                                                              .InvariantCultureIgnoreCase));
    }
    
    /// <summary>
    /// Chooses the old credit note that the new corrections replace, among the old credit notes on
    /// the given invoices. It tries same-price candidates first and then falls back to mapped or
    /// any credit note on those invoices.
    /// </summary>
    private prireTec.classes.solsaTec.cylatroGutschrift GetDuplicateGutschrift(List<prireTec.classes.solsaTec.cylatroGutschrift> oldGutschriftList, IEnumerable<prireTec.classes.solsaTec.cylatroGutschrift> newGutschriften, List<int> rechnungKeys, List<prireTec.classes.solsaTec.Amazon.cylatroRetourposgutschriftmapping> mapping)
    {
        // A null old list is rejected with an exception; an empty one leads to the null return
        // below.
        if (oldGutschriftList == null)
        {
            throw new ArgumentNullException(nameof(oldGutschriftList));
        }

        // A credit note without an invoice key counts as invoice 0 and matches only if 0 is among
        // the keys.
        var gutschriftByRechnungId = oldGutschriftList.Where(item => rechnungKeys.Contains(item.kRechnung.GetValueOrDefault()))
                                                      .ToList();

        // Null tells Run that no old credit note belongs to this order's invoices.
        if (!gutschriftByRechnungId.Any())
        {
            return null;
        }

        // Collects same-price candidates that were already edited, so one of them can still be
        // returned when no unedited candidate exists.
        var duplicates = new List<prireTec.classes.solsaTec.cylatroGutschrift>();

        // The new corrections are checked in order, and the first one that yields a candidate
        // decides the result.
        foreach (var gutschrift in newGutschriften)
        {
            // Umkehr-Gutschritfen nach Preis filtern und nach Id (mit ältester Vorne) sortieren
            var sameGutschrift = gutschriftByRechnungId.Where(item => Math.Abs(item.fPreis - gutschrift.fPreis) == 0)
                                                       .OrderBy(item => item.kGutschrift)
                                                       .ToList();

            // The oldest matching candidate (lowest kGutschrift) is tried first.
            foreach (var item in sameGutschrift)
            {
                var correctPosaddet = false;
                
                // The result of the last article group visited is what remains in correctPosaddet.
                foreach (var gutpos in item.Positionen.Where(position => gutschrift.Positionen.Any(pos => pos.tArtikel_kArtikel == position.tArtikel_kArtikel)).GroupBy(position => position.tArtikel_kArtikel))
                {
                    var sum = gutpos.Sum(position => position.nAnzahl);
                    var otherSum = item.Positionen.Where(position => position.tArtikel_kArtikel == gutpos.Key)
                                             .Sum(position => position.nAnzahl);
                    correctPosaddet = Math.Sign(sum) == Math.Sign(otherSum) && Math.Abs(sum - otherSum) == 0;
                }

                // A candidate already claimed by an earlier return is not returned here.
                if (correctPosaddet && !_alreadyEditGutschriften.Contains(item.cGutschriftNr))
                {
                    return item;
                }
            }
            
            // Second chance: any same-price candidate that is not yet edited, oldest first,
            // regardless of the position check.
            foreach (var mappingGutschrift in sameGutschrift)
            {
                duplicates.Add(mappingGutschrift);

                // Every candidate is recorded in duplicates before this check, so edited ones
                // remain available as a fallback.
                if (!_alreadyEditGutschriften.Contains(mappingGutschrift.cGutschriftNr))
                {
                    return mappingGutschrift;
                }
            }
        }

        // Falls back in order to the first same-price candidate even if already edited, then a
        // credit note mapped to this return, then the first credit note on the invoices.
        return duplicates.Any() ? 
                   duplicates.First() : 
                   gutschriftByRechnungId.FirstOrDefault(item => mapping.Any(map => map.kGutschrift == item.kGutschrift)) ??
                   gutschriftByRechnungId.FirstOrDefault();
    }
    
    /// <summary>
    /// Restores positive order and invoice position keys for one credit note, with triggers
    /// disabled only around these two updates.
    /// </summary>
    private static void GutschriftWiederFreigeben(SqlConnection connection, prireTec.classes.solsaTec.cylatroGutschrift gutschrift)
    {
        // Only negative keys are flipped, so keys that are already positive stay as they are.
        DbConnectionExtensions.ExecuteNonQuery(connection, @"
DISABLE TRIGGER ALL ON [dbo].[tGutschriftPos];

UPDATE dbo.tGutschriftPos
SET tGutschriftPos.kBestellPos = tGutschriftPos.kBestellPos * -1
WHERE tGutschriftPos.tGutschrift_kGutschrift = @GutschriftId
AND tGutschriftPos.kBestellPos < 0;

UPDATE dbo.tGutschriftPos
SET tGutschriftPos.kRechnungPosition = tGutschriftPos.kRechnungPosition * -1
WHERE tGutschriftPos.tGutschrift_kGutschrift = @GutschriftId
AND tGutschriftPos.kRechnungPosition < 0;

ENABLE TRIGGER ALL ON [dbo].[tGutschriftPos];", new SqlParameter("@GutschriftId", gutschrift.kGutschrift));
    }
    
    /// <summary>
    /// Records one old credit note with its replacements and inverse for the report. It merges with
    /// entries already present so that a number appears only once.
    /// </summary>
    private static void PrepareForMeldungsframework(prireTec.classes.solsaTec.cylatroGutschrift gutschrift,
                                             IEnumerable<prireTec.classes.solsaTec.cylatroGutschrift> newGutschriften,
                                             prireTec.classes.solsaTec.cylatroGutschrift inverseGutschrift,
                                             decimal preisAlt, string gutschriftNrAlt, List<GutschriftMapping> gutschriftMapping)
    {
        // Calls without an old credit note add nothing.
        if (gutschrift != null)
        {
            var convertToList = newGutschriften.ToList();
            var newGutschrift = convertToList.FirstOrDefault();
            
            // A report entry is needed when there are several new corrections, or a single one
            // whose price or number differs. Example: old GS10 at 20 and new GS11 at 15 qualifies.
            if (convertToList.Count > 1 || 
                (newGutschrift != null && (Math.Abs(newGutschrift.fPreis - preisAlt) > 0 || 
                                           !newGutschrift.cGutschriftNr.Equals(gutschriftNrAlt))))
            {
                // Looks for an entry already created for this old number by an earlier return.
                var mapping = gutschriftMapping.FirstOrDefault(item => item.GutschriftAlt.GutschriftNr.Equals(gutschriftNrAlt));

                // An existing entry is extended: known numbers get their price updated and unknown
                // ones are appended.
                if (mapping != null)
                {
                    // Eventuell neue hinzugefügt
                    foreach (var newCylatroGutschrift in convertToList)
                    {
                        // Matches by exact, case-sensitive number.
                        var obj = mapping.GutschriftenNeu.FirstOrDefault(item =>
                                                                             item.GutschriftNr.Equals(newCylatroGutschrift
                                                                                                     .cGutschriftNr));
                        
                        if (obj != null)
                        {
                            obj.Preis = newCylatroGutschrift.fPreis;
                        }
                        else
                        {
                            // Gutschrift keeps a settable Preis, so entries can be updated later
                            // instead of duplicated.
                            mapping.GutschriftenNeu.Add(new Gutschrift(newCylatroGutschrift.fPreis,
                                                                       newCylatroGutschrift.cGutschriftNr));
                        }
                    }
                }
                else
                {
                    // Without an entry for the old number, a new correction already listed under
                    // another old number only has its price updated.
                    var gutschriften = new List<Gutschrift>();
                    foreach (var newGutschrift1 in convertToList)
                    {
                        // Searches the replacement lists of all entries so that a number is never
                        // reported under two old credit notes.
                        var oldGutschrift = gutschriftMapping.SelectMany(item => item.GutschriftenNeu)
                                                             .FirstOrDefault(item => item.GutschriftNr.Equals(newGutschrift1.cGutschriftNr));

                        if (oldGutschrift != null)
                        {
                            oldGutschrift.Preis = newGutschrift1.fPreis;
                        }
                        else
                        {
                            gutschriften.Add(new Gutschrift(newGutschrift1.fPreis, newGutschrift1.cGutschriftNr));
                        }
                    }
                    
                    // No entry is added when every new correction was already listed elsewhere.
                    if (gutschriften.Any())
                    {
                        // The inverse column stays null when no inverse was created in this step.
                        gutschriftMapping.Add(new GutschriftMapping(new Gutschrift(preisAlt, gutschriftNrAlt),
                                                                    gutschriften,
                                                                    inverseGutschrift != null ? new Gutschrift(inverseGutschrift.fPreis, inverseGutschrift.cGutschriftNr) : null));
                    }
                }
            }
            else
            {
                // Gutschriften wurden gleich einfach neu geschrieben.
                if (inverseGutschrift != null && !convertToList.Any())
                {
                    // No replacement but a created inverse: the entry records the old credit note
                    // and its inverse with an empty replacement list.
                    gutschriftMapping.Add(new GutschriftMapping(new Gutschrift(preisAlt, gutschriftNrAlt),[],
                                                        new Gutschrift(inverseGutschrift.fPreis, inverseGutschrift.cGutschriftNr)));
                }
            }
        }
    }
    
    /// <summary>
    /// Writes the report as a CSV file into the framework's storage and sets a message with an HTML
    /// table. It does nothing when no entry was collected.
    /// </summary>
    private void BuildMeldungsframework(IMeldungsFramework meldungsFramework, List<GutschriftMapping> gutschriftMapping)
    {
        // Without entries neither the file nor the message is produced, so ShowMeldungsframework
        // has nothing to show.
        if (!gutschriftMapping.Any())
        {
            return;
        }

        var sb = new StringBuilder();
        // Six semicolon-separated columns; the rows below follow the same order.
        sb.AppendLine("GutschriftNrAlt;GutschriftNrNeu;PreisAlt;PreisNeu;KorrekturGutschrift;KorrekturGutschriftPreis");
        // Sorted by old number as a string, with "0" used when an entry has no old number.
        foreach (var item in gutschriftMapping.OrderBy(item => item?.GutschriftAlt?.GutschriftNr ?? "0"))
        {
            if (item.GutschriftenNeu != null && item.GutschriftenNeu.Any())
            {
                foreach (var newGutschrift in item.GutschriftenNeu)
                {
                    // One row per replacement. string.Join writes null for a missing inverse as an
                    // empty field, and decimals use the current culture's format.
                    sb.AppendLine(string.Join(";",
                                              [ 
                                                item.GutschriftAlt.GutschriftNr, 
                                                newGutschrift.GutschriftNr, 
                                                item.GutschriftAlt.Preis,
                                                newGutschrift.Preis, 
                                                item?.InverseGutschrift?.GutschriftNr, 
                                                item?.InverseGutschrift?.Preis
                                             ]));
                }
            }
            else
            {
                // An entry without replacements still gets one row with empty replacement fields.
                sb.AppendLine(string.Join(";",
                                          [
                                              item.GutschriftAlt.GutschriftNr,
                                              "",
                                              item.GutschriftAlt.Preis,
                                              "",
                                              item?.InverseGutschrift?.GutschriftNr,
                                              item?.InverseGutschrift?.Preis
                                          ]));
            }
        }
            
        // The whole CSV is built first and then written in a single call.
        var data = sb.ToString();
        // Disposing the writer at the end of the using block flushes and closes the storage
        // stream.
        using (var sr = new StreamWriter(meldungsFramework.GetStorageStream("AmazonFBAGutschriftKorrektur.txt",
                                                                          "AmazonFBAGutschriftKorrektur")))
        {
            sr.Write(data);
        }
        
        // The subject line and body are fixed, and the table comes from
        // GetMeldungsFrameworkTabelle.
        meldungsFramework.SetMessageWithStandardHtmlTemplate("Amazon FBA-Retouren Gutschrift Korrektur",
                                                         String.Empty,
                                                         "<p>Während des Updates mussten einige Gutschriften für FBA-Retouren korrigiert werden. Die fehlerhaften Rechnungskorrekturen wurden hierfür gelöscht und in korrigierter Form neu angelegt.<br />Betroffen hiervon sind nur Nutzer der Beta- sowie RC-Versionen von CYLATRO-Wawi 1.4. Für Umsteiger älterer Versionen gilt dies nicht. </p>",
                                                         GetMeldungsFrameworkTabelle(gutschriftMapping));
    }
    
    /// <summary>
    /// Builds an HTML table with one row per report entry: old credit note and inverse on the left,
    /// replacements on the right.
    /// </summary>
    private string GetMeldungsFrameworkTabelle(List<GutschriftMapping> gutschriftMapping)
    {
        var htmlback = String.Empty;
        var htmlinvoice = String.Empty;
        var onlycreditlist = String.Empty;

        if (gutschriftMapping.Any())
        {
            // The inverse shows " - " and 0 when none exists, and each replacement adds its own
            // number and price row.
            var creditlist = string.Join("", gutschriftMapping
                                          .Select(item => $@"<tr><td><table style='width:100%' class='table'><tr><td>GutschriftNr: {item.GutschriftAlt.GutschriftNr}</td></tr>
<tr><td>Preis: {item.GutschriftAlt.Preis}</td></tr>
<tr><td>Korrektur-GS: {item?.InverseGutschrift?.GutschriftNr ?? " - "} ({item?.InverseGutschrift?.Preis ?? 0})</td></tr></table></td><td>
                  <table style='width:100%' class='table'>
                        {string.Join("",
                                     item.GutschriftenNeu.Select(element => $"<tr><td>GutschriftNr: {element.GutschriftNr}</td></tr><tr><td>Preis: {element.Preis}</td></tr>"))}
                  </table>
                  </td>
              </tr>"));

            // The header counts report entries, that is old credit notes, not individual
            // replacements.
            htmlinvoice = $"<table style='width:100%' class='table table-striped'><tr><th bgcolor=\"#ff8533\" >Es wurden {gutschriftMapping.Count} Gutschriften aktualisiert</th><th bgcolor=\"#ff8533\" ></th></tr>\r\n<tr><th>Alt</th><th>Neu</th></tr>{creditlist}</table>";
        }

        // With no entries, every part is empty and the result is an empty string.
        return htmlback + onlycreditlist + htmlinvoice;
    }

    /// <summary>
    /// Removes credit note pairs that already cancel each other: a positive credit note together
    /// with a negative one numbered the same plus "#001".
    /// </summary>
    private static void EntferneBreitsAufhebendeGutschriften(List<prireTec.classes.solsaTec.cylatroGutschrift> gutschriften)
    {
        var zuetnfernen = new List<prireTec.classes.solsaTec.cylatroGutschrift>();
        
        // Only negative credit notes can be the cancelling partner.
        var negativeGutschriften = gutschriften.Where(item => item.fPreis < 0)
                                               .ToList();

        // Credit notes priced exactly 0 are neither checked nor removed.
        foreach (var gutschrift in gutschriften.Where(item => item.fPreis > 0))
        {
            // Example: positive "GS100" and negative "GS100#001" form a pair; the comparison is
            // exact and case-sensitive.
            var negGut = negativeGutschriften.FirstOrDefault(item =>
                                                                 item.cGutschriftNr.Equals(gutschrift.cGutschriftNr +
                                                                     "#001"));
            if (negGut != null)
            {
                zuetnfernen.Add(gutschrift);
                zuetnfernen.Add(negGut);
            }
        }
        
        // Removal goes by kGutschrift, so every copy of either credit note leaves the list.
        gutschriften.RemoveAll(item => zuetnfernen.Any(entf => entf.kGutschrift == item.kGutschrift));
    }

    /// <summary>
    /// Holt alle relevanten Gutschriften
    /// </summary>
    /// <param name="collection">Ein Retourposgutschriftmapping</param>
    /// <param name="updateProgress">Der Updateprogress</param>
    /// <returns>Die Gutschriften</returns>
    private IEnumerable<prireTec.classes.solsaTec.cylatroGutschrift> GetGutschriften(IEnumerable<cylatroRetourposgutschriftmapping> collection,
                                                                                                                             IUpdateProgress updateProgress)
    {
        // The passed updateProgress is not used; the step goes to _updateProgress.
        _updateProgress.SetProgress(5, "Ermittle FBA-Rechnungskorrekturen");
        
        // Gutschriften holen und alle nicht-relevaten daten entfernen
        var ret = collection.Any() ?
                      prireTec.classes.solsaTec.cylatroGutschriftList.FindComplete(collection.Select(item => item.kGutschrift)
                                                                                                .Distinct())
                                                                        .ToList() :
                      new List<prireTec.classes.solsaTec.cylatroGutschrift>();

        // Pairs that already cancel are removed before the inverse candidates are built, so no
        // second inverse is prepared for them.
        EntferneBreitsAufhebendeGutschriften(ret);
            
        // Erzeuge alle 'umgekehrten'-Gutschriftsvarianten
        _inversedGutschriften = ret.Where(item => item.fPreis > 0)
                                   .Select(item => new prireTec.classes.Models.Amazon.Retouren.InverseGutschrift(item))
                                   .ToList();

        // A credit note without an invoice key adds invoice 0 to the lookup.
        _allGutschriftenByRechnung = GetAllGutschriftenByRechnung(ret.Select(item => item.kRechnung.GetValueOrDefault()));
            
        // Returns the filtered list, which still contains negative credit notes that have no
        // partner.
        return ret;
    }
    
    /// <summary>
    /// Loads key, invoice and number of every credit note on the given invoices, in batches of 300
    /// distinct invoice keys.
    /// </summary>
    private List<FbaGutschrift> GetAllGutschriftenByRechnung(IEnumerable<int> rechnungIds)
    {
        var result = new List<FbaGutschrift>();

        // Distinct keeps invoices referenced by several credit notes from being queried twice.
        foreach (var batch in rechnungIds.Distinct().InSetsOf(300))
        {
            // Column attributes on FbaGutschrift map kGutschrift, kRechnung and cGutschriftNr onto
            // its properties.
            result.AddRange(_connection.Query<FbaGutschrift>(@"SELECT 
	tgutschrift.kGutschrift,
	tgutschrift.kRechnung,
	tgutschrift.cGutschriftNr
FROM dbo.tgutschrift 
WHERE tgutschrift.kRechnung IN (" + string.Join(", ", batch) + ")"));
        }
        
        return result;
    }

    /// <summary>
    /// Calls SpGutschriftposVonGutschriftLoeschen with the credit note's key.
    /// </summary>
    private void DeleteGutschriftPosition(prireTec.classes.solsaTec.cylatroGutschrift gutschrift)
    {
        // Only the key is passed, so the object in memory is not changed.
        StoredProceduresWrapper.SpGutschriftposVonGutschriftLoeschen(gutschrift.kGutschrift);
    }

    /// <summary>
    /// Creates an inverse credit note for copy, unless one numbered copy's number plus "#001"
    /// already exists or the price is not positive. It returns null in those cases.
    /// </summary>
    private prireTec.classes.solsaTec.cylatroGutschrift InverseGutschrift(AmazonRetourenRepository repository,
                                                                InverseGutschrift copy,
                                                                int kZahlungsartFromUser,
                                                                string newGutschriften,
                                                                int kAmazonRetourePos,
                                                                FbaRetoureFullfilmentStatus fbaRetoureFullfilmentStatus)
    {
        // A missing inverse candidate ends here without touching the database.
        if (copy == null)
        {
            return null;
        }

        // Prüfe ob bereits existiert
        if (!_allGutschriftenByRechnung.Any(item => item.GutschriftNummer.Equals(copy.GutschriftsNr + "#001")) && copy.Preis > 0)
        {
            // Gutschrift hat feheler 
            var inverseGutschrift = repository.CreateInverseGutschrift(copy, kZahlungsartFromUser, copy.GutschriftsNr, newGutschriften, fbaRetoureFullfilmentStatus);

            // A null result from the repository is returned as is, and no mapping row or lookup
            // entry is added.
            if (inverseGutschrift != null)
            {
                // With a return position key of 0, no mapping row is written.
                if (kAmazonRetourePos > 0)
                {
                    // Erzeuge Mapping zur Retourenposition
                    var retourposgutschriftmapping = new cylatroRetourposgutschriftmapping
                                                                         {
                                                                             kGutschrift = inverseGutschrift.kGutschrift,
                                                                             kAmazonRetourPos = kAmazonRetourePos
                                                                         };
                    // The new mapping row ties the inverse to the return position.
                    retourposgutschriftmapping.Save();
                }
                
                // Appending here stops a later call in the same run from creating a second inverse
                // for the same number.
                _allGutschriftenByRechnung.Add(new FbaGutschrift
                                                   {
                                                       GutschriftNummer = inverseGutschrift.cGutschriftNr,
                                                       GutschriftId = inverseGutschrift.Id,
                                                       RechnungId = inverseGutschrift.kRechnung.GetValueOrDefault()
                                                   });
            }
            
            // The caller passes this on to PrepareForMeldungsframework for the inverse report
            // columns.
            return inverseGutschrift;
        }

        // Reached when an inverse already exists or the price is 0 or negative.
        return null;
    }

    
    /// <summary>
    /// Pairs a logical option with its cKey in tOptions and a default value.
    /// </summary>
    private class OptionEntry
    {
        public OptionKey OptionKey { get; set; }

        /// <summary>
        /// Matched case-insensitively against tOptions.cKey when loading.
        /// </summary>
        public string MagicKey { get; set; }

        public string DefaultValue { get; set; }
    }

    /// <summary>
    /// Receives one tOptions row; the Column attributes map cKey and cValue onto Key and Value.
    /// </summary>
    private class Options
    {
        /// <summary>
        /// A null Key here would throw in LoadOptions' case-insensitive comparison.
        /// </summary>
        [Column("cKey")]
        public string Key { get; set; }
        
        [Column("cValue")]
        public string Value { get; set; }
    }

    /// <summary>
    /// Number and price of one credit note in the report.
    /// </summary>
    private class Gutschrift
    {
        public Gutschrift(decimal preis, string gutschriftNr)
        {
            Preis = preis;
            GutschriftNr = gutschriftNr;
        }
        
        /// <summary>
        /// Settable so that PrepareForMeldungsframework can update the price of an entry already
        /// reported.
        /// </summary>
        public decimal Preis { get; set; }
        public string GutschriftNr { get; }
    }
    
    /// <summary>
    /// One report entry: the old credit note, its replacement credit notes and an optional inverse.
    /// </summary>
    private class GutschriftMapping
    {
        public GutschriftMapping(Gutschrift gutschriftAlt, List<Gutschrift> gutschriftenNeu, Gutschrift inverseGutschrift)
        {
            GutschriftAlt = gutschriftAlt;
            GutschriftenNeu = gutschriftenNeu;
            InverseGutschrift = inverseGutschrift;
        }

        public Gutschrift GutschriftAlt { get; }
        
        /// <summary>
        /// Mutable list so that replacements can be appended to an existing entry; it may be empty.
        /// </summary>
        public List<Gutschrift> GutschriftenNeu { get; }
        
        public Gutschrift InverseGutschrift { get; }
    }
    
    /// <summary>
    /// Receives the single kId column of the credit note selection queries.
    /// </summary>
    private class ModelById
    {
        [Column("kId")]
        public int Id { get; set; }
    }
    
    /// <summary>
    /// Die Optionen die das Programm zur Verfügung stellt der Benutzer kann diese Änndern
    /// </summary>
    private enum OptionKey : int
    {
        /// <summary>
        /// Aktiv
        /// </summary>
        Active = 0,
        
        /// <summary>
        /// StartDate
        /// </summary>
        StartDate = 1,
        
        /// <summary>
        /// EndDate
        /// </summary>
        EndDate = 2,
        
        /// <summary>
        /// OnlyMultipleGutschrift
        /// </summary>
        OnlyMultipleGutschrift = 3,
        
        /// <summary>
        /// RemoveOnlyDuplicats
        /// </summary>
        RemoveOnlyDuplicats = 4
    }

    /// <summary>
    /// Lightweight credit note row used only for the "#001" existence check in InverseGutschrift.
    /// </summary>
    private class FbaGutschrift
    {
        [Column("kGutschrift")]
        public int GutschriftId { get; set; }

        [Column("kRechnung")]
        public int RechnungId { get; set; }

        [Column("cGutschriftNr")]
        public string GutschriftNummer { get; set; }
    }
}
