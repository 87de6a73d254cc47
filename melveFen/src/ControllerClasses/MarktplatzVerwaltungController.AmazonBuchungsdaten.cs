/*
 * Handles the booking-data and offer actions of the marketplace administration controller: manual
 * processing of a single VCS or VCS Lite record, the correction wizard for selected or all failed
 * records, opening a VCS invoice URL, and editing or ending SCX offers. The manual-processing
 * handlers resolve an invoice creation service and route its log events into a VCS self-invoice
 * logger for the record's user. They then pick invoice or credit-note processing by document type
 * and identifier kind, refresh the grid, and open the resulting external document when an id above
 * zero comes back. The correction handlers filter records by severity, pass them through
 * AmazonBuchungsdatenService.GetFailed and show the matching wizard before refreshing. Ending
 * offers first asks for confirmation, then ends the offers shop by shop.
 */
using talteNor.Actions;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging;
using melveFen.Classes.Tools;
using melveFen.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Models;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace melveFen.ControllerClasses
{
    public partial class MarktplatzVerwaltungController : VerwaltungBase<Forms.Marktplatzverwaltung.CommonForms.MarktplatzVerwaltungForm, Forms.Marktplatzverwaltung.CommonModels.MarktplatzVerwaltungDatasource>
    {
        /// <summary>
        /// Runs manual processing for one VCS Lite booking record; any selection other than exactly
        /// one record, including an empty one, is ignored without a message.
        /// </summary>
        private void ActionAmazonVcsLiteBuchungsdatenActionManuellVerarbeitenOnRun(object sender, ActionRunEventArgs<IList<VcsLiteBuchungsdatenViewModel>> e)
        {
            if (e.Element.Count != 1)
            {
                return;
            }

            VcsLiteBuchungsdatenViewModel vcsLiteBuchungsdaten = e.Element.First();

            // Stays 0 unless one of the four processing branches runs; a document type that is
            // neither Invoice nor CreditNote leaves it at 0, so no document dialog opens
            // afterwards.
            int extId = 0;

            // Resolves the VCS Lite creation service, which differs from the VCS service used by
            // the handler further down; both are reached through the same invoice service
            // interface.
            var vcsLiteInvoiceCreationService = this.GetInstanceResolver().GetInstance<CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Buchungsdaten.IAmazonInvoiceService>().VcsLiteService.CreationService;

            CYLATRO.Data.Contracts.Keys.AmazonUserKey amazonUserId = new(vcsLiteBuchungsdaten.UserId);

            // The logger is disposed at the end of this block, after processing and the grid
            // refresh, so log events raised during processing reach it while it is still open.
            using (LoggerVCSSelfInvoice logger = LoggerFactory.CreateDefaultVCSSelfInvoice())
            {
                // Tags the log output with the record's user id before any processing starts.
                logger.LoggingInfo = new LoggingInfo(vcsLiteBuchungsdaten.UserId);
                // Forwards each log event of the creation service to the logger; the lambda
                // captures this logger instance.
                vcsLiteInvoiceCreationService.LogChanged += (_, args) => logger.Convert(args);

                // The identifier kind decides which key is passed on: the invoice number when this
                // flag is set, otherwise the transaction id.
                if (vcsLiteBuchungsdaten.IsIdentifierInvoiceNumber)
                {
                    switch (vcsLiteBuchungsdaten.DocumentType)
                    {
                        case CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Documents.AmazonDocumentType.Invoice:
                            // Invoices and credit notes go to different service methods; the third
                            // argument passes the record's flag to ignore errors when processing
                            // manually.
                            extId = vcsLiteInvoiceCreationService.ProcessInvoices(amazonUserId,
                                                                                  new CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.AmazonInvoiceNumber(vcsLiteBuchungsdaten.InvoiceNumber),
                                                                                  vcsLiteBuchungsdaten.IgnoriereFehlerVerarbeiteManuell);

                            break;
                        case CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Documents.AmazonDocumentType.CreditNote:
                            extId = vcsLiteInvoiceCreationService.ProcessInvoiceCorrections(amazonUserId,
                                                                                            new CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.AmazonInvoiceNumber(vcsLiteBuchungsdaten.InvoiceNumber),
                                                                                            vcsLiteBuchungsdaten.IgnoriereFehlerVerarbeiteManuell);

                            break;
                    }
                }
                else
                {
                    switch (vcsLiteBuchungsdaten.DocumentType)
                    {
                        case CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Documents.AmazonDocumentType.Invoice:
                            // Same split by document type as above, but keyed by the transaction
                            // id instead of the invoice number.
                            extId = vcsLiteInvoiceCreationService.ProcessInvoices(amazonUserId,
                                                                                  new CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.AmazonTransaktionId(vcsLiteBuchungsdaten.TransactionId),
                                                                                  vcsLiteBuchungsdaten.IgnoriereFehlerVerarbeiteManuell);

                            break;
                        case CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Documents.AmazonDocumentType.CreditNote:
                            extId = vcsLiteInvoiceCreationService.ProcessInvoiceCorrections(amazonUserId,
                                                                                            new CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.AmazonTransaktionId(vcsLiteBuchungsdaten.TransactionId),
                                                                                            vcsLiteBuchungsdaten.IgnoriereFehlerVerarbeiteManuell);

                            break;
                    }
                }

                // Reloads the VCS Lite grid inside the logger scope, whether or not processing
                // returned an id.
                DataSource.AmazonBuchungsdatenDatasource.VcsLiteBuchungsdaten.Refresh();
            }

            //Damit man im kleinen Dialog bleibt wenn man mal nur eine Rechnung bearbeitet und der Vorgang Erfolgreich durchlief so wird der Dialog für den Beleg geöffnet
            if (extId > 0)
            {
                // Opens the details dialog for the external document id returned by the processing
                // call.
                this.GetInstanceResolver()
                    .GetInstance<CYLATRO.Wawi.Verkaufsverwaltung.Contracts.ExterneRechnungsdetails.IExternerBelegDetailsDialogService>()
                    .ShowExternenBeleg(extId);
            }
        }

        /// <summary>
        /// Opens the correction wizard for the records selected in the VCS Lite grid.
        /// </summary>
        private void ActionAmazonVcsLiteBuchungsdatenKorrekturAusgewaehlteOnRun(object sender, ActionRunEventArgs<IList<VcsLiteBuchungsdatenViewModel>> e)
        {
            ActionAmazonVcsLiteKorrektur(e.Element);
        }

        /// <summary>
        /// Loads all failed VCS Lite records and opens the correction wizard for them.
        /// </summary>
        private void ActionAmazonVcsLiteBuchungsdatenKorrekturAlleOnRun(object sender, EventArgs eventArgs)
        {
            // If the loading task does not assign it, the list stays empty and the correction step
            // below ends with the no-failed-documents message.
            List<VcsLiteBuchungsdatenViewModel> failedData = new();
            // The load runs through the message window service together with a loading message;
            // the lambda assigns the result to the captured list.
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().HandleTask(() => failedData = DataSource.AmazonBuchungsdatenDatasource.VcsLiteBuchungsdaten.GetAllFailedData().ToList(),
                                                                                         MarktplatzAmazonResources.AmazonBuchungsdaten_Messagebox_FehlerhafteBelegeWerdenGeladen);

            ActionAmazonVcsLiteKorrektur(failedData);
        }

        /// <summary>
        /// Shared correction path for selected and all VCS Lite records: only records with
        /// Schweregrad above 0 are passed to GetFailed. Example: three records with Schweregrad 0,
        /// 2 and 1 leave two candidates for GetFailed.
        /// </summary>
        private void ActionAmazonVcsLiteKorrektur(IList<VcsLiteBuchungsdatenViewModel> entities)
        {
            var buchungsdatenFailedList = ControllerClasses.Amazon.AmazonBuchungsdatenService.GetFailed(entities.Where(item => item.Schweregrad > 0).ToList()).ToList();

            // Stops with an informational message when nothing remains, so the wizard is never
            // opened with an empty list.
            if (buchungsdatenFailedList.Count == 0)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(MarktplatzAmazonResources.AmazonBuchungsdaten_Messagebox_Keine_Fehlerhaften_Belege, false);
                return;
            }

            // Passes the data source connection and a copy of the failed list to the VCS Lite
            // correction wizard.
            this.GetInstanceResolver()
                .GetInstance<CYLATRO.Wawi.Amazon.Contracts.BuchungsdatenKorrekturWizard.IVcsLiteKorrekturWizardService>()
                .Show(DataSource.AmazonBuchungsdatenDatasource.Connection,
                      buchungsdatenFailedList.ToList());

            // Reloads the grid after the wizard's Show call returns, so corrections made there
            // become visible.
            DataSource.AmazonBuchungsdatenDatasource.VcsLiteBuchungsdaten.Refresh();
        }

        /// <summary>
        /// VCS counterpart of the selected-records correction action.
        /// </summary>
        private void ActionAmazonVcsBuchungsdatenKorrekturAusgewaehlteOnRun(object sender, ActionRunEventArgs<IList<VcsBuchungsdatenViewModel>> e)
        {
            ActionAmazonVcsKorrektur(e.Element);
        }

        /// <summary>
        /// VCS counterpart of the correct-all action; it loads failed records from the VCS grid
        /// data instead of the VCS Lite one.
        /// </summary>
        private void ActionAmazonVcsBuchungsdatenKorrekturAlleOnRun(object sender, EventArgs eventArgs)
        {
            List<VcsBuchungsdatenViewModel> failedData = new();
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().HandleTask(() => failedData = DataSource.AmazonBuchungsdatenDatasource.VcsBuchungsdaten.GetAllFailedData().ToList(),
                                                                                         MarktplatzAmazonResources.AmazonBuchungsdaten_Messagebox_FehlerhafteBelegeWerdenGeladen);

            ActionAmazonVcsKorrektur(failedData);
        }

        /// <summary>
        /// Same severity filter and empty-list handling as the VCS Lite correction, but opens the
        /// VCS correction wizard and refreshes the VCS grid.
        /// </summary>
        private void ActionAmazonVcsKorrektur(IList<VcsBuchungsdatenViewModel> entities)
        {
            var buchungsdatenFailedList = ControllerClasses.Amazon.AmazonBuchungsdatenService.GetFailed(entities.Where(item => item.Schweregrad > 0).ToList()).ToList();

            if (buchungsdatenFailedList.Count == 0)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(MarktplatzAmazonResources.AmazonBuchungsdaten_Messagebox_Keine_Fehlerhaften_Belege, false);
                return;
            }

            this.GetInstanceResolver()
                .GetInstance<CYLATRO.Wawi.Amazon.Contracts.BuchungsdatenKorrekturWizard.IVcsKorrekturWizardService>()
                .Show(DataSource.AmazonBuchungsdatenDatasource.Connection,
                      buchungsdatenFailedList.ToList());

            DataSource.AmazonBuchungsdatenDatasource.VcsBuchungsdaten.Refresh();
        }

        /// <summary>
        /// Manual processing for one VCS record; mirrors the VCS Lite handler except that it uses
        /// the VCS creation service and the record's VatInvoiceNumber as invoice number.
        /// </summary>
        private void ActionAmazonVcsBuchungsdatenManuellVerarbeitenOnRun(object sender, ActionRunEventArgs<IList<VcsBuchungsdatenViewModel>> e)
        {
            if (e.Element.Count != 1)
            {
                return;
            }

            VcsBuchungsdatenViewModel vcsBuchungsdaten = e.Element.First();

            int extId = 0;

            // Resolves the VCS creation service rather than the VCS Lite one.
            var vcsInvoiceCreationService = this.GetInstanceResolver().GetInstance<CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Buchungsdaten.IAmazonInvoiceService>().VcsService.CreationService;

            CYLATRO.Data.Contracts.Keys.AmazonUserKey amazonUserId = new(vcsBuchungsdaten.UserId);

            // Same logger scope as in the VCS Lite handler: log events of the service are
            // converted while processing runs.
            using (LoggerVCSSelfInvoice logger = LoggerFactory.CreateDefaultVCSSelfInvoice())
            {
                logger.LoggingInfo = new LoggingInfo(vcsBuchungsdaten.UserId);
                vcsInvoiceCreationService.LogChanged += (_, args) => logger.Convert(args);

                // Invoice number key when the record is identified by invoice number, otherwise
                // transaction id key.
                if (vcsBuchungsdaten.IsIdentifierInvoiceNumber)
                {
                    switch (vcsBuchungsdaten.DocumentType)
                    {
                        case CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Documents.AmazonDocumentType.Invoice:
                            // VatInvoiceNumber, not InvoiceNumber, builds the invoice number key
                            // for VCS records.
                            extId = vcsInvoiceCreationService.ProcessInvoices(amazonUserId,
                                                                              new CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.AmazonInvoiceNumber(vcsBuchungsdaten.VatInvoiceNumber),
                                                                              vcsBuchungsdaten.IgnoriereFehlerVerarbeiteManuell);

                            break;
                        case CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Documents.AmazonDocumentType.CreditNote:
                            extId = vcsInvoiceCreationService.ProcessInvoiceCorrections(amazonUserId,
                                                                                        new CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.AmazonInvoiceNumber(vcsBuchungsdaten.VatInvoiceNumber),
                                                                                        vcsBuchungsdaten.IgnoriereFehlerVerarbeiteManuell);

                            break;
                    }
                }
                else
                {
                    switch (vcsBuchungsdaten.DocumentType)
                    {
                        case CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Documents.AmazonDocumentType.Invoice:
                            // Transaction id path, split by document type like the invoice number
                            // path.
                            extId = vcsInvoiceCreationService.ProcessInvoices(amazonUserId,
                                                                              new CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.AmazonTransaktionId(vcsBuchungsdaten.TransactionId),
                                                                              vcsBuchungsdaten.IgnoriereFehlerVerarbeiteManuell);

                            break;
                        case CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Documents.AmazonDocumentType.CreditNote:
                            extId = vcsInvoiceCreationService.ProcessInvoiceCorrections(amazonUserId,
                                                                                        new CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.AmazonTransaktionId(vcsBuchungsdaten.TransactionId),
                                                                                        vcsBuchungsdaten.IgnoriereFehlerVerarbeiteManuell);

                            break;
                    }
                }

                // Refreshes the VCS grid before the logger is disposed.
                DataSource.AmazonBuchungsdatenDatasource.VcsBuchungsdaten.Refresh();
            }

            //Damit man im kleinen Dialog bleibt wenn man mal nur eine Rechnung bearbeitet und der Vorgang Erfolgreich durchlief so wird der Dialog für den Beleg geöffnet
            if (extId > 0)
            {
                // Reached only for a positive id, so a failed or skipped processing run shows no
                // dialog.
                this.GetInstanceResolver()
                    .GetInstance<CYLATRO.Wawi.Verkaufsverwaltung.Contracts.ExterneRechnungsdetails.IExternerBelegDetailsDialogService>()
                    .ShowExternenBeleg(extId);
            }
        }

        /// <summary>
        /// Opens the invoice URL of exactly one selected VCS record; other selection sizes are
        /// ignored.
        /// </summary>
        private void ActionAmazonBuchungsdatenOpenInvoiceOnRun(object sender, ActionRunEventArgs<IList<VcsBuchungsdatenViewModel>> e)
        {
            if (e.Element.Count != 1)
            {
                return;
            }

            VcsBuchungsdatenViewModel vcsBuchungsdaten = e.Element.First();
            // The second argument passes the record's Identifier as context text alongside the
            // URL.
            UrlTools.OpenUrlSafe(vcsBuchungsdaten.InvoiceUrl, $"Identifier: {vcsBuchungsdaten.Identifier}");
        }

        /// <summary>
        /// Opens the article details on the sales channel tab for the first selected SCX offer;
        /// further selected offers are ignored.
        /// </summary>
        private void ActionSCXAngebotBearbeitenOnRun(object sender, ActionRunEventArgs<IList<SCXAngeboteViewModel>> e)
        {
            // The null-conditional chain yields null for a missing event argument, a missing list
            // or an empty list, and all three end the handler.
            SCXAngeboteViewModel selectedOffer = e?.Element?.FirstOrDefault();

            if (selectedOffer == null)
            {
                return;
            }

            // An offer without article number is not linked to an article, so a message naming the
            // offer's channel is shown instead.
            if (string.IsNullOrEmpty(selectedOffer.ArtNr))
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage($"Das {selectedOffer.Channel}-Angebot kann nicht geöffnet werden, da es nicht mit einem Artikel in CYLATRO-Wawi verknüpft wurde.", false);
                return;
            }

            // Builds the article key from the kArtikel of a jallaZa created from the article
            // number, and the shop key from the offer's ShopScxId.
            bool opened = this.GetDependencyResolver()
                         .GetInstance<CYLATRO.Wawi.CoreConnector.Contracts.Artikel.IArtikelDetailsCoreConnector>()
                         .OpenArtikelDetailsInTabVerkaufskanaele(new CYLATRO.Data.Contracts.Keys.ArtikelKey(new prireTec.classes.solsaTec.jallaZa(selectedOffer.ArtNr).kArtikel), new CYLATRO.Wawi.Marketplace.Scx.Types.Keys.ScxShopKey(selectedOffer.ShopScxId));

            // The view is refreshed only if the details were actually opened.
            if (opened)
            {
                RefreshView();
            }
        }

        /// <summary>
        /// Ends the selected SCX offers after confirmation; as an async void handler, exceptions
        /// are caught inside and shown to the user rather than propagated.
        /// </summary>
        private async void ActionSCXAngebotBeendenOnRun(object sender, ActionRunEventArgs<IList<SCXAngeboteViewModel>> e)
        {
            if (e.Element == null || !e.Element.Any())
            {
                return;
            }

            // Yes continues; No or Cancel returns before any offer is touched.
            DialogResult messageBoxResult = BeendenBestaetigenMessageBox(e.Element);

            if (messageBoxResult is DialogResult.No or DialogResult.Cancel)
            {
                return;
            }

            try
            {
                var service = this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Offer.IScxOfferService>();

                // Groups by ShopId so each shop gets one end request. Example: offers in shops 1,
                // 1 and 2 lead to two calls, the first with two offer keys.
                var shopsWithOffers = e.Element.GroupBy(item => item.ShopId);

                foreach (var shopWithOffer in shopsWithOffers)
                {
                    // Awaits each shop in turn; ConfigureAwait(true) resumes on the captured
                    // context, so the refresh and any error message run there, and the default
                    // token means no cancellation.
                    await service.SetOfferToEndAsync(new CYLATRO.Data.Contracts.Keys.ShopKey(shopWithOffer.Key),
                                           shopWithOffer.Select(item => new CYLATRO.Wawi.Marketplace.Scx.Types.Keys.ScxOfferKey(item.kOffer)),
                                           default).ConfigureAwait(true);
                }

                // Refreshes the SCX data only after every shop's request completed; an exception
                // in any shop skips the refresh.
                DataSource.ScxDatasource.Refresh();
            }
            catch (Exception ex)
            {
                // Wraps the single exception in an AggregateException to pass it to
                // ShowMultipleErrors.
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMultipleErrors(new AggregateException(ex));
            }
        }

        /// <summary>
        /// Builds and shows the yes/no confirmation for ending offers and returns the user's
        /// choice.
        /// </summary>
        private DialogResult BeendenBestaetigenMessageBox(IList<SCXAngeboteViewModel> selectedOffers)
        {
            IMessageWindowService messageWindowService = this.GetInstanceResolver().GetInstance<IMessageWindowService>();

            // At most ten SKUs are listed in the confirmation text.
            const int numberOfItemsPerPage = 10;

            // For one offer the format gets its SKU and two empty strings, so no line break or
            // continuation text is added.
            if (selectedOffers.Count == 1)
            {
                return messageWindowService.ShowMessage(string.Format(MarktplatzScxResources.MessageBox_SCX_Angebot_Beenden,
                                                                      selectedOffers.First().SKU,
                                                                      string.Empty,
                                                                      string.Empty),
                                                        MarktplatzScxResources.MessageBox_SCX_Angebot_Beenden_Titel,
                                                        MessageBoxButton.YesNo,
                                                        true);
            }

            // For several offers the SKUs are joined one per line, the second placeholder gets a
            // line break and the third gets the continuation text only past ten offers. Example:
            // 12 offers list the first 10 SKUs plus the continuation text, and trailing line
            // breaks are trimmed from the result.
            string skus = string.Format(MarktplatzScxResources.MessageBox_SCX_Angebot_Beenden,
                                        string.Join(Environment.NewLine, selectedOffers.Take(numberOfItemsPerPage).Select(x => x.SKU)),
                                        Environment.NewLine,
                                        selectedOffers.Count > numberOfItemsPerPage ? MarktplatzScxResources.MessageBox_SCX_Angebot_Beenden_UndWeitere : string.Empty).TrimEnd('\r', '\n');

            return messageWindowService.ShowMessage(skus,
                                                    MarktplatzScxResources.MessageBox_SCX_Angebot_Beenden_Titel,
                                                    MessageBoxButton.YesNo,
                                                    true);
        }
    }
}
