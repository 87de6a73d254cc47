/*
 * A WinForms control that lists fulfillment orders in a filtered, asynchronously loaded list.
 * Below the list sit a tab with the selected order's items and a tab that hosts a WPF custom-query
 * view. The constructor runs in a fixed order: designer controls first, then the typed list views
 * and the item pipeline, then the actions bound to the current selections, then the Run handlers
 * routed to one FulfillmentAuftraegeTools instance, then the query controller and its hosted view,
 * and last the localized texts. Each change of the order selection rewrites the item filter,
 * activates the order's customer and reloads or clears the query grid. Assigning DataSource
 * replaces the order list's async manager and points the filter control at the new source's
 * filter.
 */
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Common.Forms.ListView.Internal.Wrapper;
using talteNor.Actions;
using privaNix;
using melveFen.Classes.ListView;
using melveFen.Classes.Marktplatzverwaltung.Amazon;
using melveFen.Forms.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using melveFen.WawiKern;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.CustomerQueries.Contracts;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Wawi.Contracts;
using CYLATRO.WPF.Extensions;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe.Forms
{
	/// <summary>
	/// Order list of fulfillment orders with an item list and a custom-query tab below it. Every
	/// toolbar button and menu entry is driven by an action bound to the current selection, so
	/// enabling rules live in the action fields and not in click handlers.
	/// </summary>
	[ToolboxItem(false)]
	public class AmazonMultiChannelAuftraegeControl : cylatroUserControl, ILocalizable
	{
		/// <summary>
		/// Created in InitializeActions. It is given two refresh callbacks, one for the order
		/// source and one for the item source, and it supplies the method that every action's Run
		/// event calls.
		/// </summary>
		private FulfillmentAuftraegeTools _fulfillmentAuftraegeTools;

		/// <summary>
		/// Created once and never replaced, unlike the order source. Its
		/// Filter.AmazonFulfillmentAuftrag is rewritten on every order selection change.
		/// </summary>
		private AmazonMultiChannelAuftragPosDatasource _datasourcePositionen;

		/// <summary>
		/// Stays null until DataSource is first set to a non-null value. Each later non-null
		/// assignment disposes the previous manager before creating a new one.
		/// </summary>
		private ListViewAsyncDataManager<AmazonMultiChannelAuftragViewModel> _listViewAsyncDataManagerAuftraege;

		/// <summary>
		/// Created once and ties dataListViewPositionen, _datasourcePositionen and
		/// labelSummaryPositionen together. It is disposed in Dispose.
		/// </summary>
		private ListViewAsyncDataManager<AmazonMultiChannelAuftragPosViewModel> _listViewAsyncDataManagerPositionen;

		/// <summary>
		/// Typed wrapper over dataListViewAuftraege. Its SelectedItems object becomes the Element
		/// of every order action in InitializeBindings.
		/// </summary>
		private TypedDataListView<AmazonMultiChannelAuftragViewModel> _typedDataListViewAuftraege;

		/// <summary>
		/// Typed wrapper over dataListViewPositionen. It supplies the selection for the three item
		/// actions and the order id lookup does not touch it.
		/// </summary>
		private TypedDataListView<AmazonMultiChannelAuftragPosViewModel> _typedDataListViewPositionen;

		/// <summary>
		/// Backing field of DataSource. Set it only through the property, so the async manager and
		/// the filter control change along with it.
		/// </summary>
		private AmazonMultiChannelAuftraegeDatasource _dataSource;

		/// <summary>
		/// Runs FulfillmentAuftraegeTools.AlsEmailVersenden on the selected orders. It is bound to
		/// the first entry of the print split button's menu.
		/// </summary>
		private readonly ElementAction<IList<AmazonMultiChannelAuftragViewModel>> _actionAlsEmailVersenden = ActionFactory.ForAtLeastOneArgument<AmazonMultiChannelAuftragViewModel>();

		/// <summary>
		/// Runs FulfillmentAuftraegeTools.AlsFaxVersenden on the selected orders from the print
		/// menu.
		/// </summary>
		private readonly ElementAction<IList<AmazonMultiChannelAuftragViewModel>> _actionAlsFaxVersenden = ActionFactory.ForAtLeastOneArgument<AmazonMultiChannelAuftragViewModel>();

		/// <summary>
		/// Enabled only when every selected order has WarenlagerFulfillment == 2. This is the exact
		/// complement of the "In Bearbeitung" and "Abgeschlossen" rules, so no selection can enable
		/// both sending and those two status changes.
		/// </summary>
		private readonly ConditionalAction<IList<AmazonMultiChannelAuftragViewModel>> _actionAnAmazonSenden = new ConditionalAction<IList<AmazonMultiChannelAuftragViewModel>>((IList<AmazonMultiChannelAuftragViewModel> viewModels) => viewModels != null && viewModels.Any() && viewModels.All((AmazonMultiChannelAuftragViewModel viewModel) => viewModel.Business.WarenlagerFulfillment == 2));

		/// <summary>
		/// Works on the item selection, not the order selection. It also serves as the item list's
		/// EditCommand, so the menu entry and an edit in the list run the same handler.
		/// </summary>
		private readonly ElementAction<IList<AmazonMultiChannelAuftragPosViewModel>> _actionArtikelOeffnen = ActionFactory.ForSingleArgument<AmazonMultiChannelAuftragPosViewModel>();

		/// <summary>
		/// The only action bound to two controls: the print split button's main click and the
		/// "drucken" menu entry.
		/// </summary>
		private readonly ElementAction<IList<AmazonMultiChannelAuftragViewModel>> _actionDrucken = ActionFactory.ForAtLeastOneArgument<AmazonMultiChannelAuftragViewModel>();

		private readonly ElementAction<IList<AmazonMultiChannelAuftragViewModel>> _actionExportieren = ActionFactory.ForAtLeastOneArgument<AmazonMultiChannelAuftragViewModel>();

		/// <summary>
		/// Both item-text actions come from ForSingleArgument, as "Artikel öffnen" does. The order
		/// actions use ForAtLeastOneArgument.
		/// </summary>
		private readonly ElementAction<IList<AmazonMultiChannelAuftragPosViewModel>> _actionGeschenktextBearbeiten = ActionFactory.ForSingleArgument<AmazonMultiChannelAuftragPosViewModel>();

		private readonly ElementAction<IList<AmazonMultiChannelAuftragPosViewModel>> _actionHinweisBearbeiten = ActionFactory.ForSingleArgument<AmazonMultiChannelAuftragPosViewModel>();

		/// <summary>
		/// Runs FulfillmentAuftraegeTools.LieferscheinAlsEmailAnFullfillmentDienstleister, whose
		/// name is spelled differently from this field.
		/// </summary>
		private readonly ElementAction<IList<AmazonMultiChannelAuftragViewModel>> _actionLieferscheinAlsEmailAnDienstleister = ActionFactory.ForAtLeastOneArgument<AmazonMultiChannelAuftragViewModel>();

		private readonly ElementAction<IList<AmazonMultiChannelAuftragViewModel>> _actionLieferscheinDrucken = ActionFactory.ForAtLeastOneArgument<AmazonMultiChannelAuftragViewModel>();

		/// <summary>
		/// Delete is offered only if every selected order has status 1 or 40. A null status matches
		/// neither value, so such an order blocks deletion of the whole selection.
		/// </summary>
		private readonly ConditionalAction<IList<AmazonMultiChannelAuftragViewModel>> _actionLoeschen = new ConditionalAction<IList<AmazonMultiChannelAuftragViewModel>>((IList<AmazonMultiChannelAuftragViewModel> viewModels) => viewModels != null && viewModels.Any() && viewModels.All((AmazonMultiChannelAuftragViewModel viewModel) => new int?[2] { 1, 40 }.Contains(viewModel.Business.Status)));

		/// <summary>
		/// Runs FulfillmentAuftraegeTools.Speichern on the selected orders from the print menu.
		/// </summary>
		private readonly ElementAction<IList<AmazonMultiChannelAuftragViewModel>> _actionSpeichern = ActionFactory.ForAtLeastOneArgument<AmazonMultiChannelAuftragViewModel>();

		/// <summary>
		/// Same predicate as "In Bearbeitung". A change to one of them should usually be made to
		/// the other as well.
		/// </summary>
		private readonly ConditionalAction<IList<AmazonMultiChannelAuftragViewModel>> _actionStatusAendernAbgeschlossen = new ConditionalAction<IList<AmazonMultiChannelAuftragViewModel>>((IList<AmazonMultiChannelAuftragViewModel> viewModels) => viewModels != null && viewModels.Any() && viewModels.All((AmazonMultiChannelAuftragViewModel viewModel) => viewModel.Business.WarenlagerFulfillment != 2));

		/// <summary>
		/// Uses the same predicate as the "Offen" entry. The split button stays usable whenever its
		/// "Offen" item could run, for example when a selection of status 40 orders all have
		/// WarenlagerFulfillment == 2.
		/// </summary>
		private readonly ConditionalAction<IList<AmazonMultiChannelAuftragViewModel>> _actionStatusAendernDummy = new ConditionalAction<IList<AmazonMultiChannelAuftragViewModel>>((IList<AmazonMultiChannelAuftragViewModel> viewModels) => viewModels != null && viewModels.Any() && (viewModels.All((AmazonMultiChannelAuftragViewModel viewModel) => viewModel.Business.WarenlagerFulfillment != 2) || viewModels.All((AmazonMultiChannelAuftragViewModel viewModel) => viewModel.Business.Status == 40)));

		/// <summary>
		/// Example: two selected orders with WarenlagerFulfillment 0 and 1 enable this entry.
		/// Adding a third order with value 2 disables it, and it also leaves "An Amazon senden"
		/// disabled, because not every order is 2.
		/// </summary>
		private readonly ConditionalAction<IList<AmazonMultiChannelAuftragViewModel>> _actionStatusAendernInBearbeitung = new ConditionalAction<IList<AmazonMultiChannelAuftragViewModel>>((IList<AmazonMultiChannelAuftragViewModel> viewModels) => viewModels != null && viewModels.Any() && viewModels.All((AmazonMultiChannelAuftragViewModel viewModel) => viewModel.Business.WarenlagerFulfillment != 2));

		/// <summary>
		/// Mixed selections fail both branches. A mix of WarenlagerFulfillment values where not all
		/// orders are status 40 disables this entry.
		/// </summary>
		private readonly ConditionalAction<IList<AmazonMultiChannelAuftragViewModel>> _actionStatusAendernOffen = new ConditionalAction<IList<AmazonMultiChannelAuftragViewModel>>((IList<AmazonMultiChannelAuftragViewModel> viewModels) => viewModels != null && viewModels.Any() && (viewModels.All((AmazonMultiChannelAuftragViewModel viewModel) => viewModel.Business.WarenlagerFulfillment != 2) || viewModels.All((AmazonMultiChannelAuftragViewModel viewModel) => viewModel.Business.Status == 40)));

		/// <summary>
		/// Resolved in the constructor before the list views exist. It is used only in the
		/// selection handler, to activate the selected order's customer.
		/// </summary>
		private readonly IAppStateManager _appStateManager;
		/// <summary>
		/// Readonly and assigned once in the constructor. The selection handler, the
		/// HandleDestroyed handler and the hosted WPF view all use this same instance.
		/// </summary>
		private readonly IQueryTabContainerController _containerController;

		#region Controls

		/// <summary>
		/// Designer container that owns the two split buttons and the three context menu strips.
		/// Dispose releases it only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Its Child is set in the constructor to a themed WPF content control. It is released
		/// through DisposeElementHost before the container.
		/// </summary>
		private System.Windows.Forms.Integration.ElementHost elementHostCustomerSql;
		private System.Windows.Forms.TabControl tcDetails;
		private System.Windows.Forms.TabPage tpPositionen;
		private System.Windows.Forms.TabPage tpEigeneUebersichten;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.Button buttonAnAmazonSenden;
		private System.Windows.Forms.Label labelSummaryAuftraege;
		/// <summary>
		/// Multi-select order list. InitializeComponent wires its SelectionChanged event to
		/// dataListViewBestellungen_SelectionChanged.
		/// </summary>
		private DataListView dataListViewAuftraege;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		/// <summary>
		/// Item list whose context menu holds only "Artikel öffnen". Its EditCommand is set in
		/// InitializeBindings.
		/// </summary>
		private DataListView dataListViewPositionen;
		private System.Windows.Forms.Label labelSummaryPositionen;
		/// <summary>
		/// Receives the Filter object of the current DataSource, or null when DataSource is
		/// cleared.
		/// </summary>
		private AmazonMultiChannelAuftraegeFilterControl amazonFulfillmentAuftragFilterControl;
		/// <summary>
		/// Its menu strip holds seven entries. The main click and the "drucken" entry share
		/// _actionDrucken, and every other entry has its own action.
		/// </summary>
		private privaNix.SplitButton splitButtonAuswahlDrucken;
		private System.Windows.Forms.Button buttonLoeschen;
		/// <summary>
		/// Bound to _actionStatusAendernDummy. Its three menu entries are bound to the Offen, In
		/// Bearbeitung and Abgeschlossen actions.
		/// </summary>
		private privaNix.SplitButton splitButtonStatusAendern;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripPositionen;
		private System.Windows.Forms.ToolStripMenuItem artikelOeffnenToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripStatusAendern;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripAuswahlDrucken;
		private System.Windows.Forms.ToolStripMenuItem fulfillmentAuftragAlsEMailVersendenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fulfillmentAuftragAlsFaxVersendenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fulfillmentAuftragDruckenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fulfillmentAuftragSpeichernToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fulfillmentAuftragExportierenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem lieferscheinAlsEMailAnFulfillmentDienstleisterSendenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem lieferscheinDruckenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem offenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem inBearbeitungToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem abgeschlossenToolStripMenuItem;
		private System.Windows.Forms.Button buttonGeschenktextBearbeiten;
		private System.Windows.Forms.Button buttonHinweistextBearbeiten;

		#endregion Controls

		#region Constructor

		/// <summary>
		/// No DataSource is assigned here, so the order list has no manager and stays empty until
		/// the caller sets DataSource.
		/// </summary>
		public AmazonMultiChannelAuftraegeControl()
		{
			// Creates every control field and wires SelectionChanged. All later steps read these
			// fields, so this call must come first.
			InitializeComponent();

			// The resolver comes from this control and resolves both the app state manager and the
			// query controller.
			var instanceResolver = this.GetInstanceResolver();

			_appStateManager = instanceResolver.GetInstance<IAppStateManager>();
			// Must run before InitializeBindings, because the bindings read SelectedItems from the
			// typed list views created here.
			InitializeListviewsAndDatasources();
			// Sets Element on every action from the SelectedItems objects created just before, and
			// sets the item list's EditCommand.
			InitializeBindings();
			// Creates the tools instance and attaches the Run handlers. The bindings made just
			// before stay in place.
			InitializeActions();

			// The controller is resolved only after the list views and actions are set up. The
			// selection handler uses it, and it also needs the customer-query view below.
			_containerController = instanceResolver.GetInstance<IQueryTabContainerController>();
			// The context must be set before Initialize so the controller loads queries for this
			// area.
			_containerController.SetKontext(CustomerQueryContext.Mittelbereich);
			_containerController.Initialize();

			// The controller is closed when the window handle goes away, not in Dispose.
			// Recreating the handle would therefore leave a closed controller behind.
			this.HandleDestroyed += (_, _) => _containerController.Close();

			// Hosts the WPF query view inside WinForms, with the DevExpress theme applied.
			var contentControl = ContentControlFactory.CreateContentControlWithDevExpressTheme();
			// Content and DataContext both point to the controller's ContentViewModel, so the
			// hosted view displays and binds against the same object.
			contentControl.Content = _containerController.ContentViewModel;
			contentControl.DataContext = _containerController.ContentViewModel;
			// Puts the WPF view into the element host on the "Eigene Übersichten" tab.
			elementHostCustomerSql.Child = contentControl;

			// Runs after InitializeComponent, so the resource strings replace the German texts the
			// designer set.
			InitializeLocalizations();
		}

		/// <summary>
		/// Switches the order list to columns generated on demand. It returns this so the call can
		/// be chained after construction.
		/// </summary>
		public AmazonMultiChannelAuftraegeControl EnableCustomListView()
		{
			// Affects only the order list. The item list keeps its designer column setting.
			dataListViewAuftraege.ColumnGeneration = ListViewColumnGeneration.Custom;
			return this;
		}

		#endregion Constructor

		#region Data

		/// <summary>
		/// Hidden from designer serialization so the designer never writes a data source into
		/// InitializeComponent.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AmazonMultiChannelAuftraegeDatasource DataSource
		{
			get
			{
				return _dataSource;
			}
			set
			{
				// Stored before the manager swap. The refresh callback in InitializeActions reads
				// DataSource when it runs, so it reaches this new source.
				_dataSource = value;

				// The old manager is disposed before it is replaced, so only one manager ever
				// feeds dataListViewAuftraege and labelSummaryAuftraege.
				_listViewAsyncDataManagerAuftraege?.Dispose();

				if(value != null)
				{
					// The filter control edits the filter object owned by the new data source.
					amazonFulfillmentAuftragFilterControl.DataSource = value.Filter;
					// The new manager feeds both the order list and labelSummaryAuftraege from the
					// new source.
					_listViewAsyncDataManagerAuftraege = new ListViewAsyncDataManager<AmazonMultiChannelAuftragViewModel>(dataListViewAuftraege, value, labelSummaryAuftraege);
				}
				else
				{
					// With no source, the list and the filter are emptied. No new manager is
					// created.
					dataListViewAuftraege.DataSource = null;
					// The filter control is detached as well, so it no longer edits a filter that
					// belonged to the old source.
					amazonFulfillmentAuftragFilterControl.DataSource = null;
				}
			}
		}

		#endregion Data

		#region Methods

		/// <summary>
		/// Attaches one tools method to each of the fifteen runnable actions. Call it after
		/// InitializeListviewsAndDatasources, because the item refresh callback reads
		/// _datasourcePositionen.
		/// </summary>
		private void InitializeActions()
		{
			// The callbacks read DataSource and _datasourcePositionen when they run, not now. A
			// DataSource assigned later is therefore the one refreshed after an action.
			_fulfillmentAuftraegeTools = new FulfillmentAuftraegeTools(() => DataSource.Refresh(), () => _datasourcePositionen?.Refresh());

			// Each Run handler is a method on the single shared tools instance, so every action
			// goes through the same pair of refresh callbacks.
			_actionArtikelOeffnen.Run += _fulfillmentAuftraegeTools.ArtikelOeffnen;
			_actionLoeschen.Run += _fulfillmentAuftraegeTools.Loeschen;
			// Runs only when the predicate on the field allows it, which means every selected
			// order has WarenlagerFulfillment 2.
			_actionAnAmazonSenden.Run += _fulfillmentAuftraegeTools.AnAmazonSenden;
			_actionStatusAendernOffen.Run += _fulfillmentAuftraegeTools.StatusAendernOffen;
			_actionStatusAendernInBearbeitung.Run += _fulfillmentAuftraegeTools.StatusAendernInBearbeitung;
			_actionStatusAendernAbgeschlossen.Run += _fulfillmentAuftraegeTools.StatusAendernAbgeschlossen;
			_actionAlsEmailVersenden.Run += _fulfillmentAuftraegeTools.AlsEmailVersenden;
			_actionAlsFaxVersenden.Run += _fulfillmentAuftraegeTools.AlsFaxVersenden;
			_actionDrucken.Run += _fulfillmentAuftraegeTools.Drucken;
			_actionSpeichern.Run += _fulfillmentAuftraegeTools.Speichern;
			_actionExportieren.Run += _fulfillmentAuftraegeTools.Exportieren;
			_actionLieferscheinAlsEmailAnDienstleister.Run += _fulfillmentAuftraegeTools.LieferscheinAlsEmailAnFullfillmentDienstleister;
			_actionLieferscheinDrucken.Run += _fulfillmentAuftraegeTools.LieferscheinDrucken;
			// The two item-text handlers get the item selection set in InitializeBindings, not the
			// order selection.
			_actionGeschenktextBearbeiten.Run += _fulfillmentAuftraegeTools.GeschenktextBearbeiten;
			_actionHinweisBearbeiten.Run += _fulfillmentAuftraegeTools.HinweisBearbeiten;
		}

		/// <summary>
		/// Sets each action's Element and binds it to its control. It must run after the typed list
		/// views exist and before any selection takes place.
		/// </summary>
		private void InitializeBindings()
		{
			// Editing or double-clicking an item runs the same action as the "Artikel öffnen" menu
			// entry.
			dataListViewPositionen.EditCommand = _actionArtikelOeffnen;
			// Every item action receives the same SelectedItems object from the typed item list.
			_actionArtikelOeffnen.Element = _typedDataListViewPositionen.SelectedItems;
			_actionArtikelOeffnen.Bind(artikelOeffnenToolStripMenuItem);

			// Example: orders with statuses 1 and 40 enable Löschen. If one order with status 20
			// is added, the button is disabled for the whole selection.
			_actionLoeschen.Element = _typedDataListViewAuftraege.SelectedItems;
			_actionLoeschen.Bind(buttonLoeschen);

			// Example: if every selected order has WarenlagerFulfillment 2, this button is
			// enabled, while In Bearbeitung and Abgeschlossen are disabled for the same selection.
			_actionAnAmazonSenden.Element = _typedDataListViewAuftraege.SelectedItems;
			_actionAnAmazonSenden.Bind(buttonAnAmazonSenden);

			// This action is bound to the split button itself. Its own Run handler is never
			// attached in InitializeActions, so it only governs whether the button is enabled.
			_actionStatusAendernDummy.Element = _typedDataListViewAuftraege.SelectedItems;
			_actionStatusAendernDummy.Bind(splitButtonStatusAendern);

			// Example: orders (WarenlagerFulfillment 2, status 40) and (1, 40) enable "Offen"
			// through the status branch. The orders (2, 1) and (1, 40) fail both branches and
			// disable it.
			_actionStatusAendernOffen.Element = _typedDataListViewAuftraege.SelectedItems;
			_actionStatusAendernOffen.Bind(offenToolStripMenuItem);

			// In Bearbeitung and Abgeschlossen share one predicate, so for any given selection
			// their menu entries are either both enabled or both disabled.
			_actionStatusAendernInBearbeitung.Element = _typedDataListViewAuftraege.SelectedItems;
			_actionStatusAendernInBearbeitung.Bind(inBearbeitungToolStripMenuItem);

			_actionStatusAendernAbgeschlossen.Element = _typedDataListViewAuftraege.SelectedItems;
			_actionStatusAendernAbgeschlossen.Bind(abgeschlossenToolStripMenuItem);

			_actionAlsEmailVersenden.Element = _typedDataListViewAuftraege.SelectedItems;
			// All four send and export entries of the print menu read the order selection, as
			// printing does.
			_actionAlsEmailVersenden.Bind(fulfillmentAuftragAlsEMailVersendenToolStripMenuItem);

			_actionAlsFaxVersenden.Element = _typedDataListViewAuftraege.SelectedItems;
			_actionAlsFaxVersenden.Bind(fulfillmentAuftragAlsFaxVersendenToolStripMenuItem);

			_actionDrucken.Element = _typedDataListViewAuftraege.SelectedItems;
			// Printing is bound to both the split button's main click and the menu entry.
			_actionDrucken.Bind(splitButtonAuswahlDrucken, fulfillmentAuftragDruckenToolStripMenuItem);

			_actionSpeichern.Element = _typedDataListViewAuftraege.SelectedItems;
			_actionSpeichern.Bind(fulfillmentAuftragSpeichernToolStripMenuItem);

			_actionExportieren.Element = _typedDataListViewAuftraege.SelectedItems;
			_actionExportieren.Bind(fulfillmentAuftragExportierenToolStripMenuItem);

			_actionLieferscheinAlsEmailAnDienstleister.Element = _typedDataListViewAuftraege.SelectedItems;
			// Bound to the Lieferschein e-mail entry. Its handler in the tools class has a
			// different spelling.
			_actionLieferscheinAlsEmailAnDienstleister.Bind(lieferscheinAlsEMailAnFulfillmentDienstleisterSendenToolStripMenuItem);

			_actionLieferscheinDrucken.Element = _typedDataListViewAuftraege.SelectedItems;
			_actionLieferscheinDrucken.Bind(lieferscheinDruckenToolStripMenuItem);

			// Both item-text actions take exactly one selected item from the item list, not from
			// the order list.
			_actionGeschenktextBearbeiten.Element = _typedDataListViewPositionen.SelectedItems;
			// Exactly one selected item enables this button.
			_actionGeschenktextBearbeiten.Bind(buttonGeschenktextBearbeiten);

			_actionHinweisBearbeiten.Element = _typedDataListViewPositionen.SelectedItems;
			_actionHinweisBearbeiten.Bind(buttonHinweistextBearbeiten);
		}

		/// <summary>
		/// Builds only the item pipeline. The order pipeline is created later, in the DataSource
		/// setter.
		/// </summary>
		private void InitializeListviewsAndDatasources()
		{
			// Both wrappers sit on the designer list views created in InitializeComponent.
			_typedDataListViewAuftraege = new TypedDataListView<AmazonMultiChannelAuftragViewModel>(dataListViewAuftraege);
			_typedDataListViewPositionen = new TypedDataListView<AmazonMultiChannelAuftragPosViewModel>(dataListViewPositionen);

			// Created with its default filter. The item list shows whatever that filter selects
			// until the first order selection change rewrites it.
			_datasourcePositionen = new AmazonMultiChannelAuftragPosDatasource();
			// This manager connects the item list to the item source and to labelSummaryPositionen
			// for the lifetime of the control.
			_listViewAsyncDataManagerPositionen = new ListViewAsyncDataManager<AmazonMultiChannelAuftragPosViewModel>(dataListViewPositionen, _datasourcePositionen, labelSummaryPositionen);
		}

		/// <summary>
		/// Handles SelectionChanged of the order list. It first sets the item filter, then either
		/// clears the query grid or activates the customer and reloads the grid.
		/// </summary>
		private void dataListViewBestellungen_SelectionChanged(object sender, EventArgs e)
		{
			// The item list follows the order list only for a single selection. With no orders or
			// several orders selected, its filter gets 0 instead of picking one order.
			_datasourcePositionen.Filter.AmazonFulfillmentAuftrag = _typedDataListViewAuftraege.SelectedItems.Count == 1 ? _typedDataListViewAuftraege.SelectedItems.Single().Id : 0;

			// Read separately from SelectedItems. With several orders selected the item filter is
			// 0, yet the customer and grid steps below still run for whatever SelectedItem
			// returns.
			var viewModel = _typedDataListViewAuftraege.SelectedItem;

			// With no selected order the custom-query grid is cleared, and no customer is
			// activated.
			if(viewModel == null)
			{
				// Clears the query grid and skips the customer activation and the grid refresh
				// that follow.
				_containerController.ClearGrid();
				return;
			}

			// A missing customer id is passed on as key 0.
			_appStateManager.Actions.ActivateKundeInWidget(new KundeKey(viewModel.KundeId ?? 0));
			// The refresh is started but not awaited, so the handler returns before the grid has
			// loaded.
			_containerController.RefreshGridAsync(viewModel.Id.YieldToArray()).ConfigureAwait(false);
		}

		/// <summary>
		/// Overrides the designer's German texts with resource strings. It is called last in the
		/// constructor, after all controls exist.
		/// </summary>
		public void InitializeLocalizations()
		{
			splitButtonAuswahlDrucken.Text = MarktplatzAmazonResources.SplitButton_Auswahl_Drucken;
			fulfillmentAuftragAlsEMailVersendenToolStripMenuItem.Text = MarktplatzAmazonResources.ToolStripMenuItem_Fulfillment_Auftrag_Als_Email_Versenden;
			fulfillmentAuftragAlsFaxVersendenToolStripMenuItem.Text = MarktplatzAmazonResources.ToolStripMenuItem_Fulfillment_Auftrag_Als_Fax_Versenden;
			fulfillmentAuftragDruckenToolStripMenuItem.Text = MarktplatzAmazonResources.ToolStripMenuItem_Fulfillment_Auftrag_Drucken;
			fulfillmentAuftragSpeichernToolStripMenuItem.Text = MarktplatzAmazonResources.ToolStripMenuItem_Fulfillment_Auftrag_Speichern;
			fulfillmentAuftragExportierenToolStripMenuItem.Text = MarktplatzAmazonResources.ToolStripMenuItem_Fulfillment_Auftrag_Exportieren;
			lieferscheinAlsEMailAnFulfillmentDienstleisterSendenToolStripMenuItem.Text = MarktplatzAmazonResources.ToolStripMenuItem_Lieferschein_Email_Fulfillment_Dienstleister;
			lieferscheinDruckenToolStripMenuItem.Text = MarktplatzAmazonResources.ToolStripMenuItem_Lieferschein_Drucken;
			buttonAnAmazonSenden.Text = MarktplatzAmazonResources.Button_An_Amazon_Senden;
			splitButtonStatusAendern.Text = MarktplatzAmazonResources.SplitButton_Status_Aendern;
			offenToolStripMenuItem.Text = MarktplatzAmazonResources.ToolStripMenuItem_Offen;
			inBearbeitungToolStripMenuItem.Text = MarktplatzAmazonResources.ToolStripMenuItem_In_Bearbeitung;
			abgeschlossenToolStripMenuItem.Text = MarktplatzAmazonResources.ToolStripMenuItem_Abgeschlossen;
			buttonLoeschen.Text = MarktplatzAmazonResources.Button_Loeschen;
			dataListViewAuftraege.EmptyListMessage = MarktplatzAmazonResources.DataListView_EmptyListMessage;
			dataListViewPositionen.EmptyListMessage = MarktplatzAmazonResources.DataListView_EmptyListMessage;
			artikelOeffnenToolStripMenuItem.Text = MarktplatzAmazonResources.ToolStripMenuItem_Artikel_Oeffnen;
			buttonGeschenktextBearbeiten.Text = MarktplatzAmazonResources.Button_Geschenktext_Bearbeiten;
			buttonHinweistextBearbeiten.Text = MarktplatzAmazonResources.Button_Hinweis_Bearbeiten;
			tpPositionen.Text = MarktplatzAmazonResources.TabPage_Positionen;
			tpEigeneUebersichten.Text = MarktplatzAmazonResources.TabPage_EigeneUebersichten;
		}

		#endregion Methods

		#region Disposal

		/// <summary>
		/// Releases the element host, the designer container and both async managers, then calls
		/// the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The element host and components are released only on an explicit dispose, and only
			// if the designer container was created.
			if(disposing && components != null)
			{
				// The WPF element host is disposed before the component container.
				elementHostCustomerSql.DisposeElementHost();
				// Releases the split buttons and context menu strips that were created with this
				// container.
				components.Dispose();
				// This manager is null if DataSource was never set, hence the null-conditional
				// call.
				_listViewAsyncDataManagerAuftraege?.Dispose();
				// Created in the constructor and released here together with the order manager.
				_listViewAsyncDataManagerPositionen?.Dispose();
			}

			// The base class disposes the control itself and its child controls.
			base.Dispose(disposing);
		}

		#endregion Disposal

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			splitContainer1 = new System.Windows.Forms.SplitContainer();
			tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			splitButtonAuswahlDrucken = new privaNix.SplitButton(components);
			contextMenuStripAuswahlDrucken = new System.Windows.Forms.ContextMenuStrip(components);
			fulfillmentAuftragAlsEMailVersendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			fulfillmentAuftragAlsFaxVersendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			fulfillmentAuftragDruckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			fulfillmentAuftragSpeichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			fulfillmentAuftragExportierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			lieferscheinAlsEMailAnFulfillmentDienstleisterSendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			lieferscheinDruckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			buttonAnAmazonSenden = new System.Windows.Forms.Button();
			labelSummaryAuftraege = new System.Windows.Forms.Label();
			splitButtonStatusAendern = new privaNix.SplitButton(components);
			contextMenuStripStatusAendern = new System.Windows.Forms.ContextMenuStrip(components);
			offenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			inBearbeitungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			abgeschlossenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			buttonLoeschen = new System.Windows.Forms.Button();
			dataListViewAuftraege = new CYLATRO.Common.Forms.ListView.DataListView();
			amazonFulfillmentAuftragFilterControl = new AmazonMultiChannelAuftraegeFilterControl();
			tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			labelSummaryPositionen = new System.Windows.Forms.Label();
			buttonGeschenktextBearbeiten = new System.Windows.Forms.Button();
			buttonHinweistextBearbeiten = new System.Windows.Forms.Button();
			tcDetails = new System.Windows.Forms.TabControl();
			tpPositionen = new System.Windows.Forms.TabPage();
			dataListViewPositionen = new CYLATRO.Common.Forms.ListView.DataListView();
			contextMenuStripPositionen = new System.Windows.Forms.ContextMenuStrip(components);
			artikelOeffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			tpEigeneUebersichten = new System.Windows.Forms.TabPage();
			elementHostCustomerSql = new System.Windows.Forms.Integration.ElementHost();
			((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			tableLayoutPanel4.SuspendLayout();
			contextMenuStripAuswahlDrucken.SuspendLayout();
			contextMenuStripStatusAendern.SuspendLayout();
			tableLayoutPanel3.SuspendLayout();
			tcDetails.SuspendLayout();
			tpPositionen.SuspendLayout();
			contextMenuStripPositionen.SuspendLayout();
			tpEigeneUebersichten.SuspendLayout();
			SuspendLayout();
			// 
			// splitContainer1
			// 
			splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			splitContainer1.Location = new System.Drawing.Point(0, 0);
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			splitContainer1.Panel1.Controls.Add(tableLayoutPanel2);
			// 
			// splitContainer1.Panel2
			// 
			splitContainer1.Panel2.Controls.Add(tableLayoutPanel3);
			splitContainer1.Size = new System.Drawing.Size(996, 711);
			splitContainer1.SplitterDistance = 505;
			splitContainer1.TabIndex = 0;
			// 
			// tableLayoutPanel2
			// 
			tableLayoutPanel2.AutoSize = true;
			tableLayoutPanel2.ColumnCount = 1;
			tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel2.Controls.Add(tableLayoutPanel4, 0, 2);
			tableLayoutPanel2.Controls.Add(dataListViewAuftraege, 0, 1);
			tableLayoutPanel2.Controls.Add(amazonFulfillmentAuftragFilterControl, 0, 0);
			tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.RowCount = 3;
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel2.Size = new System.Drawing.Size(996, 505);
			tableLayoutPanel2.TabIndex = 0;
			// 
			// tableLayoutPanel4
			// 
			tableLayoutPanel4.AutoSize = true;
			tableLayoutPanel4.ColumnCount = 6;
			tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel4.Controls.Add(splitButtonAuswahlDrucken, 1, 0);
			tableLayoutPanel4.Controls.Add(buttonAnAmazonSenden, 3, 0);
			tableLayoutPanel4.Controls.Add(labelSummaryAuftraege, 5, 0);
			tableLayoutPanel4.Controls.Add(splitButtonStatusAendern, 0, 0);
			tableLayoutPanel4.Controls.Add(buttonLoeschen, 2, 0);
			tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel4.Location = new System.Drawing.Point(3, 473);
			tableLayoutPanel4.Name = "tableLayoutPanel4";
			tableLayoutPanel4.RowCount = 1;
			tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel4.Size = new System.Drawing.Size(990, 29);
			tableLayoutPanel4.TabIndex = 2;
			// 
			// splitButtonAuswahlDrucken
			// 
			splitButtonAuswahlDrucken.AutoSize = true;
			splitButtonAuswahlDrucken.ContextMenuStrip = contextMenuStripAuswahlDrucken;
			splitButtonAuswahlDrucken.Location = new System.Drawing.Point(110, 3);
			splitButtonAuswahlDrucken.Name = "splitButtonAuswahlDrucken";
			splitButtonAuswahlDrucken.Size = new System.Drawing.Size(117, 23);
			splitButtonAuswahlDrucken.SplitMenuStrip = contextMenuStripAuswahlDrucken;
			splitButtonAuswahlDrucken.TabIndex = 1;
			splitButtonAuswahlDrucken.Text = "Auswahl &drucken";
			splitButtonAuswahlDrucken.UseVisualStyleBackColor = true;
			// 
			// contextMenuStripAuswahlDrucken
			// 
			contextMenuStripAuswahlDrucken.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { fulfillmentAuftragAlsEMailVersendenToolStripMenuItem, fulfillmentAuftragAlsFaxVersendenToolStripMenuItem, fulfillmentAuftragDruckenToolStripMenuItem, fulfillmentAuftragSpeichernToolStripMenuItem, fulfillmentAuftragExportierenToolStripMenuItem, lieferscheinAlsEMailAnFulfillmentDienstleisterSendenToolStripMenuItem, lieferscheinDruckenToolStripMenuItem });
			contextMenuStripAuswahlDrucken.Name = "contextMenuStripAuswahlDrucken";
			contextMenuStripAuswahlDrucken.Size = new System.Drawing.Size(373, 158);
			// 
			// fulfillmentAuftragAlsEMailVersendenToolStripMenuItem
			// 
			fulfillmentAuftragAlsEMailVersendenToolStripMenuItem.Name = "fulfillmentAuftragAlsEMailVersendenToolStripMenuItem";
			fulfillmentAuftragAlsEMailVersendenToolStripMenuItem.Size = new System.Drawing.Size(372, 22);
			fulfillmentAuftragAlsEMailVersendenToolStripMenuItem.Text = "Fulfillment-Auftrag als eMail versenden";
			// 
			// fulfillmentAuftragAlsFaxVersendenToolStripMenuItem
			// 
			fulfillmentAuftragAlsFaxVersendenToolStripMenuItem.Name = "fulfillmentAuftragAlsFaxVersendenToolStripMenuItem";
			fulfillmentAuftragAlsFaxVersendenToolStripMenuItem.Size = new System.Drawing.Size(372, 22);
			fulfillmentAuftragAlsFaxVersendenToolStripMenuItem.Text = "Fulfillment-Auftrag als Fax versenden";
			// 
			// fulfillmentAuftragDruckenToolStripMenuItem
			// 
			fulfillmentAuftragDruckenToolStripMenuItem.Name = "fulfillmentAuftragDruckenToolStripMenuItem";
			fulfillmentAuftragDruckenToolStripMenuItem.Size = new System.Drawing.Size(372, 22);
			fulfillmentAuftragDruckenToolStripMenuItem.Text = "Fulfillment-Auftrag drucken";
			// 
			// fulfillmentAuftragSpeichernToolStripMenuItem
			// 
			fulfillmentAuftragSpeichernToolStripMenuItem.Name = "fulfillmentAuftragSpeichernToolStripMenuItem";
			fulfillmentAuftragSpeichernToolStripMenuItem.Size = new System.Drawing.Size(372, 22);
			fulfillmentAuftragSpeichernToolStripMenuItem.Text = "Fulfillment-Auftrag speichern";
			// 
			// fulfillmentAuftragExportierenToolStripMenuItem
			// 
			fulfillmentAuftragExportierenToolStripMenuItem.Name = "fulfillmentAuftragExportierenToolStripMenuItem";
			fulfillmentAuftragExportierenToolStripMenuItem.Size = new System.Drawing.Size(372, 22);
			fulfillmentAuftragExportierenToolStripMenuItem.Text = "Fulfillment-Auftrag exportieren";
			// 
			// lieferscheinAlsEMailAnFulfillmentDienstleisterSendenToolStripMenuItem
			// 
			lieferscheinAlsEMailAnFulfillmentDienstleisterSendenToolStripMenuItem.Name = "lieferscheinAlsEMailAnFulfillmentDienstleisterSendenToolStripMenuItem";
			lieferscheinAlsEMailAnFulfillmentDienstleisterSendenToolStripMenuItem.Size = new System.Drawing.Size(372, 22);
			lieferscheinAlsEMailAnFulfillmentDienstleisterSendenToolStripMenuItem.Text = "Lieferschein als eMail an Fulfillment-Dienstleister senden";
			// 
			// lieferscheinDruckenToolStripMenuItem
			// 
			lieferscheinDruckenToolStripMenuItem.Name = "lieferscheinDruckenToolStripMenuItem";
			lieferscheinDruckenToolStripMenuItem.Size = new System.Drawing.Size(372, 22);
			lieferscheinDruckenToolStripMenuItem.Text = "Lieferschein drucken";
			// 
			// buttonAnAmazonSenden
			// 
			buttonAnAmazonSenden.Location = new System.Drawing.Point(314, 3);
			buttonAnAmazonSenden.Name = "buttonAnAmazonSenden";
			buttonAnAmazonSenden.Size = new System.Drawing.Size(123, 23);
			buttonAnAmazonSenden.TabIndex = 3;
			buttonAnAmazonSenden.Text = "An Amazon Senden";
			buttonAnAmazonSenden.UseVisualStyleBackColor = true;
			// 
			// labelSummaryAuftraege
			// 
			labelSummaryAuftraege.AutoSize = true;
			labelSummaryAuftraege.Location = new System.Drawing.Point(957, 0);
			labelSummaryAuftraege.Name = "labelSummaryAuftraege";
			labelSummaryAuftraege.Size = new System.Drawing.Size(30, 13);
			labelSummaryAuftraege.TabIndex = 4;
			labelSummaryAuftraege.Text = "-test-";
			// 
			// splitButtonStatusAendern
			// 
			splitButtonStatusAendern.AutoSize = true;
			splitButtonStatusAendern.ContextMenuStrip = contextMenuStripStatusAendern;
			splitButtonStatusAendern.Location = new System.Drawing.Point(3, 3);
			splitButtonStatusAendern.Name = "splitButtonStatusAendern";
			splitButtonStatusAendern.Size = new System.Drawing.Size(101, 23);
			splitButtonStatusAendern.SplitMenuStrip = contextMenuStripStatusAendern;
			splitButtonStatusAendern.TabIndex = 0;
			splitButtonStatusAendern.Text = "&Status ändern";
			splitButtonStatusAendern.UseVisualStyleBackColor = true;
			// 
			// contextMenuStripStatusAendern
			// 
			contextMenuStripStatusAendern.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { offenToolStripMenuItem, inBearbeitungToolStripMenuItem, abgeschlossenToolStripMenuItem });
			contextMenuStripStatusAendern.Name = "contextMenuStripStatusAendern";
			contextMenuStripStatusAendern.Size = new System.Drawing.Size(154, 70);
			// 
			// offenToolStripMenuItem
			// 
			offenToolStripMenuItem.Name = "offenToolStripMenuItem";
			offenToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			offenToolStripMenuItem.Text = "Offen";
			// 
			// inBearbeitungToolStripMenuItem
			// 
			inBearbeitungToolStripMenuItem.Name = "inBearbeitungToolStripMenuItem";
			inBearbeitungToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			inBearbeitungToolStripMenuItem.Text = "In Bearbeitung";
			// 
			// abgeschlossenToolStripMenuItem
			// 
			abgeschlossenToolStripMenuItem.Name = "abgeschlossenToolStripMenuItem";
			abgeschlossenToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			abgeschlossenToolStripMenuItem.Text = "Abgeschlossen";
			// 
			// buttonLoeschen
			// 
			buttonLoeschen.Location = new System.Drawing.Point(233, 3);
			buttonLoeschen.Name = "buttonLoeschen";
			buttonLoeschen.Size = new System.Drawing.Size(75, 23);
			buttonLoeschen.TabIndex = 2;
			buttonLoeschen.Text = "&Löschen";
			buttonLoeschen.UseVisualStyleBackColor = true;
			// 
			// dataListViewAuftraege
			// 
			dataListViewAuftraege.AllowRearrangingDragAndDrop = false;
			dataListViewAuftraege.AllowSerialization = true;
			dataListViewAuftraege.AutoSelectAddedItem = true;
			dataListViewAuftraege.AutoSelectFirstItem = true;
			dataListViewAuftraege.AutoSelectNextItemAfterRemoval = true;
			dataListViewAuftraege.CheckBoxes = false;
			dataListViewAuftraege.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
			dataListViewAuftraege.DataMember = "";
			dataListViewAuftraege.DataSource = null;
			dataListViewAuftraege.Dock = System.Windows.Forms.DockStyle.Fill;
			dataListViewAuftraege.EditCommand = null;
			dataListViewAuftraege.EmptyListMessage = "Keine Einträge vorhanden.";
			dataListViewAuftraege.Filter = null;
			dataListViewAuftraege.InfoText = null;
			dataListViewAuftraege.IsLoading = false;
			dataListViewAuftraege.Location = new System.Drawing.Point(3, 62);
			dataListViewAuftraege.MultiSelect = true;
			dataListViewAuftraege.Name = "dataListViewAuftraege";
			dataListViewAuftraege.RemoveCommand = null;
			dataListViewAuftraege.SelectedItem = null;
			dataListViewAuftraege.Size = new System.Drawing.Size(990, 405);
			dataListViewAuftraege.TabIndex = 1;
			dataListViewAuftraege.SelectionChanged += dataListViewBestellungen_SelectionChanged;
			// 
			// amazonFulfillmentAuftragFilterControl
			// 
			amazonFulfillmentAuftragFilterControl.AmazonUser = null;
			amazonFulfillmentAuftragFilterControl.AutoSize = true;
			amazonFulfillmentAuftragFilterControl.DataSource = null;
			amazonFulfillmentAuftragFilterControl.FulfillmentStatus = 0;
			amazonFulfillmentAuftragFilterControl.FulfillmentStatusList = null;
			amazonFulfillmentAuftragFilterControl.Location = new System.Drawing.Point(3, 3);
			amazonFulfillmentAuftragFilterControl.Name = "amazonFulfillmentAuftragFilterControl";
			amazonFulfillmentAuftragFilterControl.Size = new System.Drawing.Size(824, 53);
			amazonFulfillmentAuftragFilterControl.TabIndex = 0;
			// 
			// tableLayoutPanel3
			// 
			tableLayoutPanel3.AutoSize = true;
			tableLayoutPanel3.ColumnCount = 4;
			tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel3.Controls.Add(labelSummaryPositionen, 3, 1);
			tableLayoutPanel3.Controls.Add(buttonGeschenktextBearbeiten, 0, 1);
			tableLayoutPanel3.Controls.Add(buttonHinweistextBearbeiten, 1, 1);
			tableLayoutPanel3.Controls.Add(tcDetails, 0, 0);
			tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel3.Name = "tableLayoutPanel3";
			tableLayoutPanel3.RowCount = 2;
			tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel3.Size = new System.Drawing.Size(996, 202);
			tableLayoutPanel3.TabIndex = 0;
			// 
			// labelSummaryPositionen
			// 
			labelSummaryPositionen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			labelSummaryPositionen.AutoSize = true;
			labelSummaryPositionen.Location = new System.Drawing.Point(963, 173);
			labelSummaryPositionen.Name = "labelSummaryPositionen";
			labelSummaryPositionen.Size = new System.Drawing.Size(30, 13);
			labelSummaryPositionen.TabIndex = 3;
			labelSummaryPositionen.Text = "-test-";
			// 
			// buttonGeschenktextBearbeiten
			// 
			buttonGeschenktextBearbeiten.Location = new System.Drawing.Point(3, 176);
			buttonGeschenktextBearbeiten.Name = "buttonGeschenktextBearbeiten";
			buttonGeschenktextBearbeiten.Size = new System.Drawing.Size(162, 23);
			buttonGeschenktextBearbeiten.TabIndex = 1;
			buttonGeschenktextBearbeiten.Text = "&Geschenktext bearbeiten...";
			buttonGeschenktextBearbeiten.UseVisualStyleBackColor = true;
			// 
			// buttonHinweistextBearbeiten
			// 
			buttonHinweistextBearbeiten.Location = new System.Drawing.Point(171, 176);
			buttonHinweistextBearbeiten.Name = "buttonHinweistextBearbeiten";
			buttonHinweistextBearbeiten.Size = new System.Drawing.Size(134, 23);
			buttonHinweistextBearbeiten.TabIndex = 2;
			buttonHinweistextBearbeiten.Text = "&Hinweis bearbeiten...";
			buttonHinweistextBearbeiten.UseVisualStyleBackColor = true;
			// 
			// tcDetails
			// 
			tableLayoutPanel3.SetColumnSpan(tcDetails, 4);
			tcDetails.Controls.Add(tpPositionen);
			tcDetails.Controls.Add(tpEigeneUebersichten);
			tcDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			tcDetails.Location = new System.Drawing.Point(3, 3);
			tcDetails.Name = "tcDetails";
			tcDetails.SelectedIndex = 0;
			tcDetails.Size = new System.Drawing.Size(990, 167);
			tcDetails.TabIndex = 4;
			// 
			// tpPositionen
			// 
			tpPositionen.Controls.Add(dataListViewPositionen);
			tpPositionen.Location = new System.Drawing.Point(4, 22);
			tpPositionen.Name = "tpPositionen";
			tpPositionen.Padding = new System.Windows.Forms.Padding(3);
			tpPositionen.Size = new System.Drawing.Size(982, 141);
			tpPositionen.TabIndex = 0;
			tpPositionen.Text = "Positionen";
			tpPositionen.UseVisualStyleBackColor = true;
			// 
			// dataListViewPositionen
			// 
			dataListViewPositionen.AllowRearrangingDragAndDrop = false;
			dataListViewPositionen.AllowSerialization = true;
			dataListViewPositionen.AutoSelectAddedItem = true;
			dataListViewPositionen.AutoSelectFirstItem = true;
			dataListViewPositionen.AutoSelectNextItemAfterRemoval = true;
			dataListViewPositionen.CheckBoxes = false;
			dataListViewPositionen.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
			dataListViewPositionen.ContextMenuStrip = contextMenuStripPositionen;
			dataListViewPositionen.DataMember = "";
			dataListViewPositionen.DataSource = null;
			dataListViewPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
			dataListViewPositionen.EditCommand = null;
			dataListViewPositionen.EmptyListMessage = "Keine Einträge vorhanden.";
			dataListViewPositionen.Filter = null;
			dataListViewPositionen.InfoText = null;
			dataListViewPositionen.IsLoading = false;
			dataListViewPositionen.Location = new System.Drawing.Point(3, 3);
			dataListViewPositionen.MultiSelect = true;
			dataListViewPositionen.Name = "dataListViewPositionen";
			dataListViewPositionen.RemoveCommand = null;
			dataListViewPositionen.SelectedItem = null;
			dataListViewPositionen.Size = new System.Drawing.Size(976, 135);
			dataListViewPositionen.TabIndex = 1;
			// 
			// contextMenuStripPositionen
			// 
			contextMenuStripPositionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { artikelOeffnenToolStripMenuItem });
			contextMenuStripPositionen.Name = "contextMenuStrip";
			contextMenuStripPositionen.Size = new System.Drawing.Size(156, 26);
			// 
			// artikelOeffnenToolStripMenuItem
			// 
			artikelOeffnenToolStripMenuItem.Name = "artikelOeffnenToolStripMenuItem";
			artikelOeffnenToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			artikelOeffnenToolStripMenuItem.Text = "Artikel öffnen...";
			// 
			// tpEigeneUebersichten
			// 
			tpEigeneUebersichten.Controls.Add(elementHostCustomerSql);
			tpEigeneUebersichten.Location = new System.Drawing.Point(4, 22);
			tpEigeneUebersichten.Name = "tpEigeneUebersichten";
			tpEigeneUebersichten.Padding = new System.Windows.Forms.Padding(3);
			tpEigeneUebersichten.Size = new System.Drawing.Size(982, 141);
			tpEigeneUebersichten.TabIndex = 1;
			tpEigeneUebersichten.Text = "Eigene Übersichten";
			tpEigeneUebersichten.UseVisualStyleBackColor = true;
			// 
			// elementHostCustomerSql
			// 
			elementHostCustomerSql.Dock = System.Windows.Forms.DockStyle.Fill;
			elementHostCustomerSql.Location = new System.Drawing.Point(3, 3);
			elementHostCustomerSql.Name = "elementHostCustomerSql";
			elementHostCustomerSql.Size = new System.Drawing.Size(976, 135);
			elementHostCustomerSql.TabIndex = 0;
			elementHostCustomerSql.Text = "elementHost1";
			// 
			// AmazonMultiChannelAuftraegeControl
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoSize = true;
			Controls.Add(splitContainer1);
			Name = "AmazonMultiChannelAuftraegeControl";
			Size = new System.Drawing.Size(996, 711);
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel1.PerformLayout();
			splitContainer1.Panel2.ResumeLayout(false);
			splitContainer1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
			splitContainer1.ResumeLayout(false);
			tableLayoutPanel2.ResumeLayout(false);
			tableLayoutPanel2.PerformLayout();
			tableLayoutPanel4.ResumeLayout(false);
			tableLayoutPanel4.PerformLayout();
			contextMenuStripAuswahlDrucken.ResumeLayout(false);
			contextMenuStripStatusAendern.ResumeLayout(false);
			tableLayoutPanel3.ResumeLayout(false);
			tableLayoutPanel3.PerformLayout();
			tcDetails.ResumeLayout(false);
			tpPositionen.ResumeLayout(false);
			contextMenuStripPositionen.ResumeLayout(false);
			tpEigeneUebersichten.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion Component Designer generated code
	}
}
