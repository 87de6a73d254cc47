/*
 * Drives the global settings dialog. The base class obtains the data source and the form through
 * the two factory overrides, and CreateForm attaches each form action to a handler here. The
 * handlers resolve their services from the dependency resolver on each call. They run maintenance
 * jobs (eBay sync lock removal, FBA invoice correction, Amazon promotion fix, resetting hidden
 * messages, usage consent) or write chosen paths back into the data source. SaveData calls the
 * base save and then shows a confirmation.
 */
using melveFen.Classes;
using melveFen.Classes.Marktplatzverwaltung.Amazon;
using melveFen.Forms.Einstellungen.Globale.LLEinstellungen.DateiEditor;
using melveFen.Forms.Einstellungen.Globale.LLEinstellungen.PfadEditor;
using melveFen.Forms.Einstellungen.Resources;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database.Update.Abstraction.Interfaces;
using CYLATRO.Framework.Core.Attributes;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared;
using CYLATRO.Wawi.Amazon.Contracts.AmazonKorrekturen.ApplicationServices;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Windows.Messages.AutoHide;
using melveFen.WawiKern;
using CYLATRO.Wawi.Stammdaten.Contracts.UsageStatistics.ApplicationServices;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading.Tasks;
using CYLATRO.Database;

namespace melveFen.Forms.Einstellungen.Globale
{
    /// <summary>
    /// Controller für die Globalen-Einstellungen.
    /// </summary>
    [DisplayName("Globale Einstellungen")]
    public class GlobaleEinstellungenController : DialogControllerAsync<GlobaleEinstellungenController, GlobaleEinstellungenForm, GlobaleEinstellungenDataSource>
    {
        /// <summary>
        /// Erstellt eine neue Instanz vom Typ <see cref="GlobaleEinstellungenDataSource"/>.
        /// </summary>
        protected override GlobaleEinstellungenDataSource CreateDatasource()
        {
            return new GlobaleEinstellungenDataSource();
        }

        /// <summary>
        /// Initialisiert und gibt eine neue Instanz des verwendeten Forms zurück.
        /// </summary>
        /// <returns>Formular</returns>
        protected override GlobaleEinstellungenForm CreateForm()
        {
            var form = new GlobaleEinstellungenForm();

            // The form only exposes the actions; what they do lives in the private handlers below,
            // which need this controller's resolver or DataSource.
            form.SyncSperreLoeschenAction.Run += SyncSperreLoeschenActionOnRun;
            form.DurchsuchenLlPdfEinstellungen.Run += DurchsuchenLlPdfEinstellungenOnRun;
            form.DurchsuchenLlAllgemeineEinstellungen.Run += DurchsuchenLlAllgemeineEinstellungenOnRun;
            form.FbaRechnungskorrekturAction.Run += FbaRechnungskorrekturAction;
            form.ResetUserMessageBoxesAction.Run += ResetUserMessageBoxesActionOnRun;
            form.AmazonPromotionKorrekturAction.Run += AmazonPromotionsKorrekturAction;
            form.ShowUsageStatisticsConsent.Run += ShowUsageStatisticsConsent;

            return form;
        }

        /// <summary>
        /// This is async void because it is an event handler, so an exception from the consent
        /// dialog is not caught here. ConfigureAwait(true) resumes on the captured synchronization
        /// context, so any code added after the await runs there.
        /// </summary>
        private async void ShowUsageStatisticsConsent(object sender, EventArgs e)
        {
            var consentDialog = this.GetDependencyResolver().GetInstance<IUsageStatisticsConsentUiService>(); 
            await consentDialog.OpenConsentDialogAsync().ConfigureAwait(true);
        }

        private void ResetUserMessageBoxesActionOnRun(object sender, EventArgs e)
        {
            // All stored auto-hide states are cleared before the confirmation is shown.
            this.GetDependencyResolver().GetInstance<IAutoHideStatusService>().RemoveAllAutoHideStatus();
            this.GetDependencyResolver().GetInstance<IMessageWindowService>()
                .ShowMessage("Alle auf diesem Wawi-Client deaktivierten Meldungen werden wieder angezeigt.");
        }

