/*
 * Shows eBay offers that are waiting to be listed, with filters for state, name and SKU or
 * marketplace item ID, and hands the footer-button actions to the owning form. Button creation
 * lives in the InitializeLocalizations override, which the constructor calls before
 * InitializeBindings so the buttons exist when the actions are bound. The edit, re-transfer and
 * error-view actions carry predicates over the selected offers. Edit needs exactly one editable
 * offer, while the other two look for an offer in the RollbackException fine state. Assigning
 * DataSource swaps the ListViewAsyncDataManager that fills the list and count label, and disposal
 * releases it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using talteNor.Actions;
using melveFen.Classes.ListView;
using melveFen.Classes.Marktplatzverwaltung.Ebay;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Einzustellend;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;
using CYLATRO.Common.Forms.ListView.Common;
using System.ComponentModel;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Forms
{
    internal sealed class EbayEinzustellendeAngeboteControl : EbayAngebotsListeControlBase
    {
        /// <summary>
        /// The predicate is true only for a non-null selection of exactly one offer whose
        /// IsEditable() returns true; null, an empty list or two selected offers all give false.
        /// </summary>
        private readonly ElementAction<IList<EbayAngebotViewmodelBase>> _actionAngebotBearbeiten =
            new ConditionalAction<IList<EbayAngebotViewmodelBase>>(
                selectedItems => selectedItems is { Count: 1 } && selectedItems.Single().IsEditable()
            );

        /// <summary>
        /// The predicate is true when any selected offer is in RollbackException. Three selected
        /// offers with one rolled back pass; three with no rollback do not.
        /// </summary>
        private readonly ElementAction<IList<EbayAngebotViewmodelBase>> _actionAngeboteErneutÜbertragen =
            ActionFactory.ForAtLeastOneArgument<EbayAngebotViewmodelBase>(item =>
                item.Any(a => a.StatusInfo.FineState == EbayAngebotsFineState.RollbackException)
            );

        private readonly ElementAction<IList<EbayAngebotViewmodelBase>> _actionAngeboteLoeschen =
            ActionFactory.ForAtLeastOneArgument<EbayAngebotViewmodelBase>();

        private readonly SimpleAction _actionMassenupdate = new SimpleAction();
        /// <summary>
        /// Applies the same RollbackException test as the re-transfer action, but is built with
        /// ForSingleArgument.
        /// </summary>
        private readonly ElementAction<IList<EbayAngebotViewmodelBase>> _actionFehleransicht = ActionFactory.ForSingleArgument<EbayAngebotViewmodelBase>(item => item.Any(a => a.StatusInfo.FineState == EbayAngebotsFineState.RollbackException));

        private Button _buttonBearbeiten;
        private Button _buttonErneutÜbertragen;
        private Button _buttonLoeschen;
        private Button _buttonMassenupdate;
        private Button _buttonFehleransicht;
        private ListViewAsyncDataManager<EbayEinzustellendesAngebotViewModel> _listViewAsyncDataManager;
        private EbayEinzustellendeAngeboteDataSource _dataSource;

        internal EbayEinzustellendeAngeboteControl()
        {
            InitializeFilters();
            // InitializeLocalizations also creates the footer buttons, so it has to run before
            // InitializeBindings. Swapping these two calls would pass still-unassigned button
            // fields to Bind.
            InitializeLocalizations();
            InitializeBindings();
        }

        /// <summary>
        /// Returns this, so the switch to custom column generation can be chained onto the
        /// constructor call.
        /// </summary>
        public EbayEinzustellendeAngeboteControl EnableCustomListView()
        {
            dataListView.ColumnGeneration = ListViewColumnGeneration.Custom;
            return this;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EbayEinzustellendeAngeboteDataSource DataSource
        {
            get { return _dataSource; }

            set
            {
                _dataSource = value;
                // Releases the old manager before a new one is built for the same dataListView;
                // the null-conditional call covers the first assignment, when no manager exists
                // yet.
                _listViewAsyncDataManager?.Dispose();

                if (value != null)
                {
                    GetEbayAngebotsListeFilterControl().DataSource = value.Filter;
                    _listViewAsyncDataManager = new ListViewAsyncDataManager<EbayEinzustellendesAngebotViewModel>(
                        dataListView,
                        value,
                        labelCount
                    );
                }
                else
                {
                    // Clearing both the list and the filter control leaves nothing bound to the
                    // previous source.
                    dataListView.DataSource = null;
                    GetEbayAngebotsListeFilterControl().DataSource = null;
                }
            }
        }

        internal IElementAction<IList<EbayAngebotViewmodelBase>> ActionFehleransicht
        {
            get { return _actionFehleransicht; }
        }

        internal ElementAction<IList<EbayAngebotViewmodelBase>> ActionAngeboteLoeschen
        {
            get { return _actionAngeboteLoeschen; }
        }

        internal IElementAction<IList<EbayAngebotViewmodelBase>> ActionAngebotBearbeiten
        {
            get { return _actionAngebotBearbeiten; }
        }

        internal IElementAction<IList<EbayAngebotViewmodelBase>> ActionAngeboteErneutÜbertragen
        {
            get { return _actionAngeboteErneutÜbertragen; }
        }

        internal SimpleAction ActionMassenupdate
        {
            get { return _actionMassenupdate; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal new string Angebotsfehler
        {
            get { return base.Angebotsfehler; }
            set { base.Angebotsfehler = value; }
        }

        private void InitializeFilters()
        {
            GetEbayAngebotsListeFilterControl().AddFilterStyle(EbayAngebotsFilterStyle.Zustand);
            GetEbayAngebotsListeFilterControl().AddFilterStyle(EbayAngebotsFilterStyle.Name);
            GetEbayAngebotsListeFilterControl().AddFilterStyle(EbayAngebotsFilterStyle.SKUMarketplaceItemID);
        }

        private void InitializeButtons()
        {
            // The button fields are assigned here, so they stay null until InitializeLocalizations
            // has run. This is why the constructor calls it before the bindings.
            _buttonLoeschen = GetButtonFooterControl()
                .AddButton(MarktplatzEbayResources.EbayPreisvorschlagsListeControl_Button_Loeschen, 100);
            _buttonBearbeiten = GetButtonFooterControl()
                .AddButton(MarktplatzEbayResources.EbayEinzustellendeAngeboteListeControl_Button_Bearbeiten, 100);
            _buttonErneutÜbertragen = GetButtonFooterControl()
                .AddButton(MarktplatzEbayResources.EbayEinzustellendeAngeboteListeControl_Button_Erneut_Uebertragen, 100);
            // Environment.NewLine fills the format placeholder, so the mass-update label can break
            // across two lines.
            _buttonMassenupdate = GetButtonFooterControl().AddButton(string.Format(
                MarktplatzEbayResources.EbayEinzustellendeAngeboteListeControl_Button_Massenupdate,
                Environment.NewLine
            ), 100);
            _buttonFehleransicht = GetButtonFooterControl().AddButton(MarktplatzEbayResources.EbayEinzustellendeAngeboteListeControl_Button_Fehleransich, 100);
        }

        private void InitializeBindings()
        {
            // The list's edit command shares the edit button's action, so editing from the list
            // follows the same exactly-one-editable rule.
            GetDataListView().EditCommand = _actionAngebotBearbeiten;

            _actionAngeboteLoeschen.Element = TypedDataListView.SelectedItems;
            _actionAngeboteLoeschen.Bind(_buttonLoeschen);

            _actionAngebotBearbeiten.Element = TypedDataListView.SelectedItems;
            _actionAngebotBearbeiten.Bind(_buttonBearbeiten);

            _actionAngeboteErneutÜbertragen.Element = TypedDataListView.SelectedItems;
            _actionAngeboteErneutÜbertragen.Bind(_buttonErneutÜbertragen);

            // Mass update gets no element because its action takes no argument.
            _actionMassenupdate.Bind(_buttonMassenupdate);

            // The error-view action also receives the selected offers, which is the input its
            // RollbackException predicate checks.
            _actionFehleransicht.Element = TypedDataListView.SelectedItems;
            _actionFehleransicht.Bind(_buttonFehleransicht);
        }

        public override void InitializeLocalizations()
        {
            // Base localization runs first, then the footer buttons are created with their
            // resource texts.
            base.InitializeLocalizations();
            InitializeButtons();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the async manager created by the DataSource setter before the base
                // control is disposed.
                _listViewAsyncDataManager?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
