/*
 * Handles the actions of the sales management form for external receipts, invoices and orders.
 * Most handlers follow the same path: turn the selected view models from ActionRunEventArgs into
 * ids or keys, pass them to an action service (usually the shared _actionService, sometimes one
 * resolved from the dependency resolver), then reload the matching part of DataSource. Handlers
 * that get a bool or result back reload only on success. The two tax-key handlers reload on both
 * paths. Some handlers first check user rights through Rechte.Instance and report a missing right
 * through _messageBoxFacade.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using talteNor.Actions;
using CYLATRO.Data.Contracts;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Rechnung;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Keys;
using CYLATRO.Shared;
using CYLATRO.Wawi.Amazon.Contracts.BuchungsdatenUebersicht;
using CYLATRO.Wawi.Common;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Auftragssplit;
using melveFen.Classes;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models;
using melveFen.Forms.Verkaufsverwaltung.ExterneRechnungsliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Forms;
using melveFen.Forms.Verkaufsverwaltung.Models;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using melveFen.Forms.Verkaufsverwaltung.Service;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Zahlungsabgleich;
using log4net;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts;
using melveFen.Interfaces;
using melveFen.Forms.Verkaufsverwaltung.Rechnungsliste.Models;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Ui;
using CYLATRO.Wawi.Delivery.Contracts.ApplicationServices;
using Microsoft.Extensions.DependencyInjection;

namespace melveFen.Forms.Verkaufsverwaltung;

/// <summary>
/// Verkaufsveralten Controller für WinForms
/// </summary>
public partial class VerkaufsverwaltungController : VerwaltungBase<VerkaufsverwaltungForm, VerkaufsverwaltungDataSource>
{
  #region ActionsExterneRechnungen

  /// <summary>
  /// Gathers the external order numbers of the selected external receipts and opens the
  /// booking-data overview with them. An empty selection returns before any query, so the IN list
  /// below is never built empty.
  /// </summary>
  private void ActionExternerBelegAmazonUebersichtOeffnenOnRun(object? sender, ActionRunEventArgs<IList<ExternerBelegViewModel>> e)
  {
    if (!e.Element.Any())
    {
      return;
    }

      var orderIds = new List<string>();
   
      using (var db = DbConnectionManager.Current.GetDatabaseConnection())
      {
	      // The receipt ids are joined into the WHERE clause, e.g. ids 3 and 7 give "IN (3,7)". A
	      // receipt with several transaction rows adds several order numbers to the list.
	      orderIds.AddRange(db.FindAllWhere<ExternerBelegTransaktionEntity>($"WHERE vExternerBelegTransaktion.kExternerBeleg IN ({string.Join(",", e.Element.Select(item => item.Id))})")
		      .Select(item => item.ExterneAuftragsnummer).ToList());
    }

		// The overview opens only after the connection block has ended, so the dialog does not
		// hold the connection open.
		ObjectExtensions.GetInstanceResolver(this).GetInstance<IBuchungsdatenUebersichtDialogService>().ShowBuchungsdatenUebersicht(orderIds);
	}

  /// <summary>
  /// Keeps the external-position grid tied to the receipt selection by setting its kExternerBeleg
  /// filter.
  /// </summary>
  private void ActionExterneRechnungSelectionChangedOnRun(object? sender,
	  ActionRunEventArgs<IList<ExternerBelegViewModel>> e)
  {
    _logger.Debug(nameof(ActionExterneRechnungSelectionChangedOnRun));
    var externePositionen = DataSource.ExterneRechnungspositionen;


    // One selected receipt with Id 42 sets the filter to 42. An empty selection and a multiple
    // selection both fall back to 0, the value used when there is no single receipt.
    switch (e.Element.Count)
    {
      case 0:
        externePositionen.Filter.kExternerBeleg = 0;
        break;
      case 1:
        externePositionen.Filter.kExternerBeleg = e.Element.First().Id;
        break;
      default:
        externePositionen.Filter.kExternerBeleg = 0;
        break;
    }
  }



  /// <summary>
  /// Opens only the first selected receipt. The list below reloads even when nothing was selected.
  /// </summary>
  private void ActionExterneRechnungOeffnenOnRun(object? sender, ActionRunEventArgs<IList<ExternerBelegViewModel>> e)
  {
    _logger.Debug("ActionExterneRechnungOeffnen");

    var selectedItem = e.Element.FirstOrDefault();
    if (selectedItem != null)
    {
      _actionService.ExterneRechnungActionService.Oeffnen(selectedItem.Id);
    }

    
    DataSource.RefreshExterneRechnung();

	}

  /// <summary>
  /// Runs the tax-data stored procedure once per selected receipt, all on one shared connection,
  /// then reloads the external receipt list.
  /// </summary>
  private void ActionExternerBelegSteuerdatenAktualisierenOnRun(object? sender, ActionRunEventArgs<IList<ExternerBelegViewModel>> e)
  {
    _logger.Debug($"{nameof(ActionExternerBelegSteuerdatenAktualisierenOnRun)}");

    using (var db = DbConnectionManager.Current.GetDatabaseConnection())
    {
      // Each loop value is a receipt id, not a view model, because the selection is projected to
      // Id first.
      foreach (var externerBelegViewModel in e.Element.Select(item => item.Id))
      {
        CYLATRO.Entities.StoredProcedures.Rechnung_spExternerBelegSteuerdatenAktualisieren(externerBelegViewModel, db);
      }
    }

    DataSource.RefreshExterneRechnung();
  }

  #endregion

  #region SteuerschluesselAktualisieren



  /// <summary>
  /// Updates the tax keys of the selected invoices inside the message window service's task
  /// handling, then reloads the invoices and reports the outcome.
  /// </summary>
  private void ActionRechnungSteuerschluesselAktualisierenOnRun(object? sender, ActionRunEventArgs<IList<RechnungViewModel>> e)
  {
    _logger.Debug($"{nameof(ActionRechnungSteuerschluesselAktualisierenOnRun)}");
    var rechnungKeys = e.Element.Select(item => new CYLATRO.Data.Contracts.Keys.RechnungKey(item.Id)).ToList();

    // The lambda stores any exception here instead of letting it leave HandleTask. The error is
    // then shown after the task has finished.
    Exception? error = null;

    ObjectExtensions.GetDependencyResolver(this)
          .GetInstance<IMessageWindowService>().HandleTask(
            () =>
            {
              try
              {
                _actionService.Rechnung.UpdateSteuerschluessel(rechnungKeys);
              }
              catch (Exception ex)
              {
                error = ex;
              }
            }, VerkaufsverwaltungResources.VerkaufsverwaltungController_Rechnung_SteuerschluesselAktualisieren_Progressbar_Title,
            showMessagesIfCanceled: true);


    // The invoice list is reloaded whether or not the update threw. The outcome only decides
    // between the error window and the completion message.
    if (error != null)
    {
      DataSource.RefreshRechnung();

            ObjectExtensions.GetDependencyResolver(this)
        .GetInstance<IMessageWindowService>().ShowError(error);
      return;
    }

    DataSource.RefreshRechnung();
    ObjectExtensions.GetDependencyResolver(this)
      .GetInstance<IMessageWindowService>().ShowMessage(VerkaufsverwaltungResources.VerkaufsverwaltungController_Rechnung_SteuerschluesselAktualisieren_abgeschlossen_Messagebox_Text);

  }

  

  /// <summary>
  /// Same pattern as the invoice variant, for the selected orders: the update runs inside
  /// HandleTask, and any exception is captured and shown afterwards.
  /// </summary>
  private void ActionAuftragSteuerschluesselAktualisierenOnRun(object? sender, ActionRunEventArgs<IList<AuftragViewModel>> e)
  {
    _logger.Debug($"{nameof(ActionAuftragSteuerschluesselAktualisierenOnRun)}");
    var auftragKeys = e.Element.Select(item => new CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey(item.Id)).ToList();



    Exception? error = null;

    ObjectExtensions.GetDependencyResolver(this)
          .GetInstance<IMessageWindowService>().HandleTask(
            () =>
            {
              try
              {
                _actionService.Auftrag.UpdateSteuerschluessel(auftragKeys);
              }
              catch (Exception ex)
              {
                error = ex;
              }
            }, VerkaufsverwaltungResources.VerkaufsverwaltungController_Auftrag_SteuerschluesselAktualisieren_Progressbar_Title,
            showMessagesIfCanceled: true);


    // The order list is reloaded on both paths, before the error or the completion message is
    // shown.
    if (error != null)
    {
      DataSource.RefreshAuftrag();

      ObjectExtensions.GetDependencyResolver(this).GetInstance<IMessageWindowService>().ShowError(error);
      return;
    }

    DataSource.RefreshAuftrag();
    ObjectExtensions.GetDependencyResolver(this)
	    .GetInstance<IMessageWindowService>().ShowMessage(VerkaufsverwaltungResources.VerkaufsverwaltungController_Auftrag_SteuerschluesselAktualisieren_abgeschlossen_Messagebox_Text);
    
  }
  #endregion

  /// <summary>
  /// Runs the Eckdaten calculation for all selected orders, then reloads the order list. The result
  /// is not checked.
  /// </summary>
  private void ActionAuftragEckdatenBerechnenOnRun(object? sender, ActionRunEventArgs<IList<AuftragViewModel>> e)
  {
    _logger.Debug($"{nameof(ActionAuftragEckdatenBerechnenOnRun)}");
    var auftragKeys = e.Element.Select(item => new CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey(item.Id)).ToList();

    _actionService.Auftrag.EckdatenBerechnen(auftragKeys);

	  DataSource.RefreshAuftrag();
  }

  /// <summary>
  /// Both rights are needed, checked in this order. Only the first one found missing is reported.
  /// </summary>
  private void ActionAuftragSplitOhneVersandpositionOnRun(object? sender, ActionRunEventArgs<IList<AuftragViewModel>> e)
  {
    if (!Rechte.Instance.CheckRecht(BenutzerRecht.XVERKAUFAUFTRAEGE))
    {
      _messageBoxFacade.ShowRightsError(BenutzerRecht.XVERKAUFAUFTRAEGE);
      return;
    }
    if (!Rechte.Instance.CheckRecht(BenutzerRecht.VERKAUFAUFTRAEGE))
    {
      _messageBoxFacade.ShowRightsError(BenutzerRecht.VERKAUFAUFTRAEGE);
      return;
    }

    _logger.Debug($"{nameof(ActionAuftragSplitOhneVersandpositionOnRun)}");

    // Only the first selected order is split. With an empty selection a null key is passed on.
    // None asks for a split without a shipping item, in contrast to CreateVersandArtikel in the
    // next handler.
    var result = _actionService.Auftrag.SplitAuftrag(
      e.Element.FirstOrDefault()?.AuftragKey,
      AuftragssplitOptionen.None);

    if (result.HasError)
    {
      _messageBoxFacade.ShowError(result.GetErrorTitel(), result.GetErrorMessage());
      return;
    }

    DataSource.RefreshAuftrag();
  }

  /// <summary>
  /// Unlike the split without a shipping item, this handler checks only VERKAUFAUFTRAEGE.
  /// </summary>
  private void ActionAuftragSplitMitVersandpositionOnRun(object? sender, ActionRunEventArgs<IList<AuftragViewModel>> e)
  {
    if (Rechte.Instance.CheckRecht(BenutzerRecht.VERKAUFAUFTRAEGE))
    {
      _logger.Debug($"{nameof(ActionAuftragSplitMitVersandpositionOnRun)}");

      var result = _actionService.Auftrag.SplitAuftrag(
        e.Element.FirstOrDefault()?.AuftragKey,
        AuftragssplitOptionen.CreateVersandArtikel);

      if (result.HasError)
      {
        _messageBoxFacade.ShowError(result.GetErrorTitel(), result.GetErrorMessage());
        return;
      }

      DataSource.RefreshAuftrag();
      return;
    }

	  _messageBoxFacade.ShowRightsError(BenutzerRecht.VERKAUFAUFTRAEGE);
  }

  /// <summary>
  /// Opens the manual split dialog for the first selected order. If the right is missing or the key
  /// is null or fails IsNullOrNew, nothing happens and no message is shown.
  /// </summary>
  private void ActionAuftragSplitManuellOnRun(object? sender, ActionRunEventArgs<IList<AuftragViewModel>> e)
  {
    _logger.Debug($"{nameof(ActionAuftragSplitManuellOnRun)}");

    var auftragKey = e.Element.FirstOrDefault()?.AuftragKey;

    if (Rechte.Instance.CheckRecht(BenutzerRecht.VERKAUFAUFTRAEGE) && auftragKey != null && !auftragKey.IsNullOrNew())
	  {
      _manuellerSplittDialogService.SplitAuftrag(auftragKey);
      DataSource.RefreshAuftrag();
    }
  }

  private void ActionAuftragZurRechnungsErstellungFreigebenOnRun(object? sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
  {
    _logger.Debug($"{nameof(ActionAuftragZurRechnungsErstellungFreigebenOnRun)}");

    // Only orders that are external invoices, read-only and on an Amazon platform are passed on.
    // The rest of the selection is dropped silently, so the service can receive an empty list.
    var auftragIds = actionRunEventArgs.Element.Where(x => x.IstExterneRechnung && x.IstReadOnly && cylatroPlattform.IstAmazonPlattform(x.nPlattform)).Select(x => x.kAuftrag).ToList();

    var result = _actionService.Auftrag.ZurRechnungserstellungFreigeben(auftragIds);

	  if (result)
	  {
		  DataSource.RefreshAuftrag();
    }
  }

  /// <summary>
  /// Passes the selected order ids for the open quantity to the purchase list. No reload follows.
  /// Select is deferred, so the sequence is enumerated inside the service.
  /// </summary>
  private void ActionOffeneAuftragsmengeAufEinkaufslisteOnRun(object? sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
  {
    _logger.Debug($"{nameof(ActionOffeneAuftragsmengeAufEinkaufslisteOnRun)}");

    var auftragIds = actionRunEventArgs.Element.Select(x => x.kAuftrag);
    _actionService.Einkaufsliste.OffeneAuftragsmengeSetzen(auftragIds);
  }

  /// <summary>
  /// Counterpart to the open-quantity handler, passing the same ids for the total quantity. No
  /// reload follows.
  /// </summary>
  private void ActionAuftragsmengeAufEinkaufslisteSetzenOnRun(object? sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
  {
    _logger.Debug($"{nameof(ActionAuftragsmengeAufEinkaufslisteSetzenOnRun)}");

    var auftragIds = actionRunEventArgs.Element.Select(x => x.kAuftrag);
	  _actionService.Einkaufsliste.GesamteAuftragsmengeSetzen(auftragIds);
  }

  private void ActionSofortauftagAnlegenOnRun(object? sender, EventArgs eventArgs)
  {
    _logger.Debug($"{nameof(ActionSofortauftagAnlegenOnRun)}");
    _actionService.Auftrag.Erstellen();
  }

  /// <summary>
  /// A null action ends the handler. A null colour passes a null colour id to FarbeAendern.
  /// </summary>
  private void ActionAuftragFarbeÄndernOnRun(object? sender, ActionRunEventArgs<AuftragFarbeÄndernAction> actionRunEventArgs)
  {
    _logger.Debug($"{nameof(ActionAuftragFarbeÄndernOnRun)}");
    if (actionRunEventArgs.Element == null)
    {
      return;
    }

    var auftragIds = actionRunEventArgs.Element.Aufträge;
    var farbeId = actionRunEventArgs.Element.Farbe?.kColor;

    var result = _actionService.Auftrag.FarbeAendern(auftragIds, farbeId);

    if (result)
    {
      DataSource.RefreshAuftrag();
    }
  }

  /// <summary>
  /// Holds back the orders carried by the action, using the id of the chosen hold reason. The list
  /// reloads only when the service reports success.
  /// </summary>
  private void ActionAufträgeZurückhaltenOnRun(object? sender, ActionRunEventArgs<AuftragZurückhaltenAction> actionRunEventArgs)
  {
    if (actionRunEventArgs.Element == null)
    {
      return;
    }

    var auftragIds = actionRunEventArgs.Element.Aufträge;
    var rückhaltegrundId = actionRunEventArgs.Element.Rückhaltegrund.kRueckhalteGrund;

    var result = _actionService.Auftrag.Zurueckhalten(auftragIds, rückhaltegrundId);

    if (result)
    {
      DataSource.RefreshAuftrag();
    }
  }

  /// <summary>
  /// Starts a dunning run for the selected invoices. On success it calls DataSource.Refresh()
  /// rather than a single list's refresh method like the other handlers.
  /// </summary>
  private void ActionRechnungMahnungErstellenOnRun(object? sender, ActionRunEventArgs<IList<RechnungViewModel>> actionRunEventArgs)
  {
    _logger.Debug($"{nameof(ActionRechnungMahnungErstellenOnRun)}");

    var rechnungIds = actionRunEventArgs.Element.Select(item => item.Id).ToList();

    var result = _actionService.Rechnung.MahnlaufStarten(rechnungIds);

    if (result)
    {
      DataSource.Refresh();
    }
  }

  /// <summary>
  /// Passes the selected order ids to the WMS service for pre-picking and reloads the orders only
  /// when it returns true.
  /// </summary>
  private void ActionAuftragWMSVorkommissionierenOnRun(object? sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
  {
    _logger.Debug($"{nameof(ActionAuftragWMSVorkommissionierenOnRun)}");

    var auftragIds = actionRunEventArgs.Element.Select(x => x.kAuftrag);

    var result = _actionService.Wms.Vorkommissionieren(auftragIds);

    if (result)
    {
      DataSource.RefreshAuftrag();
    }
  }

  /// <summary>
  /// Same flow as pre-picking, for partial delivery through the WMS service.
  /// </summary>
  private void ActionAuftragWMSTeilliefernOnRun(object? sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
  {
    _logger.Debug($"{nameof(ActionAuftragWMSTeilliefernOnRun)}");

    var auftragIds = actionRunEventArgs.Element.Select(x => x.kAuftrag);

    var result = _actionService.Wms.Teilliefern(auftragIds);

    if (result)
    {
      DataSource.RefreshAuftrag();
    }
  }

  /// <summary>
  /// Same flow as pre-picking, for blocking the orders in the WMS service.
  /// </summary>
  private void ActionAuftragWMSSperrenOnRun(object? sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
  {
    _logger.Debug($"{nameof(ActionAuftragWMSSperrenOnRun)}");

    var auftragIds = actionRunEventArgs.Element.Select(x => x.kAuftrag);

    var result = _actionService.Wms.Sperren(auftragIds);

    if (result)
    {
      DataSource.RefreshAuftrag();
    }
  }

  /// <summary>
  /// The rights check runs before the null check, so a user without XVERKAUFAUFTRAEGE gets the
  /// rights error even when no action arrived. A null action shows the "no order selected" message
  /// instead of saving.
  /// </summary>
  private void ActionAuftragAnmerkungenBearbeiten(object? sender, ActionRunEventArgs<HinweiseÄndernAction>? actionRunEventArgs)
  {
    if (Rechte.Instance.CheckRecht(BenutzerRecht.XVERKAUFAUFTRAEGE))
    {
      if (actionRunEventArgs != null)
      {
        _logger.Debug($"Anmerkungen bearbeiten");

        // The notes are written to exactly one order, always as an order, and replace the
        // text held by the action.
        ObjectExtensions.GetDependencyResolver(this).GetInstance<IVerkaufAuftragActionService>().SetTextAnmerkung(
          new List<VerkaufAuftragKey>()
    {
      actionRunEventArgs.Element.AuftragKey
    },
          Auftragstyp.Auftrag,
          actionRunEventArgs.Element.Anmerkungen);

        // Reloads the orders so the new notes show, then returns before the message and
        // rights-error branches below.
        DataSource.RefreshAuftrag();
        return;
      }

      _messageBoxFacade.Show(VerkaufsverwaltungResources.VerkaufsverwaltungController_ActionAuftragAnmerkungenBearbeiten_Sie_haben_bisher_keinen_Auftrag_ausgewählt_);
      return;
    }

	  _messageBoxFacade.ShowRightsError(BenutzerRecht.XVERKAUFAUFTRAEGE);
  }
}
