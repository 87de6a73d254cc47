/*
 * Connects the SCX marketplace actions of the management form to handlers and implements the
 * handlers for the important-events list and for offers. The event handlers show an event's
 * details, mark events as read, delete them, or open the record an event points to. The offer
 * handlers set maximum or minimum stock, request a full offer update, or request a stock update.
 * Most handlers return early on an empty selection, resolve a service from the container, act on
 * the selected rows and then call RefreshView so the grid shows the new state. Showing details
 * also marks the selected events as read by passing its own arguments to the mark handler.
 */
using System;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.CoreConnector.Contracts.Artikel;
using CYLATRO.Wawi.CoreConnector.Contracts.Verkauf;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Notification;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;
using CYLATRO.Wawi.Scx.Contracts;

namespace melveFen.ControllerClasses;

public partial class MarktplatzVerwaltungController
{
    /// <summary>
    /// Subscribes one handler to each action's Run event; calling this more than once would attach
    /// every handler again, so each action would then run its handler several times.
    /// </summary>
    private void InitializeScxActions(melveFen.Forms.Marktplatzverwaltung.CommonForms.MarktplatzVerwaltungForm marktplatzVerwaltungForm)
    {
        marktplatzVerwaltungForm.ActionSCXAngebotAufrufen.Run += ActionSCXAngebotAufrufenOnRun;
        marktplatzVerwaltungForm.ActionSCXAngebotBeenden.Run += ActionSCXAngebotBeendenOnRun;
        marktplatzVerwaltungForm.ActionSCXAngebotBearbeiten.Run += ActionSCXAngebotBearbeitenOnRun;
        marktplatzVerwaltungForm.ActionScxArtikelZuweisen.Run += ActionScxArtikelZuweisenOnRun;
        marktplatzVerwaltungForm.ActionScxRemoveItemFromOffer.Run += ActionScxRemoveItemFromOfferOnRunAsync;
        marktplatzVerwaltungForm.ActionScxAngebotAktualisieren.Run += ActionScxAngebotAktualisierenOnRun;
        marktplatzVerwaltungForm.ActionScxBestandAktualisieren.Run += ActionScxBestandAktualisierenOnRun;
        marktplatzVerwaltungForm.ActionScxDeleteOffer.Run += ActionScxDeleteOfferOnRun;
        marktplatzVerwaltungForm.ActionScxAngebotMaxBestandSetzen.Run += ActionScxAngebotMaxBestandSetzenOnRun;
        marktplatzVerwaltungForm.ActionScxAngebotMinBestandSetzen.Run += ActionScxAngebotMinBestandSetzenOnRun;
        marktplatzVerwaltungForm.ActionScxWichtigeEreignisseOeffnen.Run += ActionScxWichtigeEreignisseOeffnenOnRun;
        marktplatzVerwaltungForm.ActionScxWichtigeEreignisseMarkieren.Run += ActionScxWichtigeEreignisseMarkierenOnRun;
        marktplatzVerwaltungForm.ActionScxWichtigeEreignisseLoeschen.Run += ActionScxWichtigeEreignisseLoeschenOnRun;
        marktplatzVerwaltungForm.ActionScxWichtigeEreignisseDetailsOeffnen.Run += ActionScxWichtigeEreignisseShowDetailsOnRun;
    }

    private void ActionScxWichtigeEreignisseShowDetailsOnRun(
       object sender,
       talteNor.Actions.ActionRunEventArgs<System.Collections.Generic.IList<melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.WichtigeEreignisse.Models.ScxWichtigeEreignisseViewModel>> e)
    {
        // Only the first selected event is shown, so an empty selection leaves nothing to display.
        if (!e.Element.Any())
        {
            return;
        }

        var ereignis = e.Element.First();
        if (ereignis == null)
        {
            return;
        }

        string message;
        // The session is disposed before the dialog opens, so no database session stays open while
        // the modal dialog waits for the user.
        using (var ss = DataSource.ScxDatasource.Connection.BeginSession())
        {
            var notificationDetailRepository = new CYLATRO.Database.Repositories.SCX.NotificationDetailRepository(ss);
            var notificationDetailsDbo = notificationDetailRepository.FindByNotificationId(ereignis.Id);

            // Each detail becomes an optional code line (only when Code is non-empty) followed by
            // its message line, and entries are joined with a newline; for example code "E1" and
            // message "Timeout" yield "E1", "Timeout" and then an empty line before the next
            // entry.
            message = string.Join(Environment.NewLine, notificationDetailsDbo.Select(item =>
            {
                var code = !string.IsNullOrEmpty(item.Code) ? $"{item.Code}{Environment.NewLine}" : string.Empty;
                var text = $"{item.Message}{Environment.NewLine}";
                return $"{code}{text}";
            }));
        }

        using (var form = new melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.WichtigeEreignisse.Forms.ScxWichtigeEreignisseDetailsForm())
        {
            form.SetSeverity(ereignis.Severity);
            form.SetText(message);

            form.ShowDialog();
        }

        // Runs after the dialog closes and marks every selected event as read, not just the first
        // one that was shown, then refreshes the view.
        ActionScxWichtigeEreignisseMarkierenOnRun(sender, e);
    }

