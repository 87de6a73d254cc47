/*
 * Sends outgoing payments to their payment providers, one account at a time. The public Senden
 * checks the user's right to send payments, takes the exclusive reconciliation session for the
 * database, loads the selected payments that are not yet booked and groups them by reconciliation
 * account. The private Senden then checks the account type and license, hands the requests to the
 * account, writes the results back through the gateway and synchronises the account. Errors inside
 * that per-account step go through HandleException and are not rethrown, so the following accounts
 * are still processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using this_ = melveFen.Forms.Zahlungsabgleich.ZahlungsausgangSendenService;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Shared;
using CYLATRO.Shared.Exceptions;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Classes.UniqueSessionManager;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec;
using CYLATRO.Identity.Abstractions;
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Forms.Zahlungsabgleich;

/// <summary>
///     Service zum Senden von Zahlungsausgängen an die Anbieter.
/// </summary>
internal class ZahlungsausgangSendenService : ZahlungsabgleichService, IDisposable
{
    private readonly IProgress _progress;
    private readonly ZahlungsabgleichAusgangLogger Logger;
    private readonly ZahlungsabgleichZahlungsausgangGateway _gateway;

    /// <summary>
    ///     Erzeugt eine neue Instanz der <see cref="this_" /> Klasse.
    /// </summary>
    /// <param name="connection">Die Datenbankverbindung, die für das Senden genutzt werden soll.</param>
    /// <param name="benutzer"></param>
    /// <param name="logger">Der Logger</param>
    public ZahlungsausgangSendenService(IDatabaseConnection connection, BenutzerKey benutzer, ZahlungsabgleichAusgangLogger logger)
    {
        _progress = logger.Progress;
        // The service logs through its own copy of the passed logger, tagged with this class as
        // module, so its entries can be told apart from the caller's.
        Logger = new ZahlungsabgleichAusgangLogger(logger) { Modul = typeof(this_) };
        _gateway = new ZahlungsabgleichZahlungsausgangGateway(connection, benutzer);
    }

    /// <summary>
    /// Throws if the signed-in user lacks the ZahlungsVersenden right; the message names that user.
    /// </summary>
    private static void CheckRechte(IZahlungsabgleichAusgangLogger? logger)
    {
        logger.ProgressLog("Abfrage der Nutzerrechte");

        if (!Rechte.Instance.CheckRecht(BenutzerRecht.ZahlungsVersenden))
        {
            throw new Exception(string.Format(ZahlungResources.ZahlungsausgangSendenService_CheckRechte_Der_aktuelle_Benutzer__0__ist_nicht_berechtigt__Zahlungen_zu_senden_, BenutzerManager.Current.AngemeldeterBenutzer.cName));
        }
    }

    /// <summary>
    ///     Sendet Zahlungsausgänge grupppiert nach Zahlungsausgangskonto an die Anbieter.
    /// </summary>
    /// <param name="zahlungsausgangIds">Die zu übertragenden Zahlungsausgänge.</param>
    /// <param name="kontoRepository">Ein Zahlungsabgleich-Kontenrepository, um Zahlungsabgleich-konten abzufragen und evtl. zu buchen.</param>
    /// <param name="cancellationToken">Element zum abbrechen laufender Aktion.</param>
    /// <param name="context">Der Kontext in dem der Zahlungsabgleich ausgeführt wird.</param>
    /// <exception cref="Exception">Fehler, die bei Verbindungsaufbau zum Anbieter oder Buchung auftreten.</exception>
    public void Senden(IEnumerable<int> zahlungsausgangIds, IKontoRepository kontoRepository, CancellationToken cancellationToken, IZahlungsabgleichContext context)
    {
        Logger.ProgressLog(ZahlungResources.ZahlungsausgangSendenService_Senden_Abfrage_der_Nutzerrechte);

        // The rights check runs before the session is taken, so a user without the right never
        // blocks other clients or the worker.
        CheckRechte(Logger);

        Logger.ProgressLog(ZahlungResources.ZahlungsausgangSendenService_Senden_Nutzerrechte_okay, 2);

        using (var entered = UniqueAbgleichSessionManager.Instance.TryEnter(UniqueAbgleichSessionManager.SessionTypes.Zahlungsabgleich)) //Nur ein Zahlungsabgleich gleichzeitig pro Datenbank
        {
            // Without a session another reconciliation runs on this database, so nothing is sent.
            if (entered is null)
            {
                // Logged as a solvable error that tells the user to retry in a few minutes, and
                // the method then returns normally without throwing.
                Logger.Error(null, new SolvableException(ZahlungResources.ZahlungsausgangSendenService_KontoSenden_Konnte_keine_Sitzung_für_den_Zahlungsausgang_erzeugen_, ZahlungResources.ZahlungsausgangSendenService_KontoSenden_Vermutlich_läuft_auf_einem_anderen_CYLATRO_Wawi_Client_oder_dem_Worker_gerade_der_Abgleich__Probieren_Sie_es_in_wenigen_Minuten_erneut_));
                return;
            }

            using (DbConnectionManager.Current.GetDatabaseConnection())
            {
                // Only payments that are still not booked are loaded, so ids already sent drop out
                // here. ToLookup groups them by the account object the repository returns,
                // compared with that type's default equality.
                var zahlungenJeKonto = _gateway.FindAllNotBooked(zahlungsausgangIds)
                                               .ToLookup(za => kontoRepository.GetKonto(za.ZahlungsabgleichKontoId));
                // Number of distinct accounts, used as the step count for progress.
                int konten = zahlungenJeKonto.Select(grp => grp.Key).ToList().Count;
                int konto = 0;

                foreach (var kontoZahlungen in zahlungenJeKonto)
                {
                    var zahlungsabgleichKonto = kontoZahlungen.Key;
                    var requests = kontoZahlungen.Select(za => (IZahlungsabgleichZahlungsausgangRequest)new ZahlungsabgleichZahlungsausgangRequest(za)).ToList();
                    // Each account gets its own progress slice built from step konto + 1 of konten
                    // + 1; for example, with two accounts the calls use steps 1 and 2 out of 3.
                    IZahlungsabgleichAusgangLogger kontoLogger = Logger.CreateProxy(null, ProgressRange.CreateFromSteps(konto + 1, konten + 1));
                    Senden(zahlungsabgleichKonto, requests, cancellationToken, context, kontoLogger);

                    konto++;
                }
            }
        }
    }

    private void Senden(IZahlungsabgleichKonto konto, IList<IZahlungsabgleichZahlungsausgangRequest> requests, CancellationToken cancellationToken, IZahlungsabgleichContext context, IZahlungsabgleichAusgangLogger logger)
    {
        logger.ProgressLog("Senden für Konto " + konto.Anzeigename);

        // An account that cannot send outgoing payments is only logged as an error; its payments
        // stay unsent and the loop goes on with the next account.
        if (konto is not IZahlungsabgleichZahlungsausgangKonto validKonto)
        {
            logger.Error("Kein valides Zahlungsausgangkonto: " + konto.Anzeigename);
            return;
        }

        logger.ProgressLog("Lizenzprüfung");
        CheckLicense([konto]);

        logger.CreateProxy(null, ProgressRange.CreateFromRange(0, 15));
        try
        {
            // The provider's send reports progress within 0 to 75 of this account's range.
            IZahlungsabgleichAusgangLogger? innerLogger = logger.CreateProxy(null, ProgressRange.CreateFromRange(0, 75));
            validKonto.Senden(new ZahlungsabgleichCredentialManager(konto.Modul, logger), requests, context, innerLogger);

            logger.CreateProxy(null, ProgressRange.CreateFromRange(75, 95));
            // The gateway stores what the provider wrote into each request's Result, such as
            // transaction id or error text.
            _gateway.UpdateAfterSending(requests);
        }
        catch (Exception ex)
        {
            // Caught here so the account is still synchronised below even after a failed send.
            HandleException(ex, logger, konto);
        }

        IZahlungsabgleichAusgangLogger? outerLogger = logger.CreateProxy(null, ProgressRange.CreateFromRange(95, 100));
        // Synchronisation runs after a successful send and after a handled failure alike, within
        // 95 to 100 of the range.
        KontenSynchronisieren(outerLogger, [validKonto], cancellationToken);

        logger.ProgressLog("Senden für Konto " + konto.Anzeigename + " abgeschlossen.", 100);
    }

    /// <summary>
    ///     Verarbeitet die Exception und loggt diese korrekt oder informiert eine Nutzerinteraktion zu starten.
    /// </summary>
    /// <param name="error">Der Fehler, der ausgelöst wurde</param>
    /// <param name="logger">Ein optionaler Logger</param>
    /// <param name="konto">Das Konto, in welchem die Exception ausgelöst wurde (für AutomatischerAbgleichGesperrt)</param>
    public void HandleException(Exception error, ILogger? logger = null, IZahlungsabgleichKonto? konto = null)
    {
        // Without a logger the service's own logger is used.
        logger ??= Logger;
        switch (error)
        {
            case null:
                return;
            // Each inner exception is handled on its own with the same logger and account, so
            // nested aggregates are unpacked too.
            case AggregateException agg:
            {
                foreach (Exception? ex in agg.InnerExceptions)
                {
                    HandleException(ex, logger, konto);
                }

                return;
            }
            // A cancellation is logged only as a user cancellation, not as an error.
            case OperationCanceledException:
                logger.UserCancellation(exception: error);
                return;
            case InteractionRequiredException:
            {
                // The account is locked for automatic reconciliation and its module marked dirty
                // so the change is saved; without an account only the error below is logged.
                if (konto != null)
                {
                    konto.AutomatischerAbgleichGesperrt = true;
                    konto.Modul.IsDirty = true;
                    logger.Warning(ZahlungResources.ZahlungsausgangSendenService_HandleException_Benutzerinteraktion_erforderlich__Das_Konto_wurde_für_den_automatischen_Abgleich_gesperrt_);
                }

                break;
            }
        }

        // Reached for interaction-required errors, after the warning above, and for every
        // exception type not matched by a case.
        logger.Error(exception: error);
    }

    /// <inheritdoc />
    public void Dispose()
    {
        // The gateway was created in the constructor, so the service owns it and disposes it here.
        _gateway?.Dispose();
    }
}
