/*
 * Runs the billing list screen: a filtered list of billing records, a details pane and a nested
 * positions controller that shows the lines of the selected billing. Each list refresh first calls
 * the repository to update the current billing. After that, the positions controller is
 * re-initialised with the selected billing key and a flag saying whether an order exists for it.
 * Each toolbar action is enabled by a predicate over the current selection. The actions call the
 * billing service (complete a billing, calculate storage costs, delete a billing, delete its
 * order) and then reload the list. AddDetailControl must run before any refresh or selection
 * handler, because it creates `_positionen` and `PositionenController`, which those handlers use.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using talteNor.Actions;
using melveFen.Forms.TorveTo.Forms;
using melveFen.Forms.TorveTo.Forms.Abrechnung;
using melveFen.Forms.TorveTo.Models.Abrechnung;
using melveFen.Properties;
using melveFen.WawiKern;
using prireTec;
using prireTec.DbaLayer.TorveTo.Repository;
using prireTec.BusinessLayer.TorveTo.Abrechnung;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Abrechnung.Core.Contracts;
using CYLATRO.Wawi.Abrechnung.Core.Contracts.Exceptions;
using CYLATRO.Wawi.Abrechnung.UI.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace melveFen.Forms.TorveTo.Contoller;

public class AbrechnungController : TorveToControllerBase<AbrechnugItemListeDatasource, AbrechnungItem, AbrechnungFilter>
{
    /// <summary>
    /// Positions form taken from the details control in AddDetailControl; RefreshDataAction reloads
    /// it directly, so it must be assigned before the form raises a refresh.
    /// </summary>
    private FormBase _positionen;

    /// <summary>
    /// Routes the form's refresh event to RefreshDataAction, so a refresh started by the form runs
    /// the same before/after steps as a normal list refresh.
    /// </summary>
    public AbrechnungController(FormBase fulfillmentNetworkLogForm) : base(fulfillmentNetworkLogForm, true)
    {
        fulfillmentNetworkLogForm.RefreshDataAction += RefreshDataAction;
    }

    /// <summary>
    /// Reloads the list rows first, then the filter's own data, such as the merchant choices bound
    /// to the combo box.
    /// </summary>
    public void Refresh()
    {
        Datasource.Refresh();
        Datasource.Filter.Refresh();
    }

    protected override void InitDatasource()
    {
        Datasource = new AbrechnugItemListeDatasource();
    }

    protected override void BeforeRefreshDatasource()
    {
        // Updates the current billing in the repository before the list is read, so the reload
        // reflects that update.
        TorveToRepository.Instance.UpdateAktuelleAbrechnung();

        base.BeforeRefreshDatasource();
    }

    protected override void AfterRefreshDatasource(bool refreshed)
    {
        base.AfterRefreshDatasource(refreshed);

        // Positions are reloaded only after a successful refresh with a stored billing (key > 0).
        // `aktiv` is true only when kBestellung is non-null and positive: null or 0 gives false, 5
        // gives true.
        if (refreshed && DetailsControl.Datasource is not null && DetailsControl.Datasource.kAbrechnung > 0)
        {
            var abrechnung = DetailsControl.Datasource.kAbrechnung;
            bool aktiv = DetailsControl.Datasource.kBestellung is > 0;

            PositionenController.InitDatasource(abrechnung, aktiv);
        }
    }

    protected override void AddFilterControls()
    {
        FilterControl.AddDatetimeFilter(filter => filter.Zeitraum);

        FilterControl.AddTextboxFilter(Resources.AbrechnungController_AddFilterControls_Abrechnung, "AbrechnungFilter", filter => filter.AbrechnungNummer);

        // Binds the selected merchant to FulfillmentHaendlerForBinding and fills the choices from
        // the filter's FulfillmentHaendler list, which Refresh reloads.
        FilterControl.AddComboBoxFilter(Resources.AbrechnungController_AddFilterControls_Haendler, "cbxHaendler", filter => filter.FulfillmentHaendlerForBinding, Datasource.Filter.FulfillmentHaendler, false);
    }

    protected override void AddDetailControl()
    {
        var detailsControl = new AbrechnungDetailsControl();
        DetailsControl = detailsControl;

        // Each change of the details record re-initialises the positions controller through
        // AbrechnungChanged.
        DetailsControl.DatasourceChanged += AbrechnungChanged;

        // Positions form and its controller are created together here; every later use of
        // PositionenController depends on this having run.
        _positionen = detailsControl.Positionen;
        PositionenController = new AbrechnungPositionenController(_positionen);
    }

    protected override void AddButtons()
    {
        // All three entries of this split button share CreateAuftragCondition. The button and the
        // first menu item complete the billing without recalculation; the third entry recalculates
        // storage costs first.
        DataViewControl.AddSplitButton("btnSplitCreateAuftrag", Resources.AbrechnungController_AddButtons_AbrechnungAbschließen, CreateAuftragCondition).Run += CreateAuftrag;

        DataViewControl.AddSplitButtonItem("btnSplitCreateAuftrag", "btnSplitCreateAuftragMenuItem", Resources.AbrechnungController_AddButtons_AbrechnungAbschließen, CreateAuftragCondition).Run += CreateAuftrag;

        DataViewControl.AddSplitButtonItem("btnSplitCreateAuftrag", "btnSplitCreateAuftragAndRecalculateStorageCostMenuItem", Resources.AbrechnungController_AddButtons_LagerkostenNeuBerechnenUndAbrechnungAbschließen, CreateAuftragCondition).Run += CreateAuftragAndRecalculateStoragecost;

        DataViewControl.AddButtonAndMenuItem("btnOpenAuftrag", Resources.AbrechnungController_AddButtons_AuftragOeffnen, OpenAuftragCondition).Run += BtnOpenAuftragOnRun;
        DataViewControl.AddButtonAndMenuItem("btnDeleteAbrechnung", Resources.AbrechnungController_AddButtons_AbrechnungLoeschen, DeleteAbrechnungCondition).Run += BtnDeleteAbrechnungOnRun;
        DataViewControl.AddButtonAndMenuItem("btnDeleteAuftrag", Resources.AbrechnungController_AddButtons_AuftragLoeschen, DeleteAuftragCondition).Run += DeleteAuftrag;

        DataViewControl.AddButtonAndMenuItem("btnLagerkostenberechnung", Resources.AbrechnungController_AddButtons_LagerkostenBerechnen, LagerkostenCondition).Run += BtnLagerkostenOnRun;

        DataViewControl.AddButtonAndMenuItem("ShowLieferant", Resources.AbrechnungController_AddButtons_LieferantenOeffnen, OpenLieferantenCondition).Run += BtnOpenLieferantenOnRun;
        DataViewControl.AddButtonAndMenuItem("ShowKunde", Resources.LogbuchController_ButtonAndMenuItemText_KundeOeffnen, OpenKundeCondition).Run += BtnOpenKundeOnRun;

        // A double-click opens the supplier of the clicked row instead of running a toolbar
        // action.
        DataViewControl.ActionItemDoubleClick.Run += ActionItemDoubleClickOnRun;
    }

    private void ActionItemDoubleClickOnRun(object? sender, ActionRunEventArgs<AbrechnungItem> actionRunEventArgs)
    {
        if (actionRunEventArgs is null)
        {
            return;
        }

        if (actionRunEventArgs.Element is null)
        {
            return;
        }

        var abrechnungItem = actionRunEventArgs.Element;
        ShowLieferant(abrechnungItem.kLieferant);
    }

    /// <summary>
    /// Repeats the refresh sequence by hand: update the current billing, reload the rows, and
    /// reload the positions form only while rows are selected. It then runs the after-refresh step,
    /// which re-initialises positions when the details record has a billing.
    /// </summary>
    private void RefreshDataAction()
    {
        BeforeRefreshDatasource();
        Datasource.Refresh();
        if (DataViewControl.SelectedItems is not null && DataViewControl.SelectedItems.Any())
        {
            _positionen.refreshData();
        }

        AfterRefreshDatasource(Datasource is not null);
    }

    private void AbrechnungChanged()
    {
        if (DetailsControl.Datasource is not null)
        {
            var abrechnung = DetailsControl.Datasource.kAbrechnung;
            bool aktiv = DetailsControl.Datasource.kBestellung is > 0;

            PositionenController.InitDatasource(abrechnung, aktiv);
        }
        else
        {
            // With no details record, positions are initialised with key -1 and the inactive flag.
            PositionenController.InitDatasource(-1, false);
        }
    }

    private void BtnOpenAuftragOnRun(object? sender, ActionRunEventArgs<IList<AbrechnungItem>> actionRunEventArgs)
    {
        // kBestellung is nullable; the order opens only when a value is present.
        // OpenAuftragCondition already limits this to one selected row with an order.
        var bestellNr = actionRunEventArgs.Element.First().kBestellung;
        if (bestellNr is not null)
        {
            ShowAuftrag((int)bestellNr);
        }
    }

    private void BtnDeleteAbrechnungOnRun(object? sender, ActionRunEventArgs<IList<AbrechnungItem>> actionRunEventArgs)
    {
        var kAbrechnung = actionRunEventArgs.Element.First();

        var abrechnungPositionenFilter = new AbrechnungPositionenFilter(kAbrechnung.kAbrechnung);
        // The number of positions picks the prompt: a billing that still has positions gets the
        // stronger warning. For either prompt, any answer other than Yes cancels the deletion.
        if (TorveToRepository.Instance.AbrechnugPositionenItemCount(abrechnungPositionenFilter) > 0)
        {
            if (this.GetDependencyResolver().GetInstance<IMessageWindowService>()
                .ShowMessage(Resources.AbrechnungController_BtnDeleteAbrechnungOnRun_WirklichLoeschenObwohlPositionenVorhanden, "", MessageBoxButton.YesNo,
                    MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
        }
        else if (this.GetDependencyResolver().GetInstance<IMessageWindowService>()
            .ShowMessage(Resources.AbrechnungController_BtnDeleteAbrechnungOnRun_WirklichLoeschen, "", MessageBoxButton.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes)
        {
            return;
        }

        var billingKey = new BillingKey(kAbrechnung.kAbrechnung);
        // Deletion goes through the billing service by key; the list is then reloaded and
        // positions are reset with key 0.
        FulfillmentCoreConnector.GetBillingService().DeleteBilling(billingKey);

        Datasource.Refresh();
        PositionenController.InitDatasource(0, false);
    }

    private void BtnLagerkostenOnRun(object? sender, ActionRunEventArgs<IList<AbrechnungItem>> actionRunEventArgs)
    {
        var billingUiService = FulfillmentCoreConnector.GetBillingUiService();
        var billingService = FulfillmentCoreConnector.GetBillingService();

        // Storage rules are checked for every selected row's supplier; if the check returns false,
        // nothing is calculated. LagerkostenCondition needs exactly one row without an order, but
        // other selected rows with orders still add their keys here and to billingKeys. For
        // example, three rows where two have orders pass the condition and send three keys.
        IEnumerable<LieferantKey> lieferantKeys = actionRunEventArgs.Element.Select(abrechnungItem => new LieferantKey(abrechnungItem.kLieferant));
        if (billingUiService.CheckStorageRules(lieferantKeys) == false)
        {
            // Abrechung abgebrochen
            return;
        }

        IEnumerable<BillingKey> billingKeys = actionRunEventArgs.Element.Select(abrechnungItem => new BillingKey(abrechnungItem.kAbrechnung));
        billingService.CalculateStorageCosts(billingKeys);

        // The first selected row is captured before the reload so positions can be re-initialised
        // with its billing key. Its AuftragErstellt is passed as the active flag.
        var selectedRow = actionRunEventArgs.Element.FirstOrDefault();

        Datasource.Refresh();

        if (selectedRow != null)
        {
            PositionenController.InitDatasource(selectedRow.kAbrechnung, selectedRow.AuftragErstellt);
        }
        else
        {
            PositionenController.InitDatasource(0, false);
        }


        // The positions data is reloaded explicitly after re-initialisation, so the recalculated
        // storage costs appear.
        PositionenController.Datasource.Refresh();
    }

    private void BtnOpenLieferantenOnRun(object? sender, ActionRunEventArgs<IList<AbrechnungItem>> actionRunEventArgs)
    {
        var row = actionRunEventArgs.Element.First();
        ShowLieferant(row.kLieferant);
    }

    private void BtnOpenKundeOnRun(object? sender, ActionRunEventArgs<IList<AbrechnungItem>> actionRunEventArgs)
    {
        var row = actionRunEventArgs.Element.First();
         
        // Rows without a customer (key 0 or less) are ignored; OpenKundeCondition normally keeps
        // the button disabled for them.
        if(row.kKunde > 0)
        {
            ShowKunde(new KundeKey(row.kKunde));
        }
    }

    private void CreateBilling(ActionRunEventArgs<IList<AbrechnungItem>> abrechnungItems, bool recalculateStorageCost)
    {
        var billingUiService = FulfillmentCoreConnector.GetBillingUiService();
        var billingService = FulfillmentCoreConnector.GetBillingService();

        // Only the first selected row not marked AktiveAbrechnung is billed. If there is none,
        // nothing is shown and the list is not reloaded.
        AbrechnungItem? abrechnungItem = abrechnungItems.Element.FirstOrDefault(a => !a.AktiveAbrechnung);
        if (abrechnungItem is not null)
        {
            // Storage rules are checked only for that row's supplier; a false result cancels the
            // completion before the service is called.
            if (billingUiService.CheckStorageRules(new List<LieferantKey> { new(abrechnungItem.kLieferant) }) == false)
            {
                // Abrechung abgebrochen
                return;
            }

            string messageTitle = Resources.AbrechnungController_StandardMessageTitle;

            try
            {
                // The result decides the message. On success, the new order number is shown in a
                // message that hides itself on a timeout under a fixed hide key. On failure, the
                // billing number is shown with extra detail text.
                var result = billingService.CompleteBilling(new BillingKey(abrechnungItem.kAbrechnung), recalculateStorageCost);

                if (result.Success)
                {
                    var messageText = string.Format(Resources.AbrechnungController_CreateBilling_SuccessMessageText, result.OrderNumber);

                    DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(messageText, messageTitle, MessageBoxButton.OK, MessageBoxIcon.Info, DialogResult.OK,
                        MessageBoxAutoHideMode.ByTimeout,
                        new MessageBoxAutoHideKey("AbrechnungController_CreateBillingSuccess_HideKey"));
                }
                else
                {
                    var messageText = string.Format(Resources.AbrechnungController_CreateBilling_ErrorMessageText, abrechnungItem.AbrechnungsNummer);
                    var errorDetails = Resources.AbrechnungController_CreateBilling_ErrorDetailsText;

                    DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(messageText + errorDetails, messageTitle, MessageBoxButton.OK,
                        MessageBoxIcon.Error);
                }
            }
            catch (BillingCurrencyMappingNotFoundException ex)
            {
                var messageText = string.Format(Resources.AbrechnungController_CreateBilling_ExceptionMessageText,
                    ex.VersandLandIso, Environment.NewLine, Environment.NewLine);
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(messageText, messageTitle, MessageBoxButton.OK,
                    MessageBoxIcon.Error);
            }

            // Reached after success, after a failure result, or after the currency exception, so
            // the list shows the new state in each case.
            Datasource.Refresh();
        }
    }

    private void CreateAuftragAndRecalculateStoragecost(object? sender, ActionRunEventArgs<IList<AbrechnungItem>> abrechnungItems)
    {
        CreateBilling(abrechnungItems, true);
    }

    private void CreateAuftrag(object? sender, ActionRunEventArgs<IList<AbrechnungItem>> abrechnungItems)
    {
        CreateBilling(abrechnungItems, false);
    }

    private bool CreateAuftragCondition(IList<AbrechnungItem>? abrechnungItems)
    {
        if (abrechnungItems is null)
        {
            return false;
        }

        if (abrechnungItems.Count != 1)
        {
            return false;
        }

        // Enabled for exactly one row that is neither the active billing nor already has an order.
        return abrechnungItems.Any(a => a.AktiveAbrechnung == false && a.AuftragErstellt == false);
    }

    private bool OpenAuftragCondition(IList<AbrechnungItem>? abrechnungItems)
    {
        if (abrechnungItems is null)
        {
            return false;
        }

        // Enabled for exactly one row, and that row must already have an order.
        return abrechnungItems.Count == 1 && abrechnungItems.All(a => a.AuftragErstellt);
    }

    private bool LagerkostenCondition(IList<AbrechnungItem>? abrechnungItems)
    {
        if (abrechnungItems is null)
        {
            return false;
        }

        // Enabled when exactly one selected row has no order, however many rows with orders are
        // also selected: {no order, order, order} passes, {no order, no order} does not.
        return abrechnungItems.Count(a => a.AuftragErstellt == false) == 1;
    }

    private bool OpenLieferantenCondition(IList<AbrechnungItem>? abrechnungItems)
    {
        if (abrechnungItems is null)
        {
            return false;
        }

        return abrechnungItems.Count() == 1;
    }

    private bool OpenKundeCondition(IList<AbrechnungItem>? abrechnungItems)
    {
        if (abrechnungItems is null)
        {
            return false;
        }

        // Needs a single row with a positive customer key, matching the check in
        // BtnOpenKundeOnRun.
        return abrechnungItems.Count == 1 && abrechnungItems.First().kKunde > 0;
    }

    private bool DeleteAbrechnungCondition(IList<AbrechnungItem>? abrechnungItems)
    {
        if (abrechnungItems is null)
        {
            return false;
        }

        if (abrechnungItems.Count != 1)
        {
            return false;
        }

        // A billing can be deleted only before an order exists. DeleteAuftragCondition enables the
        // opposite case, so for one row exactly one of the two buttons is active.
        return abrechnungItems.Single().AuftragErstellt == false;
    }

    private bool DeleteAuftragCondition(IList<AbrechnungItem>? abrechnungItems)
    {
        if (abrechnungItems is null || abrechnungItems.Count != 1)
        {
            return false;
        }

        return abrechnungItems.Single().AuftragErstellt;
    }

    private void DeleteAuftrag(object? sender, ActionRunEventArgs<IList<AbrechnungItem>> e)
    {
        var billingService = FulfillmentCoreConnector.GetBillingService();
        // SingleOrDefault throws for more than one element; DeleteAuftragCondition keeps the
        // selection to one row.
        AbrechnungItem? abrechnungItem = e.Element.SingleOrDefault();
        if (abrechnungItem is not null)
        {
            try
            {
                var billingOrder = billingService.DeleteBillingOrder(new BillingKey(abrechnungItem.kAbrechnung));

                // Deleting the order counts as a success only when the returned RechnungKey is
                // null or IsNew() is true. Any other invoice key leads to the error message naming
                // the billing number.
                if (billingOrder.RechnungKey == null || billingOrder.RechnungKey.IsNew())
                {
                    var messageTitle = string.Format(Resources.AbrechnungController_DeleteAuftrag_SuccessMessageTitle, billingOrder.BestellNr, abrechnungItem.AbrechnungsNummer);
                    var messageText = Resources.AbrechnungController_DeleteAuftrag_SuccessMessageText;

                    DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(messageText, messageTitle, MessageBoxButton.OK, MessageBoxIcon.Info, DialogResult.OK,
                        MessageBoxAutoHideMode.ByTimeout,
                        new MessageBoxAutoHideKey("AbrechnungController_DeleteAuftragSuccess_HideKey"));
                }
                else
                {
                    var messageTitle = Resources.AbrechnungController_StandardMessageTitle;
                    var messageText = string.Format(Resources.AbrechnungController_DeleteAuftrag_ErrorMessageText, abrechnungItem.AbrechnungsNummer);

                    DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(messageText, messageTitle, MessageBoxButton.OK,
                        MessageBoxIcon.Error);
                }
            }
            catch (Exception exception)
            {
                var messageTitle = Resources.AbrechnungController_StandardMessageTitle;
                var errorDetails = Resources.AbrechnungController_DeleteAuftrag_ExceptionDetailsText;
                var messageText = string.Format(Resources.AbrechnungController_DeleteAuftrag_ExceptionMessageText, abrechnungItem.AbrechnungsNummer, exception.Message);

                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(messageText + errorDetails, messageTitle, MessageBoxButton.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                // Runs in all paths, including after an exception, so the list always reloads
                // after an attempt to delete an order.
                Datasource.Refresh();
            }
        }
    }

    /// <summary>
    /// Assigned only in AddDetailControl, and used by the refresh, selection, delete and
    /// storage-cost handlers.
    /// </summary>
    public AbrechnungPositionenController PositionenController { get; private set; }
}
