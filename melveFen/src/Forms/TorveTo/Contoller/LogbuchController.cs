/*
 * Drives a filterable log list of fulfillment entries and gives the user sync and navigation
 * commands on it. The constructor wires the form's refresh event and presets the log-level filter.
 * AddButtons registers the buttons and menu items: one starts a manual sync, one retries failed
 * entries, and the rest open the record an entry refers to. Each open command is gated by a static
 * predicate over the current selection, and a double-click picks the first predicate that matches.
 * The retry button's label and enabled state are recomputed asynchronously from the service's
 * failed count after every refresh, sync or retry.
 */
#region Using Directives

using melveFen.Forms.TorveTo.Forms;
using melveFen.Forms.TorveTo.Forms.Logbuch;
using melveFen.Forms.TorveTo.Models.Logbuch;
using melveFen.Properties;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.TorveTo.Logbuch;
using prireTec.BusinessLayer.Versandverwaltung;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Sync;
using talteNor.Actions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

#endregion // Using Directives

namespace melveFen.Forms.TorveTo.Contoller
{
    public class LogbuchController : TorveToControllerBase<CylatroFulfillmentLogItemListeDatasource, CylatroFuflillmentLogItem, LogbuchFilter>
    {
        #region Fields

        /// <summary>
        /// Kept so StartSyncActionOnRun can disable the button while a sync is awaited and enable
        /// it again afterwards.
        /// </summary>
        private SimpleAction _startSyncAction;

        /// <summary>
        /// Kept so StartRetryActionOnRun can disable the button while a retry runs; its finally
        /// block enables it again.
        /// </summary>
        private SimpleAction _startRetryAction;

        /// <summary>
        /// Format template set in the constructor; UpdateRetryButtonText fills argument 0 with the
        /// failed count and shows the result as the retry button's label.
        /// </summary>
        private string RetryButtonText = string.Empty;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Passes true to the base constructor; its meaning is defined by the base class.
        /// </summary>
        public LogbuchController(FormBase fulfillmentNetworkLogForm)
            : base(fulfillmentNetworkLogForm, true)
        {
            // Recounts failed entries whenever the form raises its refresh event, so the retry
            // label tracks the list.
            fulfillmentNetworkLogForm.RefreshDataAction += RefreshDataAction;
            // The constructor reads Datasource.Filter right after the base constructor, so the
            // datasource must already exist by then.
            Datasource.Filter.LogLevel = LogbuchFilter.LogLevelValues.All;
            // Looks in the filter control's own log-level list for the entry whose enum value
            // casts to -1. That entry is bound so the combo box starts on it; if no entry matches,
            // the binding is left as it was.
            var logLevel = FilterControl.DataSource.LogLevels.OfType<FilterValue<LogbuchFilter.LogLevelValues>>()
                .FirstOrDefault(a => (int) a.Value == -1);
            if (logLevel != null)
            {
                FilterControl.DataSource.LogLevelForBinding = logLevel;
            }

            // Must be assigned before UpdateRetryButtonText formats a label; an empty template
            // would give an empty label.
            RetryButtonText = Resources.LogbuchController_RetryButtonText_FehlerhafteErneutAusfuehren;
        }

        #endregion Constructor

        #region Protected Methods

