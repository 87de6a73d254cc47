/*
 * Runs the payment management window. It builds the form, wires each toolbar action to a handler,
 * and refreshes the matching list data source after the actions that change data. Most handlers
 * first check a user right with Rechte.CheckRecht. When that check fails, they show a
 * missing-authorization message through the resolved IMessageWindowService and stop. Sending
 * outgoing payments and automatic assignment run through IMessageWindowService.HandleTask, with a
 * progress bar fed by the logger's Progress. A ZahlungsanbieterSavedMessage subscription reloads
 * the account list whenever a payment provider is saved.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Data.Contracts.TransferObjects.Authorization;
    using CYLATRO.Database;
    using CYLATRO.Framework.Core.Tools.Logging;
    using CYLATRO.Identity.Abstractions;
    using CYLATRO.Infrastructure.Ioc;
    using CYLATRO.Wawi.Contracts.Windows;
    using CYLATRO.Wawi.Contracts.Windows.MessageBox;
    using talteNor.Actions;
    using melveFen.Classes;
    using melveFen.Classes.Rechteverwaltung;
    using melveFen.Forms.Verkaufsverwaltung.Service;
    using melveFen.Forms.Zahlungsabgleich.Credentials;
    using melveFen.Forms.Zahlungsabgleich.Interfaces.MessageHub;
    using melveFen.Forms.Zahlungsabgleich.Logging;
    using melveFen.Forms.Zahlungsabgleich.LogViewer;
    using melveFen.Forms.Zahlungsabgleich.LogViewer.Controls;
    using melveFen.Forms.Zahlungsabgleich.Resources;
    using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang;
    using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.UI;
    using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Umsatzliste;
    using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsausgangsliste;
    using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsliste;
    using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;
    using prireTec;
    using prireTec.Attributes;
    using prireTec.BusinessLayer.Zahlungsabgleich;
    using prireTec.classes.solsaTec;

    /// <summary>
    /// Controller for ZahlungsverwaltungForm
    /// </summary>
    public sealed class ZahlungsverwaltungController : VerwaltungBase<ZahlungsverwaltungForm, ZahlungsverwaltungDataSource>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ZahlungsverwaltungController"/> class.
        /// </summary>
        public ZahlungsverwaltungController() : base()
        {
            // The subscription is handed to RegisterMessage instead of being discarded. Whenever a
            // payment provider is saved, HandleZahlungsanbieterSavedMessageHub reloads the
            // accounts shown in this window.
            this.RegisterMessage(MessageHub.Subscribe<ZahlungsanbieterSavedMessage>(this.HandleZahlungsanbieterSavedMessageHub));
        }

        /// <summary>
        /// Serialisierungsbezeichner
        /// </summary>
        protected override string SerializationIdentifier
        {
            get { return "Zahlungsverwaltung"; }
        }

        /// <summary>
        /// HandleZahlungsanbieterSavedMessageHub
        /// </summary>
        /// <param name="message">Message</param>
        private void HandleZahlungsanbieterSavedMessageHub(ZahlungsanbieterSavedMessage message)
        {
            // Only the accounts are reloaded here; the transaction and outgoing payment lists keep
            // their current content.
            this.Form.DataSource.RefreshKonten();
        }

        /// <summary>
        /// Startroutine für Testprojekt
        /// </summary>
        [TesterVisible]
        public static void Run()
        {
            // The using block disposes the controller as soon as RunTester returns. This entry
            // point is marked TesterVisible for the test project.
            using (var controller = new ZahlungsverwaltungController())
            {
                controller.RunTester();
            }
        }

        /// <summary>
        /// Erstelle die Form dieses Controllers.
        /// </summary>
        /// <returns>Die erstellte Form.</returns>
        protected override ZahlungsverwaltungForm CreateForm()
        {
            // The form starts in the normal window state and receives the shared Rechte instance,
            // which it can use for its own right checks.
            var form = new ZahlungsverwaltungForm
            {
                WindowState = System.Windows.Forms.FormWindowState.Normal,
                Rechte = Rechte.Instance
            };

            // Each action's Run event is routed to a handler below. The event args carry the
            // selection typed per action: a single view model, a list of view models, or a
            // ZahlungsabgleichStartenParameter.
            form.ActionKontoAbgleichen.Run += this.ActionKontoAbgleichenOnRun;
            form.ActionBuchungSichtbarSetzen.Run += this.ActionBuchungSichtbarSetzenOnRun;
            form.ActionBuchungUnsichtbarSetzen.Run += this.ActionBuchungUnsichtbarSetzenOnRun;
            form.ActionManuellZuweisen.Run += this.ActionManuellZuweisenOnRun;
            form.ActionAutomatischeZuweisung.Run += this.ActionAutomatischeZuweisungOnRun;
            form.ActionZahlungsausgangDelete.Run += this.ActionZahlungsausgangDeleteOnRun;
            form.ActionZahlungsausgangEdit.Run += this.ActionZahlungsausgangEditOnRun;
            form.ActionZahlungsausgangSenden.Run += this.ActionZahlungsausgangSendenOnRun;
            form.ActionLogbuchEinsehen.Run += this.ActionLogbuchEinsehenOnRun;
            form.ActionZahlungAuftragOeffnen.Run += this.ActionZahlungAuftragOeffnenOnRun;
            form.ActionZahlungRechnungOeffnen.Run += this.ActionZahlungRechnungOeffnenOnRun;
            form.ActionRueckbuchungRestbetrag.Run += this.ActionRueckbuchungRestbetragOnRun;

            return form;
        }

        private void ActionLogbuchEinsehenOnRun(object sender, EventArgs e)
        {
            // Viewing the log requires RecZahlungsabgleichLog; without it, only the missing-right
            // message appears.
            if (!Rechte.CheckRecht(BenutzerRecht.RecZahlungsabgleichLog))
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMissingAccessAuthorization(BenutzerRecht.RecZahlungsabgleichLog);
                return;
            }

            // Opening the log viewer changes no data, so no data source is refreshed afterwards.
            DialogControllerAsync<LogViewer, LogViewerForm, LogViewerDataSource>.Run();
        }

        private void ActionZahlungRechnungOeffnenOnRun(object sender, ActionRunEventArgs<ZahlungViewModel> args)
        {
            // A null element or a RechnungId of 0 is treated as nothing to open, and the handler
            // returns without any message. No right check is made here.
            if (args.Element is null || args.Element.RechnungId == 0)
                return;

            RechnungActionService.GetDefaultInstance().Oeffnen(args.Element.RechnungId);
        }

        private void ActionZahlungAuftragOeffnenOnRun(object sender, ActionRunEventArgs<ZahlungViewModel> args)
        {
            // Same guard as for invoices: a null element or a BestellungId of 0 returns silently.
            if (args.Element is null || args.Element.BestellungId == 0)
                return;

            // The raw order id is wrapped in a VerkaufAuftragKey because Bearbeiten takes the
            // typed key.
            var auftrag = new VerkaufAuftragKey(args.Element.BestellungId);
            AuftragActionService.GetDefaultInstance().Bearbeiten(auftrag);
        }

        private void ActionZahlungsausgangSendenOnRun(object sender, ActionRunEventArgs<IList<ZahlungsausgangViewModel>> args)
        {
            // A null or empty selection returns before the right check, so no message is shown in
            // that case.
            if (args?.Element == null || !args.Element.Any())
                return;

            if (!Rechte.CheckRecht(BenutzerRecht.AccZahlungsabgleichAusgang))
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMissingAccessAuthorization(BenutzerRecht.AccZahlungsabgleichAusgang);
                return;
            }

            // Copies the selection into a new list, which the background lambda below enumerates.
            var selectedItems = args.Element.ToList();
            var konten = new KontoRepository();

            // The logger lives until HandleTask returns. Its Progress drives the progress bar, and
            // it is disposed before the list refresh.
            using (var logger = LoggerFactory.CreateDefaultZahlungsausgang())
            {
                var service = new ZahlungsausgangSendenService(
                    DbConnectionManager.Current.GetDatabaseConnection(),
                    new BenutzerKey(BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer),
                    logger);
                // The same context type, created with true and this form, is used by the edit
                // handler.
                var context = new ZahlungsabgleichContext(true, this.Form);
                // This one token source goes both to HandleTask and, as its token, to Senden. A
                // cancellation through HandleTask is therefore visible to Senden.
                var cts = new System.Threading.CancellationTokenSource();

                this.GetDependencyResolver().GetInstance<IMessageWindowService>().HandleTask(
                    () =>
                    {
                        try
                        {
                            // Only the Id of each selected outgoing payment is passed; Senden
                            // resolves the accounts through the KontoRepository created above.
                            service.Senden(selectedItems.Select(item => item.Id), konten, cts.Token, context);
                        }
                        catch (Exception exception)
                        {
                            // Exceptions from Senden are caught inside the task and handed to the
                            // service's own HandleException, so they are not thrown out of this
                            // lambda.
                            service.HandleException(exception);
                        }
                    },
                    ZahlungResources.ZahlungsverwaltungController_ActionZahlungsausgangSendenOnRun_Zahlungen_werden_gesendet,
                    ZahlungResources.ZahlungsverwaltungController_ActionZahlungsausgangSendenOnRun_Bitte_haben_Sie_einen_Augenblick_Geduld__während_die_Zahlungen_gesendet_werden_,
                    displayProgressBar: true,
                    cancellationTokenSource: cts,
                    progress: logger.Progress);
            }

            // The outgoing list is refreshed whether sending succeeded, failed or was cancelled.
            this.DataSource.ZahlungsausgangslisteDataSource.Refresh();
        }

        private void ActionRueckbuchungRestbetragOnRun(object sender, ActionRunEventArgs<UmsatzViewModel> e)
        {
            // Refunding a remaining amount is guarded by the incoming-payment right
            // AccZahlungsabgleichEingang.
            if (!Rechte.CheckRecht(BenutzerRecht.AccZahlungsabgleichEingang))
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMissingAccessAuthorization(BenutzerRecht.AccZahlungsabgleichEingang);
                return;
            }

            var umsatz = e.Element;
            // Looks up the account the transaction belongs to via its ZahlungsabgleichKontoId.
            var konto = KontoRepository.Instance.GetKonto(umsatz.Entity.ZahlungsabgleichKontoId);

            // A refund needs an account that implements IZahlungsabgleichZahlungsausgangKonto. Any
            // other account gets an error message and the handler stops.
            if (konto is not Interfaces.IZahlungsabgleichZahlungsausgangKonto)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                        "Modul kann keinen Zahlungsausgang",
                        "Interner Fehler",
                        MessageBoxButton.OK,
                        MessageBoxIcon.Error);
                return;
            }

            // If no stored transaction row is found for this Id, the handler returns without a
            // message.
            if (cylatroZahlungsabgleichumsatzList.FindByZahlungsabgleichUmsatz(umsatz.Id).FirstOrDefault() == null)
            {
                return;
            }

            try
            {
                // The refund service gets a new database connection and the key of the logged-in
                // user.
                var refundService = new RefundInteractiveService(DbConnectionManager.Current.GetDatabaseConnection(), new BenutzerKey(BenutzerManager.Current.kAngemeldeterBenutzer));
                // RefundOverpayment runs interactively with this form as the parent window. The
                // whole DataSource is refreshed only when it returns true.
                var refundSuccess = refundService.RefundOverpayment(new ZahlungsabgleichUmsatzKey(umsatz.Id), parentWindow: this.Form);
                if (refundSuccess)
                {
                    this.DataSource.Refresh();
                }
            }
            catch (NoRefundsPossibleException)
            {
                // NoRefundsPossibleException is reported as an already fully refunded amount.
                // Every other exception falls through to the generic ShowError below.
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                        "Der Betrag wurde bereits vollständig zurückgebucht",
                        "Keine Rückbuchung möglich",
                        MessageBoxButton.OK,
                        MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(exception);
            }
        }

        private void ActionZahlungsausgangEditOnRun(object sender, ActionRunEventArgs<ZahlungsausgangViewModel> args)
        {
            // The null-conditional covers both null args and a null element.
            var element = args?.Element;
            if (element is null)
            {
                return;
            }

            // Editing an outgoing payment is guarded by AccZahlungsabgleichEingang, the same right
            // used for refunds and deletion.
            if (!Rechte.CheckRecht(BenutzerRecht.AccZahlungsabgleichEingang))
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMissingAccessAuthorization(BenutzerRecht.AccZahlungsabgleichEingang);
                return;
            }

            var konto = KontoRepository.Instance.GetKonto(element.Business.ZahlungsabgleichKontoId);
            // The pattern also binds zahlungsausgangKonto, which performs the edit further down.
            if (konto is not Interfaces.IZahlungsabgleichZahlungsausgangKonto zahlungsausgangKonto)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                        "Modul kann keinen Zahlungsausgang",
                        "Interner Fehler",
                        MessageBoxButton.OK,
                        MessageBoxIcon.Error);
                return;
            }

            // One connection is shared by every gateway and manager in this block. Both the
            // connection and the outgoing payment gateway are disposed when the block ends.
            using (var conn = DbConnectionManager.Current.GetDatabaseConnection())
            using (var gateway = new ZahlungsabgleichZahlungsausgangGateway(conn, new BenutzerKey(BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer)))
            {
                // Loads the stored outgoing payment record that the dialog edits and that is saved
                // back afterwards.
                var z = gateway.FindZahlungabgleichZahlungsausgang(element.ZahlungsabgleichAusgangId);

                var context = new ZahlungsabgleichContext(true, this.Form);
                var transactionGateway = new ZahlungsabgleichTransaktionGateway(conn);

                // A reference transaction is loaded only for a non-zero
                // ZahlungsabgleichUmsatzEingangId. For example, null becomes 0 and gives no
                // reference, while 42 loads transaction 42 and converts it.
                var referenceTransaction = (z.ZahlungsabgleichUmsatzEingangId ?? 0) != 0 ?
                    transactionGateway.FindById(z.ZahlungsabgleichUmsatzEingangId ?? 0).ToReferenzTransaktion() : null;

                // The recipient manager and the receipt info are both derived from the loaded
                // record z.
                var recipientManager = new PaymentRecipientManager(conn, z);

                var rechnungGateway = new ZahlungsabgleichReceiptGateway(conn);

                var receiptInfo = rechnungGateway.FindByZahlungsausgang(z);

                // The credential manager is built for the account's module and logs through a
                // logger meant for the credential manager GUI.
                using (var logger = LoggerFactory.CreateForCredentialManagerGui())
                {
                    var credentialManager = new ZahlungsabgleichCredentialManager(konto.Modul, logger);
                    // Bearbeiten returns true when the user accepts the edit. Only then is z
                    // written back and the list refreshed; on false, nothing is saved here.
                    if (zahlungsausgangKonto.Bearbeiten(
                            credentialManager,
                            context,
                            z,
                            recipientManager,
                            receiptInfo,
                            referenzTransaktion: referenceTransaction))
                    {
                        // The single record is wrapped in an array because UpdateAfterUserEdit
                        // takes a collection.
                        gateway.UpdateAfterUserEdit(new[] { z });
                        this.DataSource.ZahlungsausgangslisteDataSource.Refresh();
                    }
                }
            }
        }

        private void ActionZahlungsausgangDeleteOnRun(object sender, ActionRunEventArgs<IList<ZahlungsausgangViewModel>> args)
        {
            // A null or empty selection returns before the right check.
            if (args?.Element == null || !args.Element.Any())
                return;

            if (!Rechte.CheckRecht(BenutzerRecht.AccZahlungsabgleichEingang))
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMissingAccessAuthorization(BenutzerRecht.AccZahlungsabgleichEingang);
                return;
            }

            // First deletes the linked payment rows, skipping ZahlungAusgangId values of 0 or
            // below. Then deletes the outgoing reconciliation rows of every selected item.
            cylatroZahlungList.DeleteBy(args.Element.Select(item => item.ZahlungAusgangId).Where(zahlung => zahlung > 0));
            cylatroZahlungsabgleichausgangList.DeleteBy(args.Element.Select(item => item.ZahlungsabgleichAusgangId));
            // Only the outgoing list is refreshed; other lists are left as they are.
            this.DataSource.ZahlungsausgangslisteDataSource.Refresh();
        }

        private void ActionAutomatischeZuweisungOnRun(
            object sender,
            ActionRunEventArgs<IList<UmsatzViewModel>> args)
        {
            // Automatic assignment is guarded by the overview right AccZahlungsabgleichUebersicht.
            if (!Rechte.CheckRecht(BenutzerRecht.AccZahlungsabgleichUebersicht))
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMissingAccessAuthorization(BenutzerRecht.AccZahlungsabgleichUebersicht);
                return;
            }

            // Hidden transactions are dropped before assignment. The visible ones are cast to
            // IZahlungsabgleichUmsatz and copied into a list before the task starts.
            var umsätze = args.Element
                .Where(item => item.Sichtbar)
                .Select(item => (IZahlungsabgleichUmsatz)item.Entity)
                .ToList();

            using (var logger = LoggerFactory.CreateDefaultZahlungsabgleich())
            {
                try
                {
                    // No cancellation source is passed, so this run gets no token.
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().HandleTask(
                        () =>
                        {
                            this.Zuweisen(umsätze, logger);
                        },
                        ZahlungResources.ZahlungsverwaltungController_String_Umsaetze_Werden_Zugeordnet,
                        ZahlungResources.ZahlungsverwaltungController_String_Geduld,
                        displayProgressBar: true,
                        cancellationTokenSource: null,
                        progress: logger.Progress);
                }
                catch (Exception e)
                {
                    // Exceptions that escape HandleTask are only logged, not shown, and the
                    // refresh below still runs.
                    logger.Error(ZahlungResources.ZahlungsverwaltungController_ActionAutomatischeZuweisungOnRun_Fehler_bei_der_automatischen_Zuordnung_der_Umsätze, e);
                }
            }

            this.DataSource.UmsatzlisteDataSource.Refresh();
        }

        private void Zuweisen(List<IZahlungsabgleichUmsatz> umsätze, IZahlungsabgleichLogger logger)
        {
            // Reports progress 0 before the run and 100 after it. Assignment uses
            // UmsatzzuordnungService with a PostenScoringServiceZuordnung strategy, called through
            // the IUmsatzzuordnungService interface.
            logger.ProgressLog(ZahlungResources.ZahlungsverwaltungController_String_Umsaetze_Zuordnen, 0);
            ((IUmsatzzuordnungService)new UmsatzzuordnungService(logger, zuweisungStrategy: new PostenScoringServiceZuordnung()))
                .Run(umsätze);
            logger.ProgressLog(ZahlungResources.ZahlungsverwaltungController_String_Umsaetze_Abgeschlossen, 100);
        }

        private void ActionManuellZuweisenOnRun(object sender, ActionRunEventArgs<IList<UmsatzViewModel>> actionRunEventArgs)
        {
            // Only visible transactions that are not direct debits (Einzug) and whose status is
            // NichtDefiniert are opened, one dialog at a time. All others are skipped silently.
            foreach (var umsatz in actionRunEventArgs.Element.Where(item => item.Sichtbar && item.Entity.Buchungstyp != ZahlungsabgleichUmsatzBuchungstyp.Einzug && item.Entity.Status == ZahlungsabgleichUmsatzstatus.NichtDefiniert))
            {
                // A session manager is created per transaction id and disposed when that
                // transaction's dialog closes.
                using (var manager = new Classes.UniqueSessionManager.UniqueUmsatzuebersichtDetailsSessionManager(umsatz.Id))
                {
                    // StartSession returning false means another user is already editing this
                    // transaction. The details dialog then opens read-only, after a message that
                    // says so.
                    var readWrite = manager.StartSession();

                    var controller = readWrite
                        ? UmsatzuebersichtDetailsController.CreateReadWrite(umsatz.Entity, new ZahlungFactory(new KontoRepository()))
                        : UmsatzuebersichtDetailsController.CreateReadOnly(umsatz.Entity, new ZahlungFactory(new KontoRepository()));

                    if (!readWrite)
                    {
                        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                            ZahlungResources.ZahlungsverwaltungController_ActionManuellZuweisenOnRun_Der_Umsatz_wird_bereits_von_einem_anderen_Benutzer_bearbeitet__Er_wird_schreibgeschützt_geöffnet_);
                    }

                    // The flag uses the full selection count, before filtering. For example, with
                    // three rows selected and one filtered out, both dialogs get true. Cancel in
                    // any dialog stops the loop, and the remaining transactions are not opened.
                    if (controller.Execute(actionRunEventArgs.Element.Count > 1) == System.Windows.Forms.DialogResult.Cancel)
                        break;
                }
            }

            // The list is refreshed after the loop, including when it ended through Cancel.
            this.DataSource.UmsatzlisteDataSource.Refresh();
        }

        private void ActionKontoAbgleichenOnRun(object sender, ActionRunEventArgs<ZahlungsabgleichStartenParameter> args)
        {
            // Importing transactions for an account requires AccZahlungsabgleich.
            if (!Rechte.CheckRecht(BenutzerRecht.AccZahlungsabgleich))
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMissingAccessAuthorization(BenutzerRecht.AccZahlungsabgleich);
                return;
            }

            // The logger is disposed as soon as Abgleichen returns, before the list refresh.
            using (var logger = LoggerFactory.CreateDefaultZahlungsabgleich())
            {
                this.Abgleichen(args.Element, logger);
            }

            this.DataSource.UmsatzlisteDataSource.Refresh();
        }

        private void ActionBuchungSichtbarSetzenOnRun(object sender, ActionRunEventArgs<IList<UmsatzViewModel>> actionRunEventArgs)
        {
            // Both visibility actions share BuchungSichtbarkeitSetzen and differ only in the
            // target value.
            this.BuchungSichtbarkeitSetzen(actionRunEventArgs.Element, true);
        }

        private void ActionBuchungUnsichtbarSetzenOnRun(object sender, ActionRunEventArgs<IList<UmsatzViewModel>> actionRunEventArgs)
        {
            this.BuchungSichtbarkeitSetzen(actionRunEventArgs.Element, false);
        }

        private void BuchungSichtbarkeitSetzen(IList<UmsatzViewModel> umsätze, bool sichtbar)
        {
            // Changing visibility is guarded by AccZahlungsabgleichUebersicht, the same right as
            // automatic assignment.
            if (!Rechte.CheckRecht(BenutzerRecht.AccZahlungsabgleichUebersicht))
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMissingAccessAuthorization(BenutzerRecht.AccZahlungsabgleichUebersicht);
                return;
            }

            // Only rows whose visibility differs from the target are updated. For example, making
            // five selected rows visible when two already are produces three updates. Each update
            // starts from CreateForUpdate with the row Id and sets nSichtbar.
            var updates = umsätze
                .Where(umsatz => umsatz.Sichtbar != sichtbar)
                .Select(umsatz =>
                {
                    var base_ = cylatroZahlungsabgleichumsatzBase.CreateForUpdate(umsatz.Id);
                    base_.nSichtbar = sichtbar;
                    return base_;
                })
                .ToList();

            try
            {
                // All changes go to the database in one Update call. An error is shown, and the
                // list is refreshed in either case.
                DB.ConnectionFactory().Update(updates);
            }
            catch (Exception e)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(e);
            }

            this.DataSource.UmsatzlisteDataSource.Refresh();
        }

        private void Abgleichen(ZahlungsabgleichStartenParameter parameter, LoggerZahlungsabgleich logger)
        {
            // The second argument passes only the default value for its parameter, so nothing
            // beyond the parameter and the logger reaches the service from this controller.
            new ZahlungseingangAbrufService(logger).Run(parameter, default);
        }
    }
}
