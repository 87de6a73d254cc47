/*
 * Fetches bank transactions for payment-reconciliation accounts, filters and stores them, and then
 * optionally assigns the open ones automatically. RunSilent and Run both go through Abgleichen,
 * which checks the license and user rights and takes an exclusive reconciliation session.
 * Abgleichen then calls Abrufen, either directly or inside a message-window task. Abrufen walks
 * the accounts through KontenAbfragen and KontoAbfragen (receive, blacklist filter, workflow
 * filter, save, reload open turnovers), synchronises the accounts and finally runs
 * UmsätzeZuordnen. One transaction gateway on a single database connection is shared by every step
 * of an instance. Each stage writes into a nested slice of the progress range, and errors are
 * logged rather than thrown to the callers.
 */
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Zahlungsabgleich.Blacklists;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;
using prireTec;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Zahlungsabgleich;
using cyteVo;
using CYLATRO.Database;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared;
using CYLATRO.Shared.ChangeTracking;
using CYLATRO.Shared.Exceptions;
using CYLATRO.Wawi.Contracts.Windows;
using System.Runtime.ExceptionServices;

namespace melveFen.Forms.Zahlungsabgleich;

internal sealed class ZahlungseingangAbrufService : ZahlungsabgleichService
{
    #region Fields

    /// <summary>
    /// True when the logger passed in has no Progress; Abgleichen then calls Abrufen directly
    /// instead of wrapping it in a message-window task.
    /// </summary>
    private readonly bool _isSilent;
    private readonly IPostenScoringService _postenScoringService;
    private readonly IProgress _progress;
    /// <summary>
    /// Built once in the constructor on the current database connection, and shared by every
    /// account's ZahlungsabgleichTransaktionList and by UmsätzeSpeichern.
    /// </summary>
    private readonly ZahlungsabgleichTransaktionGateway _transactionGateway;
    private readonly LoggerZahlungsabgleich Logger;
    /// <summary>
    /// Read when the instance is created, so a whole run uses the same user key for every
    /// transaction list.
    /// </summary>
    private readonly int _benutzerId = BenutzerManager.Current.kAngemeldeterBenutzer;

    #endregion Fields

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="ZahlungseingangAbrufService"/> class.
    /// </summary>
    public ZahlungseingangAbrufService(LoggerZahlungsabgleich logger)
    {
        // Wraps the caller's logger and sets Modul to this type, so entries from this service can
        // be told apart from the caller's own.
        Logger = new LoggerZahlungsabgleich(logger)
        {
            Modul = typeof(ZahlungseingangAbrufService),
        };

        _progress = Logger.Progress;
        // Derived from the same Progress value as _progress; a null progress means there is no UI
        // to report to.
        _isSilent = Logger.Progress is null;
        _postenScoringService = new PostenScoringServiceZuordnung();
        _transactionGateway = new ZahlungsabgleichTransaktionGateway(DbConnectionManager.Current.GetDatabaseConnection());
    }

    #endregion Constructors

    #region Methods

    public static void RunSilent()
    {
        KontoRepository repository = new KontoRepository();
        // Keeps only accounts that can receive transactions without user interaction and are not
        // locked for automatic reconciliation. Accounts locked by HandleException are therefore
        // skipped on later silent runs.
        List<IZahlungsabgleichZahlungseingangKonto> konten = [.. repository.GetKonten().Cast<IZahlungsabgleichZahlungseingangKonto>().Where(konto => konto is { NeedsInteractionToReceiveTransactions: false, AutomatischerAbgleichGesperrt: false })];
        // Created with false, whereas Run passes true together with the chosen period.
        ZahlungsabgleichContext context = new ZahlungsabgleichContext(false);
        using LoggerZahlungsabgleich logger = LoggerFactory.CreateSilentZahlungsabgleich();
        ZahlungseingangAbrufService service = new ZahlungseingangAbrufService(logger);
        service.Abgleichen(konten, CancellationToken.None, context);
    }