        /// <summary>
        /// Names given to the buttons matter: UpdateRetryButtonText addresses the retry button by
        /// the string "StartRetry".
        /// </summary>
        protected override void AddButtons()
        {
            this._startSyncAction = this.DataViewControl
                .AddButton("StartSync", Resources.LogbuchController_SyncButtonText_ManuellenAbgleichStarten);
            this._startSyncAction.Run += this.StartSyncActionOnRun;
            // Created with empty text; the label is filled once the failed count arrives from the
            // service.
            this._startRetryAction = this.DataViewControl
                .AddButton("StartRetry", string.Empty);
            UpdateRetryButtonText();
            this._startRetryAction.Run += this.StartRetryActionOnRun;

            // Each open command is enabled by its predicate, which needs exactly one selected
            // entry carrying the key. Selecting three entries where only one has an article key
            // still enables "open article", and TryGetLogItem then picks that one.
            this.DataViewControl.AddButtonAndMenuItem("ShowArtikel",
                    Resources.LogbuchController_ButtonAndMenuItemText_ArtikelOeffnen,
                    ArtikelCondition)
                .Run += this.ActionShowArtikelOnRun;

            this.DataViewControl.AddButtonAndMenuItem("ShowAuftrag",
                    Resources.LogbuchController_ButtonAndMenuItemText_AuftragOeffnen,
                    AuftragCondition)
                .Run += this.ActionShowAuftragOnRun;

            this.DataViewControl.AddButtonAndMenuItem("ShowLieferantenbestellung",
                    Resources.LogbuchController_ButtonAndMenuItemText_LieferantenbestellungOeffnen,
                    LieferantenBestellungCondition)
                .Run += this.ActionShowLieferantenbestellung;

            this.DataViewControl.AddButtonAndMenuItem("ShowLieferschein",
                    Resources.LogbuchController_ButtonAndMenuItemText_LieferscheinOeffnen,
                    LieferscheinCondition)
                .Run += this.ActionShowLieferschein;

            this.DataViewControl.AddButtonAndMenuItem("ShowWarenlager",
                    Resources.LogbuchController_ButtonAndMenuItemText_WarenlagerOeffnen,
                    WarenlagerCondition)
                .Run += this.ActionShowWarenlager;

            this.DataViewControl.AddButtonAndMenuItem("ShowLieferant",
                    Resources.LogbuchController_ButtonAndMenuItemText_LieferantenOeffnen,
                    LieferantenCondition)
                .Run += this.ActionShowLieferantOnRun;

            this.DataViewControl.AddButtonAndMenuItem("ShowKunde",
                    Resources.LogbuchController_ButtonAndMenuItemText_KundeOeffnen,
                    KundeCondition)
                .Run += this.ActionShowKundeOnRun;

            this.DataViewControl.AddButtonAndMenuItem("ShowRetoure",
                    Resources.LogbuchController_ButtonAndMenuItemText_RetoureOeffnen,
                    RetoureCondition)
                .Run += this.ActionShowRetoureOnRun;

            this.DataViewControl.AddButtonAndMenuItem("ShowLieferavis",
                    Resources.LogbuchController_ButtonAndMenuItemText_LieferavisOeffnen,
                    LieferavisCondition)
                .Run += this.ActionShowLieferavisOnRun;

            // A double-click hands over a single entry, not a list; ActionItemDoubleClickOnRun
            // adapts it to the list-based handlers.
            this.DataViewControl.ActionItemDoubleClick.Run += this.ActionItemDoubleClickOnRun;
        }

        /// <summary>
        /// Runs the grid's refresh action with a null parameter, so a reload can be triggered from
        /// outside the controller.
        /// </summary>
        public void Refresh()
        {
            DataViewControl.RefreshAction.Execute(null);
        }

        private void RefreshDataAction()
        {
            UpdateRetryButtonText();
        }

        /// <summary>
        /// Calls the base implementation first, then recounts failed entries so the retry label
        /// matches the reloaded data.
        /// </summary>
        protected override void AfterRefreshDatasource(bool refreshed)
        {
            base.AfterRefreshDatasource(refreshed);
            UpdateRetryButtonText();
        }

        /// <summary>
        /// Counts the matching entries rather than checking the list size; a null list gives a null
        /// count, which is not equal to 1, so the command stays disabled.
        /// </summary>
        private static Predicate<IList<CylatroFuflillmentLogItem>> LieferantenCondition
            => list => list?.Count(item => item.LieferantKey != null && item.LieferantKey.kLieferant > 0) == 1;

