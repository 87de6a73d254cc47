/*
 * Shows eBay offer templates in the shared offer-list layout and hands the footer-button actions
 * to the owning form. The constructor adds the template-name and eBay-account filters and creates
 * the footer buttons. Only after that does it bind each action to its button and, for the
 * selection-based actions, to the list's selected items. Assigning DataSource connects the filter
 * control to the source's filter and builds a ListViewAsyncDataManager that fills dataListView and
 * labelCount. That manager is replaced on the next assignment and released on disposal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using talteNor.Actions;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Vorlagen;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using CYLATRO.Common.Forms.ListView.Common;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Forms
{
    internal sealed class EbayAngebotsvorlagenControl : EbayAngebotsListeControlBase
    {
        /// <summary>
        /// The two multi-selection actions (re-list marked and delete) are built with
        /// ForAtLeastOneArgument; the edit and single re-list actions use ForSingleArgument.
        /// </summary>
        private readonly ElementAction<IList<EbayAngebotViewmodelBase>> _actionMarkierteNeuEinstellen =
            ActionFactory.ForAtLeastOneArgument<EbayAngebotViewmodelBase>();

        /// <summary>
        /// Mass update takes no argument, so it is bound to its button but never given the
        /// selection.
        /// </summary>
        private readonly SimpleAction _actionMassenupdate = new SimpleAction();

        private readonly ElementAction<IList<EbayAngebotViewmodelBase>> _actionNeuEinstellen =
            ActionFactory.ForSingleArgument<EbayAngebotViewmodelBase>();

        private readonly ElementAction<IList<EbayAngebotViewmodelBase>> _actionVorlageBearbeiten =
            ActionFactory.ForSingleArgument<EbayAngebotViewmodelBase>();

        private readonly ElementAction<IList<EbayAngebotViewmodelBase>> _actionVorlagenLoeschen =
            ActionFactory.ForAtLeastOneArgument<EbayAngebotViewmodelBase>();

        private Button _buttonBearbeiten;
        private Button _buttonMarkierteNeuEinstellen;
        private Button _buttonMassenupdate;
        private Button _buttonNeuEinstellen;
        private Button _buttonVorlagenLoeschen;
        private EbayAngebotsvorlagenDataSource _dataSource;
        private ListViewAsyncDataManager<EbayAngebotsvorlageViewModel> _listViewAsyncDataManager;

        internal EbayAngebotsvorlagenControl()
        {
            // InitializeButtons must run before InitializeBindings, because Bind receives the
            // button fields, which stay null until the buttons are added.
            RemoveAngebotsfehler();
            InitializeFilters();
            InitializeButtons();
            InitializeBindings();

            InitializeLocalizations();
        }

        /// <summary>
        /// Returns the same instance, so the switch to custom column generation can be chained onto
        /// the expression that creates the control.
        /// </summary>
        public EbayAngebotsvorlagenControl EnableCustomListView()
        {
            dataListView.ColumnGeneration = ListViewColumnGeneration.Custom;

            return this;
        }

        /// <summary>
        /// The owning form reads the actions through these accessors; the control itself only sets
        /// their selection and binds them to buttons.
        /// </summary>
        internal ElementAction<IList<EbayAngebotViewmodelBase>> ActionNeuEinstellen
        {
            get { return _actionNeuEinstellen; }
        }

        internal ElementAction<IList<EbayAngebotViewmodelBase>> ActionMarkierteNeuEinstellen
        {
            get { return _actionMarkierteNeuEinstellen; }
        }

        internal ElementAction<IList<EbayAngebotViewmodelBase>> ActionVorlagenLoeschen
        {
            get { return _actionVorlagenLoeschen; }
        }

        internal SimpleAction ActionMassenupdate
        {
            get { return _actionMassenupdate; }
        }

        /// <summary>
        /// Unlike the other accessors, the edit action is exposed only through the IElementAction
        /// interface.
        /// </summary>
        internal IElementAction<IList<EbayAngebotViewmodelBase>> ActionVorlageBearbeiten
        {
            get { return _actionVorlageBearbeiten; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EbayAngebotsvorlagenDataSource DataSource
        {
            get { return _dataSource; }

            set
            {
                _dataSource = value;
                // The old manager is released before a new one is attached to the same list view;
                // on the first assignment the field is still null and the null-conditional call
                // does nothing.
                _listViewAsyncDataManager?.Dispose();

                if (value != null)
                {
                    GetEbayAngebotsListeFilterControl().DataSource = value.Filter;
                    _listViewAsyncDataManager = new ListViewAsyncDataManager<EbayAngebotsvorlageViewModel>(
                        dataListView,
                        value,
                        labelCount
                    );
                }
                else
                {
                    // With no source, the list and the filter control are both cleared, so neither
                    // keeps showing the previous source.
                    dataListView.DataSource = null;
                    GetEbayAngebotsListeFilterControl().DataSource = null;
                }
            }
        }

        private void InitializeFilters()
        {
            GetEbayAngebotsListeFilterControl().AddFilterStyle(EbayAngebotsFilterStyle.VorlagenName);
            GetEbayAngebotsListeFilterControl().AddFilterStyle(EbayAngebotsFilterStyle.EbayKonto);
        }

        private void InitializeButtons()
        {
            // Environment.NewLine is passed as the format argument, so a placeholder in the
            // resource text becomes a line break in the button label.
            _buttonBearbeiten = GetButtonFooterControl().AddButton(MarktplatzEbayResources
                .EbayEinzustellendeAngeboteListeControl_Button_Bearbeiten, 100);
            _buttonNeuEinstellen = GetButtonFooterControl()
                .AddButton(string.Format(MarktplatzEbayResources.EbayBestellungsListeGeschlossenControl_Button_Neu_Einstellen, Environment.NewLine), 100);
            _buttonMarkierteNeuEinstellen = GetButtonFooterControl()
                .AddButton(string.Format(MarktplatzEbayResources.EbayNichtLaufendeAngeboteListeControl_Button_Markierte_Neu_Einstellen,
                    Environment.NewLine), 100);
            _buttonVorlagenLoeschen = GetButtonFooterControl()
                .AddButton(MarktplatzEbayResources.EbayPreisvorschlagsListeControl_Button_Loeschen, 100);
            _buttonMassenupdate = GetButtonFooterControl().AddButton(string.Format(
                MarktplatzEbayResources.EbayEinzustellendeAngeboteListeControl_Button_Massenupdate,
                Environment.NewLine), 100);
        }

        private void InitializeBindings()
        {
            // The list's edit command and the edit button share one action, so both work on the
            // same selection.
            GetDataListView().EditCommand = _actionVorlageBearbeiten;
            // Each selection-based action receives TypedDataListView.SelectedItems as its element
            // before it is bound to its button.
            _actionVorlageBearbeiten.Element = TypedDataListView.SelectedItems;
            _actionVorlageBearbeiten.Bind(_buttonBearbeiten);

            _actionNeuEinstellen.Element = TypedDataListView.SelectedItems;
            _actionNeuEinstellen.Bind(_buttonNeuEinstellen);

            _actionMarkierteNeuEinstellen.Element = TypedDataListView.SelectedItems;
            _actionMarkierteNeuEinstellen.Bind(_buttonMarkierteNeuEinstellen);

            _actionVorlagenLoeschen.Element = TypedDataListView.SelectedItems;
            _actionVorlagenLoeschen.Bind(_buttonVorlagenLoeschen);

            // Mass update is bound without an element because it does not depend on the selection.
            _actionMassenupdate.Bind(_buttonMassenupdate);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the async manager created by the DataSource setter; when disposing is
                // false, only the base cleanup runs.
                _listViewAsyncDataManager?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