    public void Run(ZahlungsabgleichStartenParameter parameter, CancellationToken cancellationToken)
    {
        ZahlungsabgleichContext context = new ZahlungsabgleichContext(true, zeitraum: parameter.Zeitraum);

        // Groups the accounts by NeedsInteractionToReceiveTransactions, with the true group first.
        // Each group gets its own Abgleichen call, including license, rights and session checks.
        // Example: A(true), B(false), C(true) runs [A, C] first and then [B].
        foreach (List<IZahlungsabgleichZahlungseingangKonto> konten in parameter.Konten.GroupBy(konto => konto.NeedsInteractionToReceiveTransactions).OrderByDescending(item => item.Key).Select(item => item.ToList()))
        {
            Abgleichen(konten, cancellationToken, context);
        }
    }

    private static void UmsätzeZuordnen(LoggerZahlungsabgleich logger, IList<IZahlungsabgleichUmsatz> umsätze, IPostenScoringService postenScoringService)
    {
        // Reports 0 and then 100 within whatever progress slice the caller wrapped this logger in;
        // Abrufen passes 75–100.
        logger.ProgressLog(ZahlungResources.ZahlungseingangAbrufService_UmsätzeZuordnen_Umsätze_zuordnen, 0);
        IUmsatzzuordnungService service = new UmsatzzuordnungService(logger, postenScoringService);
        service.Run(umsätze);
        logger.ProgressLog(ZahlungResources.ZahlungseingangAbrufService_UmsätzeZuordnen_Umsätze_zuordnen_abgeschlossen, 100);
    }

