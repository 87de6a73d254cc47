/*
 * Shows a list of supplier orders, with a lower tab pair that holds either the positions of the
 * chosen order or a hosted query grid. The constructor creates one action per command, gives each
 * action the current selection of the order list or the position list as its Element, and binds it
 * to buttons and context-menu items. A selection change in the order list updates the workflow
 * button and the output control, then DrpShHandling, which feeds the visible lower tab. The data
 * sources arrive later through the Bestellungen and Positionen setters, which replace the async
 * list managers. Output events from the AusgabeControl mark the affected orders as in progress
 * and, for one filter mode, can close open drop-shipping shipments.
 */
namespace melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    using prireTec.classes;
    using prireTec.classes.solsaTec;
    using CYLATRO.Data.Contracts.TransferObjects.Authorization;

    using cyteVo.Core;

    using CYLATRO.Ausgabe.Elemente;

    using talteNor.Actions;

    using CYLATRO.Common.Forms.ListView;
    using CYLATRO.Wawi.CustomerQueries.Contracts;
    using CYLATRO.Infrastructure.Ioc;

    using melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Models;
    using melveFen.Forms.Ausgabe.Controls;
    using melveFen.Classes;
    using melveFen.Classes.ListView;
    using melveFen.Classes.Rechteverwaltung;
    using melveFen.Classes.Versand.VersanddatenImport.Handler;
    using melveFen.Properties;
    using melveFen.WawiKern;
    using melveFen.Workflows;

    using JetBrains.Annotations;
    using privaNix;

    public partial class BestellungslisteControl : cylatroUserControl
    {
        /// <summary>
        /// Win32 index for reading or writing a window's extended style with
        /// GetWindowLong/SetWindowLong.
        /// </summary>
        private const int GWL_EXSTYLE = -20;

        /// <summary>
        /// Win32 extended style bit that lets dialog keyboard navigation move into the window's
        /// child controls.
        /// </summary>
        private const int WS_EX_CONTROLPARENT = 0x10000;

        /// <summary>
        /// InitializeComponent must run first, because every later step reads controls it creates;
        /// the actions are created before any Bind or Element call that uses them.
        /// </summary>
        public BestellungslisteControl()
        {
            this.InitializeComponent();
            // Replaces the designer placeholder tab captions with localized text.
            this.InitializeTabs();

            // Creating an order needs no selection, so this is a plain SimpleAction rather than an
            // ElementAction.
            this.actionBestellungAnlegen = new SimpleAction();
            this.ActionBestellungBearbeiten = ActionFactory.ForSingleArgument<BestellungViewModel>();
            this.ActionBestellungLieferavis = ActionFactory.ForSingleArgument<BestellungViewModel>();
            // Passes when the user has the delete right, or when at least one selected order has a
            // status other than WaitForAuthorisation, offen_Anlegt or offen_Storniert.
            this.ActionBestellungLoeschen = ActionFactory.ForAtLeastOneArgument<BestellungViewModel>(items => Rechte.Instance.CheckRecht(BenutzerRecht.PURCHASES_ORDERS_DELETE) || items.Any(item => item.Business.Status != cylatroLieferantenbestellung.Status.WaitForAuthorisation && item.Business.Status != cylatroLieferantenbestellung.Status.offen_Anlegt && item.Business.Status != cylatroLieferantenbestellung.Status.offen_Storniert));
            this.ActionBestellungDuplizieren = ActionFactory.ForSingleArgument<BestellungViewModel>();
            // Both conditions must hold: the goods-receipt right, and no selected order in
            // WaitForAuthorisation, offen_Anlegt, offen_Refused, offen_Storniert or
            // geliefertAbgeschlossen.
            this.ActionBestellungWareneingang = ActionFactory.ForSingleArgument<BestellungViewModel>(items => Rechte.Instance.CheckRecht(BenutzerRecht.PURCHASES_ORDERS_GOODS_RECEIPT) && items.All(item => item.Business.Status != cylatroLieferantenbestellung.Status.WaitForAuthorisation && item.Business.Status != cylatroLieferantenbestellung.Status.offen_Anlegt && item.Business.Status != cylatroLieferantenbestellung.Status.offen_Refused && item.Business.Status != cylatroLieferantenbestellung.Status.offen_Storniert && item.Business.Status != cylatroLieferantenbestellung.Status.geliefertAbgeschlossen));
            this.ActionBestellungLagerAendern = ActionFactory.ForAtLeastOneArgument<BestellungViewModel>();
            // Every selected order must be offen_Storniert, Teilgeliefert or
            // geliefertAbgeschlossen.
            this.ActionBestellungKundenAuftragOeffnen = ActionFactory.ForSingleArgument<BestellungViewModel>(items => items.All(item => item.Business.Status == cylatroLieferantenbestellung.Status.offen_Storniert || item.Business.Status == cylatroLieferantenbestellung.Status.Teilgeliefert || item.Business.Status == cylatroLieferantenbestellung.Status.geliefertAbgeschlossen));
            // Uses the same five open or partly delivered statuses as ActionBestellungAbschliessen
            // below.
            this.ActionBestellungRueckstandserinnerung = ActionFactory.ForSingleArgument<BestellungViewModel>(items => items.All(item => item.Business.Status == cylatroLieferantenbestellung.Status.offen_Bestätigt_not_Gedruckt || item.Business.Status == cylatroLieferantenbestellung.Status.offen_Bestätigt || item.Business.Status == cylatroLieferantenbestellung.Status.offen_Anlegt || item.Business.Status == cylatroLieferantenbestellung.Status.offen_Gedruckt || item.Business.Status == cylatroLieferantenbestellung.Status.Teilgeliefert));
            this.ActionBestellungBestaetigtSetzten = ActionFactory.ForAtLeastOneArgument<BestellungViewModel>();
            this.ActionBestellungUnbestaetigtSetzten = ActionFactory.ForAtLeastOneArgument<BestellungViewModel>();
            this.ActionBestellungAbschliessen = ActionFactory.ForAtLeastOneArgument<BestellungViewModel>(items => items.All(item => item.Business.Status == cylatroLieferantenbestellung.Status.offen_Bestätigt_not_Gedruckt || item.Business.Status == cylatroLieferantenbestellung.Status.offen_Bestätigt || item.Business.Status == cylatroLieferantenbestellung.Status.offen_Anlegt || item.Business.Status == cylatroLieferantenbestellung.Status.offen_Gedruckt || item.Business.Status == cylatroLieferantenbestellung.Status.Teilgeliefert));
            // Any selection of two or more orders passes regardless of status; a single order
            // passes only if its status is none of the five listed open or refused statuses.
            // Example: one offen_Gedruckt order fails, but that order plus any other passes.
            this.ActionBestellungFreigeben = ActionFactory.ForAtLeastOneArgument<BestellungViewModel>(items => items.Count > 1 || items.All(item => item.Business.Status != cylatroLieferantenbestellung.Status.offen_Bestätigt_not_Gedruckt && item.Business.Status != cylatroLieferantenbestellung.Status.offen_Bestätigt && item.Business.Status != cylatroLieferantenbestellung.Status.offen_Anlegt && item.Business.Status != cylatroLieferantenbestellung.Status.offen_Gedruckt && item.Business.Status != cylatroLieferantenbestellung.Status.offen_Refused));
            // Every selected order must be offen_Anlegt or offen_Storniert.
            this.ActionBestellungInBearbeitungSetzen = ActionFactory.ForAtLeastOneArgument<BestellungViewModel>(items => items.All(item => item.Business.Status == cylatroLieferantenbestellung.Status.offen_Anlegt || item.Business.Status == cylatroLieferantenbestellung.Status.offen_Storniert));
            // Both invoice actions use the same condition: the global incoming-invoice option must
            // be on, and no selected order may be in WaitForAuthorisation, offen_Anlegt,
            // offen_Storniert or offen_Bestätigt.
            this.ActionCreateEingangsrechnung = ActionFactory.ForAtLeastOneArgument<BestellungViewModel>(items => GlobalOptions.EingangsrechnungNutzen && items.All(item => item.Business.Status != cylatroLieferantenbestellung.Status.WaitForAuthorisation && item.Business.Status != cylatroLieferantenbestellung.Status.offen_Anlegt && item.Business.Status != cylatroLieferantenbestellung.Status.offen_Storniert && item.Business.Status != cylatroLieferantenbestellung.Status.offen_Bestätigt));
            this.ActionCreateEingangsrechnungNurGeliefert = ActionFactory.ForAtLeastOneArgument<BestellungViewModel>(items => GlobalOptions.EingangsrechnungNutzen && items.All(item => item.Business.Status != cylatroLieferantenbestellung.Status.WaitForAuthorisation && item.Business.Status != cylatroLieferantenbestellung.Status.offen_Anlegt && item.Business.Status != cylatroLieferantenbestellung.Status.offen_Storniert && item.Business.Status != cylatroLieferantenbestellung.Status.offen_Bestätigt));
            // Uses the same excluded statuses as the goods-receipt action, but without the rights
            // check.
            this.ActionNichtGelieferteAufEinkaufsliste = ActionFactory.ForAtLeastOneArgument<BestellungViewModel>(items => items.All(item => item.Business.Status != cylatroLieferantenbestellung.Status.WaitForAuthorisation && item.Business.Status != cylatroLieferantenbestellung.Status.offen_Anlegt && item.Business.Status != cylatroLieferantenbestellung.Status.offen_Refused && item.Business.Status != cylatroLieferantenbestellung.Status.offen_Storniert && item.Business.Status != cylatroLieferantenbestellung.Status.geliefertAbgeschlossen));
            // The lambda ignores the position and checks only the article-edit right.
            this.ActionArtikelOeffnen = ActionFactory.ForSingleArgument<BestellungPositionViewModel>(item => Rechte.Instance.CheckRecht(BenutzerRecht.ARTICLE_EDIT));
            this.ActionBestellmengeReduzieren = ActionFactory.ForAtLeastOneArgument<BestellungPositionViewModel>();
            // Detailed information is offered only when the single selected order is one for which
            // IstDraderioBestellung is true.
            this.ActionDraderioDetaillierteInformationOeffnen = ActionFactory.ForSingleArgument<BestellungViewModel>(items => items.All(item => item.IstDraderioBestellung));
            // Not bound to a control; WorkflowClicked fires it with the chosen workflow and the
            // selected order keys.
            this.ActionBestellungWorkflowAusfuehren = ActionFactory.Create<WorkflowItems>();

            // The order list also receives the delete and edit actions as its own commands, so
            // they share one condition with the buttons.
            this.lvwBestellungListe.RemoveCommand = this.ActionBestellungLoeschen;
            this.lvwBestellungListe.EditCommand = this.ActionBestellungBearbeiten;

            // Editing a position opens its article.
            this.lviPos.EditCommand = this.ActionArtikelOeffnen;

            // These handlers keep the workflow button, the output control and the lower tabs in
            // step with the selection.
            this.lvwBestellungListe.SelectionChanged += this.SplitButtonSetEnableForDispatcher;
            this.lviPos.SelectionChanged += this.PositionSelectionChanged;

            // The typed wrappers expose SelectedItems as view models; the Element assignments
            // below depend on them.
            this.orders = new TypedDataListView<BestellungViewModel>(this.lvwBestellungListe);
            this.orderItems = new TypedDataListView<BestellungPositionViewModel>(this.lviPos);

            this.actionBestellungAnlegen.Bind(this.btnAnlegen, this.nichtsParallelBestellungAnlegenToolStripMenuItem);
            this.ActionBestellungBearbeiten.Element = this.orders.SelectedItems;
            this.ActionBestellungBearbeiten.Bind(this.btnBearbeiten, this.nichtsParallelBestellungBearbeitenToolStripMenuItem);
            this.ActionBestellungLieferavis.Element = this.orders.SelectedItems;
            this.ActionBestellungLoeschen.Element = this.orders.SelectedItems;
            // The delete action is bound to btnLöschen and to
            // nichtsParallelBestellungÖffnenToolStripMenuItem.
            this.ActionBestellungLoeschen.Bind(this.btnLöschen, this.nichtsParallelBestellungÖffnenToolStripMenuItem);
            this.ActionBestellungDuplizieren.Element = this.orders.SelectedItems;
            this.ActionBestellungDuplizieren.Bind(this.btnDuplizieren, this.nichtsParallelBestellungDuplizierenToolStripMenuItem);
            this.ActionBestellungWareneingang.Element = this.orders.SelectedItems;
            this.ActionBestellungWareneingang.Bind(this.btnWareneingang, this.nichtsParallelBestellungBuchenToolStripMenuItem);
            this.ActionBestellungLagerAendern.Element = this.orders.SelectedItems;
            this.ActionBestellungLagerAendern.Bind(this.lagerAendernToolStripMenuItem);
            this.ActionBestellungKundenAuftragOeffnen.Element = this.orders.SelectedItems;
            this.ActionBestellungKundenAuftragOeffnen.Bind(this.kundenAuftragOeffnenToolStripMenuItem);
            this.ActionBestellungRueckstandserinnerung.Element = this.orders.SelectedItems;
            this.ActionBestellungRueckstandserinnerung.Bind(this.rueckstandserinnerung, this.rückstandserinnerungenVersendenToolStripMenuItem);
            this.ActionBestellungBestaetigtSetzten.Element = this.orders.SelectedItems;
            this.ActionBestellungBestaetigtSetzten.Bind(this.bestätigtSetztenToolStripMenuItem);
            this.ActionBestellungUnbestaetigtSetzten.Element = this.orders.SelectedItems;
            this.ActionBestellungUnbestaetigtSetzten.Bind(this.unbestätigtSetztenToolStripMenuItem);
            this.ActionBestellungAbschliessen.Element = this.orders.SelectedItems;
            this.ActionBestellungAbschliessen.Bind(this.btnAbschliessen, this.nichtsParallelBestellungAbschliessenToolStripMenuItem);
            this.ActionBestellungFreigeben.Element = this.orders.SelectedItems;
            this.ActionBestellungFreigeben.Bind(this.btnFreigeben, this.nichtsParallelBestellungFreigebenToolStripMenuItem);
            this.ActionBestellungInBearbeitungSetzen.Element = this.orders.SelectedItems;
            this.ActionBestellungInBearbeitungSetzen.Bind(this.btnInBearbeitungSetzen, this.nichsParallelBestellungInBearbeitungSetzenToolStripMenuItem);
            this.ActionCreateEingangsrechnung.Element = this.orders.SelectedItems;
            this.ActionCreateEingangsrechnung.Bind(this.eingangsrechnungErstellenToolStripMenuItem);
            this.ActionCreateEingangsrechnungNurGeliefert.Element = this.orders.SelectedItems;
            this.ActionCreateEingangsrechnungNurGeliefert.Bind(this.eingangsrechnungNurGelieferteMengenToolStripMenuItem);
            this.ActionNichtGelieferteAufEinkaufsliste.Element = this.orders.SelectedItems;
            this.ActionNichtGelieferteAufEinkaufsliste.Bind(this.nochNichtGelieferteMengenAufEinkaufslisteSetzenToolStripMenuItem);
            // The two position actions take their Element from the position list, not the order
            // list.
            this.ActionArtikelOeffnen.Element = this.orderItems.SelectedItems;
            this.ActionArtikelOeffnen.Bind(this.artikelÖffnenToolStripMenuItem);
            this.ActionBestellmengeReduzieren.Element = this.orderItems.SelectedItems;
            this.ActionBestellmengeReduzieren.Bind(this.bestellmengeReduzierenToolStripMenuItem);
            this.ActionDraderioDetaillierteInformationOeffnen.Element = this.orders.SelectedItems;
            this.ActionDraderioDetaillierteInformationOeffnen.Bind(this.nichtsParallelDetaillierteInformationenAnzeigenToolStripMenuItem);

            this.workflowSplitButton.EventClicked += this.WorkflowClicked;

            // The controller is resolved, given the customer-order context and initialized before
            // its ContentViewModel is placed in the WPF host below.
            this._customerOrderQueryViewController = new InstanceResolver().GetInstance<IQueryTabContainerController>();
            this._customerOrderQueryViewController.SetKontext(CustomerQueryContext.CustomerOrder);
            this._customerOrderQueryViewController.Initialize();
            // Lets the controller be closed when the control's window goes away.
            this.HandleDestroyed += this.OnHandleDestroyed;

            // The themed WPF content control, bound to the controller's view model, becomes the
            // child of elementHost on the tpgBestell tab.
            var control = ContentControlFactory.CreateContentControlWithDevExpressTheme(WrappAusgabeResource.Prototyp_QueryControls);
            control.Content = this._customerOrderQueryViewController.ContentViewModel;
            control.DataContext = this._customerOrderQueryViewController.ContentViewModel;
            this.elementHost.Child = control;

            // Switching tabs reruns DrpShHandling so the newly shown tab reflects the current
            // selection.
            this.tabBestell.SelectedIndexChanged += this.RebindGridTabBestell;
            this.tabBestell.HandleCreated += this.TabBestell_HandleCreated;
        }

        /// <summary>
        /// Setting this replaces the whole order data pipeline; null clears the list.
        /// </summary>
        [CanBeNull]
        internal BestellungslisteDataSource Bestellungen
        {
            get
            {
                return this.bestellungsliste;
            }

            set
            {
                this.bestellungsliste = value;

                // The previous manager is disposed and the output and filter controls are detached
                // before the new source is attached, so neither keeps data from the old source.
                this.bestellungenListViewManager?.Dispose();
                this.ausgabe.DataSource = null;
                this.shortFilterControl.DataSource = null;

                if (value != null)
                {
                    this.shortFilterControl.DataSource = value.Filter;

                    // The new manager loads the list asynchronously from the source and receives
                    // lblInfo as its info label.
                    this.bestellungenListViewManager = new ListViewAsyncDataManager<BestellungViewModel>(this.lvwBestellungListe, value, this.lblInfo);
                }
                else
                {
                    this.lvwBestellungListe.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Works like Bestellungen, but without filter, output control or info label.
        /// </summary>
        internal PositionslisteDataSource Positionen
        {
            get
            {
                return this.positionsliste;
            }

            set
            {
                this.positionsliste = value;

                this.positionenListViewManager?.Dispose();

                if (value != null)
                {
                    // Null is passed where the order manager receives lblInfo.
                    this.positionenListViewManager = new ListViewAsyncDataManager<BestellungPositionViewModel>(this.lviPos, value, null);
                }
                else
                {
                    this.lviPos.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Builds WorkflowItems from the dispatcher ID and the keys of all selected orders.
        /// Example: orders 17 and 42 selected gives WorkflowItems(ID, [17, 42]).
        /// </summary>
        private void WorkflowClicked([NotNull] DispatcherEventInfo dispatcherEventInfo)
        {
            this.ActionBestellungWorkflowAusfuehren.Fire(new WorkflowItems(dispatcherEventInfo.ID, this.orders.SelectedItems.Select(item => item.BestellungKey).ToList()));
        }

        /// <summary>
        /// Runs on every order-list selection change.
        /// </summary>
        private void SplitButtonSetEnableForDispatcher(object sender, EventArgs e)
        {
            // The workflow button is enabled only when its own CanExecute is true and at least one
            // order is selected.
            this.workflowSplitButton.Enabled = this.workflowSplitButton.CanExecute && this.orders.SelectedItems.Any();

            // A new output element is built from the selected keys each time, so printing or
            // mailing always covers the current selection.
            this.ausgabe.DataSource = new LieferantenbestellungAusgabeElement(this.orders.SelectedItems.Select(item => item.BestellungKey));

            this.DrpShHandling();
        }


        /// <summary>
        /// Hands the position selection to the position data source.
        /// </summary>
        private void PositionSelectionChanged(object a, EventArgs b)
        {
            this.positionsliste.SelectedItems = this.orderItems.SelectedItems;
        }

        /// <summary>
        /// Feeds whichever lower tab is visible, and only for a single selected order.
        /// </summary>
        private void DrpShHandling()
        {
            if (this.tabBestell.SelectedTab == this.tpgBestellPos)
            {
                // Zero or several selected orders give key 0. Example: three orders selected sets
                // BestellungKey to 0; one order with key 42 sets 42.
                if (this.orders.SelectedItems.Count == 1)
                {
                    this.Positionen.BestellungKey = this.orders.SelectedItem?.BestellungKey ?? 0;
                }
                else
                {
                    this.Positionen.BestellungKey = 0;
                }
            }
            else
            {
                if (this.orders.SelectedItems.Count == 1)
                {
                    // The returned task is not awaited; the grid refreshes in the background for
                    // the single selected order.
                    this._customerOrderQueryViewController.RefreshGridAsync(
                        this.orders.SelectedItems.First().BestellungKey).ConfigureAwait(false);
                }
                else
                {
                    // With zero or several orders selected, the grid is emptied instead.
                    this._customerOrderQueryViewController.ClearGrid();
                }
            }
        }

        private void OnHandleDestroyed(object sender, EventArgs e)
        {
            // RecreatingHandle is true while WinForms rebuilds the window handle, so the
            // controller is closed only on real destruction.
            if (!this.RecreatingHandle)
                this._customerOrderQueryViewController.Close();
        }

        private void RebindGridTabBestell(object sender, EventArgs e)
        {
            this.DrpShHandling();
        }

        /// <summary>
        /// Runs each time the tab control gets a new window handle, because extended styles belong
        /// to that handle.
        /// </summary>
        private void TabBestell_HandleCreated(object sender, EventArgs e)
        {
            if (this.tabBestell.Handle != IntPtr.Zero)
            {
                var handle = new HandleRef(this, this.tabBestell.Handle);
                // ORs WS_EX_CONTROLPARENT into the existing extended style, leaving all other bits
                // unchanged.
                SetWindowLong(handle, GWL_EXSTYLE, GetWindowLong(handle, GWL_EXSTYLE) | WS_EX_CONTROLPARENT);
            }
        }

        /// <summary>
        /// Win32 imports from user32 for reading and writing window styles; only
        /// TabBestell_HandleCreated calls them.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowLong", SetLastError = true)]
        private static extern int GetWindowLong(System.Runtime.InteropServices.HandleRef hwnd, int index);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(System.Runtime.InteropServices.HandleRef hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Handles print, export, fax, mail and save from the output control alike.
        /// </summary>
        private void BestellungAusgabeAusgabeEvent(object sender, AusgabeControlAusgabeEventArgs ausgabeControlAusgabeEventArgs)
        {
            if (ausgabeControlAusgabeEventArgs.AusgabeElement is LieferantenbestellungAusgabeElement orders)
            {
                // Keeps only the Vorgänge that are cylatroLieferantenbestellung instances.
                var affectedorders = orders.Vorgänge.Where(item => item is cylatroLieferantenbestellung).Cast<cylatroLieferantenbestellung>().ToList();
                foreach (cylatroLieferantenbestellung order in affectedorders)
                {
                    // Each affected order is set to in progress before the drop-shipping check,
                    // which then reads order statuses.
                    order.setzeStatusInBearbeitung();
                }

                this.HandleDropshippingStatus(affectedorders);

                // Refreshes the order list so the changed statuses appear.
                this.bestellungsliste.Refresh();
            }
        }

        /// <summary>
        /// Builds a fresh order object from kLieferantenBestellung and compares its nStatus, as an
        /// int, with the filter's Modus; the order qualifies only if they differ and its
        /// drop-shipping delivery note is not yet marked as sent.
        /// </summary>
        private bool CanBeTranssmitted([NotNull] cylatroLieferantenbestellung order) => (int)new cylatroLieferantenbestellung(order.kLieferantenBestellung).nStatus != (int)this.bestellungsliste.Filter.Modus && !order.DropShippingLieferschein.Versendet;

        private void HandleDropshippingStatus([CanBeNull] IEnumerable<cylatroLieferantenbestellung> orders)
        {
            // Does nothing for a null sequence or when the filter's Modus is not 650.
            if (orders == null || (int)this.bestellungsliste.Filter.Modus != 650)
            {
                return;
            }

            var notDelivered = orders.Where(this.CanBeTranssmitted).ToList();

            // No qualifying order means no question to the user.
            if (!notDelivered.Any())
            {
                return;
            }

            // The user must answer Yes before any shipment is changed; any other answer leaves
            // everything as it is.
            var dialogResult = cylatroMessageBox.Show(WawiLanguageManager.GetTextByKey(KEY.KEYS.KEY_BESTELLUNGEN_NOCH_OFFENE_ANGELEGTE_DS), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if (dialogResult != DialogResult.Yes)
            {
                return;
            }

            foreach (var order in notDelivered)
            {
                // The first shipment found for the order's delivery note key is used; an order
                // whose lookup finds none is skipped.
                var shipment = cylatroVersandList.FindByLieferschein(order.DropShippingLieferschein.kLieferschein).FirstOrDefault();

                if (shipment != null)
                {
                    // Setze Versanddatum
                    shipment.dVersendet = DateTime.Now;
                    // Writes the new dVersendet to the database before the shipment is closed.
                    shipment.updateInDB();

                    // Versandschluss setzen
                    new VersandabschlussService
                    {
                        // VersandmailSenden is set to False before SetzeVersandabschluss is called
                        // with the delivery note key.
                        VersandmailSenden = TriStateBool.False
                    }.SetzeVersandabschluss(order.DropShippingLieferschein.kLieferschein);
                }
            }
        }

        /// <summary>
        /// Sets the captions of both lower tabs to localized texts.
        /// </summary>
        private void InitializeTabs()
        {
            this.tpgBestell.Text = WawiLanguageManager.GetTextByKey(KEY.KEYS.KEY_BESTELLUNGEN_BESTELLUEBERSICHT);
            this.tpgBestellPos.Text = WawiLanguageManager.GetTextByKey(KEY.KEYS.KEY_BESTELLUNGEN_POSITIONSUEBERSICHT);
        }
    }
}