        private static Predicate<IList<CylatroFuflillmentLogItem>> WarenlagerCondition
            => list => list?.Count(item => item.WarenlagerKey != null && item.WarenlagerKey.kWarenlager > 0) == 1;

        /// <summary>
        /// Unlike the other predicates, this one needs the selection itself to be exactly one
        /// entry. A missing key becomes 0, a cylatroLieferschein is built from it on every
        /// evaluation, and the command is enabled only when that object reports a positive
        /// kLieferschein.
        /// </summary>
        private static Predicate<IList<CylatroFuflillmentLogItem>> LieferscheinCondition
            => items =>
            {
                if (items == null || items.Count != 1) return false;

                var item = items.Single();
                var kLieferschein = item.LieferscheinKey?.kLieferschein ?? 0;
                var lieferschein = new cylatroLieferschein(kLieferschein);
                return lieferschein.kLieferschein > 0;
            };

        private static Predicate<IList<CylatroFuflillmentLogItem>> LieferantenBestellungCondition
            => list => list?.Count(item => item.LieferantenBestellungKey != null && item.LieferantenBestellungKey.klieferantenBestellung > 0) == 1;

        private static Predicate<IList<CylatroFuflillmentLogItem>> AuftragCondition
            => list => list?.Count(item => item.AuftragKey != null && item.AuftragKey.kAuftrag > 0) == 1;

        private static Predicate<IList<CylatroFuflillmentLogItem>> ArtikelCondition
            => list => list?.Count(item => item.ArtikelKey != null && item.ArtikelKey.kArtikel > 0) == 1;

        private static Predicate<IList<CylatroFuflillmentLogItem>> KundeCondition
            => list => list?.Count(item => item.KundeKey != null && item.KundeKey.kKunde > 0) == 1;

        private static Predicate<IList<CylatroFuflillmentLogItem>> RetoureCondition
            => list => list?.Count(item => item.RetoureKey != null && item.RetoureKey.kRmRetoure > 0) == 1;

        /// <summary>
        /// Needs both a purchase order key and a delivery notice key, because ShowLieferavis takes
        /// both keys. Exactly one selected entry must carry both keys.
        /// </summary>
        private static Predicate<IList<CylatroFuflillmentLogItem>> LieferavisCondition
        => list => list?.Count(item => item.LieferantenBestellungKey != null && item.LieferantenBestellungKey.klieferantenBestellung > 0
            && item.LieferavisKey != null && item.LieferavisKey.kLieferarvis > 0) == 1;

        /// <summary>
        /// Wraps the clicked entry in a one-element list and tests the predicates in a fixed order;
        /// the first match wins and the rest are skipped. An entry with both an article key and an
        /// order key opens the article. An entry whose only keys are a purchase order and a
        /// delivery notice opens the purchase order. If no predicate matches, nothing happens.
        /// </summary>
        private void ActionItemDoubleClickOnRun(object sender,
            ActionRunEventArgs<CylatroFuflillmentLogItem> actionRunEventArgs)
        {
            var internalList = new List<CylatroFuflillmentLogItem> {actionRunEventArgs.Element};
            var internalEventArgs = new ActionRunEventArgs<IList<CylatroFuflillmentLogItem>>(internalList);

            if (ArtikelCondition(internalList))
            {
                this.ActionShowArtikelOnRun(sender, internalEventArgs);
                return;
            }

            if (KundeCondition(internalList))
            {
                this.ActionShowKundeOnRun(sender, internalEventArgs);
                return;
            }

            if (AuftragCondition(internalList))
            {
                this.ActionShowAuftragOnRun(sender, internalEventArgs);
                return;
            }

            if (LieferantenCondition(internalList))
            {
                this.ActionShowLieferantOnRun(sender, internalEventArgs);
                return;
            }

            // This runs the same lookup as the delivery-note button, so a key that does not
            // resolve to a delivery note falls through to the checks below.
            if (LieferscheinCondition(internalList))
            {
                this.ActionShowLieferschein(sender, internalEventArgs);
                return;
            }

            if (LieferantenBestellungCondition(internalList))
            {
                this.ActionShowLieferantenbestellung(sender, internalEventArgs);
                return;
            }

            if (WarenlagerCondition(internalList))
            {
                this.ActionShowWarenlager(sender, internalEventArgs);
                return;
            }

            if (RetoureCondition(internalList))
            {
                this.ActionShowRetoureOnRun(sender, internalEventArgs);
                return;
            }
        }

