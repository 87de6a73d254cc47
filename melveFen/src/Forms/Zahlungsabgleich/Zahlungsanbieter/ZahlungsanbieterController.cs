/*
 * Runs the dialog for managing payment-provider connections and their accounts. Run lets only
 * admin users open it. CreateForm attaches handlers to four form actions, and UnbindForm detaches
 * them once ShowDialog returns. Adding a provider checks the module licence and rejects
 * duplicates. Editing loads the stored credentials first if none are set. Linking an account moves
 * its transactions, outgoing payments and log entries to another account of the same provider,
 * clearing overlapping transactions first, before the emptied account is removed and the data
 * source is saved.
 */
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Database;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using talteNor.Actions;
using melveFen.Classes;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter.DoppelteTransaktionen;
using melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter.Kontoauswahl;
using prireTec;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter
{
    /// <summary>
    /// The data source holds the list of provider view models (ZahlungsanbieterKontoViewModel) that
    /// the handlers add to, remove from and save.
    /// </summary>
    internal sealed class ZahlungsanbieterController : DialogControllerAsync<ZahlungsanbieterController, ZahlungsanbieterForm, ZahlungsanbieterDataSource>
    {
        /// <summary>
        /// Resolved once from the DI container in the constructor. Every message and confirmation
        /// box in this controller goes through it.
        /// </summary>
        private readonly IMessageWindowService _messageWindowService;

        public ZahlungsanbieterController()
        {
            _messageWindowService = DiContainer.Instance.GetInstance<IMessageWindowService>();
        }

        /// <summary>
        /// Checks the ZahlungsabgleichModule user right. Run does not call this method; it gates on
        /// the Admin flag of the logged-in user instead.
        /// </summary>
        public static bool HatRecht()
        {
            return Rechte.Instance.CheckRecht(BenutzerRecht.ZahlungsabgleichModule);
        }

        [TesterVisible]
        public static void Run()
        {
            // The controller is created before the admin check so that its message service can
            // show the refusal.
            var contoller = new ZahlungsanbieterController();

            if (!BenutzerManager.Current.AngemeldeterBenutzer.Admin)
            {
                contoller._messageWindowService.ShowCustomMessage(
                    ZahlungResources.ZahlungsanbieterController_Adminrechte_Message,
                    ZahlungResources.ZahlungsanbieterController_Adminrechte_Title,
                    new IDialogCommandViewModel[]
                    {
                        DialogCommandViewModel.CloseCommand()
                    }.ToList(),
                    MessageBoxIcon.Information,
                    false
                );

                return;
            }

            // The handlers that CreateForm subscribed are detached as soon as ShowDialog returns.
            contoller.ShowDialog();
            contoller.UnbindForm();
        }

        /// <summary>
        /// The payment-method lookup built here is later handed to each newly added provider view
        /// model through DataSource.ZahlungsartenDictionary.
        /// </summary>
        protected override ZahlungsanbieterDataSource CreateDatasource()
        {
            return new ZahlungsanbieterDataSource(GetZahlungsartDictionary());
        }

        /// <summary>
        /// Each of the four form actions gets one handler here. UnbindForm unsubscribes exactly
        /// these four, so both lists must be changed together.
        /// </summary>
        protected override ZahlungsanbieterForm CreateForm()
        {
            var form = new ZahlungsanbieterForm();

            form.PaymentProviderAddAction.Run += PaymentProviderAddActionOnRun;
            form.PaymentProviderEditAction.Run += PaymentProviderEditActionOnRun;
            form.PaymentProviderDeleteAction.Run += PaymentProviderDeleteActionOnRun;
            form.AccountLinkAction.Run += AccountLinkActionOnRun;

            return form;
        }

        private void UnbindForm()
        {
            // Form is null if it was never created, and then there is nothing to unsubscribe.
            if (Form == null)
            {
                return;
            }

            Form.PaymentProviderAddAction.Run -= PaymentProviderAddActionOnRun;
            Form.PaymentProviderEditAction.Run -= PaymentProviderEditActionOnRun;
            Form.PaymentProviderDeleteAction.Run -= PaymentProviderDeleteActionOnRun;
            Form.AccountLinkAction.Run -= AccountLinkActionOnRun;
        }

        /// <summary>
        /// Builds a read-only lookup from payment-method key to list item, reading every row
        /// through ixdaZaList.FindAll.
        /// </summary>
        public static IReadOnlyDictionary<int, ListViewZahlungsart> GetZahlungsartDictionary()
        {
            var zahlungsarten = ixdaZaList.FindAll();
            // With no payment methods, a single placeholder entry carrying a message text is added
            // so the lookup is never empty. The placeholder keeps the default kZahlungsart of a
            // new ixdaZa.
            if (zahlungsarten.Count == 0)
            {
                zahlungsarten.Add(new ixdaZa
                {
                    cName = ZahlungResources.ZahlungsanbieterUnterkontoViewModel_ZahlungsanbieterUnterkontoViewModel_Keine_Zahlungsarten_vorhanden
                });
            }

            // Keyed by kZahlungsart. ToDictionary throws if two rows share a key.
            return zahlungsarten
                .Select(item => new ListViewZahlungsart(item))
                .ToDictionary(x => x.Zahlungsart.kZahlungsart, x => x);
        }

        /// <summary>
        /// Handles an account that could not be matched to any account reported by the provider.
        /// Only the first selected account is used. The user chooses to link it, delete it or
        /// cancel.
        /// </summary>
        private void AccountLinkActionOnRun(object sender, ActionRunEventArgs<System.Collections.Generic.IList<ZahlungsanbieterUnterkontoViewModel>> e)
        {
            var selectedAccount = e.Element.FirstOrDefault();
            if (selectedAccount == null)
            {
                return;
            }

            var nachricht = $"Das Konto konnte keinem der Konten, welche über die Schnittstelle des Zahlungsanbieters gemeldet wurden, zugeordnet werden:\r\n\r\nKontobezeichnung: {selectedAccount.Bezeichnung}\r\n\r\nInterne Kontoidentifikation: {selectedAccount.KontoIdentifikation}\r\n\r\nMöchten Sie das Konto mit einem der gemeldeten Konten vom Zahlungsanbieter verknüpfen oder möchten Sie das Konto aus CYLATRO-Wawi löschen?";

            var linkCommand = new DialogCommandViewModel("Verknüpfen", null);
            var deleteCommand = new DialogCommandViewModel("Löschen", null);
            var cancelCommand = DialogCommandViewModel.CancelCommand();

            var buttons = new List<IDialogCommandViewModel>
            {
                linkCommand,
                deleteCommand,
                cancelCommand
            };

            var messageBoxResult = _messageWindowService.ShowCustomMessage(nachricht, "Konto verknüpfen oder löschen?", buttons, MessageBoxIcon.Question);
            // The result is compared by reference against the three command instances created
            // above. A result matching none of them does nothing.
            if (messageBoxResult == cancelCommand)
            {
                return;
            }

            if (messageBoxResult == linkCommand)
            {
                // The candidates are the same provider's sub-accounts that are linked to the
                // provider. The account the user picks becomes the target of the move. Null means
                // the picker was cancelled.
                var toLink = KontoauswahlController
                    .Run(selectedAccount.PaymentProviderViewModel.Unterkonten.Where(x => x.IsLinkedToProvider).Select(x => x.AccountEntity).ToList());
                if (toLink == null)
                {
                    return;
                }

                // The SQL below works directly on a new database connection, so unsaved dialog
                // edits are saved first. Declining aborts the link before any change.
                if (DataSource.HasChanged)
                {
                    var nachrichtUnsavedChanges = "Bevor das Konto mit einem anderen Konto verknüpft werden kann, müssen zuerst alle Änderungen, die Sie im Zahlungsanbieter-Dialog vorgenommen haben, gespeichert werden.\r\n\r\nMöchten Sie Ihre Änderungen jetzt speichern und fortfahren?";

                    if (_messageWindowService.ShowMessage(nachrichtUnsavedChanges, "Konto verknüpfen", MessageBoxButton.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }

                    DataSource.SyncToDatabase();
                }

                using (var dbConnection = new DatabaseConnection())
                using (var transaction = dbConnection.BeginBatch())
                {
                    // The selected (unlinked) account fills the Alt parameter and the chosen
                    // account fills the Neu parameter. This holds in all three queries.
                    var idToUpdateTo = selectedAccount.AccountEntity.Id;
                    var idToUpdateFrom = toLink.Id;

                    // Returns 1 if some transaction ID exists on both accounts and the old
                    // account's row for it is referenced by a tZahlung payment.
                    var hasDuplicates = transaction.ExecuteScalar<bool>(@"
SELECT
    CONVERT(
               BIT,
               CASE
                   WHEN EXISTS
                        (
                            SELECT *
                            FROM dbo.tZahlungsabgleichUmsatz AS umsatzAlt
                            JOIN dbo.tZahlungsabgleichUmsatz AS umsatzNeu ON umsatzNeu.cTransaktionID = umsatzAlt.cTransaktionID
                            JOIN dbo.tZahlung ON tZahlung.kZahlungsabgleichUmsatz = umsatzAlt.kZahlungsabgleichUmsatz
                            WHERE umsatzAlt.kZahlungsabgleichKonto = @kZahlungsabgleichKontoAlt
                                  AND umsatzNeu.kZahlungsabgleichKonto = @kZahlungsabgleichKontoNeu
                        )
                       THEN 1
                   ELSE 0
               END
           ) AS ZahlungAusDoppelterTransaktionExists;", new {kZahlungsabgleichKontoAlt = idToUpdateTo, kZahlungsabgleichKontoNeu = idToUpdateFrom});

                    // Only in that case is the user asked to confirm. A false answer returns
                    // before the cleanup and move statements run.
                    if (hasDuplicates)
                    {
                        var goOn = DoppelteTransaktionenController.Run(idToUpdateTo, idToUpdateFrom);
                        if (!goOn)
                        {
                            return;
                        }
                    }

                    // For every transaction ID present on both accounts, the old account's row is
                    // removed. Example: old row 10 and new row 20 share an ID, giving the pair
                    // (10, 20). tZahlung and tAuftragkosten references to 10 become NULL,
                    // tZahlungsabgleichAusgang references to 10 become 0, and row 10 is deleted
                    // while row 20 stays. kZahlungsabgleichUmsatzAlt is the primary key, so an old
                    // row matching several new rows makes the insert fail. The temp table is
                    // dropped first in case it already exists in the session.
                    transaction.ExecuteNonQuery(@"
IF OBJECT_ID('tempdb..#DoppelteTransaktion') IS NOT NULL
BEGIN
    DROP TABLE #DoppelteTransaktion;
END;

CREATE TABLE #DoppelteTransaktion
(
    kZahlungsabgleichUmsatzAlt INT PRIMARY KEY,
    kZahlungsabgleichUmsatzNeu INT NOT NULL
);

INSERT INTO #DoppelteTransaktion
(
    kZahlungsabgleichUmsatzAlt, kZahlungsabgleichUmsatzNeu
)
SELECT
    umsatzAlt.kZahlungsabgleichUmsatz,
    umsatzNeu.kZahlungsabgleichUmsatz
FROM dbo.tZahlungsabgleichUmsatz AS umsatzAlt
JOIN dbo.tZahlungsabgleichUmsatz AS umsatzNeu ON umsatzNeu.cTransaktionID = umsatzAlt.cTransaktionID
WHERE umsatzAlt.kZahlungsabgleichKonto = @kZahlungsabgleichKontoAlt
      AND umsatzNeu.kZahlungsabgleichKonto = @kZahlungsabgleichKontoNeu;

UPDATE dbo.tZahlung
SET tZahlung.kZahlungsabgleichUmsatz = NULL
FROM dbo.tZahlung
JOIN #DoppelteTransaktion ON #DoppelteTransaktion.kZahlungsabgleichUmsatzAlt = tZahlung.kZahlungsabgleichUmsatz;

UPDATE
    dbo.tZahlungsabgleichAusgang
SET
    tZahlungsabgleichAusgang.kZahlungsabgleichUmsatzEingang = 0
FROM dbo.tZahlungsabgleichAusgang
JOIN #DoppelteTransaktion ON #DoppelteTransaktion.kZahlungsabgleichUmsatzAlt = tZahlungsabgleichAusgang.kZahlungsabgleichUmsatzEingang;

UPDATE
    dbo.tZahlungsabgleichAusgang
SET
    tZahlungsabgleichAusgang.kZahlungsabgleichUmsatzAusgang = 0
FROM dbo.tZahlungsabgleichAusgang
JOIN #DoppelteTransaktion ON #DoppelteTransaktion.kZahlungsabgleichUmsatzAlt = tZahlungsabgleichAusgang.kZahlungsabgleichUmsatzAusgang;

UPDATE Verkauf.tAuftragkosten
SET tAuftragkosten.kZahlungsabgleichUmsatz = NULL
FROM Verkauf.tAuftragkosten
JOIN #DoppelteTransaktion ON #DoppelteTransaktion.kZahlungsabgleichUmsatzAlt = tAuftragkosten.kZahlungsabgleichUmsatz;

DELETE dbo.tZahlungsabgleichUmsatz
FROM dbo.tZahlungsabgleichUmsatz
JOIN #DoppelteTransaktion ON #DoppelteTransaktion.kZahlungsabgleichUmsatzAlt = tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz;
", new { kZahlungsabgleichKontoAlt = selectedAccount.AccountEntity.Id, kZahlungsabgleichKontoNeu = toLink.Id });

                    // With the overlaps gone, every remaining row of the old account is reassigned
                    // to the target in four tables: transactions, outgoing payments and both log
                    // tables.
                    transaction.ExecuteNonQuery(@"
UPDATE dbo.tZahlungsabgleichUmsatz
SET kZahlungsabgleichKonto = @kZahlungsabgleichKontoNeu
WHERE tZahlungsabgleichUmsatz.kZahlungsabgleichKonto = @kZahlungsabgleichKontoAlt

UPDATE dbo.tZahlungsabgleichAusgang
SET kZahlungsabgleichKonto = @kZahlungsabgleichKontoNeu
WHERE tZahlungsabgleichAusgang.kZahlungsabgleichKonto = @kZahlungsabgleichKontoAlt

UPDATE dbo.tZahlungsabgleichLogeintrag
SET kZahlungsabgleichKonto = @kZahlungsabgleichKontoNeu
WHERE tZahlungsabgleichLogeintrag.kZahlungsabgleichKonto = @kZahlungsabgleichKontoAlt

UPDATE dbo.tZahlungsausgangLogeintrag
SET kZahlungsabgleichKonto = @kZahlungsabgleichKontoNeu
WHERE tZahlungsausgangLogeintrag.kZahlungsabgleichKonto = @kZahlungsabgleichKontoAlt", new { kZahlungsabgleichKontoAlt = selectedAccount.AccountEntity.Id, kZahlungsabgleichKontoNeu = toLink.Id });
                }

                // The emptied account is removed from its provider's view model, and that removal
                // is saved right away.
                selectedAccount.PaymentProviderViewModel.RemoveUnterkonto(selectedAccount);
                DataSource.SyncToDatabase();

                Form.RefreshAccounts();

                return;
            }

            if (messageBoxResult == deleteCommand)
            {
                // Deleting only removes the account from its provider's view model and refreshes
                // the list. Nothing in this branch writes to the database.
                var nachrichtDelete = "Folgende Daten mit Bezug zum markierten Konto werden ebenfalls aus CYLATRO-Wawi gelöscht:\r\n\r\n1. Alle Kontobewegungen, die über den Zahlungsabgleich in CYLATRO-Wawi übertragen wurden\r\n2. Alle Informationen zu zugewiesenen Zahlungen, die in einem Auftrag hinterlegt wurden (die Zahlung bleibt jedoch gesetzt und der Auftrag befindet sich weiterhin im Status \"bezahlt\")\r\n3. Alle Informationen zu Zahlungsausgängen, die in CYLATRO-Wawi erstellt, jedoch noch nicht gesendet wurden\r\n4. Alle Informationen zu Zahlungen, die über CYLATRO-Wawi gesendet wurden\r\n\r\nMöchten Sie das Konto und alle zugehörigen Informationen wirklich aus CYLATRO-Wawi löschen?";
                if (_messageWindowService.ShowMessage(nachrichtDelete, "Konto löschen", MessageBoxButton.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    return;
                }

                selectedAccount.PaymentProviderViewModel.RemoveUnterkonto(selectedAccount);
                Form.RefreshAccounts();
            }
        }

        private void PaymentProviderDeleteActionOnRun(object sender, ActionRunEventArgs<System.Collections.Generic.IList<ZahlungsanbieterKontoViewModel>> args)
        {
            // With no selection the handler does nothing.
            if (args.Element != null)
            {
                var nachricht = $"Folgende Daten mit Bezug zum markierten Zahlungsanbieter/zur markierten Bank werden ebenfalls aus CYLATRO-Wawi gelöscht:{Environment.NewLine}\r\n1. Alle zugehörigen Konten\r\n2. Alle Kontobewegungen, die über den Zahlungsabgleich in CYLATRO-Wawi übertragen wurden\r\n3. Alle Informationen zu zugewiesenen Zahlungen, die in einem Auftrag hinterlegt wurden (die Zahlung bleibt jedoch gesetzt und der Auftrag befindet sich weiterhin im Status \"bezahlt\")\r\n4. Alle Informationen zu Zahlungsausgängen, die in CYLATRO - Wawi erstellt, jedoch noch nicht gesendet wurden\r\n5. Alle Informationen zu Zahlungen, die über CYLATRO - Wawi gesendet wurden{Environment.NewLine}\r\nMöchten Sie den Zahlungsanbieter / die Bank und alle zugehörigen Informationen wirklich aus CYLATRO - Wawi löschen ? ";

                // Only an explicit No cancels. Any other result goes on to remove all selected
                // providers from the data source.
                if (_messageWindowService.ShowMessage(nachricht, "Zahlungsanbieter löschen", MessageBoxButton.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                DataSource.RemoveAll(args.Element);
            }
        }

        /// <summary>
        /// The licence is checked before the module's own setup is shown. Anlegen receives the form
        /// and returns whether setup succeeded. Only then is a view model with a new module entity
        /// built.
        /// </summary>
        private void PaymentProviderAddActionOnRun(object sender, ActionRunEventArgs<IZahlungsabgleichModul> actionRunEventArgs)
        {
            var modul = actionRunEventArgs.Element;

            if (!KontoRepository.HasValidLicense(modul))
            {
                var caption = ZahlungResources.ZahlungsanbieterController_ListItemAddActionOnRun_Sie_haben_noch_keine_Lizenz_für_das_Zahlungsmodul_aktiviert_;
                var text = ZahlungResources.ZahlungsanbieterController_ListItemAddActionOnRun_;
                _messageWindowService.ShowMessage(text, caption, MessageBoxButton.OK, MessageBoxIcon.Information);
                return;
            }

            if (modul.Anlegen(Form))
            {
                var added = new ZahlungsanbieterKontoViewModel(new cylatroZahlungsabgleichmodul(), actionRunEventArgs.Element, DataSource.ZahlungsartenDictionary);

                // The new module is flagged dirty, as the edit handler does after a successful
                // change.
                added.Modul.IsDirty = true;

                // CheckDuplicates decides whether the new entry is added to the data source or
                // rejected with a message.
                CheckDuplicates(added);
            }
        }

        private void PaymentProviderEditActionOnRun(object sender, ActionRunEventArgs<ZahlungsanbieterKontoViewModel> args)
        {
            var modul = args.Element.Modul;
            
            // Credentials are loaded from the secure vault only when they are not set yet. If the
            // lookup fails they become an empty string, so they are no longer null and the vault
            // is not asked again for this module.
            if (modul.Credentials == null)
            {
                // A using declaration: the logger is disposed at the end of this if block.
                using var logger = LoggerFactory.CreateForCredentialManagerGui();
                modul.Credentials = ZahlungsabgleichSecureVaultCredentialManager.Instance.TryGetCredentials(modul, logger, out var cred) ? cred : string.Empty;
            }

            // Bearbeiten receives the form and returns whether the edit was confirmed. Only then
            // is the module marked dirty and its sub-accounts, bound properties and account list
            // refreshed.
            if (modul.Bearbeiten(Form))
            {
                modul.IsDirty = true;
                args.Element.RefreshUnterkonten();

                args.Element.RaisePropertiesChanged();
                Form.RefreshAccounts();
            }
        }

        /// <summary>
        /// Looks for the new entry in two places: the entries already in the data source, saved or
        /// not, and the active modules returned by KontoRepository.
        /// </summary>
        private void CheckDuplicates(ZahlungsanbieterKontoViewModel neuesKonto)
        {
            // A match needs an equal instance name, ignoring case, and an equal ModulId. For
            // example, "Shop" and "shop" with the same ModulId count as the same account.
            var existing = DataSource.FirstOrDefault(vm =>
                String.Equals(vm.ModulInstanceName, neuesKonto.ModulInstanceName, StringComparison.OrdinalIgnoreCase) &&
                Equals(vm.Modul.ModulId, neuesKonto.Modul.ModulId));

            var allActiveModules = new KontoRepository().GetAktiveModule();

            // Check for the same type of module
            var exists = allActiveModules.FirstOrDefault(item =>
                String.Equals(item.InstanceName, neuesKonto.ModulInstanceName, StringComparison.OrdinalIgnoreCase) &&
                String.Equals(item.ModulId.ToString(), neuesKonto.Modul.ModulId.ToString(), StringComparison.OrdinalIgnoreCase));

            // The entry is added only if neither lookup finds a match. Otherwise a message is
            // shown and the new view model is not added.
            if (existing is null && exists is null)
            {
                DataSource.Add(neuesKonto);
            }
            else
            {
                _messageWindowService.ShowMessage(ZahlungResources.ZahlungsanbieterController_CheckDuplicates_Sie_haben_dieses_Konto_bereits_eingerichtet_, false);
            }
        }
    }
}
