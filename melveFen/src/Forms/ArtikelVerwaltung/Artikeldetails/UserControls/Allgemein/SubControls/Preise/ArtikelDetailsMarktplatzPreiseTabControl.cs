/*
 * Shows one row per marketplace price view model in a list view and rebuilds its columns on
 * demand. The columns are customer group, current sale price, an editable individual price,
 * channel currency, price in that currency, then one column per tier price and a trailing filler
 * column. Setting DataSource attaches the first row's brutto/netto calculator; any change it
 * reports drops the two cached price columns and regenerates all columns, so their headers take
 * the current BruttoNettoText. The context menu, double-click, tier price button and toggle button
 * do no work here; they only raise ActionEditStaffelpreis or ActionToggleBruttoNetto for the owner
 * to handle.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using privaNix;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Common.Forms.ListView.Events;
using CYLATRO.Common.Forms.ListView.Internal.Wrapper;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.ControllerClasses.ArtikelDetails.Allgemein;
using melveFen.Forms.Binder;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using melveFen.Models.MVCModels.ArtikelDetails;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Preise;
using HorizontalAlignment = CYLATRO.Framework.Core.Attributes.Helper.Forms.HorizontalAlignment;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein.SubControls.Preise;

[ToolboxItem(false)]
public class ArtikelDetailsMarktplatzPreiseTabControl : cylatroUserControl, IEditStaffelPreiseControl
{
	/// <summary>
	/// Holds the attached calculator; its DataSource is what BruttoNettoRechnerDataSource reads and
	/// replaces.
	/// </summary>
	private readonly SimpleViewModelBinder<BruttoNettoRechner> _bruttoNettoBinder;
	private readonly TypedDataListView<IArtikelPreiseVm> _typedListView;

	/// <summary>
	/// Backing value of BruttoNettoText, appended to the headers of the two price columns when
	/// those columns are created.
	/// </summary>
	private string? _btnBruttoNettoText;
	private ListViewColumn? _doubleClickHintColumn;
	/// <summary>
	/// Lazily created and cached columns; value_Changed resets the two price columns to null so the
	/// next access builds them with fresh header text.
	/// </summary>
	private ListViewColumn? _einzelVkColumn;
	private ListViewColumn? _generalVkNettoColumn;
	private ListViewColumn? _kundenGruppeColumn;
	private ListViewColumn? _waehrungColumn;
	private ListViewColumn? _preisInVerkaufskanalwaehrungColumn;
	/// <summary>
	/// Shops for which the tier price button is enabled, taken from the constructor argument.
	/// </summary>
	private readonly ISet<ShopKey> _erlaubteStaffelpreiseScxShops;

	private IContainer? components;
	private DataListView listView = null!;
	private ContextMenuStrip contextMenuStrip1 = null!;
	private ToolStripMenuItem bearbeitenToolStripMenuItem = null!;
	private ErrorProvider errorProvider = null!;
	private TableLayoutPanel tableLayoutPanel1 = null!;
	private Button btnStaffelpreiseAufrufen = null!;
	private Button btnBruttoNettoToggle = null!;
	private PictureBox pictureBoxPreisInVerkaufsKanalWaehrung = null!;

	public ArtikelDetailsMarktplatzPreiseTabControl(IDictionary<ShopKey, bool> staffelpreiseAllowedByShop)
	{
		// Only entries whose value is true are kept, e.g. {A: true, B: false} gives {A}; a shop
		// missing from the dictionary counts as not allowed.
		_erlaubteStaffelpreiseScxShops = staffelpreiseAllowedByShop
			.Where(x => x.Value)
			.Select(x => x.Key)
			.ToHashSet();

		InitializeComponent();

		// In the designer the wrapper, binder, events and icon are skipped, so _typedListView and
		// _bruttoNettoBinder stay null there.
		if (!DesignMode)
		{
			_typedListView = new TypedDataListView<IArtikelPreiseVm>(listView);
			_bruttoNettoBinder = new SimpleViewModelBinder<BruttoNettoRechner>(this, errorProvider);

			RegisterEvents();
			InitializeBindings();

			// Converts the info icon resource to an 18x18 bitmap for the picture box.
			pictureBoxPreisInVerkaufsKanalWaehrung.Image = new Icon(melveFen.Properties.Resources.Info1, 18, 18).ToBitmap();

			new ToolTip().SetToolTip(pictureBoxPreisInVerkaufsKanalWaehrung,
				FormattableString.Invariant(
					$"{Artikeldetails.TabAllgemein_Preise_PreisInVerkaufskanalwaehrung}:{Environment.NewLine}{Artikeldetails.TabAllgemein_Preise_PreisInVerkaufskanalwaehrungToolTip}"));
		}
	}

	public event EventHandler<GenericEventArgs<IArtikelPreiseVm>>? ActionEditStaffelpreis;
	public event EventHandler? ActionToggleBruttoNetto;

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public IList<IArtikelPreiseVm>? DataSource
	{
		// Yields null when the list view's data source is not an IList<IArtikelPreiseVm>.
		get => listView.DataSource as IList<IArtikelPreiseVm>;
		set
		{
			listView.DataSource = value;

			// The calculator comes from the first row only; a null or empty list leaves the
			// previously attached calculator in place.
			if (value is { Count: > 0 })
			{
				BruttoNettoRechnerDataSource = value.First().BruttoNettoRechner;
			}
		}
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public string? BruttoNettoText
	{
		get => _btnBruttoNettoText;
		set
		{
			_btnBruttoNettoText = value;
			// The label depends on the calculator's Brutto flag, not on value: when Brutto is
			// false the button offers brutto display, otherwise netto. Requires that DataSource
			// has already been set with at least one row.
			btnBruttoNettoToggle.Text = !BruttoNettoRechnerDataSource!.Brutto ? Artikeldetails.TabAllgemein_Preise_Kunden_BruttopreisAnzeigen : Artikeldetails.TabAllgemein_Preise_Kunden_NettopreisAnzeigen;
		}
	}

	/// <summary>
	/// Used by the customer group column to mark the default group; while null that column shows no
	/// text.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	internal IReadOnlyList<prireTec.classes.Models.Shop.IShop>? ShopData { get; set; }

	private BruttoNettoRechner? BruttoNettoRechnerDataSource
	{
		get => _bruttoNettoBinder.DataSource;
		set
		{
			// Unsubscribes from the old calculator so it no longer triggers column rebuilds.
			if (_bruttoNettoBinder.DataSource is not null)
			{
				_bruttoNettoBinder.DataSource.Changed -= value_Changed;
			}

			_bruttoNettoBinder.DataSource = value;

			if (value is not null)
			{
				// Removing before adding keeps exactly one subscription even if the same
				// calculator is assigned again.
				_bruttoNettoBinder.DataSource.Changed -= value_Changed;
				_bruttoNettoBinder.DataSource.Changed += value_Changed;

				// Regenerates the columns at once so headers match the newly attached calculator.
				value_Changed();
			}
		}
	}

	private ListViewColumn KundenGruppeColumn
	{
		get
		{
			if (_kundenGruppeColumn is null)
			{
				_kundenGruppeColumn = ListViewColumn.CreateVirtual(Artikeldetails.TabAllgemein_Preise_Kunden_Marktplatz, GetKundengruppenName());
				_kundenGruppeColumn.DisplayIndex = 0;
				_kundenGruppeColumn.IsEditable = false;
				_kundenGruppeColumn.Visibility = ListViewColumnVisibility.Visible | ListViewColumnVisibility.Selectable;
				_kundenGruppeColumn.MinimumWidth = 150;
				_kundenGruppeColumn.Sortable = false;
			}

			return _kundenGruppeColumn;
		}
	}

	private ListViewColumn WaehrungColumn
	{
		get
		{
			if (_waehrungColumn is null)
			{
				_waehrungColumn = ListViewColumn.CreateVirtual(Artikeldetails.TabAllgemein_Preise_WaehrungVerkaufskanal, GetWaehrung());
				_waehrungColumn.IsEditable = false;
				_waehrungColumn.Visibility = ListViewColumnVisibility.Visible | ListViewColumnVisibility.Selectable;
				_waehrungColumn.MinimumWidth = 200;
				_waehrungColumn.Sortable = false;
				_waehrungColumn.TextAlign = HorizontalAlignment.Left;
			}

			return _waehrungColumn;
		}
	}

	private ListViewColumn PreisInVerkaufskanalwaehrungColumn
	{
		get
		{
			if (_preisInVerkaufskanalwaehrungColumn is null)
			{
				// Sortable is left at its default here, unlike the other fixed columns.
				_preisInVerkaufskanalwaehrungColumn = ListViewColumn.CreateVirtual(Artikeldetails.TabAllgemein_Preise_PreisInVerkaufskanalwaehrung, GetPreisInWaehrungVerkaufskanalwaehrung());
				_preisInVerkaufskanalwaehrungColumn.IsEditable = false;
				_preisInVerkaufskanalwaehrungColumn.Visibility = ListViewColumnVisibility.Visible | ListViewColumnVisibility.Selectable;
				_preisInVerkaufskanalwaehrungColumn.MinimumWidth = 240;
				_preisInVerkaufskanalwaehrungColumn.TextAlign = HorizontalAlignment.Left;
			}

			return _preisInVerkaufskanalwaehrungColumn;
		}
	}

	private ListViewColumn GeneralVkNettoColumn
	{
		get
		{
			if (_generalVkNettoColumn is null)
			{
				// The header is read only on creation, so it changes only after value_Changed
				// clears _generalVkNettoColumn.
				_generalVkNettoColumn = ListViewColumn.CreateVirtual(Artikeldetails.TabAllgemein_Preise_Kunden_AktuellerVkText_ErsterTeil + BruttoNettoText, PreisColumnGetter.GetAktPreis());
				_generalVkNettoColumn.IsEditable = false;
				_generalVkNettoColumn.Visibility = ListViewColumnVisibility.Visible | ListViewColumnVisibility.Selectable;
				_generalVkNettoColumn.MinimumWidth = 80;
				_generalVkNettoColumn.Sortable = false;
				_generalVkNettoColumn.TextAlign = HorizontalAlignment.Left;
			}

			return _generalVkNettoColumn;
		}
	}

	private ListViewColumn IndividuellerVkColumn
	{
		get
		{
			if (_einzelVkColumn is null)
			{
				_einzelVkColumn = ListViewColumn.CreateVirtual(Artikeldetails.TabAllgemein_Preise_Kunden_IndividuellerVKColumnText_ErsterTeil + BruttoNettoText, PreisColumnGetter.GetIndividuellerVk());
				_einzelVkColumn.IsEditable = true;
				_einzelVkColumn.Visibility = ListViewColumnVisibility.Visible | ListViewColumnVisibility.Selectable;
				_einzelVkColumn.MinimumWidth = 120;
				_einzelVkColumn.TextAlign = HorizontalAlignment.Left;
				_einzelVkColumn.Sortable = false;

				// Edited cell values are written back to the row as a string; objects that are not
				// IArtikelPreiseVm are ignored.
				_einzelVkColumn.ValuePutter = (rowObject, value) =>
				{
					if (rowObject is IArtikelPreiseVm vm)
					{
						vm.IndividuellerVk = value.ToString();
					}
				};
			}

			return _einzelVkColumn;
		}
	}

	private ListViewColumn DoubleClickHintColumn
	{
		get
		{
			// Unlike the other column properties this creates a new instance on every access, so
			// each read returns a different column.
			_doubleClickHintColumn = ListViewColumn.CreateVirtual(string.Empty, r => string.Empty);
			_doubleClickHintColumn.IsEditable = false;
			_doubleClickHintColumn.Visibility = ListViewColumnVisibility.Visible | ListViewColumnVisibility.Selectable;
			_doubleClickHintColumn.TextAlign = HorizontalAlignment.Default;
			_doubleClickHintColumn.Sortable = false;

			return _doubleClickHintColumn;
		}
	}

	private void RegisterEvents()
	{
		// Unhooking first keeps a single subscription if this runs more than once.
		UnregisterEvents();

		listView.ColumnsGenerated += HandleColumnsGenerated;
		listView.SelectionChanged += HandleSelectionChanged;
	}

	private void UnregisterEvents()
	{
		listView.ColumnsGenerated -= HandleColumnsGenerated;
		listView.SelectionChanged -= HandleSelectionChanged;
	}

	private void HandleColumnsGenerated(object? sender, ColumnsGeneratedEventArgs e)
	{
		GenerateColumns(e.Columns);
	}

	private void HandleSelectionChanged(object? sender, EventArgs e)
	{
		var artikelPreise = (IArtikelPreiseVm?)listView.SelectedItem;

		// Enabled only when a row is selected and its shop is in the allowed set.
		btnStaffelpreiseAufrufen.Enabled = artikelPreise is not null && _erlaubteStaffelpreiseScxShops.Contains(artikelPreise.ShopKey);
	}

	protected virtual void OnActionEditStaffelpreis(GenericEventArgs<IArtikelPreiseVm> e)
	{
		ActionEditStaffelpreis?.Invoke(this, e);
	}

	protected virtual void OnActionToggleBruttoNetto()
	{
		ActionToggleBruttoNetto?.Invoke(this, EventArgs.Empty);
	}

	private void value_Changed()
	{
		// Drops the cached price columns so they are rebuilt with the current BruttoNettoText;
		// UpdateColumns does nothing while DataSource is null.
		_generalVkNettoColumn = null;
		_einzelVkColumn = null;
		UpdateColumns();
	}

	private Func<object, string?> GetKundengruppenName()
	{
		return rowObject =>
		{
			// Returns null for foreign row objects or before ShopData is loaded.
			if (rowObject is not IArtikelPreiseVm row || ShopData is null)
			{
				return null;
			}

			var shop = ShopData.FirstOrDefault(x => row.ShopKey.kShop == x.Pk);
			// The row's shop is found by matching kShop to Pk; the suffix is added only when the
			// row's customer group equals that shop's default customer group.
			if (shop != null && row.KundenGruppe.Pk.Equals(shop.StdKundengruppe?.kKundenGruppe))
			{
				return row.KundenGruppeTxt + Artikeldetails.TabAllgemein_Preise_Kunden_Kundengruppen_StandardText_Anhang;
			}

			return row.KundenGruppeTxt;
		};
	}

	private Func<object, string?> GetWaehrung()
	{
		return rowObject =>
		{
			if (rowObject is not IArtikelPreiseVm v)
			{
				return string.Empty;
			}

			return v.Waehrung;
		};
	}

	private Func<object, double?> GetPreisInWaehrungVerkaufskanalwaehrung()
	{
		return rowObject =>
		{
			if (rowObject is not IArtikelPreiseVm v)
			{
				return 0;
			}

			return v.PreisInVerkaufskanalWaehrung;
		};
	}

	private void GenerateColumns(IList<ListViewColumn> columns)
	{
		// Rebuilt in a fixed order with consecutive display indexes: five fixed columns (0 to 4),
		// tier price columns, then the filler.
		columns.Clear();

		var index = 0;

		columns.Add(KundenGruppeColumn);
		KundenGruppeColumn.DisplayIndex = index++;

		columns.Add(GeneralVkNettoColumn);
		GeneralVkNettoColumn.DisplayIndex = index++;

		columns.Add(IndividuellerVkColumn);
		IndividuellerVkColumn.DisplayIndex = index++;

		columns.Add(WaehrungColumn);
		WaehrungColumn.DisplayIndex = index++;

		columns.Add(PreisInVerkaufskanalwaehrungColumn);
		PreisInVerkaufskanalwaehrungColumn.DisplayIndex = index++;

		// Requires a non-null DataSource; UpdateColumns checks this, the ColumnsGenerated path
		// does not. Example: PreisListeCount values 0, 3, 3 give 3 and the first row with 3 is
		// used; if all are 0 no row matches and no tier columns are added.
		var biggestPreisListe = DataSource!.Count == 0 ? 0 : DataSource.Max(vm => vm.PreisListeCount);

		var rowWithMaxPreisListe = DataSource.FirstOrDefault(artikelPreiseVm => artikelPreiseVm.PreisListeCount > 0 && artikelPreiseVm.PreisListeCount == biggestPreisListe);
		if (rowWithMaxPreisListe is not null)
		{
			// Tiers with AbMenge 0 are skipped and the rest sorted ascending, e.g. AbMenge 0, 10,
			// 5 gives columns for 5 then 10.
			var priceListItems = rowWithMaxPreisListe.PreisListe
				.Where(preis => preis.AbMenge != 0)
				.OrderBy(item => item.AbMenge);

			foreach (var artikelPreis in priceListItems)
			{
				// Headers and column order come from this one row; every row's cell is looked up
				// by OrderNo.
				var column = CreateColumnForArtikelPreis(artikelPreis);

				column.DisplayIndex = index++;
				columns.Add(column);
			}
		}

		DoubleClickHintColumn.DisplayIndex = index;
		DoubleClickHintColumn.FillsFreeSpace = true;
		columns.Add(DoubleClickHintColumn);

		// Because DoubleClickHintColumn returns a new instance each time, these lines set index
		// and fill on the instance actually added. With two tier columns the filler gets index 7.
		columns.Last().DisplayIndex = index;
		columns.Last().FillsFreeSpace = true;
	}

	private ListViewColumn CreateColumnForArtikelPreis(IArtikelPreisVm artikelPreis)
	{
		var orderNo = artikelPreis.OrderNo;
		var column = ListViewColumn.CreateVirtual(artikelPreis.HeaderTxt, PreisColumnGetter.GetStaffelPreisByOrderNo(orderNo));
		column.IsEditable = false;
		column.Visibility = ListViewColumnVisibility.Visible | ListViewColumnVisibility.Selectable;
		column.MinimumWidth = 80;
		column.Sortable = false;

		return column;
	}

	private void InitializeBindings()
	{
		// Links the calculator's BruttoNettoText to this control's BruttoNettoText, whose setter
		// also relabels btnBruttoNettoToggle.
		_bruttoNettoBinder.Bind(() => BruttoNettoRechnerDataSource!.BruttoNettoText, () => BruttoNettoText, btnBruttoNettoToggle);
	}

	private void bearbeitenToolStripMenuItem_Click(object? sender, EventArgs e)
	{
		OnActionEditStaffelpreis(new GenericEventArgs<IArtikelPreiseVm>(_typedListView.SelectedItem));
	}

	private void btnBruttoNettoToggle_Click(object? sender, EventArgs e)
	{
		OnActionToggleBruttoNetto();
	}

	private void listView_MouseDoubleClick(object? sender, MouseEventArgs e)
	{
		var itemHit = listView.HitTest(e.X, e.Y);

		// Only hits on non-editable columns raise the edit event; a double-click on the individual
		// price column or outside any column raises nothing.
		if (itemHit.Column is not null && !itemHit.Column.IsEditable)
		{
			OnActionEditStaffelpreis(new GenericEventArgs<IArtikelPreiseVm>(_typedListView.SelectedItem));
		}
	}

	private void btnStaffelpreiseAufrufen_Click(object? sender, EventArgs e)
	{
		OnActionEditStaffelpreis(new GenericEventArgs<IArtikelPreiseVm>(_typedListView.SelectedItem));
	}

	public void UpdateColumns()
	{
		// No columns are built before a data source has been assigned.
		if (DataSource is null)
		{
			return;
		}

		GenerateColumns(listView.Columns);
		listView.Columns.Commit();
	}

	protected override void Dispose(bool disposing)
	{
		// Events are unhooked only when components exists, which InitializeComponent always
		// creates.
		if (disposing && components != null)
		{
			UnregisterEvents();
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	/// <summary>
	/// Layout: the list view spans both rows of the wide left column, the info icon sits in the
	/// middle column, and the two buttons are stacked in the right column.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		listView = new DataListView();
		contextMenuStrip1 = new ContextMenuStrip(components);
		bearbeitenToolStripMenuItem = new ToolStripMenuItem();
		errorProvider = new ErrorProvider(components);
		tableLayoutPanel1 = new TableLayoutPanel();
		btnStaffelpreiseAufrufen = new Button();
		btnBruttoNettoToggle = new Button();
		pictureBoxPreisInVerkaufsKanalWaehrung = new PictureBox();
		contextMenuStrip1.SuspendLayout();
		((ISupportInitialize)errorProvider).BeginInit();
		tableLayoutPanel1.SuspendLayout();
		((ISupportInitialize)pictureBoxPreisInVerkaufsKanalWaehrung).BeginInit();
		SuspendLayout();
		// 
		// listView
		// 
		listView.AllowRearrangingDragAndDrop = false;
		listView.AutoSelectAddedItem = true;
		listView.AutoSelectFirstItem = true;
		listView.AutoSelectNextItemAfterRemoval = true;
		listView.CheckBoxes = false;
		listView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
		listView.ContextMenuStrip = contextMenuStrip1;
		listView.DataMember = string.Empty;
		listView.DataSource = null;
		listView.Dock = DockStyle.Fill;
		listView.EditCommand = null;
		listView.EmptyListMessage = "Keine Einträge vorhanden.";
		listView.Filter = null;
		listView.InfoText = null;
		listView.IsLoading = false;
		listView.Location = new Point(7, 10);
		listView.Margin = new Padding(7, 10, 7, 10);
		listView.MultiSelect = true;
		listView.Name = "listView";
		listView.RemoveCommand = null;
		tableLayoutPanel1.SetRowSpan(listView, 2);
		listView.SelectedItem = null;
		listView.Size = new Size(1379, 546);
		listView.TabIndex = 0;
		listView.TabStop = false;
		listView.MouseDoubleClick += listView_MouseDoubleClick;
		// 
		// contextMenuStrip1
		// 
		contextMenuStrip1.ImageScalingSize = new Size(24, 24);
		contextMenuStrip1.Items.AddRange(new ToolStripItem[] { bearbeitenToolStripMenuItem });
		contextMenuStrip1.Name = "contextMenuStrip1";
		contextMenuStrip1.Size = new Size(186, 40);
		// 
		// bearbeitenToolStripMenuItem
		// 
		bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
		bearbeitenToolStripMenuItem.Size = new Size(185, 36);
		bearbeitenToolStripMenuItem.Text = "Bearbeiten";
		bearbeitenToolStripMenuItem.Click += bearbeitenToolStripMenuItem_Click;
		// 
		// errorProvider
		// 
		errorProvider.ContainerControl = this;
		// 
		// tableLayoutPanel1
		// 
		tableLayoutPanel1.ColumnCount = 3;
		tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanel1.Controls.Add(listView, 0, 0);
		tableLayoutPanel1.Controls.Add(btnStaffelpreiseAufrufen, 2, 0);
		tableLayoutPanel1.Controls.Add(btnBruttoNettoToggle, 2, 1);
		tableLayoutPanel1.Controls.Add(pictureBoxPreisInVerkaufsKanalWaehrung, 1, 0);
		tableLayoutPanel1.Dock = DockStyle.Fill;
		tableLayoutPanel1.Location = new Point(0, 0);
		tableLayoutPanel1.Margin = new Padding(5, 6, 5, 6);
		tableLayoutPanel1.Name = "tableLayoutPanel1";
		tableLayoutPanel1.RowCount = 2;
		tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
		tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
		tableLayoutPanel1.Size = new Size(1608, 566);
		tableLayoutPanel1.TabIndex = 2;
		// 
		// btnStaffelpreiseAufrufen
		// 
		btnStaffelpreiseAufrufen.Dock = DockStyle.Fill;
		btnStaffelpreiseAufrufen.Location = new Point(1429, 6);
		btnStaffelpreiseAufrufen.Margin = new Padding(5, 6, 5, 6);
		btnStaffelpreiseAufrufen.Name = "btnStaffelpreiseAufrufen";
		btnStaffelpreiseAufrufen.Size = new Size(174, 271);
		btnStaffelpreiseAufrufen.TabIndex = 1;
		btnStaffelpreiseAufrufen.Text = "Kundengruppen- und Staffel&preise bearbeiten";
		btnStaffelpreiseAufrufen.UseVisualStyleBackColor = true;
		btnStaffelpreiseAufrufen.Click += btnStaffelpreiseAufrufen_Click;
		// 
		// btnBruttoNettoToggle
		// 
		btnBruttoNettoToggle.Dock = DockStyle.Fill;
		btnBruttoNettoToggle.Location = new Point(1429, 289);
		btnBruttoNettoToggle.Margin = new Padding(5, 6, 5, 6);
		btnBruttoNettoToggle.Name = "btnBruttoNettoToggle";
		btnBruttoNettoToggle.Size = new Size(174, 271);
		btnBruttoNettoToggle.TabIndex = 2;
		btnBruttoNettoToggle.Text = "button2";
		btnBruttoNettoToggle.UseVisualStyleBackColor = true;
		btnBruttoNettoToggle.Click += btnBruttoNettoToggle_Click;
		// 
		// pictureBoxPreisInVerkaufsKanalWaehrung
		// 
		pictureBoxPreisInVerkaufsKanalWaehrung.Location = new Point(1395, 10);
		pictureBoxPreisInVerkaufsKanalWaehrung.Margin = new Padding(2, 10, 2, 0);
		pictureBoxPreisInVerkaufsKanalWaehrung.MaximumSize = new Size(27, 30);
		pictureBoxPreisInVerkaufsKanalWaehrung.MinimumSize = new Size(20, 19);
		pictureBoxPreisInVerkaufsKanalWaehrung.Name = "pictureBoxPreisInVerkaufsKanalWaehrung";
		pictureBoxPreisInVerkaufsKanalWaehrung.Size = new Size(27, 30);
		pictureBoxPreisInVerkaufsKanalWaehrung.TabIndex = 3;
		pictureBoxPreisInVerkaufsKanalWaehrung.TabStop = false;
		// 
		// ArtikelDetailsMarktplatzPreiseTabControl
		// 
		AutoScaleDimensions = new SizeF(11F, 24F);
		AutoScaleMode = AutoScaleMode.Font;
		Controls.Add(tableLayoutPanel1);
		Margin = new Padding(5, 6, 5, 6);
		Name = "ArtikelDetailsMarktplatzPreiseTabControl";
		Size = new Size(1608, 566);
		contextMenuStrip1.ResumeLayout(false);
		((ISupportInitialize)errorProvider).EndInit();
		tableLayoutPanel1.ResumeLayout(false);
		((ISupportInitialize)pictureBoxPreisInVerkaufsKanalWaehrung).EndInit();
		ResumeLayout(false);
	}
}
