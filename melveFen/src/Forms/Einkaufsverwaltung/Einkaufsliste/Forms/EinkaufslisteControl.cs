/*
 * A WinForms control for a purchasing list of LieferArtikelViewModel rows, with a filter bar on
 * top, the list in the middle, and a button row and total-rows label at the bottom. The
 * constructor creates the actions, builds the controls, then ties each action to its buttons, menu
 * items and the typed list view's selection, so the owner only handles action events. Assigning
 * DataSource hands its filter to the FilterControl and creates a ListViewAsyncDataManager that
 * loads rows into the list and the label. After each completed load, DataSourceDataChanged checks
 * for inactive articles. Dispose releases the component container and the current data manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using JetBrains.Annotations;
using melveFen.Classes.ListView;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Einkaufsverwaltung.Einkaufsliste.Models;
using talteNor.Actions;
using CYLATRO.Infrastructure.Ioc;
using privaNix;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;

namespace melveFen.Forms.Einkaufsverwaltung.Einkaufsliste.Forms
{
	/// <summary>
	/// User control for the purchasing list. It shows a filter bar, the list of items to reorder, a
	/// row of action buttons and a total-rows label, and exposes each user command as a public
	/// action for the owner to handle.
	/// </summary>
	public class EinkaufslisteControl : cylatroUserControl
	{
		/// <summary>
		/// Copying a row, merging rows of one article, summarising the list and summarising it into a warehouse: their
		/// controller runs them on these actions; no button or menu item of this list is bound to them.
		/// </summary>
		public ElementAction<IList<LieferArtikelViewModel>> ActionArtikelHinzufuegen { get; } =
		    ActionFactory.ForSingleArgument<LieferArtikelViewModel>();
		/// <summary>
		/// ForAnyArguments accepts a selection of any size, while ActionArtikelHinzufuegen above
		/// uses ForSingleArgument.
		/// </summary>
		public ElementAction<IList<LieferArtikelViewModel>> ActionArtikelZusammenfuegen { get; } =
		    ActionFactory.ForAnyArguments<LieferArtikelViewModel>();
		/// <summary>
		/// The concrete action stays private and the owner sees only the ISimpleAction view of it.
		/// </summary>
		private readonly SimpleAction _actionArtikelZusammenfassen = new SimpleAction();
		/// <summary>
		/// This action's element is an int, not a selection, and nothing in this class assigns it.
		/// </summary>
		private readonly ElementAction<int> _actionArtikelZusammenfassenWarenlager = ActionFactory.Create<int>();
		public ISimpleAction ActionArtikelZusammenfassen => _actionArtikelZusammenfassen;
		public ElementAction<int> ActionArtikelZusammenfassenWarenlager => _actionArtikelZusammenfassenWarenlager;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EinkaufslisteControl()
		{
			// These two SimpleActions carry no element, so their handlers get no rows from this
			// control.
			this.actionBestellungErzeugenAlle = new SimpleAction();
			this.actionBestellungErzeugen = new SimpleAction();
			// The factory names set how many selected rows each action takes: at least one for
			// removing, exactly one for opening an item, its statistics or the supplier
			// assignment, and any number for ordering the selected rows.
			this.actionLieferartikelLoeschen = ActionFactory.ForAtLeastOneArgument<LieferArtikelViewModel>();
			this.actionArtikelOeffnen = ActionFactory.ForSingleArgument<LieferArtikelViewModel>();
			this.actionArtikelstatistikOeffnen = ActionFactory.ForSingleArgument<LieferArtikelViewModel>();
			this.actionBestellungErzeugenMarkierte = ActionFactory.ForAnyArguments<LieferArtikelViewModel>();
			this.actionLieferantenzuordnung = ActionFactory.ForSingleArgument<LieferArtikelViewModel>();
			// Controls only exist after InitializeComponent. The actions must be created before
			// it, and every binding and the typed wrapper must come after it.
			this.InitializeComponent();
			// The list view's own RemoveCommand and EditCommand point at the same action objects
			// that the buttons and menu items bind below, so each entry point reaches one handler.
			this.lvwLieferartikel.RemoveCommand = this.ActionLieferartikelLoeschen;
			this.lvwLieferartikel.EditCommand = this.ActionArtikelOeffnen;
			// The typed wrapper exposes the selection as view models. Its SelectedItems becomes
			// the element of every action that works on the selection.
			this.typedLieferartikelListView = new TypedDataListView<LieferArtikelViewModel>(this.lvwLieferartikel);
			// Several actions share the same SelectedItems object as their element, so one
			// selection change is seen by all of them.
			this.ActionLieferartikelLoeschen.Element = this.typedLieferartikelListView.SelectedItems;
			ActionArtikelHinzufuegen.Element = this.typedLieferartikelListView.SelectedItems;
			ActionArtikelZusammenfuegen.Element = this.typedLieferartikelListView.SelectedItems;
			// The delete action drives the button labelled "&Löschen" and the "&Entfernen" context
			// menu item.
			this.ActionLieferartikelLoeschen.Bind(this.btnBestellungErzeugenAlle, this.entfernenToolStripMenuItem);
			// These four supplier actions read their rows through SelectZeilen instead of the
			// selection directly, so an empty selection means all rows.
			this.actionStandardLieferantSetzten = ActionFactory.Create<IList<LieferArtikelViewModel>>(new Func<IList<LieferArtikelViewModel>>(this.SelectZeilen));
			// The standard-supplier action drives the split button, the
			// "Standardlieferantzuordnen" context entry and the first item of its drop-down menu.
			this.ActionStandardLieferantSetzten.Bind(this.btnStandardLiefereranToMarkiert, this.standardlieferantzuordnenToolStripMenuItem, this.stdLieferantsetzenToolStripMenuItem);
			this.actionSchnellstenLieferantSetzten = ActionFactory.Create<IList<LieferArtikelViewModel>>(new Func<IList<LieferArtikelViewModel>>(this.SelectZeilen));
			// The fastest, cheapest and manual supplier actions each drive one item of the
			// drop-down ctxJtlstdlieferantzuordnen, which is also the split button's menu.
			this.ActionSchnellstenLieferantSetzten.Bind(this.schnellstenLieferantsetzenToolStripMenuItem);
			this.actionGuenstigstenLieferantSetzten = ActionFactory.Create<IList<LieferArtikelViewModel>>(new Func<IList<LieferArtikelViewModel>>(this.SelectZeilen));
			this.ActionGuenstigstenLieferantSetzten.Bind(this.guenstigstenLieferantsetzenToolStripMenuItem);
			this.actionManuellLieferantSetzten = ActionFactory.Create<IList<LieferArtikelViewModel>>(new Func<IList<LieferArtikelViewModel>>(this.SelectZeilen));
			this.ActionManuellLieferantSetzten.Bind(this.manuelllieferantenzuordnennachToolStripMenuItem);
			// An empty array binds no control. The next line binds the "Dlg nutzen?" menu item.
			this.actionBestellungErzeugenAlle.Bind(Array.Empty<object>());
			this.actionBestellungErzeugenAlle.Bind(this.bestellungErzeugenDlgnutzenToolStripMenuItem);
			// Ordering the selected rows is bound to the "Ohne Dlg nutzen" item.
			this.ActionBestellungErzeugenMarkierte.Element = this.typedLieferartikelListView.SelectedItems;
			this.ActionBestellungErzeugenMarkierte.Bind(this.bestellungErzeugenMarkierteToolStripMenuItem);
			// This element-less action drives the split button and the "Bestellung erzeugen"
			// context entry, whose drop-down holds the two items bound above.
			this.actionBestellungErzeugen.Bind(this.btnBestellungErzeugenMarkiert, this.stdLieferantzuordnenauswählenToolStripMenuItem);
			// The single-row supplier mapping uses the "Liefernaten Zuordnung" button and the
			// "Lieferantenzuordnung zeigen..." menu item.
			this.ActionLieferantenzuordnung.Element = this.typedLieferartikelListView.SelectedItems;
			this.ActionLieferantenzuordnung.Bind(this.btnLiefernatenAufWahl, this.lieferantenzuordnungauswählenToolStripMenuItem);
			this.ActionArtikelOeffnen.Element = this.typedLieferartikelListView.SelectedItems;
			this.ActionArtikelOeffnen.Bind(this.btnArtikelBearbeiten, this.artikelbearbeitenToolStripMenuItem);
			// The edit right is checked only once, at construction. Later changes to the right are
			// not picked up by this control.
			this.ActionArtikelOeffnen.Enabled = Rechte.Instance.CheckRecht(BenutzerRecht.ArtikelBearbeiten);
			this.ActionArtikelstatistikOeffnen.Element = this.typedLieferartikelListView.SelectedItems;
			this.ActionArtikelstatistikOeffnen.Bind(this.btnArtikelStatistik, this.artikelstatistikToolStripMenuItem);
		}

		private void DataSourceDataChanged(object sender, EventArgs args)
		{
		    // Runs after every completed load. It shows one informational message if at least one
		    // loaded article is inactive. The auto-hide key lets the user suppress this message
		    // for later loads.
		    if (this.typedLieferartikelListView.DataSource is not null)
		    {
		        // Any stops at the first match. With 500 rows and the third one inactive, only
		        // three rows are checked, and only one message is shown.
		        if (this.typedLieferartikelListView.DataSource.Any(item => !item.ArtikelAktiv))
		        {
		            // The message service is resolved on every call. The returned result is
		            // discarded, so the user's answer has no effect here.
		            this.GetInstanceResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(
		                Beschaffungsverwaltung.Resources.EinkaufResources.EinkaufslisteControl_DataSourceDataChanged_InactiveProdutsMessageBox_Text,
		                Beschaffungsverwaltung.Resources.EinkaufResources.EinkaufslisteControl_DataSourceDataChanged_InactiveProdutsMessageBox_Title,
		                CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK,
		                CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Information,
		                CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Ok,
		                CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxAutoHideMode.Key,
		                new CYLATRO.Data.Contracts.Keys.MessageBoxAutoHideKey("EinkaufslisteControl_AutoHide_Inactive_Products"),
		                false
		            );
		        }
		    }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EinkaufslisteControl EnableCustomListView()
		{
			// Custom column generation must be switched on before a data source fills the list.
			// The control is returned so the call can be chained after construction.
			this.lvwLieferartikel.ColumnGeneration = ListViewColumnGeneration.Custom;
			return this;
		}

		public ElementAction<IList<LieferArtikelViewModel>> ActionLieferartikelLoeschen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.actionLieferartikelLoeschen;
			}
		}

		/// <summary>
		/// The four supplier actions have two type arguments because their element comes from the
		/// SelectZeilen function, not from a fixed selection object.
		/// </summary>
		public ElementAction<IList<LieferArtikelViewModel>, IList<LieferArtikelViewModel>> ActionStandardLieferantSetzten
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.actionStandardLieferantSetzten;
			}
		}

		public ElementAction<IList<LieferArtikelViewModel>, IList<LieferArtikelViewModel>> ActionSchnellstenLieferantSetzten
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.actionSchnellstenLieferantSetzten;
			}
		}

		public ElementAction<IList<LieferArtikelViewModel>, IList<LieferArtikelViewModel>> ActionGuenstigstenLieferantSetzten
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.actionGuenstigstenLieferantSetzten;
			}
		}

		public ElementAction<IList<LieferArtikelViewModel>, IList<LieferArtikelViewModel>> ActionManuellLieferantSetzten
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.actionManuellLieferantSetzten;
			}
		}

		public ElementAction<IList<LieferArtikelViewModel>> ActionArtikelOeffnen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.actionArtikelOeffnen;
			}
		}

		public ElementAction<IList<LieferArtikelViewModel>> ActionArtikelstatistikOeffnen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.actionArtikelstatistikOeffnen;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IList<LieferArtikelViewModel> SelectZeilen()
		{
			// With no row selected, every row is selected so the supplier commands act on the
			// whole list. This changes the visible selection as a side effect.
			if (!Enumerable.Any<LieferArtikelViewModel>(this.typedLieferartikelListView.SelectedItems))
			{
				// The following ToList reads SelectedItems again after SelectAll. With 0 of 40
				// rows selected, the handler receives all 40.
				this.lvwLieferartikel.SelectAll();
			}
			// ToList takes a snapshot, so later selection changes do not alter the list the action
			// handler receives.
			return Enumerable.ToList<LieferArtikelViewModel>(this.typedLieferartikelListView.SelectedItems);
		}

		/// <summary>
		/// Only the ISimpleAction view is exposed, so the owner can subscribe to the action but not
		/// rebind it.
		/// </summary>
		public ISimpleAction ActionBestellungErzeugenAlle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.actionBestellungErzeugenAlle;
			}
		}

		public ElementAction<IList<LieferArtikelViewModel>> ActionBestellungErzeugenMarkierte
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.actionBestellungErzeugenMarkierte;
			}
		}

		public ISimpleAction ActionBestellungErzeugen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.actionBestellungErzeugen;
			}
		}

		public ElementAction<IList<LieferArtikelViewModel>> ActionLieferantenzuordnung
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.actionLieferantenzuordnung;
			}
		}

		/// <summary>
		/// Null is accepted and detaches the list from any source.
		/// </summary>
		[CanBeNull]
		internal EinkaufslisteDataSource DataSource
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.einkaufslisteDataSource;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The new source is stored before the old manager is disposed, so the getter
				// already returns the new value while the swap runs.
				this.einkaufslisteDataSource = value;
				// The empty using block only disposes the previous data manager. A null field is
				// skipped by the language, so the first assignment is fine. After a null
				// DataSource the field keeps pointing at the disposed manager.
				using (this.einkaufslisteAsyncDataManager)
				{
				}
				// The filter is cleared first so the filter bar never keeps showing the old
				// source's filter, even when the new value is null.
				this.filterTableControl.DataSource = null;
				if (value != null)
				{
					// The FilterControl setter rebinds its binder to this filter and fills its
					// supplier combo box from the filter's supplier list.
					this.filterTableControl.DataSource = value.Filter;
					// A new manager is created for every non-null source. It ties the list view,
					// the source and the total-rows label together, so the old one must be
					// disposed first or two managers would feed the same list.
					this.einkaufslisteAsyncDataManager = new ListViewAsyncDataManager<LieferArtikelViewModel>(this.lvwLieferartikel, value, this.lblGesamtzeilen);
					// Only the manager just created gets the handler, so messages follow the
					// current source.
					this.einkaufslisteAsyncDataManager.ActionDataCompleted.Run += DataSourceDataChanged;
					return;
				}
				// Without a source there is no manager to empty the list, so the list view is
				// cleared directly.
				this.lvwLieferartikel.DataSource = null;
			}
		}

		/// <summary>
		/// This handler is attached to the list's KeyPress event in InitializeComponent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LvwLieferartikel_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Pressing '.' in the list removes the selected rows through the same action as the
			// menu entry and the list's RemoveCommand.
			if (e.KeyChar == '.')
			{
				// This passes the live SelectedItems, not a snapshot as SelectZeilen does, and an
				// empty selection is not widened to all rows.
				this.ActionLieferartikelLoeschen.Fire(this.typedLieferartikelListView.SelectedItems);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			// The manager is null when no non-null DataSource was ever assigned. Both disposals
			// run only when disposing is true.
			if (disposing && this.einkaufslisteAsyncDataManager != null)
			{
				this.einkaufslisteAsyncDataManager.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The layout has three rows: the auto-sized filter bar, the list taking 100 percent of the
		/// height, and the button panel beside the total label. The filter bar and the list span
		/// both columns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new Container();
			this.tableLayoutPanel = new TableLayoutPanel();
			this.lvwLieferartikel = new DataListView();
			this.ctxjtlMenuStrip = new ContextMenuStrip(this.components);
			this.entfernenToolStripMenuItem = new ToolStripMenuItem();
			this.standardlieferantzuordnenToolStripMenuItem = new ToolStripMenuItem();
			this.ctxJtlstdlieferantzuordnen = new ContextMenuStrip(this.components);
			this.stdLieferantsetzenToolStripMenuItem = new ToolStripMenuItem();
			this.schnellstenLieferantsetzenToolStripMenuItem = new ToolStripMenuItem();
			this.guenstigstenLieferantsetzenToolStripMenuItem = new ToolStripMenuItem();
			this.manuelllieferantenzuordnennachToolStripMenuItem = new ToolStripMenuItem();
			this.stdLieferantzuordnenauswählenToolStripMenuItem = new ToolStripMenuItem();
			this.bestellungErzeugenMarkierteMenuStrip = new ContextMenuStrip(this.components);
			this.bestellungErzeugenMarkierteToolStripMenuItem = new ToolStripMenuItem();
			this.bestellungErzeugenDlgnutzenToolStripMenuItem = new ToolStripMenuItem();
			this.lieferantenzuordnungauswählenToolStripMenuItem = new ToolStripMenuItem();
			this.artikelbearbeitenToolStripMenuItem = new ToolStripMenuItem();
			this.artikelstatistikToolStripMenuItem = new ToolStripMenuItem();
			this.pnlInfoSubscription = new FlowLayoutPanel();
			this.btnBestellungErzeugenAlle = new Button();
			this.btnStandardLiefereranToMarkiert = new SplitButton(this.components);
			this.btnBestellungErzeugenMarkiert = new SplitButton(this.components);
			this.btnLiefernatenAufWahl = new Button();
			this.btnArtikelBearbeiten = new Button();
			this.btnArtikelStatistik = new Button();
			this.lblGesamtzeilen = new Label();
			this.filterTableControl = new FilterControl();
			this.tableLayoutPanel.SuspendLayout();
			this.ctxjtlMenuStrip.SuspendLayout();
			this.ctxJtlstdlieferantzuordnen.SuspendLayout();
			this.bestellungErzeugenMarkierteMenuStrip.SuspendLayout();
			this.pnlInfoSubscription.SuspendLayout();
			base.SuspendLayout();
			this.tableLayoutPanel.AutoSize = true;
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel.Controls.Add(this.lvwLieferartikel, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.pnlInfoSubscription, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.lblGesamtzeilen, 1, 2);
			this.tableLayoutPanel.Controls.Add(this.filterTableControl, 0, 0);
			this.tableLayoutPanel.Dock = DockStyle.Fill;
			this.tableLayoutPanel.Location = new Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 3;
			this.tableLayoutPanel.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel.Size = new Size(1148, 751);
			this.tableLayoutPanel.TabIndex = 0;
			this.lvwLieferartikel.AllowRearrangingDragAndDrop = false;
			this.lvwLieferartikel.AllowSerialization = true;
			this.lvwLieferartikel.AutoSelectAddedItem = true;
			this.lvwLieferartikel.AutoSelectFirstItem = true;
			this.lvwLieferartikel.AutoSelectNextItemAfterRemoval = true;
			this.lvwLieferartikel.CheckBoxes = false;
			this.lvwLieferartikel.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
			this.tableLayoutPanel.SetColumnSpan(this.lvwLieferartikel, 2);
			this.lvwLieferartikel.ContextMenuStrip = this.ctxjtlMenuStrip;
			this.lvwLieferartikel.DataMember = "";
			this.lvwLieferartikel.DataSource = null;
			this.lvwLieferartikel.Dock = DockStyle.Fill;
			this.lvwLieferartikel.EditCommand = null;
			this.lvwLieferartikel.EmptyListMessage = "EmptyListMessage";
			this.lvwLieferartikel.Filter = null;
			this.lvwLieferartikel.InfoText = null;
			this.lvwLieferartikel.IsLoading = false;
			this.lvwLieferartikel.Location = new Point(3, 36);
			this.lvwLieferartikel.MultiSelect = true;
			this.lvwLieferartikel.Name = "lvwLieferartikel";
			this.lvwLieferartikel.RemoveCommand = null;
			this.lvwLieferartikel.SelectedItem = null;
			this.lvwLieferartikel.Size = new Size(1142, 683);
			this.lvwLieferartikel.TabIndex = 1;
			this.lvwLieferartikel.KeyPress += this.LvwLieferartikel_KeyPress;
			this.ctxjtlMenuStrip.Items.AddRange(new ToolStripItem[]
			{
				this.entfernenToolStripMenuItem,
				this.standardlieferantzuordnenToolStripMenuItem,
				this.stdLieferantzuordnenauswählenToolStripMenuItem,
				this.lieferantenzuordnungauswählenToolStripMenuItem,
				this.artikelbearbeitenToolStripMenuItem,
				this.artikelstatistikToolStripMenuItem
			});
			this.ctxjtlMenuStrip.Name = "ctxjtlMenuStrip";
			this.ctxjtlMenuStrip.Size = new Size(220, 136);
			this.entfernenToolStripMenuItem.Name = "entfernenToolStripMenuItem";
			this.entfernenToolStripMenuItem.Size = new Size(219, 22);
			this.entfernenToolStripMenuItem.Text = "&Entfernen";
			this.standardlieferantzuordnenToolStripMenuItem.DropDown = this.ctxJtlstdlieferantzuordnen;
			this.standardlieferantzuordnenToolStripMenuItem.Name = "standardlieferantzuordnenToolStripMenuItem";
			this.standardlieferantzuordnenToolStripMenuItem.Size = new Size(219, 22);
			this.standardlieferantzuordnenToolStripMenuItem.Text = "Standardlieferantzuordnen";
			this.ctxJtlstdlieferantzuordnen.Items.AddRange(new ToolStripItem[]
			{
				this.stdLieferantsetzenToolStripMenuItem,
				this.schnellstenLieferantsetzenToolStripMenuItem,
				this.guenstigstenLieferantsetzenToolStripMenuItem,
				this.manuelllieferantenzuordnennachToolStripMenuItem
			});
			this.ctxJtlstdlieferantzuordnen.Name = "ctxjtlMenuStrip";
			this.ctxJtlstdlieferantzuordnen.OwnerItem = this.standardlieferantzuordnenToolStripMenuItem;
			this.ctxJtlstdlieferantzuordnen.Size = new Size(240, 92);
			this.stdLieferantsetzenToolStripMenuItem.Name = "stdLieferantsetzenToolStripMenuItem";
			this.stdLieferantsetzenToolStripMenuItem.Size = new Size(239, 22);
			this.stdLieferantsetzenToolStripMenuItem.Text = "Standardlieferant für die Markierten setzen";
			this.schnellstenLieferantsetzenToolStripMenuItem.Name = "schnellstenLieferantsetzenToolStripMenuItem";
			this.schnellstenLieferantsetzenToolStripMenuItem.Size = new Size(239, 22);
			this.schnellstenLieferantsetzenToolStripMenuItem.Text = "Schnellsten Lieferanten setzen";
			this.guenstigstenLieferantsetzenToolStripMenuItem.Name = "guenstigstenLieferantsetzenToolStripMenuItem";
			this.guenstigstenLieferantsetzenToolStripMenuItem.Size = new Size(239, 22);
			this.guenstigstenLieferantsetzenToolStripMenuItem.Text = "Günstigsten Lieferanten setzen";
			this.manuelllieferantenzuordnennachToolStripMenuItem.Name = "manuelllieferantenzuordnennachToolStripMenuItem";
			this.manuelllieferantenzuordnennachToolStripMenuItem.Size = new Size(239, 22);
			this.manuelllieferantenzuordnennachToolStripMenuItem.Text = "Manuell Lieferantenzuordnen";
			this.stdLieferantzuordnenauswählenToolStripMenuItem.DropDown = this.bestellungErzeugenMarkierteMenuStrip;
			this.stdLieferantzuordnenauswählenToolStripMenuItem.Name = "stdLieferantzuordnenauswählenToolStripMenuItem";
			this.stdLieferantzuordnenauswählenToolStripMenuItem.Size = new Size(219, 22);
			this.stdLieferantzuordnenauswählenToolStripMenuItem.Text = "Bestellung erzeugen";
			this.bestellungErzeugenMarkierteMenuStrip.Items.AddRange(new ToolStripItem[]
			{
				this.bestellungErzeugenMarkierteToolStripMenuItem,
				this.bestellungErzeugenDlgnutzenToolStripMenuItem
			});
			this.bestellungErzeugenMarkierteMenuStrip.Name = "ctxjtlMenuStrip";
			this.bestellungErzeugenMarkierteMenuStrip.OwnerItem = this.stdLieferantzuordnenauswählenToolStripMenuItem;
			this.bestellungErzeugenMarkierteMenuStrip.Size = new Size(252, 48);
			this.bestellungErzeugenMarkierteToolStripMenuItem.Name = "bestellungErzeugenMarkierteToolStripMenuItem";
			this.bestellungErzeugenMarkierteToolStripMenuItem.Size = new Size(251, 22);
			this.bestellungErzeugenMarkierteToolStripMenuItem.Text = "Ohne Dlg nutzen";
			this.bestellungErzeugenDlgnutzenToolStripMenuItem.Name = "bestellungErzeugenDlgnutzenToolStripMenuItem";
			this.bestellungErzeugenDlgnutzenToolStripMenuItem.Size = new Size(251, 22);
			this.bestellungErzeugenDlgnutzenToolStripMenuItem.Text = "Dlg nutzen?";
			this.lieferantenzuordnungauswählenToolStripMenuItem.Name = "lieferantenzuordnungauswählenToolStripMenuItem1";
			this.lieferantenzuordnungauswählenToolStripMenuItem.Size = new Size(219, 22);
			this.lieferantenzuordnungauswählenToolStripMenuItem.Text = "Lieferantenzuordnung zeigen...";
			this.artikelbearbeitenToolStripMenuItem.Name = "artikelbearbeitenToolStripMenuItem";
			this.artikelbearbeitenToolStripMenuItem.Size = new Size(219, 22);
			this.artikelbearbeitenToolStripMenuItem.Text = "Artikel bearbeiten";
			this.artikelstatistikToolStripMenuItem.Name = "artikelstatistikToolStripMenuItem";
			this.artikelstatistikToolStripMenuItem.Size = new Size(219, 22);
			this.artikelstatistikToolStripMenuItem.Text = "Artikelstatistik";
			this.pnlInfoSubscription.AutoSize = true;
			this.pnlInfoSubscription.Controls.Add(this.btnBestellungErzeugenAlle);
			this.pnlInfoSubscription.Controls.Add(this.btnStandardLiefereranToMarkiert);
			this.pnlInfoSubscription.Controls.Add(this.btnBestellungErzeugenMarkiert);
			this.pnlInfoSubscription.Controls.Add(this.btnLiefernatenAufWahl);
			this.pnlInfoSubscription.Controls.Add(this.btnArtikelBearbeiten);
			this.pnlInfoSubscription.Controls.Add(this.btnArtikelStatistik);
			this.pnlInfoSubscription.Dock = DockStyle.Fill;
			this.pnlInfoSubscription.Location = new Point(0, 722);
			this.pnlInfoSubscription.Margin = new Padding(0);
			this.pnlInfoSubscription.Name = "pnlInfoSubscription";
			this.pnlInfoSubscription.Size = new Size(1107, 29);
			this.pnlInfoSubscription.TabIndex = 1;
			this.btnBestellungErzeugenAlle.Location = new Point(3, 3);
			this.btnBestellungErzeugenAlle.Name = "btnBestellungErzeugenAlle";
			this.btnBestellungErzeugenAlle.Size = new Size(90, 23);
			this.btnBestellungErzeugenAlle.TabIndex = 2;
			// The button removes the chosen rows (the constructor binds it to ActionLieferartikelLoeschen, as the other copy's first button, "&Löschen").
			this.btnBestellungErzeugenAlle.Text = "&Löschen";
			this.btnBestellungErzeugenAlle.UseVisualStyleBackColor = true;
			this.btnStandardLiefereranToMarkiert.AutoSize = true;
			this.btnStandardLiefereranToMarkiert.ContextMenuStrip = this.ctxJtlstdlieferantzuordnen;
			this.btnStandardLiefereranToMarkiert.Location = new Point(99, 3);
			this.btnStandardLiefereranToMarkiert.Name = "btnStdLiefereranToMarkierte";
			this.btnStandardLiefereranToMarkiert.Size = new Size(176, 23);
			this.btnStandardLiefereranToMarkiert.SplitMenuStrip = this.ctxJtlstdlieferantzuordnen;
			this.btnStandardLiefereranToMarkiert.TabIndex = 3;
			this.btnStandardLiefereranToMarkiert.Text = "Std. Lieferant zuordnen";
			this.btnStandardLiefereranToMarkiert.UseVisualStyleBackColor = true;
			this.btnBestellungErzeugenMarkiert.AutoSize = true;
			this.btnBestellungErzeugenMarkiert.ContextMenuStrip = this.bestellungErzeugenMarkierteMenuStrip;
			this.btnBestellungErzeugenMarkiert.Location = new Point(281, 3);
			this.btnBestellungErzeugenMarkiert.Name = "stdLiefereranMarkierte";
			this.btnBestellungErzeugenMarkiert.Size = new Size(139, 23);
			this.btnBestellungErzeugenMarkiert.SplitMenuStrip = this.bestellungErzeugenMarkierteMenuStrip;
			this.btnBestellungErzeugenMarkiert.TabIndex = 4;
			this.btnBestellungErzeugenMarkiert.Text = "Bestellung erzeugen Markierte";
			this.btnBestellungErzeugenMarkiert.UseVisualStyleBackColor = true;
			this.btnLiefernatenAufWahl.Location = new Point(426, 3);
			this.btnLiefernatenAufWahl.Name = "btnLiefernatenAufWahl";
			this.btnLiefernatenAufWahl.Size = new Size(150, 23);
			this.btnLiefernatenAufWahl.TabIndex = 5;
			this.btnLiefernatenAufWahl.Text = "Liefernaten Zuordnung";
			this.btnLiefernatenAufWahl.UseVisualStyleBackColor = true;
			this.btnArtikelBearbeiten.Location = new Point(582, 3);
			this.btnArtikelBearbeiten.Name = "btnArtikelBearbeiten";
			this.btnArtikelBearbeiten.Size = new Size(95, 23);
			this.btnArtikelBearbeiten.TabIndex = 6;
			this.btnArtikelBearbeiten.Text = "Artikel &bearbeiten";
			this.btnArtikelBearbeiten.UseVisualStyleBackColor = true;
			this.btnArtikelStatistik.Location = new Point(683, 3);
			this.btnArtikelStatistik.Name = "btnArtikelStatistik";
			this.btnArtikelStatistik.Size = new Size(150, 23);
			this.btnArtikelStatistik.TabIndex = 7;
			this.btnArtikelStatistik.Text = "Artikelstatistik";
			this.btnArtikelStatistik.UseVisualStyleBackColor = true;
			this.lblGesamtzeilen.AutoSize = true;
			this.lblGesamtzeilen.Dock = DockStyle.Fill;
			this.lblGesamtzeilen.Location = new Point(1110, 722);
			this.lblGesamtzeilen.Name = "lblGesamtzeilen";
			this.lblGesamtzeilen.Size = new Size(35, 29);
			this.lblGesamtzeilen.TabIndex = 2;
			this.lblGesamtzeilen.Text = "Total";
			this.lblGesamtzeilen.TextAlign = ContentAlignment.MiddleLeft;
			this.filterTableControl.AutoSize = true;
			this.tableLayoutPanel.SetColumnSpan(this.filterTableControl, 2);
			this.filterTableControl.Dock = DockStyle.Fill;
			this.filterTableControl.Location = new Point(3, 3);
			this.filterTableControl.Name = "filterTableControl";
			this.filterTableControl.Size = new Size(1142, 27);
			this.filterTableControl.TabIndex = 8;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.tableLayoutPanel);
			base.Name = "EinkaufslisteControl";
			base.Size = new Size(1148, 751);
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.ctxjtlMenuStrip.ResumeLayout(false);
			this.ctxJtlstdlieferantzuordnen.ResumeLayout(false);
			this.bestellungErzeugenMarkierteMenuStrip.ResumeLayout(false);
			this.pnlInfoSubscription.ResumeLayout(false);
			this.pnlInfoSubscription.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Created once in the constructor, after InitializeComponent, because it wraps
		/// lvwLieferartikel.
		/// </summary>
		private readonly TypedDataListView<LieferArtikelViewModel> typedLieferartikelListView;

		/// <summary>
		/// Replaced for each non-null DataSource and disposed both in that setter and in Dispose.
		/// </summary>
		private ListViewAsyncDataManager<LieferArtikelViewModel> einkaufslisteAsyncDataManager;

		private EinkaufslisteDataSource einkaufslisteDataSource;

		/// <summary>
		/// The action fields are readonly and set only in the constructor. The selection-based ones
		/// are created before InitializeComponent, and the four supplier ones after it, because
		/// SelectZeilen needs the list controls.
		/// </summary>
		private readonly SimpleAction actionBestellungErzeugenAlle;

		private readonly SimpleAction actionBestellungErzeugen;

		private readonly ElementAction<IList<LieferArtikelViewModel>> actionLieferartikelLoeschen;

		private readonly ElementAction<IList<LieferArtikelViewModel>, IList<LieferArtikelViewModel>> actionStandardLieferantSetzten;

		private readonly ElementAction<IList<LieferArtikelViewModel>, IList<LieferArtikelViewModel>> actionSchnellstenLieferantSetzten;

		private readonly ElementAction<IList<LieferArtikelViewModel>, IList<LieferArtikelViewModel>> actionGuenstigstenLieferantSetzten;

		private readonly ElementAction<IList<LieferArtikelViewModel>, IList<LieferArtikelViewModel>> actionManuellLieferantSetzten;

		private readonly ElementAction<IList<LieferArtikelViewModel>> actionArtikelOeffnen;

		private readonly ElementAction<IList<LieferArtikelViewModel>> actionArtikelstatistikOeffnen;

		private readonly ElementAction<IList<LieferArtikelViewModel>> actionBestellungErzeugenMarkierte;

		private readonly ElementAction<IList<LieferArtikelViewModel>> actionLieferantenzuordnung;

		/// <summary>
		/// Owns the three context menus and the two split buttons created with it, and is disposed
		/// in Dispose.
		/// </summary>
		private IContainer components;

		private TableLayoutPanel tableLayoutPanel;

		/// <summary>
		/// Shared by the typed wrapper, the data manager and the KeyPress handler, all of which act
		/// on this one instance.
		/// </summary>
		private DataListView lvwLieferartikel;

		private FlowLayoutPanel pnlInfoSubscription;

		/// <summary>
		/// Despite its name, this button is labelled "&amp;Löschen" and fires the delete action.
		/// </summary>
		private Button btnBestellungErzeugenAlle;

		/// <summary>
		/// The drop-down of this split button is the standard-supplier menu, so each of the four
		/// supplier actions can be reached from it.
		/// </summary>
		private SplitButton btnStandardLiefereranToMarkiert;

		/// <summary>
		/// The drop-down of this split button holds the two order-creation items.
		/// </summary>
		private SplitButton btnBestellungErzeugenMarkiert;

		private Button btnLiefernatenAufWahl;

		private ContextMenuStrip ctxJtlstdlieferantzuordnen;

		private ToolStripMenuItem stdLieferantsetzenToolStripMenuItem;

		private ToolStripMenuItem schnellstenLieferantsetzenToolStripMenuItem;

		private ToolStripMenuItem guenstigstenLieferantsetzenToolStripMenuItem;

		private ToolStripMenuItem manuelllieferantenzuordnennachToolStripMenuItem;

		private ContextMenuStrip bestellungErzeugenMarkierteMenuStrip;

		private ContextMenuStrip ctxjtlMenuStrip;

		private ToolStripMenuItem bestellungErzeugenMarkierteToolStripMenuItem;

		private ToolStripMenuItem bestellungErzeugenDlgnutzenToolStripMenuItem;

		private ToolStripMenuItem artikelstatistikToolStripMenuItem;

		private ToolStripMenuItem artikelbearbeitenToolStripMenuItem;

		private ToolStripMenuItem entfernenToolStripMenuItem;

		private Label lblGesamtzeilen;

		private ToolStripMenuItem standardlieferantzuordnenToolStripMenuItem;

		private ToolStripMenuItem stdLieferantzuordnenauswählenToolStripMenuItem;

		private ToolStripMenuItem lieferantenzuordnungauswählenToolStripMenuItem;

		private Button btnArtikelBearbeiten;

		private Button btnArtikelStatistik;

		/// <summary>
		/// Receives the current source's filter, or null, from the DataSource setter.
		/// </summary>
		private FilterControl filterTableControl;
	}
}