    private void ActionScxWichtigeEreignisseLoeschenOnRun(
       object sender,
       talteNor.Actions.ActionRunEventArgs<System.Collections.Generic.IList<melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.WichtigeEreignisse.Models.ScxWichtigeEreignisseViewModel>> e)
    {
        if (!e.Element.Any())
        {
            return;
        }

        try
        {
            var notificationService = this.GetInstanceResolver().GetInstance<IScxNotificationService>();
            // Deletes all selected events in one call by wrapping each Id in a key; on failure the
            // exception is shown in the error window and the view is not refreshed.
            notificationService.DeleteById(e.Element.Select(item => new ScxNotificationKey(item.Id)));

            RefreshView();
        }
        catch (Exception ex)
        {
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMultipleErrors(new AggregateException(ex), null);
        }
    }

    private void ActionScxWichtigeEreignisseMarkierenOnRun(
       object? sender,
       talteNor.Actions.ActionRunEventArgs<System.Collections.Generic.IList<melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.WichtigeEreignisse.Models.ScxWichtigeEreignisseViewModel>> e)
    {
        if (!e.Element.Any())
        {
            return;
        }

        try
        {
            var notificationService = this.GetInstanceResolver().GetInstance<IScxNotificationService>();
            // Uses the same pattern as delete but only sets the read flag; sender is nullable here
            // because the details handler forwards its own sender.
            notificationService.AlsGelesenSetzen(e.Element.Select(item => new ScxNotificationKey(item.Id)));

            RefreshView();
        }
        catch (Exception ex)
        {
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMultipleErrors(new AggregateException(ex), null);
        }
    }

    private void ActionScxWichtigeEreignisseOeffnenOnRun(
       object sender,
       talteNor.Actions.ActionRunEventArgs<System.Collections.Generic.IList<melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.WichtigeEreignisse.Models.ScxWichtigeEreignisseViewModel>> e)
    {
        if (!e.Element.Any())
        {
            return;
        }

        var ereignis = e.Element.First();
        // An event without a linked record (EntityId zero or below) has nothing to open, and
        // notification types not listed in the switch do nothing either.
        if (ereignis.EntityId <= 0)
        {
            return;
        }

        switch (ereignis.NotificationType)
        {
            case ScxNotificationType.NotificationForeignEan:
                var artikelDetailsCoreConnector =
                    this
                        .GetDependencyResolver()
                        .GetInstance<IArtikelDetailsCoreConnector>();

                using (var ss = DataSource.ScxDatasource.Connection.BeginSession())
                {
                    // The event carries the general shop id, but the article details tab needs the
                    // SCX shop key, so it is looked up in tShopScx by kShop.
                    var scxShopId =
                        ss
                            .ExecuteScalar<int>(
                                @"SELECT tShopScx.kShopScx FROM dbo.tShopScx WHERE tShopScx.kShop = @ShopId",
                                new { ereignis.ShopId });

                    // For this notification type EntityId holds the article id, which is narrowed
                    // to int for the key.
                    artikelDetailsCoreConnector.OpenArtikelDetailsInTabVerkaufskanaele(
                        new CYLATRO.Data.Contracts.Keys.ArtikelKey((int)ereignis.EntityId),
                        new ScxShopKey(scxShopId));
                }

                break;

            case ScxNotificationType.NotificationIncomingOrder:
                // For incoming orders EntityId is the sales order id, which is opened in the order
                // editor.
                melveFen.Forms.Verkaufsverwaltung.Service.AuftragActionService.GetDefaultInstance()
                    .Bearbeiten(
                        new CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey((int)ereignis.EntityId),
                        0,
                        false);
                break;

            case ScxNotificationType.NotificationIncomingReturnOrder:
                // For incoming return orders EntityId is the return id handed to the return
                // editor.
                melveFen.Classes.Retouren.RetoureBearbeitenController.EditRetoure((int)ereignis.EntityId, true);
                break;

            case ScxNotificationType.NotificationIncomingCreditNote:
                var rechnungskorrekturCoreConnector =
                    this
                        .GetDependencyResolver()
                        .GetInstance<IRechnungskorrekturCoreConnector>();

                rechnungskorrekturCoreConnector.Oeffnen(
                    new CYLATRO.Data.Contracts.Keys.GutschriftKey((int)ereignis.EntityId));
                break;

            case ScxNotificationType.NotificationOutdatedShopCategory:
                var outdatedCategoriesDialogService =
                    this
                        .GetDependencyResolver()
                        .GetInstance<IOutdatedCategoriesDialogService>();

                // The outdated category dialog is opened without using EntityId.
                outdatedCategoriesDialogService.ShowDialog();
                break;
        }
    }