        /// <summary>
        /// Each call replaces the datasource with a new instance, so its filter starts from that
        /// instance's defaults.
        /// </summary>
        protected override void InitDatasource()
        {
            Datasource = new CylatroFulfillmentLogItemListeDatasource();
        }

        /// <summary>
        /// Each filter control binds to one filter property through the expression. The log-level
        /// combo box takes its options from Datasource.Filter.LogLevels and binds the choice to
        /// LogLevelForBinding.
        /// </summary>
        protected override void AddFilterControls()
        {
            FilterControl.AddDatetimeFilter(filter => filter.Zeitraum);
            FilterControl.AddComboBoxFilter(Resources.LogbuchController_TextBoxFilterTitle_Loglevel, "Loglevel", filter => filter.LogLevelForBinding,
                Datasource.Filter.LogLevels, false);
            FilterControl.AddTextboxFilter(Resources.LogbuchController_TextBoxFilterTitle_Artikel, "ProductsFilter", filter => filter.Artikel);
            FilterControl.AddTextboxFilter(Resources.LogbuchController_TextBoxFilterTitle_Auftrag, "AuftragFilter", filter => filter.Auftrag);
            FilterControl.AddTextboxFilter(Resources.LogbuchController_TextBoxFilterTitle_Lieferantenbestellung, "LieferantenbestellungFilter",
                filter => filter.Lieferantenbestellung);
            FilterControl.AddTextboxFilter(Resources.LogbuchController_TextBoxFilterTitle_Retourennummer, "RetourennummerFilter", filter => filter.Retourennummer);
        }

        protected override void AddDetailControl()
        {
            this.DetailsControl = new DetailsControl();
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// An async void event handler, so every failure has to be caught here. The button stays
        /// disabled while SynchroniseAsync is awaited, which blocks a second start from this
        /// button.
        /// </summary>
        private async void StartSyncActionOnRun(object sender, EventArgs eventArgs)
        {
            try
            {
                this._startSyncAction.Enabled = false;

                var returnCode = await SyncService.SynchroniseAsync();

                // A sync already running elsewhere is not an exception: the service reports it as
                // a result code, and the user gets a warning while the flow continues.
                if (returnCode == DraderioSyncResult.OtherComponentActive)
                {
                    DiContainer.Instance.GetInstance<IMessageWindowService>()
                    .ShowMessage(Resources.LogbuchController_StartSyncActionOnRunError_KeinAbgleichDaAndereKomponenteAktiv,
                        "", MessageBoxButton.Ok, MessageBoxIcon.Warning);
                }
                
                this._startSyncAction.Enabled = true;
                // Reloads the list so entries written by the sync appear, then recounts failed
                // entries for the retry label.
                Datasource.Refresh();
                
                UpdateRetryButtonText();
            }
            catch (Exception exception)
            {
                // On failure the button is enabled again and the exception text is added to the
                // message; the list is not reloaded on this path.
                this._startSyncAction.Enabled = true;
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                    Resources.LogbuchController_StartSyncActionOnRunErrorAllgemein_Content +
                    exception.Message, Resources.LogbuchController_StartSyncActionOnRunErrorAllgemein_Caption,
                    MessageBoxButton.Ok, MessageBoxIcon.Warning);
            }
        }
        
