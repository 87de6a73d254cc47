/*
 * Runs the marketplace grid actions for SCX offers, online shop customers and faulty orders, and
 * eBay offers. Each handler receives the selected rows through ActionRunEventArgs, often asks the
 * user to confirm through an IMessageWindowService resolved from DiContainer, and then hands the
 * keys to a service or helper. Most handlers finish by reloading data with RefreshView or a
 * datasource Refresh so the grid shows the changed state. InitializeOnlineShopActions must run
 * before the online shop handlers are reached, because it is what subscribes them to the form's
 * actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using melveFen.Classes;
using melveFen.Classes.Ebay.Helper;
using melveFen.Classes.Marktplatzverwaltung.Ebay;
using melveFen.Classes.Tools;
using melveFen.Forms;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayForms;
using melveFen.Forms.Marktplatzverwaltung.EbayForms.MassenUpdate;
using melveFen.Forms.Marktplatzverwaltung.EbayZuAktualisierendeAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.Onlineshops.FehlerhafteBestellungen;
using melveFen.Forms.Marktplatzverwaltung.Onlineshops.Kunden;
using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Models;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using talteNor.Actions;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.classes.solsaTec;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;
using CYLATRO.Data.Contracts;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Exceptions;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Offer;
using CYLATRO.Wawi.Marketplace.Scx.Types.Exceptions;
using CYLATRO.Wawi.Marketplace.Scx.Types.Exceptions.Offers;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;
using CYLATRO.Wawi.Scx.Contracts.Kategorien;
using CYLATRO.Wawi.Sync.Core.Services;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.ControllerClasses
{
    /// <summary>
    /// Controller class for marketplace administration
    /// </summary>
    public partial class MarktplatzVerwaltungController : VerwaltungBase<MarktplatzVerwaltungForm,MarktplatzVerwaltungDatasource>
    {
        /// <summary>
        /// Removes the article assignment from external SCX offers. Because this is an async void
        /// event handler, every failure is caught inside and shown to the user; otherwise it would
        /// escape to the synchronization context. A null or empty selection ends the handler before
        /// any dialog opens.
        /// </summary>
        private async void ActionScxRemoveItemFromOfferOnRunAsync(object sender, ActionRunEventArgs<IList<SCXAngeboteViewModel>> e)
        {
            if (e.Element == null || !e.Element.Any())
            {
                return;
            }

            try
            {
                // Only rows that carry an article and are external are processed. For example,
                // with three selected rows where one has ArtikelId 0, two offer keys are sent. If
                // none qualify, the handler returns silently.
                List<SCXAngeboteViewModel> items = e.Element
                                                    .Where(item => item.ArtikelId > 0
                                                                   && item.IsExtern)
                                                    .ToList();

                if (items.Count == 0)
                {
                    return;
                }

                // The two choice buttons are separate instances, because the dialog result is
                // identified by reference comparison further down.
                DialogCommandViewModel buttonRemoveItemFromOfferOnly = new DialogCommandViewModel(MarktplatzScxResources.MessageBox_SCX_Fremdangebot_Artikel_Entfernen_NurZuordnung_Button);
                DialogCommandViewModel buttonRemoveItemFromOffer = new DialogCommandViewModel(MarktplatzScxResources.MessageBox_SCX_Fremdangebot_Artikel_Entfernen_ZuordnungUndDaten_Button);
                IDialogCommandViewModel buttonCancel = DialogCommandViewModel.CancelCommand();
                List<IDialogCommandViewModel> buttonList = new List<IDialogCommandViewModel>
                                                           {
                                                               buttonRemoveItemFromOfferOnly,
                                                               buttonRemoveItemFromOffer,
                                                               buttonCancel
                                                           };

                IDialogCommandViewModel dialogResult = DiContainer.Instance.GetInstance<IMessageWindowService>()
                   .ShowCustomMessage(MarktplatzScxResources.MessageBox_SCX_Fremdangebot_Artikel_Entfernen_Text,
                                                                        MarktplatzScxResources.MessageBox_SCX_Fremdangebot_Artikel_Entfernen_Titel,
                                                                        buttonList,
                                                             MessageBoxIcon.Question);

                // Cancel, or any result other than the two action buttons (such as closing the
                // window), ends the handler without calling the service.
                if ((dialogResult != buttonRemoveItemFromOfferOnly) && (dialogResult != buttonRemoveItemFromOffer))
                {
                    return;
                }

                // The boolean is true only for the button that removes the assignment together
                // with its data. ConfigureAwait(true) resumes on the UI context, so RefreshView
                // runs on the thread that owns the form.
                await DiContainer.Instance.GetInstance<IScxExternalOfferService>()
                                .RemoveItemFromOfferAsync(items.Select(item => new ScxOfferKey(item.kOffer)),
                                                          dialogResult == buttonRemoveItemFromOffer)
                                .ConfigureAwait(true);

                RefreshView();
            }
            catch (Exception ex)
            {
                // The single exception is wrapped in an AggregateException so it can be shown
                // through the multi-error display.
                DiContainer.Instance.GetInstance<IMessageWindowService>()
                           .ShowMultipleErrors(new AggregateException(ex), 
                                               null);
            }
        }
        
        /// <summary>
        /// Deletes the selected SCX offers after the user picks one of two delete modes. Rows are
        /// chosen by a positive kOffer rather than by an assigned article, so internal and external
        /// offers both qualify. As with the removal handler, errors are caught and displayed inside
        /// because the method is async void.
        /// </summary>
        private async void ActionScxDeleteOfferOnRun(object sender, ActionRunEventArgs<IList<SCXAngeboteViewModel>> e)
        {
            try
            {
                List<SCXAngeboteViewModel> items = e.Element
                                                    .Where(item => item.kOffer > 0)
                                                    .ToList();

                // If no selected row has an offer key, the handler returns without asking the user
                // anything.
                if (items.Count == 0)
                {
                    return;
                }

                DialogCommandViewModel buttonRemoveOfferOnly = new DialogCommandViewModel(MarktplatzScxResources.MessageBox_SCX_Angebot_Loeschen_Button);
                DialogCommandViewModel buttonRemoveOffer = new DialogCommandViewModel(MarktplatzScxResources.MessageBox_SCX_Angebot_Loeschen_UndAngebotsdatenEntfernen_Button);
                IDialogCommandViewModel buttonCancel = DialogCommandViewModel.CancelCommand();
                List<IDialogCommandViewModel> buttonList = new List<IDialogCommandViewModel>
                                                           {
                                                               buttonRemoveOfferOnly,
                                                               buttonRemoveOffer,
                                                               buttonCancel
                                                           };

                IDialogCommandViewModel dialogResult = DiContainer.Instance.GetInstance<IMessageWindowService>()
                                                                  .ShowCustomMessage(MarktplatzScxResources.MessageBox_SCX_Angebot_Loeschen_Text,
                                                                                     MarktplatzScxResources.MessageBox_SCX_Angebot_Loeschen_Titel,
                                                                                     buttonList,
                                                                                     MessageBoxIcon.Question);

                // The result is compared by reference with the two delete buttons. Any other
                // result cancels the action.
                if ((dialogResult != buttonRemoveOfferOnly) && (dialogResult != buttonRemoveOffer))
                {
                    return;
                }

                // The keys are materialized with ToList before the call. The flag is true only
                // when the user chose to delete the offer together with its offer data.
                await DiContainer.Instance.GetInstance<IScxOfferService>()
                                 .DeleteOfferAsync(items.Select(item => new ScxOfferKey(item.kOffer))
                                                        .ToList(),
                                                   dialogResult == buttonRemoveOffer)
                                 .ConfigureAwait(true);

                RefreshView();                
            }
            catch (Exception ex)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>()
                          .ShowMultipleErrors(new AggregateException(ex),
                                              null);
            }
        }
        
        /// <summary>
        /// Assigns a wawi article to one SCX offer. Only the first selected row is used. The flow
        /// is: confirm overwriting an existing assignment, make sure a category is present, let the
        /// user pick an article, then run the assignment as a tracked task.
        /// </summary>
        private void ActionScxArtikelZuweisenOnRun(object sender, ActionRunEventArgs<IList<SCXAngeboteViewModel>> e)
        {
            ISelectedArtikel? selectedItem = null;
            SCXAngeboteViewModel? item = e.Element.FirstOrDefault();

            if (item == null)
            {
                return;
            }

            // The pattern `is > 0` is false both for null and for values of zero or below, so only
            // a real article id counts as already assigned.
            bool isItemSet = item.ArtikelId is > 0;

            // When the offer already has an article, the user is asked whether to reassign it.
            // Answering No aborts the action before any further dialog opens.
            if (isItemSet && DiContainer.Instance.GetInstance<IMessageWindowService>()
                                        .ShowMessage(string.Format(MarktplatzScxResources.MessageBox_SCX_Fremdangebote_Zuweisen_Bereits_Einem_Artikel_Zugewiesen, item.Channel),
                                                     null,
                                                     MessageBoxButton.YesNo,
                                                     MessageBoxIcon.Question)
                          == DialogResult.No)
            {
                return;
            }

            int? categoryId = item.CategoryId;

            // An offer without a category id of at least 1 cannot be assigned as it stands. The
            // user is told so, and a category is then requested for the offer's shop.
            if (item.CategoryId is null or < 1)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>()
                           .ShowMessage(string.Format(MarktplatzScxResources.MessageBox_SCX_Fremdangebote_Zuweisen_Keine_Gueltige_Kategorie, item.Shopname),
                                        null,
                                        MessageBoxButton.OK,
                                        MessageBoxIcon.Error);

                if (item.CategoryId is null or < 1)
                {
                    // The identifier of the category picked in the selector replaces the missing
                    // value. This is the value passed to the assignment call later on.
                    categoryId = DiContainer.Instance.GetInstance<IVerkaufskanalKategorieSelectorService>()
                                            .SelectScxCategory(new ScxShopKey(item.ShopScxId))
                                            .ScxCategoryKey.GetIdentifier();
                }
            }

            // The article lookup dialog is opened prefilled with the offer's SKU, which helps the
            // user find the matching article.
            ArtikelNachschlagenDialogResult artikelAuswahlDialog = DiContainer.Instance.GetInstance<IArtikelNachschlagenService>()
                                                                                .ShowDialogForMarktplatzverwaltung(new ArtikelNachschlagenOptions(item.SKU));

            //wenn artike ausgewält wurde
            if (artikelAuswahlDialog.DialogConfirmed)
            {
                // Only the first selected article is taken, even if the dialog returns several.
                selectedItem = artikelAuswahlDialog.SelectedArtikel.FirstOrDefault();
            }

            //falls kein artikel zum zuweisen ausgewählt wurde, also kein Ergebnisartikle, dann zurück
            if (selectedItem == null)
            {
                return;
            }

            // Choosing the same article that is already assigned is treated as nothing to do, so
            // no service call and no refresh take place.
            if (isItemSet && (item.ArtikelId == selectedItem.ArtikelKey.kArtikel))
            {
                return;
            }

            // Resolved once so that the task display and every catch branch below use the same
            // message service.
            IMessageWindowService messageWindowService = DiContainer.Instance.GetInstance<IMessageWindowService>();

            try
            {
                IScxOfferItemAssignmentService scxService = DiContainer.Instance
                                                                       .GetInstance<IScxOfferItemAssignmentService>();

                // The assignment runs through HandleTask with a progress text. GetValueOrDefault
                // turns a null category id into 0 for the category key.
                messageWindowService.HandleTask(scxService.AssignItemToOfferAsync(new ScxOfferKey(item.kOffer), 
                                                                selectedItem.ArtikelKey, 
                                                                new ScxCategoryKey(categoryId.GetValueOrDefault()),
                                                                CancellationToken.None),
                                                "Artikel wird zugeordnet");
            }
            catch (MarketplaceOfferAssignmentFailedException assignmentException)
            {
                // The most useful text is chosen in this order: the description of a
                // SolvableException inner exception, then the inner exception's message, then the
                // outer message when there is no inner exception.
                string msg = assignmentException.InnerException switch
                             {
                                 SolvableException solvableException => solvableException.Description,
                                 _ => assignmentException.InnerException?.Message ?? assignmentException.Message
                             };

                messageWindowService.ShowMessage(msg, null, MessageBoxButton.OK, MessageBoxIcon.Error);
            }
            catch (ScxInternalBaseException scxException)
            {
                messageWindowService.ShowMessage(scxException.Message, null, MessageBoxButton.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                messageWindowService.ShowError(ex, null, null);
            }

            // The view is refreshed after a successful assignment and also after a handled error.
            // The early returns above skip this refresh.
            RefreshView();
        }

        /// <summary>
        /// Subscribes the five online shop actions to their handlers. Calling this a second time on
        /// the same form would add the handlers again, so each action would then run its handler
        /// twice.
        /// </summary>
        private void InitializeOnlineShopActions(MarktplatzVerwaltungForm marktplatzVerwaltungForm)
        {
            marktplatzVerwaltungForm.ActionOnlineshopBestellungÜbernehmen.Run += OnlineshopBestellungÜbernehmen;
            marktplatzVerwaltungForm.ActionOnlineshopBestellungWawiLöschen.Run += OnlineshopBestellungWawiLöschen;
            marktplatzVerwaltungForm.ActionOnlineShopBestellungWawiUndShopLöschen.Run += OnlineshopBestellungWawiUndShopLöschen;
            marktplatzVerwaltungForm.ActionOnlineshopKundenAktivieren.Run += OnlineshopKundeAktivieren;
            marktplatzVerwaltungForm.ActionOnlineshopKundenLoeschen.Run += OnlineshopKundeLoeschen;
        }

        private void OnlineshopKundeLoeschen(object sender, ActionRunEventArgs<IList<OnlineshopKundeViewModel>> e)
        {
            // The customer list is reloaded only when the service reports SyncStatus.Ok.
            SyncStatus synStatus = OnlineshopVerwaltungServices.KundenLoeschen(e, DataSource.OnlineshopKunden.Connection);

            if (synStatus == SyncStatus.Ok)
            {
                DataSource.OnlineshopKunden.Refresh();
            }
        }

        private void OnlineshopKundeAktivieren(object sender, ActionRunEventArgs<IList<OnlineshopKundeViewModel>> e)
        {
            // Activation uses the datasource's current settings for bulk processing, immediate
            // transfer and e-mail matching, together with its connection.
            SyncStatus synStatus = OnlineshopVerwaltungServices.KundenAktivieren(e
                                                                               , DataSource.OnlineshopKunden.MassenVerarbeitung
                                                                               , DataSource.OnlineshopKunden.SofortUebernehmen
                                                                               , DataSource.OnlineshopKunden.EMailMatching
                                                                               , DataSource.OnlineshopKunden.Connection);
            if (synStatus == SyncStatus.Ok)
            {
                DataSource.OnlineshopKunden.Refresh();
            }
        }


        private void OnlineshopBestellungWawiUndShopLöschen(object sender, ActionRunEventArgs<IList<OnlineshopFehlerhafteBestellungViewModel>> e)
        {
            // Deletes faulty orders from both the wawi and the shop. The list is refreshed only on
            // SyncStatus.Ok.
            SyncStatus synStatus = OnlineshopVerwaltungServices.OnlineshopBestellungWawiUndShopLöschen(e, DataSource.OnlineShopFehlerhafteBestellungen.Connection);
   
            if (synStatus == SyncStatus.Ok)
            {
                DataSource.OnlineShopFehlerhafteBestellungen.Refresh();
            }
        }

        private void OnlineshopBestellungWawiLöschen(object sender, ActionRunEventArgs<IList<OnlineshopFehlerhafteBestellungViewModel>> e)
        {
            // This call's result is not inspected. The faulty order list is reloaded afterwards in
            // every case.
            OnlineshopVerwaltungServices.OnlineshopBestellungWawiLöschen(e, DataSource.OnlineShopFehlerhafteBestellungen.Connection);           
            DataSource.OnlineShopFehlerhafteBestellungen.Refresh();
        }

        private void OnlineshopBestellungÜbernehmen(object sender, ActionRunEventArgs<IList<OnlineshopFehlerhafteBestellungViewModel>> e)
        {
            // The order list is reloaded after the transfer no matter how it went.
            OnlineshopVerwaltungServices.OnlineshopBestellungÜbernehmen(e);
            DataSource.OnlineShopFehlerhafteBestellungen.Refresh();
        }

        #region EbayAngeboteActionen


        /// <summary>
        /// Single throws unless exactly one row is selected. The eBay mode comes from the offer's
        /// raw status, and the view is refreshed only when the edit dialog returns OK.
        /// </summary>
        private void ActionEbayAngebotBearbeiten(object sender, ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            EbayAngebotViewmodelBase selectedItem = actionRunEventArgs.Element.Single();
            System.Windows.Forms.DialogResult lastResult = EbayAngebotOeffnen(selectedItem.Id, EbayGeneralTools.GetEbayMode(selectedItem.Business.StatusInfo.RawState));

            switch (lastResult)
            {
                case System.Windows.Forms.DialogResult.OK:
                    //if theme dialog was confirmed we have to refresh view
                    RefreshView();
                    break;
            }
        }


        private void ActionEbayLaufendeAngeboteErneutÜbertragen(object sender, ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            IList<EbayAngebotViewmodelBase> selectedItems = actionRunEventArgs.Element;

            // Delegates the selected running offers, unchanged, to the shared retransmit routine.
            EbayLaufendeAngeboteErneutÜbertragen(selectedItems);
        }


        private void ActionEbayEinzustellendeAngeboteErneutÜbertragenOnRun(object sender, ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            IList<EbayAngebotViewmodelBase> selectedItems = actionRunEventArgs.Element;

            // Delegates the selected offers that are waiting to be listed, unchanged, to the
            // shared retransmit routine.
            EbayEinzustellendeAngeboteErneutÜbertragen(selectedItems);
        }

        #endregion

        #region EbayZuAktualisierendeAngeboteActionen


        /// <summary>
        /// Overload for the list of offers waiting to be updated. These rows carry no raw status,
        /// so the mode is always derived from the running state Laufend.
        /// </summary>
        private void ActionEbayAngebotBearbeiten(object sender, ActionRunEventArgs<IList<EbayZuAktualisierendesAngebotViewModel>> actionRunEventArgs)
        {
            EbayZuAktualisierendesAngebotViewModel selectedItem = actionRunEventArgs.Element.Single();
            System.Windows.Forms.DialogResult lastResult = EbayAngebotOeffnen(selectedItem.Id, EbayGeneralTools.GetEbayMode(EbayAngebotsRawState.Laufend));

            switch (lastResult)
            {
                case System.Windows.Forms.DialogResult.OK:
                    //if theme dialog was confirmed we have to refresh view
                    RefreshView();
                    break;
            }
        }


        private void ActionEbayAngeboteLoeschen(object sender, ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            // The wait cursor is reset in a finally block, so it is restored even if
            // AngeboteLoeschen throws.
            Form.Cursor = Cursors.WaitCursor;

            try
            {
                // Each row is converted to its eBay business object and cast to IEbayAngebotBase.
                // The delete helper returns OK only when the deletion went through.
                System.Windows.Forms.DialogResult result = EbayGeneralOptionsTools.AngeboteLoeschen(actionRunEventArgs.Element.Select(GetEbayAngebotBusiness).Cast<IEbayAngebotBase>().ToList());

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    //wenn angebote erfolgreich gelöscht wurden soll die ansicht aktualisiert werden
                    RefreshView();
                }
            }
            finally
            {
                Form.Cursor = Cursors.Default;
            }
        }


        private void ActionEbayAngebotAnschauen(object sender, ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            // Single requires exactly one selected row. The URL that is opened depends on the
            // listing type.
            EbayAngebotViewmodelBase selectedItem = actionRunEventArgs.Element.Single();
            string url;

            // LIQUIDATION listings are looked up as alien items by their ItemId. The loaded record
            // supplies the site and eBay user that are needed to build the URL.
            if (selectedItem.ListingType == ListingType.LIQUIDATION)
            {
                cylatroEbay_alienitem business = new cylatroEbay_alienitem();
                business.fillByItemID(selectedItem.ItemId);

                url = EbayGeneralTools.GetAlienListingUrl(selectedItem.ItemId, business.SiteID, business.kEbayuser);
            }
            else
            {
                // All other listing types get their URL from the offer's business object.
                url = EbayGeneralOptionsTools.GetListingUrl(selectedItem.Business);
            }

            UrlTools.OpenUrlSafe(url, "");
        }
        

        #endregion

        #region Ebay Massenupdaten


        /// <summary>
        /// Opens the eBay mass update dialog for offers in the given raw state. The mass update
        /// filter flag is set on the derived mode before the dialog is opened. The dialog is modal,
        /// and the view is refreshed after it closes whatever the outcome.
        /// </summary>
        private void ActionEbayMassenupdate(EbayAngebotsRawState ebayAngebotsRawState)
        {
            EbayHelper.Mode ebayMode = EbayGeneralTools.GetEbayMode(ebayAngebotsRawState);
            ebayMode.bMassenUpdateFilter = true;

            new melveFen.Forms.Ebay.Plattform.MassenAenderung.MassenUpdate(ebayMode).ShowDialog();

            RefreshView();
        }


        #endregion
    }
}