    private void ActionScxAngebotMaxBestandSetzenOnRun(
       object sender,
       talteNor.Actions.ActionRunEventArgs<System.Collections.Generic.IList<melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Models.SCXAngeboteViewModel>> e)
    {
        if (e.Element == null || !e.Element.Any())
        {
            return;
        }

        // Keeps only offers that are not cancelled and have an assigned article; on the nullable
        // ArtikelId the comparison is false when it is null, so ArtikelId!.Value is reached only
        // when a value exists.
        var offers = e.Element
           .Where(item => item.AngebotStatus != ScxAngebotStatus.Cancelled && item.ArtikelId > 0)
           .Select(item => new CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Models.Offers.ScxArtikelShopDto(
                new CYLATRO.Data.Contracts.Keys.ArtikelKey(item.ArtikelId!.Value),
                new CYLATRO.Data.Contracts.Keys.ShopKey(item.ShopId)));

        var setMinMaxStockDialogService = this
            .GetInstanceResolver()
            .GetInstance<CYLATRO.Wawi.Marketplace.Scx.UI.Contracts.ApplicationServices.Offers.IScxSetMinMaxStockDialogService>();

        // Blocks on the asynchronous dialog with Result, and the grid is reloaded only when the
        // dialog returns true.
        var show = setMinMaxStockDialogService.ShowSetMaxStockAsync(offers).Result;
        if (show)
        {
            RefreshView();
        }
    }

    private void ActionScxAngebotMinBestandSetzenOnRun(
       object sender,
       talteNor.Actions.ActionRunEventArgs<System.Collections.Generic.IList<melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Models.SCXAngeboteViewModel>> e)
    {
        if (e.Element == null || !e.Element.Any())
        {
            return;
        }

        // Uses the same filter as the maximum stock handler, so cancelled offers and offers
        // without an article are skipped.
        var offers = e.Element
           .Where(item => item.AngebotStatus != ScxAngebotStatus.Cancelled && item.ArtikelId > 0)
           .Select(item => new CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Models.Offers.ScxArtikelShopDto(
                new CYLATRO.Data.Contracts.Keys.ArtikelKey(item.ArtikelId!.Value),
                new CYLATRO.Data.Contracts.Keys.ShopKey(item.ShopId)));

        // Resolves the same dialog service as the maximum stock handler but opens the minimum
        // stock dialog, again blocking until it returns.
        var show =
            this
                .GetInstanceResolver()
                .GetInstance<CYLATRO.Wawi.Marketplace.Scx.UI.Contracts.ApplicationServices.Offers.IScxSetMinMaxStockDialogService>()
                .ShowSetMinStockAsync(offers).Result;

        if (show)
        {
            RefreshView();
        }
    }

    /// <summary>
    /// Runs as async void, so exceptions are not returned to the action caller;
    /// ConfigureAwait(true) resumes on the captured context, so RefreshView runs there after the
    /// update request completes.
    /// </summary>
    private async void ActionScxAngebotAktualisierenOnRun(
       object sender,
       talteNor.Actions.ActionRunEventArgs<System.Collections.Generic.IList<melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Models.SCXAngeboteViewModel>> e)
    {
        if (!e.Element.Any())
        {
            return;
        }

        await this
            .GetDependencyResolver()
            .GetInstance<CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Offer.IScxOfferService>()
            .SetOfferToCompleteUpdateAsync(
                e.Element
                    .Where(item => item.nType == 0 && item.ArtikelId > 0)
                    .Select(item => new ScxOfferKey(item.kOffer)))
            .ConfigureAwait(true);

        RefreshView();
    }


    private void ActionScxBestandAktualisierenOnRun(
       object sender,
       talteNor.Actions.ActionRunEventArgs<System.Collections.Generic.IList<melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Models.SCXAngeboteViewModel>> e)
    {
        if (!e.Element.Any())
        {
            return;
        }

        // Requests a stock-only update synchronously, and only for rows that have stock updates
        // enabled, nType 0 and an article; the view is refreshed even when the filter leaves no
        // offers.
        this.GetDependencyResolver()
            .GetInstance<CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Offer.IScxOfferService>()
            .SetOfferToStockUpdate(
                e.Element
                    .Where(item => item.BestandsaktualisierungEnabled && item.nType == 0 && item.ArtikelId > 0)
                    .Select(item => new ScxOfferKey(item.kOffer)));

        RefreshView();
    }
}