    private static void CheckRechte()
    {
        // Throws a plain Exception naming the logged-in user. Abgleichen catches it, logs it and
        // aborts the run before any account is contacted.
        if (!Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.Zahlungsabruf_aktiv))
        {
            throw new Exception(string.Format(ZahlungResources.ZahlungseingangAbrufService_CheckRechte_Der_aktuelle_Benutzer__0__ist_nicht_berechtigt__Zahlungen_abzurufen_, BenutzerManager.Current.AngemeldeterBenutzer.cName));
        }
    }

    /// <summary>
    /// Holt Umsätze von allen Konten.
    /// </summary>
    private IList<IZahlungsabgleichUmsatz> KontenAbfragen(IZahlungsabgleichContext context, LoggerZahlungsabgleich logger, IList<IZahlungsabgleichZahlungseingangKonto> konten, CancellationToken token, IPostenScoringService postenScoringService)
    {
        // Counts the accounts already processed. Together with konten.Count it is passed to
        // ProgressRange.CreateFromSteps, so each account reports in its own step of the overall
        // range.
        int progress = 0;
        IList<IZahlungsabgleichUmsatz> gesamteUmsätze = [];
        // Loaded once and shared by all accounts; KontoAbfragen builds each account's blacklists
        // from it.
        cylatroZahlungsabgleichfilterList dbfilter = cylatroZahlungsabgleichfilterList.FindAll();
        foreach (IZahlungsabgleichZahlungseingangKonto konto in konten)
        {
            // Cancellation is only checked between accounts. A throw here leaves KontenAbfragen
            // and is caught and logged by Abgleichen.
            token.ThrowIfCancellationRequested();
            LoggerZahlungsabgleich kontoLogger = new LoggerZahlungsabgleich(logger)
            {
                Konto = konto,
                ProgressRange = ProgressRange.CreateFromSteps(progress, konten.Count)
            };

            IList<IZahlungsabgleichUmsatz> umsätze = KontoAbfragen(context, postenScoringService, kontoLogger, konto, dbfilter, gesamteUmsätze);
            gesamteUmsätze.AddRange(umsätze);
            progress++;
        }

        return gesamteUmsätze;
    }

    private IList<IZahlungsabgleichUmsatz> KontoAbfragen(IZahlungsabgleichContext context, IPostenScoringService postenScoringService, LoggerZahlungsabgleich logger, IZahlungsabgleichZahlungseingangKonto konto, cylatroZahlungsabgleichfilterList dbfilter, IList<IZahlungsabgleichUmsatz> gesamteUmsätze)
    {
        // Any failure after receiving is logged here, and the method returns an empty list, so one
        // broken account does not stop the remaining ones.
        try
        {
            logger.ProgressLog($"Abrufen der Umsätze vom Konto {konto.Beschreibung}", 0);
            ZahlungsabgleichTransaktionList list = new ZahlungsabgleichTransaktionList(konto.Id, konto.Modul.InstanceId, konto.Identifikation, _benutzerId, _transactionGateway);

            // Receive errors are routed to HandleException and processing continues. Filtering and
            // saving still run on whatever the list received before the failure.
            try
            {
                ZahlungsabgleichCredentialManager credentialManager = new ZahlungsabgleichCredentialManager(konto.Modul, logger);
                // The module's receive step reports into the first 75 percent of this account's
                // progress slice; filtering and saving use 80–90.
                konto.Empfangen(credentialManager, context, ZahlungsabgleichLoggerFactory.WrapRange(logger, 0, 75), list);
            }
            catch (Exception exception)
            {
                HandleException(context, exception, logger, konto);
            }

            logger.ProgressLog($"Abrufen der Umsätze abgeschlossen: {list.CountNewTransactions} Umsätze abgeholt, {list.CountChangedTransactions} Umsätze aktualisiert", 100);

            // Two blacklists are built from the same filter table for this account. The first
            // drops matching transactions and the second only hides them.
            GlobalZahlungsabgleichUmsatzBlacklist globalFilter = new GlobalZahlungsabgleichUmsatzBlacklist(GlobalZahlungsabgleichUmsatzBlacklist.CreateDbBlackList(dbfilter, konto));
            GlobalZahlungsabgleichUmsatzUnsichtbarBlacklist globalInvisible = new GlobalZahlungsabgleichUmsatzUnsichtbarBlacklist(GlobalZahlungsabgleichUmsatzUnsichtbarBlacklist.CreateDbBlackList(dbfilter, konto));
            // Order matters: blacklist filtering, then workflow filtering, then saving. Removals
            // made by the filters therefore reach the change set that UmsätzeSpeichern persists.
            Filtern(list, ZahlungsabgleichLoggerFactory.WrapRange(logger, 80, 82), globalFilter, globalInvisible);

            FilternWorkflow(list, ZahlungsabgleichLoggerFactory.WrapRange(logger, 83, 85));

            UmsätzeSpeichern(ZahlungsabgleichLoggerFactory.WrapRange(logger, 85, 90), list);

            IChangeSet<ZahlungsabgleichEntity> changes = list.GetChangeSet();
            IEnumerable<ZahlungsabgleichEntity> result = changes.AddedItems.Concat(changes.ModifiedItems);
            // Uses the earliest real booking date among added and modified transactions, ignoring
            // MinValue. Example: dates on the 3rd and 5th give the 3rd, and the query starts on
            // the 2nd. With no usable date, now is used, so the query covers about the last day.
            DateTime date = result.Any(item => item.Buchungsdatum != DateTime.MinValue) ? result.Where(item => item.Buchungsdatum != DateTime.MinValue).Min(item => item.Buchungsdatum) : DateTime.Now;
            // Reloads open turnovers of this account from one day before that date. AsParallel
            // does not keep the source order in the returned list.
            return cylatroVoffenerumsatzList.FindByGreaterThanOrEqualBuchungsdatum(date.AddDays(-1), konto.Id)
                          .AsParallel()
                          .Select(item => (IZahlungsabgleichUmsatz)new OffenerUmsatz(item, postenScoringService, konto)).ToList();
        }
        catch (Exception exception)
        {
            logger.Error("Fehler beim Abruf der Umsätze", exception);
        }

        return [];
    }

    private static void Filtern(ZahlungsabgleichTransaktionList list, LoggerZahlungsabgleich logger, IBlacklist<IZahlungsabgleichFilterItem> removeBlacklist, IBlacklist<IZahlungsabgleichFilterItem> hideBlacklist)
    {
        logger.ProgressLog(ZahlungResources.ZahlungseingangAbrufService_UmsätzeFilternUnsichtbarkeit_Nicht_zuordnenbare_Umsätze_filtern, 0);
        int removedTransactions = 0;
        int hiddenTransactions = 0;
        try
        {
            IChangeSet<ZahlungsabgleichEntity> changes = list.GetChangeSet();
            foreach (IZahlungsabgleichTransaktion transaction in changes.AddedItems.Concat(changes.ModifiedItems))
            {
                // A zero amount discards the transaction regardless of the blacklist. The continue
                // makes removal win over hiding, so a removed transaction is never counted as
                // hidden.
                if (transaction.Betrag == 0.0m || removeBlacklist.Matches(transaction))
                {
                    logger.Information("Transaktion " + transaction.TransaktionId + " auf Grund der Importfilter verworfen.");
                    list.Remove(transaction);
                    removedTransactions++;
                    continue;
                }

                if (hideBlacklist.Matches(transaction))
                {
                    logger.Information("Transaktion " + transaction.TransaktionId + " auf Grund der Importfilter auf unsichtbar gesetzt.");
                    transaction.Sichtbar = false;
                    hiddenTransactions++;
                }
            }

            logger.Information($"Filtern der Transaktionen abgeschlossen - {removedTransactions} Transaktionen entfernt, {hiddenTransactions} Transaktionen unsichtbar gesetzt.");
            logger.ProgressLog($"Filtern der Transaktionen abgeschlossen - {removedTransactions} Transaktionen entfernt, {hiddenTransactions} Transaktionen unsichtbar gesetzt.", 100);
        }
        catch (Exception ex)
        {
            // On an error the loop stops; later transactions stay unfiltered and no summary counts
            // are logged.
            logger.Error("Fehler beim Filtern der Transaktionen", ex);
        }
    }

    private static void FilternWorkflow(ZahlungsabgleichTransaktionList list, LoggerZahlungsabgleich logger)
    {
        logger.ProgressLog(ZahlungResources.ZahlungseingangAbrufService_UmsätzeFilternUnsichtbarkeit_Nicht_zuordnenbare_Umsätze_filtern, 0);
        int removedTransactions = 0;
        int hiddenTransactions = 0;
        try
        {
            IChangeSet<ZahlungsabgleichEntity> changes = list.GetChangeSet();
            foreach (ZahlungsabgleichEntity transaction in changes.AddedItems.Concat(changes.ModifiedItems))
            {
                // Each transaction is converted to the older entity with saving disabled.
                // Receivers of OnBeforeSorting can then set NichtImportieren or nSichtbar, and the
                // method reads the result back instead of persisting it.
                cylatroZahlungsabgleichumsatz umsatz = transaction.ToDeprecatedEntity();
                umsatz.DisallowSaving = true;
                cyteVo.cyteVo.NotifyReceiver(umsatz, EventType.OnBeforeSorting, NotifyArguments.OnlyActive);
                if (umsatz.NichtImportieren)
                {
                    logger.Information("Transaktion " + transaction.TransaktionId + " auf Grund eines Workflows verworfen.");
                    list.Remove(transaction);
                    removedTransactions++;
                    continue;
                }

                if (!umsatz.nSichtbar)
                {
                    logger.Information("Transaktion " + transaction.TransaktionId + " auf Grund eines Workflows auf unsichtbar gesetzt.");
                    hiddenTransactions++;
                }

                // Every transaction that is not discarded gets the workflow's visibility copied
                // back, not only the ones counted as hidden.
                transaction.Sichtbar = umsatz.nSichtbar;
            }

            logger.Information($"Filtern der Transaktionen über Workflows abgeschlossen - {removedTransactions} Transaktionen entfernt, {hiddenTransactions} Transaktionen unsichtbar gesetzt.");
            logger.ProgressLog($"Filtern der Transaktionen über Workflows abgeschlossen - {removedTransactions} Transaktionen entfernt, {hiddenTransactions} Transaktionen unsichtbar gesetzt.", 100);
        }
        catch (Exception ex)
        {
            logger.Error("Fehler beim Filtern der Transaktionen", ex);
        }
    }

    private void UmsätzeSpeichern(LoggerZahlungsabgleich logger, ZahlungsabgleichTransaktionList list)
    {
        logger.ProgressLog("Umsätze speichern", 0);
        try
        {
            IChangeSet<ZahlungsabgleichEntity> changes = list.GetChangeSet();
            // Deleted items are removed first, then added items are created or updated, then
            // modified items are updated through the collision-avoiding call.
            _transactionGateway.Delete(changes.DeletedItems);
            _transactionGateway.CreateOrUpdate(changes.AddedItems);
            _transactionGateway.UpdateWithoutTransactionIdCollisions(changes.ModifiedItems);

            // Only newly added transactions trigger OnAfterSorting, this time with saving allowed,
            // after they have been written.
            foreach (ZahlungsabgleichEntity entity in changes.AddedItems)
            {
                cylatroZahlungsabgleichumsatz umsatz = entity.ToDeprecatedEntity();
                umsatz.DisallowSaving = false;
                cyteVo.cyteVo.NotifyReceiver(umsatz, EventType.OnAfterSorting, NotifyArguments.OnlyActive);
            }

            logger.ProgressLog(ZahlungResources.ZahlungseingangAbrufService_UmsätzeSpeichern_Umsätze_gespeichert, 100);
        }
        catch (Exception ex)
        {
            // A save error is logged without rethrowing, so KontoAbfragen still goes on to reload
            // open turnovers.
            logger.Error(ZahlungResources.ZahlungseingangAbrufService_UmsätzeSpeichern_Fehler_beim_Speichern_der_Umsätze, ex);
        }
    }

    private void HandleException(IZahlungsabgleichContext context, Exception error, LoggerZahlungsabgleich logger, IZahlungsabgleichZahlungseingangKonto konto)
    {
        switch (error)
        {
            // Each inner exception of an AggregateException is handled on its own, so nested
            // cancellations or credential errors still get their specific treatment.
            case AggregateException exception:
                {
                    foreach (Exception innerException in exception.InnerExceptions)
                    {
                        HandleException(context, innerException, logger, konto);
                    }

                    break;
                }
            case OperationCanceledException:
                {
                    logger.UserCancellation("Fehler beim Abrufen der Umsätze", error);
                    break;
                }
            case InteractionRequiredException:
                {
                    // Locks the account for automatic reconciliation and marks its module dirty.
                    // RunSilent's filter then excludes this account on later runs.
                    konto.AutomatischerAbgleichGesperrt = true;
                    konto.Modul.IsDirty = true;
                    logger.Warning("Benutzerinteraktion erforderlich. Das Konto wurde für den automatischen Abgleich gesperrt.");
                    logger.Error("Fehler beim Abrufen der Umsätze", error);
                    break;
                }
            case InvalidCredentialsException:
                // With a UI available the account is left unlocked; in both cases the error is
                // logged below.
                if (!context.CanUseUi) // bei einer Nutzerinteraktion wird in den Dialog gewechselt. Bei einem fehlschlagenden Zugriff wird der Nutzer bereits durch die Fehlermeldung des Moduls informiert.
                {
                    konto.AutomatischerAbgleichGesperrt = true;
                    konto.Modul.IsDirty = true;
                    logger.Warning("Ungültige Zugangsdaten hinterlegt. Das Konto wurde für den automatischen Abgleich gesperrt.");
                }

                logger.Error("Fehler beim Abrufen der Umsätze", error);
                break;

            default:
                {
                    logger.Error("Fehler beim Abrufen der Umsätze", error);
                    break;
                }
        }
    }

    /// <summary>
    /// Ruft auf den Worker angepasst den Abgleich auf.
    /// </summary>
    private void Abgleichen(IEnumerable<IZahlungsabgleichZahlungseingangKonto> konten, CancellationToken cancellationToken, IZahlungsabgleichContext context)
    {
        try
        {
            // Only visible accounts take part; this list is used for the license check, the empty
            // check and the fetch.
            IList<IZahlungsabgleichKonto> valideKonten = konten.Cast<IZahlungsabgleichKonto>().Where(konto => konto.Visible).ToList();
            Logger.Information(ZahlungResources.ZahlungseingangAbrufService_Abgleichen_Abgleichsmodul_gestartet);
            Logger.ProgressLog(ZahlungResources.ZahlungseingangAbrufService_Abgleichen_Abfrage_des_Lizenzstatus, 0);
            CheckLicense(valideKonten);
            Logger.ProgressLog(ZahlungResources.ZahlungseingangAbrufService_Abgleichen_Lizenzstatus_okay, 2);
            Logger.ProgressLog(ZahlungResources.ZahlungseingangAbrufService_Abgleichen_Abfrage_der_Nutzerrechte, 3);
            CheckRechte();
            Logger.ProgressLog(ZahlungResources.ZahlungseingangAbrufService_Abgleichen_Nutzerrechte_okay, 5);
            Logger.Debug(ZahlungResources.ZahlungseingangAbrufService_Abgleichen_Sitzung_für_den_Abgleich_aufbauen);
            using Classes.UniqueSessionManager.UniqueSessionToken sessionToken = Classes.UniqueSessionManager.UniqueAbgleichSessionManager.Instance.TryEnter(Classes.UniqueSessionManager.UniqueAbgleichSessionManager.SessionTypes.Zahlungsabgleich, false);
            if (sessionToken is null)
            {
                Logger.Error(null, new SolvableException(ZahlungResources.ZahlungseingangAbrufService_Abgleichen_Konnte_keine_Sitzung_für_den_Zahlungsabruf_erzeugen_, ZahlungResources.ZahlungseingangAbrufService_Abgleichen_Vermutlich_läuft_auf_einem_anderen_CYLATRO_Wawi_Client_oder_dem_Worker_gerade_der_Abgleich__Probieren_Sie_es_in_wenigen_Minuten_erneut_));
                return;
            }

            Logger.Debug(ZahlungResources.ZahlungseingangAbrufService_Abgleichen_Sitzung_für_den_Abgleich_aufgebaut);
            // The empty check only runs after the license, rights and session steps; returning
            // here still reaches the finally block and its final progress message.
            if (!valideKonten.Any())
            {
                Logger.Warning(ZahlungResources.ZahlungseingangAbrufService_Abgleichen_Keine_zugreifbaren_Konten_gefunden);
                return;
            }

            if (_isSilent)
            {
                Abrufen(valideKonten, cancellationToken, context);
            }
            else
            {
                Exception exception = null;
                // The work runs inside the message-window service's task. Any exception is
                // captured in the closure because it would otherwise stay inside the task handler.
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().HandleTask(() =>
                                {
                                    try
                                    {
                                        Abrufen(valideKonten, cancellationToken, context);
                                    }
                                    catch (Exception ex)
                                    {
                                        exception = ex;
                                    }
                                }, ZahlungResources.ZahlungseingangAbrufService_Abgleichen_Umsätze_werden_zugeordnet, ZahlungResources.ZahlungseingangAbrufService_Abgleichen_Bitte_haben_Sie_einen_Augenblick_Geduld__während_die_Umsätze_zugeordnet_werden_, true, null, _progress);

                if (exception is not null)
                {
                    // Rethrows the captured exception with its original stack trace, so the catch
                    // below logs it just like in the silent path.
                    ExceptionDispatchInfo.Capture(exception).Throw();
                }
            }
        }
        catch (Exception error)
        {
            // Every failure ends here and is logged; neither Run nor RunSilent ever sees an
            // exception from Abgleichen.
            Logger.Error(ZahlungResources.ZahlungseingangAbrufService_Abgleichen_Zahlungsabgleich_mit_Fehlern_abgebrochen, error);
        }
        finally
        {
            Logger.ProgressLog(ZahlungResources.ZahlungseingangAbrufService_Abgleichen_Abgleichsmodul_beendet, 100);
        }
    }

    private void Abrufen(IList<IZahlungsabgleichKonto> valideKonten, CancellationToken cancellationToken, IZahlungsabgleichContext context)
    {
        // The progress range is split into 20–70 for fetching, 70–75 for synchronising and 75–100
        // for assigning.
        IList<IZahlungsabgleichUmsatz> umsätze = KontenAbfragen(context, ZahlungsabgleichLoggerFactory.WrapRange(Logger, 20, 70), [.. valideKonten.Cast<IZahlungsabgleichZahlungseingangKonto>()], cancellationToken, _postenScoringService);
        KontenSynchronisieren(ZahlungsabgleichLoggerFactory.WrapRange(Logger, 70, 75), valideKonten, cancellationToken);
        // Automatic assignment needs the global option and at least one visible turnover, and only
        // visible turnovers are passed on. Hidden ones are fetched but never assigned here.
        if (GlobalOptions.ZahlungenAutomatischZuordnen && umsätze.Any(item => item.Sichtbar))
        {
            List<IZahlungsabgleichUmsatz> globalUmsätze = [.. umsätze.Where(item => item.Sichtbar)];
            UmsätzeZuordnen(ZahlungsabgleichLoggerFactory.WrapRange(Logger, 75, 100), globalUmsätze, _postenScoringService);
        }
    }

    #endregion Methods
}