        private void FbaRechnungskorrekturAction(object sender, EventArgs e)
        {
            // The OK/Cancel question is a guard: any result other than OK returns without building
            // or running the correction service.
            var result = this.GetDependencyResolver().GetInstance<IMessageWindowService>()
                .ShowMessage("Bevor Sie die FBA-Rechnungskorrektur durchführen, sollten Sie ein Backup erstellen.\r\n" +
                "Bitte sorgen Sie dafür, dass während der Korrektur kein Abgleich statt findet und " +
                "niemand mit der Wawi arbeitet. Der Worker sollte ebenfalls ausgeschaltet sein.\r\n\r\n" +
                "Nach der Korrektur wird Ihnen eine Liste mit den korrigierten Gutschriften dargestellt.",
                null
                , MessageBoxButton.OKCancel,
                MessageBoxIcon.Question);

            if (result == DialogResult.OK)
            {
                // The same TaltaTorress feeds both the service's progress object and HandleTask,
                // so the waiting dialog shows the correction's progress.
                var taltaTorress = new TaltaTorress();
                var progress = FbaRetoureInvoiceCorrectionService.CreateProgressByTaltaTorress(taltaTorress);

                // The service gets the current database connection, the progress object and a
                // default message framework. ShowMeldungsframework presents that framework after
                // the run.
                var service = new FbaRetoureInvoiceCorrectionService(
                    DbConnectionManager.Current.GetDbConnection(), 
                    progress, 
                    FbaRetoureInvoiceCorrectionService.CreateDefaultMeldungsFramework())
                {
                    RemoveMagicTOptionsEntry = true
                };

                // The corrected credit list is shown only after HandleTask has returned, through
                // the ShowMeldungsframework call below.
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().HandleTask(() => 
                    service.Run(), 
                    "Fba-Rechnungskorrekturen werden bearbeitet...",
                    "",
                    keepOpen: true, 
                    progress: taltaTorress);

                service.ShowMeldungsframework();
            }
        }

        private void AmazonPromotionsKorrekturAction(object sender, EventArgs e)
        {
            // Returns silently when the WawiCore connection is unavailable or no promotion
            // correction service is registered; TryGetInstance avoids a resolve error in that
            // case.
            if (!WawiCoreConnector.IsAvailable
                || !this.GetDependencyResolver().TryGetInstance<IPromotionsKorrekturWizardService>(out var promotionKorrekturService))
            {
                return;
            }

            promotionKorrekturService.FixAmazonPromotions();
        }

        /// <summary>
        /// Speichert die aktuellen Einstellungen.
        /// </summary>
        protected override void SaveData()
        {
            // The base save runs first, so the confirmation appears only after it returns; if it
            // throws, the message is skipped.
            base.SaveData();
            // The fixed MessageBoxAutoHideKey identifies this notice for the DEACTIVATE_USER
            // auto-hide mode. The same key is used on every save.
            this.GetDependencyResolver()
                .GetInstance<IMessageWindowService>()
                .ShowMessage(
                    GlobaleEinstellungenResources.Message_Save_Settings,
                    null,
                    MessageBoxButton.Ok,
                    MessageBoxIcon.Information,
                    DialogResult.OK,
                    MessageBoxAutoHideMode.DEACTIVATE_USER,
                    new MessageBoxAutoHideKey("GLOBALE_EINSTELLUNGEN_SAVED_HideKey")
                );
        }

        private void SyncSperreLoeschenActionOnRun(object sender, EventArgs eventArgs)
        {
            // Only an OK answer proceeds; Cancel leaves the ebay_synch table as it is.
            if (this.GetDependencyResolver().GetInstance<IMessageWindowService>()
                    .ShowMessage(
                        GlobaleEinstellungenResources.Question_eBay_Synchronisationssperre_Entfernen,
                        null,
                        MessageBoxButton.OKCancel,
                        MessageBoxIcon.Question
                    )
                == DialogResult.OK
               )
            {
                var wawiWindowManager = this.GetDependencyResolver().GetInstance<IMessageWindowService>();
                // The try covers HandleTask and the success message, so if HandleTask throws,
                // ShowError is shown instead of the confirmation.
                try
                {
                    wawiWindowManager.HandleTask(
                        () =>
                        {
                            // string.Format only inserts the fixed table name, giving the
                            // statement "DELETE [ebay_synch]". It has no WHERE clause, so it
                            // removes every row of that table.
                            prireTec.DB.executeCommandSQL(
                                string.Format(CultureInfo.InvariantCulture,
                                    "DELETE {0}",
                                    "[ebay_synch]"));
                        }
                    );

                    this.GetDependencyResolver().GetInstance<IMessageWindowService>()
                        .ShowMessage(GlobaleEinstellungenResources.Message_eBay_Synchronisationssperre_Entfernt);
                }
                catch (Exception ex)
                {
                    wawiWindowManager.ShowError(ex);
                }
            }
        }

        private void DurchsuchenLlAllgemeineEinstellungenOnRun(object sender, EventArgs eventArgs)
        {
            // The editor is seeded with the current path, and its result replaces Pfad
            // unconditionally, whatever GetDateipfad returns.
            var pfadEditorController = new PfadEditorController(DataSource.LlAllgemeineEinstellungen.Pfad);
            DataSource.LlAllgemeineEinstellungen.Pfad = pfadEditorController.GetDateipfad();
        }

        private void DurchsuchenLlPdfEinstellungenOnRun(object sender, EventArgs eventArgs)
        {
            // Same pattern for the PDF program: DateiEditorController starts from the current
            // Programm value, and its result is written back directly.
            var pfadEditorController = new DateiEditorController(DataSource.LlPdfEinstellungen.Programm);
            DataSource.LlPdfEinstellungen.Programm = pfadEditorController.GetDateipfad();
        }
    }
}
