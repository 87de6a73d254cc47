/*
 * A list control for eBay listings that are not running, whose footer buttons trigger delete,
 * edit, re-list, list-anew and mass-update actions. The constructor sets the filter styles, builds
 * the buttons through InitializeLocalizations, then binds the actions. InitializeLocalizations
 * must run before InitializeBindings, because Bind reads the button fields. Four actions take the
 * list view's current selection as their element, while mass update has none. Assigning DataSource
 * links the filter control and creates a ListViewAsyncDataManager that fills dataListView and
 * labelCount; the control owns that manager and disposes it on replacement or on Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using talteNor;
using talteNor.Actions;
using melveFen.Classes.Ebay.Helper;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.NichtLaufend;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.classes;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Forms
{
	internal sealed class EbayNichtLaufendeAngeboteControl : EbayAngebotsListeControlBase
	{
        #region Buttons

        private Button _buttonLoeschen;
        private Button _buttonBearbeiten;
		private Button _buttonNeuEinstellen;
		private Button _buttonWiederEinstellen;
		private Button _buttonMassenupdate;

        private EbayNichtLaufendeAngeboteDataSource _dataSource;
        private ListViewAsyncDataManager<EbayNichtLaufendesAngebotViewModel> _listViewAsyncDataManager;

        #endregion

        #region Actions

        private readonly ElementAction<IList<EbayAngebotViewmodelBase>>
			_actionAngeboteLoeschen = ActionFactory.ForAtLeastOneArgument<EbayAngebotViewmodelBase>();

		private readonly ElementAction<IList<EbayAngebotViewmodelBase>>
			_actionAngebotBearbeiten = ActionFactory.ForSingleArgument<EbayAngebotViewmodelBase>();

		private readonly ElementAction<IList<EbayAngebotViewmodelBase>>
			_actionNeuEinstellen = ActionFactory.ForAtLeastOneArgument<EbayAngebotViewmodelBase>();

		/// <summary>
		/// Enabled only when the selection is non-null and at least one item passes
		/// CopyEbayItemHelper.IstWiedereinstellbar; a null selection yields null == true, which is
		/// false.
		/// </summary>
		private readonly ElementAction<IList<EbayAngebotViewmodelBase>> _actionWiederEinstellen =
			new ConditionalAction<IList<EbayAngebotViewmodelBase>>(
				selectedItems => selectedItems?.Any(ebayAngebotViewmodelBase =>
					CopyEbayItemHelper.IstWiedereinstellbar(ebayAngebotViewmodelBase.Business)) == true
			);

		/// <summary>
		/// Mass update gets no Element, so it does not depend on the list selection.
		/// </summary>
		private readonly SimpleAction _actionMassenupdate = new SimpleAction();
		#endregion

		internal EbayNichtLaufendeAngeboteControl()
        {
			// Order matters: InitializeLocalizations creates the buttons that InitializeBindings
			// binds, so swapping them would bind to null fields.
			RemoveAngebotsfehler();
            InitializeFilters();
            InitializeLocalizations();
            InitializeBindings();
        }

		/// <summary>
		/// Returns this so the call can be chained onto construction.
		/// </summary>
		public EbayNichtLaufendeAngeboteControl EnableCustomListView()
        {
			dataListView.ColumnGeneration = CYLATRO.Common.Forms.ListView.Common.ListViewColumnGeneration.Custom;
			return this;
        }

		#region Schnittstellen
		internal ElementAction<IList<EbayAngebotViewmodelBase>> ActionAngeboteLoeschen
		{
			get
			{
				return _actionAngeboteLoeschen;
			}
		}

		/// <summary>
		/// Unlike the other properties, the edit action is exposed only through its interface.
		/// </summary>
		internal IElementAction<IList<EbayAngebotViewmodelBase>> ActionAngebotBearbeiten
		{
			get
			{
				return _actionAngebotBearbeiten;
			}
		}

		internal ElementAction<IList<EbayAngebotViewmodelBase>> ActionWiederEinstellen
		{
			get
			{
				return _actionWiederEinstellen;
			}
		}

		internal ElementAction<IList<EbayAngebotViewmodelBase>> ActionNeuEinstellen
		{
			get
			{
				return _actionNeuEinstellen;
			}
		}

		internal SimpleAction ActionMassenupdate
		{
			get
			{
				return _actionMassenupdate;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EbayNichtLaufendeAngeboteDataSource DataSource
		{
			get
			{
				return _dataSource;
			}
			set
			{
				_dataSource = value;
				// The previous manager is disposed before a new one is created, so only one
				// manager drives dataListView at a time; the null check covers the first
				// assignment.
				_listViewAsyncDataManager?.Dispose();

				if (value != null)
				{
					// The filter control receives the source's filter before the manager is built
					// for the same source.
					GetEbayAngebotsListeFilterControl().DataSource = value.Filter;
					_listViewAsyncDataManager = new ListViewAsyncDataManager<EbayNichtLaufendesAngebotViewModel>(dataListView, value, labelCount);
				}
				else
				{
					// With no source, both the list view and the filter control are cleared.
					dataListView.DataSource = null;
					GetEbayAngebotsListeFilterControl().DataSource = null;
				}
			}
		}

		private void InitializeFilters()
		{
			GetEbayAngebotsListeFilterControl().AddFilterStyle(EbayAngebotsFilterStyle.Berichtszeitraum);
			GetEbayAngebotsListeFilterControl().AddFilterStyle(EbayAngebotsFilterStyle.NichtLaufend);
		}
		#endregion

		// Fußbutton-Controls hinzufügen, um diese später auch einzeln zu verdrahten.
		// Die Anordnung geschieht dabei wie üblich je nach Reihenfolge der "AddButton"-Aufrufe.
		private void InitializeButtons()
		{
			_buttonLoeschen = GetButtonFooterControl().AddButton(
				Marktplatzverwaltung.Resources.MarktplatzEbayResources.EbayPreisvorschlagsListeControl_Button_Loeschen,
				buttonWidth: 100
			);

			_buttonBearbeiten = GetButtonFooterControl().AddButton(
				Marktplatzverwaltung.Resources.MarktplatzEbayResources.EbayEinzustellendeAngeboteListeControl_Button_Bearbeiten,
				buttonWidth: 100
			);

			// string.Format inserts Environment.NewLine into the resource text so the caption can
			// wrap; every footer button is 100 wide.
			_buttonWiederEinstellen = GetButtonFooterControl().AddButton(
				string.Format(Marktplatzverwaltung.Resources.MarktplatzEbayResources.EbayNichtLaufendeAngeboteListeControl_Button_Wiedereinstellen, Environment.NewLine),
				buttonWidth: 100
			);

			_buttonNeuEinstellen = GetButtonFooterControl().AddButton(
				string.Format(Marktplatzverwaltung.Resources.MarktplatzEbayResources.EbayBestellungsListeGeschlossenControl_Button_Neu_Einstellen, Environment.NewLine),
				buttonWidth:100
			);

			_buttonMassenupdate = GetButtonFooterControl().AddButton(
				string.Format(Marktplatzverwaltung.Resources.MarktplatzEbayResources.EbayEinzustellendeAngeboteListeControl_Button_Massenupdate, Environment.NewLine),
				buttonWidth: 100
			);
		}
		// Binden der Aktionen an die entsprechenden Knöpfe.
		// Es ist freigestellt und machbar, mehrere Knöpfe an eine Aktion zu binden.
		private void InitializeBindings()
		{
			// als Standardaktion (wenn für diese DataListView-Instanz gefordert) wird ActionAngebotBearbeiten ausgeführt
			GetDataListView().EditCommand = _actionAngebotBearbeiten;

			// All four selection-based actions share the same SelectedItems collection, so they
			// all follow one selection.
			_actionAngeboteLoeschen.Element = TypedDataListView.SelectedItems;
			_actionAngeboteLoeschen.Bind(_buttonLoeschen);

			_actionAngebotBearbeiten.Element = TypedDataListView.SelectedItems;
			_actionAngebotBearbeiten.Bind(_buttonBearbeiten);

			_actionWiederEinstellen.Element = TypedDataListView.SelectedItems;
			_actionWiederEinstellen.Bind(_buttonWiederEinstellen);

			_actionNeuEinstellen.Element = TypedDataListView.SelectedItems;
			_actionNeuEinstellen.Bind(_buttonNeuEinstellen);

			_actionMassenupdate.Bind(_buttonMassenupdate);
		}
        #region Localization

        public override void InitializeLocalizations()
        {
            base.InitializeLocalizations();

            // The buttons are created here and not in the constructor, so they only exist after
            // this override has run.
            InitializeButtons();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The manager is released only on explicit disposal, not from a finalizer path.
                _listViewAsyncDataManager?.Dispose();
            }
            base.Dispose(disposing);
        }
	}

	#endregion
}