        /// <summary>
        /// An async void method that callers do not await. Several calls can overlap, and the one
        /// that finishes last sets the label.
        /// </summary>
        private async void UpdateRetryButtonText()
        {
            try
            {
                var count = await SyncService.GetFailedCountAsync();
                DataViewControl.SetButtonText("StartRetry", string.Format(RetryButtonText, count.ToString()));
                // The retry button is enabled only while the service reports at least one failed
                // entry; a count of 0 disables it.
                DataViewControl.SetButtonState("StartRetry", count > 0);
            }
            catch (Exception)
            {
                // The button keeps its previous text and state; the next refresh recounts.
            }
        }

        /// <summary>
        /// Same pattern as the sync handler, but the clean-up sits in finally. The button is
        /// enabled again, the list reloaded and the failed count refreshed on success, on the
        /// "other component active" result, and after an exception.
        /// </summary>
        private async void StartRetryActionOnRun(object sender, EventArgs eventArgs)
        {
            try
            {
                this._startRetryAction.Enabled = false;

                var returnCode = await SyncService.RetryFailedAsync();

                if (returnCode == DraderioSyncResult.OtherComponentActive)
                {
                    DiContainer.Instance.GetInstance<IMessageWindowService>()
                        .ShowMessage(Resources.LogbuchController_StartRetryActionOnRunError_AndereKomponenteAktiv,
                            "", MessageBoxButton.Ok, MessageBoxIcon.Warning);
                }
                
            }
            catch (Exception exception)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                    Resources.LogbuchController_StartRetryActionOnRunErrorAllgemein_Context +
                    exception.Message, Resources.LogbuchController_StartRetryActionOnRunErrorAllgemein_Caption,
                    MessageBoxButton.Ok, MessageBoxIcon.Warning);
            }
            finally
            {
                this._startRetryAction.Enabled = true;
                Datasource.Refresh();
                UpdateRetryButtonText();
            }
        }

        /// <summary>
        /// Does nothing unless some selected entry has a positive warehouse key; the first such
        /// entry is used.
        /// </summary>
        private void ActionShowWarenlager(object sender, ActionRunEventArgs<IList<CylatroFuflillmentLogItem>> e)
        {
            if (TryGetLogItem(e, a => a.WarenlagerKey != null && a.WarenlagerKey.kWarenlager > 0, out var item) == false)
            {
                return;
            }

            var warenlager = new cylatroWarenlager(item.WarenlagerKey.kWarenlager);
            // An inactive warehouse is not opened; the user sees a warning instead.
            if (warenlager.Aktiv == false)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>()
                    .ShowMessage(Resources.LogbuchController_ActionShowWarenlagerError_Context,
                        Resources.LogbuchController_ActionShowWarenlagerError_Caption, MessageBoxButton.Ok,
                        MessageBoxIcon.Warning);
                return;
            }

            // The warehouse management controller is constructed with the key and true, and the
            // instance is not kept.
            new Classes.Einstellungen.Lager.WarenLagerVerwaltungController(item.WarenlagerKey.kWarenlager, true);
        }

        private void ActionShowLieferschein(object sender, ActionRunEventArgs<IList<CylatroFuflillmentLogItem>> e)
        {
            if (TryGetLogItem(e, a => a.LieferscheinKey is { kLieferschein: > 0 },
                    out var item) == false)
            {
                return;
            }

            var id = item.LieferscheinKey.kLieferschein;

            ShowLieferschein(id);
        }

        private void ActionShowLieferantenbestellung(object sender, ActionRunEventArgs<IList<CylatroFuflillmentLogItem>> e)
        {
            if (TryGetLogItem(e, a => a.LieferantenBestellungKey is { klieferantenBestellung: > 0 },
                    out var item) == false)
            {
                return;
            }

            ShowLieferantenbestellung(item.LieferantenBestellungKey.klieferantenBestellung);
        }

        private void ActionShowLieferantOnRun(object sender, ActionRunEventArgs<IList<CylatroFuflillmentLogItem>> actionRunEventArgs)
        {
            if (TryGetLogItem(actionRunEventArgs, a => a.LieferantKey != null && a.LieferantKey.kLieferant > 0,
                    out var item) == false)
            {
                return;
            }

            var id = item.LieferantKey.kLieferant;

            ShowLieferant(id);
        }

        private void ActionShowAuftragOnRun(object sender, ActionRunEventArgs<IList<CylatroFuflillmentLogItem>> actionRunEventArgs)
        {
            if (TryGetLogItem(actionRunEventArgs, a => a.AuftragKey != null && a.AuftragKey.kAuftrag > 0,
                    out var item) == false)
            {
                return;
            }

            ShowAuftrag(item.AuftragKey.kAuftrag);
        }

        private void ActionShowArtikelOnRun(object sender, ActionRunEventArgs<IList<CylatroFuflillmentLogItem>> actionRunEventArgs)
        {
            if (TryGetLogItem(actionRunEventArgs, a => a.ArtikelKey != null && a.ArtikelKey.kArtikel > 0,
                    out var item) == false)
            {
                return;
            }

            ShowArtikel(item.ArtikelKey.kArtikel);
        }

        private void ActionShowKundeOnRun(object sender, ActionRunEventArgs<IList<CylatroFuflillmentLogItem>> actionRunEventArgs)
        {
            if (TryGetLogItem(actionRunEventArgs, a => a.KundeKey != null && a.KundeKey.kKunde > 0, out var item) ==
                false)
            {
                return;
            }

            // ShowKunde takes the whole key object here, not the numeric kKunde; ShowRetoure below
            // does the same.
            var id = item.KundeKey;

            ShowKunde(id);
        }

        private void ActionShowRetoureOnRun(object sender, ActionRunEventArgs<IList<CylatroFuflillmentLogItem>> actionRunEventArgs)
        {
            if (TryGetLogItem(actionRunEventArgs, a => a.RetoureKey != null && a.RetoureKey.kRmRetoure > 0,
                    out var item) == false)
            {
                return;
            }

            var id = item.RetoureKey;

            ShowRetoure(id);
        }

        /// <summary>
        /// Needs an entry with a purchase order key and a delivery notice key, both positive.
        /// ShowLieferavis receives both key objects.
        /// </summary>
        private void ActionShowLieferavisOnRun(object sender, ActionRunEventArgs<IList<CylatroFuflillmentLogItem>> actionRunEventArgs)
        {
            if (TryGetLogItem(actionRunEventArgs,
                    a => a.LieferantenBestellungKey is { klieferantenBestellung: > 0 } && a.LieferavisKey is { kLieferarvis: > 0 }, out var item) == false)
            {
                return;
            }

            var lieferantenBestellungKey = item.LieferantenBestellungKey;
            var lieferavisKey = item.LieferavisKey;

            if (lieferantenBestellungKey != null && lieferantenBestellungKey.klieferantenBestellung > 0
            && lieferavisKey != null && lieferavisKey.kLieferarvis > 0)
            {
                ShowLieferavis(lieferantenBestellungKey, lieferavisKey);
            }
        }

        /// <summary>
        /// Returns the first entry in selection order that satisfies the predicate, or false with a
        /// null item when none does. The predicate is applied up to twice per entry: once by Any
        /// and once by First.
        /// </summary>
        private static bool TryGetLogItem(ActionRunEventArgs<IList<CylatroFuflillmentLogItem>> actionRunEventArgs, Func<CylatroFuflillmentLogItem, bool> predicate, out CylatroFuflillmentLogItem cylatroFuflillmentLogItem)
        {
            cylatroFuflillmentLogItem = null;

            if (actionRunEventArgs.Element.Any(predicate) == false)
                return false;

            cylatroFuflillmentLogItem = actionRunEventArgs.Element.First(predicate);
            return true;
        }

        #endregion Private Methods
    }
}
