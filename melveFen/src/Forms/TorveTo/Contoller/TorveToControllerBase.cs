/*
 * Base for list-and-detail screens inside a FormBase, generic over a datasource T of TI items
 * filtered by a TF filter. The constructor calls the subclass hooks in a fixed order: datasource
 * first, then filters, then buttons, then the detail control. It wires them together between
 * suspended and resumed layouts. Selection changes move a PropertyChanged subscription to the
 * newly selected item and pass its changes to PropertyOfSelectedItemChangedAction. They also push
 * the item into the details control. Protected Show helpers open dialogs for related records; some
 * of them refresh the datasource afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using melveFen.Forms.Beschaffung;
using melveFen.Forms.Einkauf.Lieferantenverwaltung;
using melveFen.Forms.TorveTo.Forms;
using melveFen.Forms.TorveTo.Models;
using melveFen.Forms.Versand.Auslieferung;
using melveFen.Properties;
using melveFen.WawiKern;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten;
using CYLATRO.Wawi.Lieferavis.Contracts;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Auftragsdetails;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio;
using CYLATRO.Wawi.Windows.Contracts.Dialoge;
using melveFen.Classes.Retouren;
using melveFen.Classes.Versand.Auslieferung;
using melveFen.Classes.Versand.Auslieferung.Lieferschein;
using talteNor.Actions;
using prireTec.BusinessLayer;
using prireTec.classes.solsaTec;
using System.ComponentModel;

namespace melveFen.Forms.TorveTo.Contoller
{
    public abstract class TorveToControllerBase<T, TI, TF>
        where T : FulfillmentDatasource<TI, TF>
        where TI : ObservableObject
        where TF : FilterBase
    {
        /// <summary>
        /// Set only through the DetailsControl setter, which also places it on the form.
        /// </summary>
        private DetailsControlBase<TI> _detailsControl;
        /// <summary>
        /// Created lazily by the FilterControl getter; it stays null if the subclass never reads
        /// FilterControl.
        /// </summary>
        private FilterControlBase<TF> _filterControl;
        /// <summary>
        /// The one item currently subscribed to, so at most one PropertyChanged handler is attached
        /// at a time.
        /// </summary>
        private TI _lastSelectedItem;

        /// <summary>
        /// A public delegate field, invoked with the selected item and the event args; null means
        /// changes are ignored.
        /// </summary>
        public Action<TI, PropertyChangedEventArgs> PropertyOfSelectedItemChangedAction;

        /// <summary>
        /// With refreshButton false, the data view's refresh action is never wired to the
        /// datasource.
        /// </summary>
        protected TorveToControllerBase(FormBase fulfillmentNetworkLogForm, bool refreshButton = true)
        {
            this.FulfillmentNetworkForm = fulfillmentNetworkLogForm;

            // Set before the hooks run, so AddDetailControl places the details control
            // horizontally unless the override changes this before assigning DetailsControl.
            this.DetailControlVertical = false;
            // These abstract calls run before the derived constructor body, so overrides cannot
            // rely on fields initialized there. InitDatasource must set Datasource, which the
            // lines below read.
            InitDatasource();

            this.FulfillmentNetworkForm.SuspendLayouts();

            this.DataViewControl = new DataViewControlBase<TI>();
            this.FulfillmentNetworkForm.AddDataViewControl(this.DataViewControl);
            AddFilterControls();

            // The filter is bound only if AddFilterControls touched FilterControl and so created
            // the control.
            if (this._filterControl is not null)
            {
                this._filterControl.DataSource = this.Datasource.Filter;
            }

            AddButtons();
            this.DataViewControl.Datasource = this.Datasource;
            AddDetailControl();
            // From here on, selection changes in the data view update the subscription and the
            // details control.
            this.DataViewControl.ActionItemSelectionChanged.Run += ActionItemSelectionChangedOnRun;
            this.FulfillmentNetworkForm.ResumeLayouts();

            if (refreshButton)
            {
                this.DataViewControl.RefreshAction.Run += RefreshActionOnRun;
            }

        }

        protected abstract void InitDatasource();
        protected abstract void AddFilterControls();
        protected abstract void AddDetailControl();

        protected abstract void AddButtons();

        public T Datasource { get; set; }

        /// <summary>
        /// The first read creates the control and adds it to the form, so merely reading it changes
        /// the layout.
        /// </summary>
        public FilterControlBase<TF> FilterControl
        {
            get
            {
                if (this._filterControl is null)
                {
                    this._filterControl = new FilterControlBase<TF>();
                    this.FulfillmentNetworkForm.AddFilterControl(this._filterControl);
                }

                return this._filterControl;
            }
        }

        public DetailsControlBase<TI> DetailsControl
        {
            get => this._detailsControl;
            // Each assignment passes the control to AddDetailControl, using DetailControlVertical
            // as it is at that moment.
            set
            {
                this._detailsControl = value;
                this.FulfillmentNetworkForm.AddDetailControl(this._detailsControl, this.DetailControlVertical);
            }
        }

        public bool DetailControlVertical { get; set; }

        public DataViewControlBase<TI> DataViewControl { get; private set; }
        public FormBase FulfillmentNetworkForm { get; private set; }

        protected virtual void BeforeRefreshDatasource()
        {
        }

        /// <summary>
        /// refreshed is true only when Datasource was non-null and Refresh was called on it.
        /// </summary>
        protected virtual void AfterRefreshDatasource(bool refreshed)
        {            
        }

        protected virtual void ActionItemSelectionChangedOnRun(object sender, ActionRunEventArgs<TI> actionRunEventArgs)
        {
            var newSelectedItem = actionRunEventArgs.Element;

            // Detach from the previous item before switching, so changes to an item that is no
            // longer selected are not reported.
            if (this._lastSelectedItem is not null) 
            {
                this._lastSelectedItem.PropertyChanged -= LastSelectedItemOnPropertyChanged;
            }

            this._lastSelectedItem = newSelectedItem;

            if (this._lastSelectedItem is not null) 
            {
                this._lastSelectedItem.PropertyChanged += LastSelectedItemOnPropertyChanged;
            }
            
            // Reassigns only when the item differs from what the details control already shows; a
            // null selection clears it.
            if (this._detailsControl is not null && this._detailsControl.Datasource != newSelectedItem)
            {
                this._detailsControl.Datasource = newSelectedItem;
            }
        }

        protected void ShowLieferant(int lieferantKeyLieferant)
        {
            var frmLieferantenAnzeige = new Lieferantenstammdaten(lieferantKeyLieferant);
            // The list is reloaded only when the dialog closes with OK.
            if (frmLieferantenAnzeige.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.Datasource.Refresh();
            }
        }

        /// <summary>
        /// Replaces any multi-selection with exactly this item.
        /// </summary>
        public void SelectItem(TI item)
        {
            this.DataViewControl.SelectedItems.Clear();
            this.DataViewControl.SelectedItems.Add(item);
        }

        protected void ShowAuftrag(int auftragKeyBestellung)
        {
            var service = this.GetDependencyResolver().GetInstance<IAuftragsdetailsDialogService>();
            service.EditModel(new VerkaufAuftragKey(auftragKeyBestellung));
        }

        protected void ShowLieferantenbestellung(int kLieferantenBestellung)
        {
            var dbLieferantBestellung = new cylatroLieferantenbestellung(kLieferantenBestellung);
            // Opens the order only when the loaded record has a positive key; otherwise nothing
            // happens.
            if (dbLieferantBestellung.kLieferantenBestellung > 0)
            {
                var showBestellung = LieferantenBestellungManuellEx.CreateEditInstance(dbLieferantBestellung, false);
                showBestellung.ShowDialog();
            }
        }

        protected void ShowLieferschein(int kLieferschein)
        {
            var lieferschein = new cylatroLieferschein(kLieferschein);

            // A non-positive key means no delivery note was found; the user gets an information
            // message and nothing opens.
            if (lieferschein.kLieferschein <= 0)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                    Resources.Lager_DRADERIO_Logbuch_LieferscheinOeffnen_OhneLieferschein_MessageText,
                    Resources
                        .Lager_DRADERIO_Logbuch_LieferscheinOeffnen_OhneLieferschein_MessageTitle,
                    MessageBoxButton.Ok,
                    MessageBoxIcon.Information);
                return;
            }

            // Mode is Versendet only when every shipment is marked shipped. All returns true for
            // an empty sequence, so a note with no shipments also opens as Versendet.
            var iMode = (lieferschein.Versand.All(item => item.IstVersendet))
                ? LieferscheinContextSerializationContext.Versendet
                : LieferscheinContextSerializationContext.Offen;

            var list = new List<int> { lieferschein.kLieferschein };
            // The context is disposed when this method returns, after Run.
            using var context = new AuslieferungLieferscheinContext(list, iMode);
            AuslieferungLieferscheineController.Run(context);
        }

        protected void ShowArtikel(int artikelKeyArtikel)
        {
            melveFen.ControllerClasses.ArtikelDetails.ArtikelDetailsController.Edit(artikelKeyArtikel,
                ArtikeldetailsTabPage.Allgemein, allowCreation: false, modal: true);
        }

        protected void ShowKunde(KundeKey kundeKey)
        {
            // Does nothing when the core connector is unavailable or no dialog service is
            // registered.
            if (!WawiCoreConnector.IsAvailable) return;
            if(this.GetDependencyResolver().TryGetInstance<IKundeBearbeitenDialogService>(out var dialogService)) dialogService.EditKunde(kundeKey);
        }

        protected void ShowRetoure(RetoureKey retoureKey)
        {
            if (!WawiCoreConnector.IsAvailable) return;
            melveFen.Classes.Retouren.RetoureBearbeitenController.EditRetoure(retoureKey.kRmRetoure);
        }

        protected void ShowLieferavis(LieferantenBestellungKey lieferantenBestellungKey, LieferavisKey lieferavisKey)
        {
            if(!WawiCoreConnector.IsAvailable) return;
            if(this.GetDependencyResolver().TryGetInstance<IWindowService>(out var windowService))
            {
                // Opens a modal window initialized with the order and advice keys.
                windowService.Builder<IAvisOverviewViewModel>()
                    .InitFunc(model => model.Init(lieferantenBestellungKey.klieferantenBestellung, lieferavisKey.kLieferarvis))
                    .ShowModal();   
            }
        }

        /// <summary>
        /// Runs the before hook, then refreshes if a datasource exists, and reports through the
        /// after hook whether it did.
        /// </summary>
        private void RefreshActionOnRun(object sender, EventArgs eventArgs)
        {
            BeforeRefreshDatasource();
            var datasource = this.Datasource;
            if (datasource is not null)
            {
                datasource.Refresh();
                AfterRefreshDatasource(true);
            }
            else
            {
                AfterRefreshDatasource(false);
            }
        }

        private void LastSelectedItemOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Passes the stored selected item rather than sender, which are the same object while
            // the subscription is current.
            this.PropertyOfSelectedItemChangedAction?.Invoke(this._lastSelectedItem, propertyChangedEventArgs);
        }
    }
}
