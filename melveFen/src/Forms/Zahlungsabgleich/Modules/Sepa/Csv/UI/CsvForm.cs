/*
 * Edits a CSV import profile in a dialog: profile name, start row, separator, date format, text
 * encoding, number format, a test file and a list of column definitions. The constructor builds
 * the controls and footer, then, outside design mode, wires the buttons, fills the four combo
 * boxes from enum display names, wraps the list view and applies localized texts.
 * InitializeBinding ties each form property to the matching CsvViewModel property, and those form
 * properties simply pass through to their controls. The OK handler keeps the dialog open while the
 * view model still reports missing mandatory columns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Resources;
using privaNix.Dialog;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using talteNor.Actions;
using privaNix;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Csv.UI;

internal class CsvForm : ZaBaseForm, IForm<CsvForm, CsvViewModel>, ILocalizable
{
	#region Fields

	private readonly TypedDataListView<CsvDefinitionViewModel> _dataListView;
	/// <summary>
	/// Bound to btnTestdateiLaden in InitializeActions and exposed only as ISimpleAction through
	/// ActionTestdateiLaden.
	/// </summary>
	private readonly SimpleAction _actionTestdateiLaden = new();

	#endregion

	#region Constructor

	 public CsvForm()
	{
		InitializeComponent();
		InitializeFooterButtons();

		// In design mode the method returns here, so _dataListView stays null and the combo boxes
		// stay empty; only the footer items from InitializeFooterButtons exist.
		if (DesignMode)
		{
			return;
		}

		// Must run after InitializeFooterButtons, because getButton looks up the OK and Cancel
		// items added there.
		InitializeButtons();

		SetErrorProvider(errorProvider1);

		// Each combo box shows the "Value" of an enum display-name entry and keeps its "Key" as
		// value, but the form properties read SelectedIndex, so the position in the list is what
		// gets bound (choosing the second entry gives 1).
		cbTrennzeichen.DataSource = new BindingSource { DataSource = EnumReader.GetDisplayNames(typeof(CsvTrennzeichen)) };
		cbTrennzeichen.DisplayMember = "Value";
		cbTrennzeichen.ValueMember = "Key";

		cbDatumsformat.DataSource = new BindingSource { DataSource = EnumReader.GetDisplayNames(typeof(CsvDatumsformate)) };
		cbDatumsformat.DisplayMember = "Value";
		cbDatumsformat.ValueMember = "Key";

		cbZahlenformat.DataSource = new BindingSource { DataSource = EnumReader.GetDisplayNames(typeof(CsvZahlenformate)) };
		cbZahlenformat.DisplayMember = "Value";
		cbZahlenformat.ValueMember = "Key";

		cbTextkodierung.DataSource = new BindingSource { DataSource = EnumReader.GetDisplayNames(typeof(CsvTextkodierung)) };
		cbTextkodierung.DisplayMember = "Value";
		cbTextkodierung.ValueMember = "Key";

		// Needs listViewDaten, which InitializeComponent has already created.
		_dataListView = new TypedDataListView<CsvDefinitionViewModel>(listViewDaten);

		InitializeActions();
		// Replaces the German designer texts with resource strings, including the window caption.
		InitializeLocalizations();
	}

	#endregion

	#region Properties

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public string Title
	{
		get => Text;
		set => Text = value;
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public CsvViewModel DataSource
	{
		get => this.GetDataSource();
		// The value must not be null, because its DefinitionenViewModels is read to feed the typed
		// list view.
		set
		{
			this.SetDataSource(value);
			_dataListView.DataSource = value.DefinitionenViewModels;
		}
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public string Profilname
	{
		get => txtProfilname.Text;
		set => txtProfilname.Text = value;
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public int Startzeile
	{
		// The designer sets Minimum to 1, so assigning a value below 1 makes NumericUpDown throw
		// ArgumentOutOfRangeException.
		get => Decimal.ToInt32(numStartzeile.Value);
		set => numStartzeile.Value = value;
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public int Trennzeichen
	{
		// Returns -1 when nothing is selected; assigning an index outside the list makes the
		// ComboBox throw ArgumentOutOfRangeException. The other three index properties behave the
		// same way.
		get => cbTrennzeichen.SelectedIndex;
		set => cbTrennzeichen.SelectedIndex = value;
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public int Datumsformat
	{
		get => cbDatumsformat.SelectedIndex;
		set => cbDatumsformat.SelectedIndex = value;
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public int Textkodierung
	{
		get => cbTextkodierung.SelectedIndex;
		set => cbTextkodierung.SelectedIndex = value;
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public int Zahlenformat
	{
		get => cbZahlenformat.SelectedIndex;
		set => cbZahlenformat.SelectedIndex = value;
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public string Testdatei
	{
		get => txtTestdatei.Text;
		set => txtTestdatei.Text = value;
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public ISimpleAction ActionTestdateiLaden => _actionTestdateiLaden;

	#endregion

	#region Methods

	private void InitializeActions()
	{
		_actionTestdateiLaden.Bind(btnTestdateiLaden);
	}

	private void InitializeButtons()
	{
		var btnOK = cylatroDialogFooter1.getButton(cylatroFooterType.OK);
		btnOK.DialogResult = DialogResult.OK;
		btnOK.Click += OnButtonOkClick;

		var btnCancel = cylatroDialogFooter1.getButton(cylatroFooterType.Cancel);
		btnCancel.DialogResult = DialogResult.Cancel;
	}

	/// <summary>
	/// The OK button already has DialogResult.OK, so the dialog would close after this handler;
	/// setting DialogResult to None below cancels that close.
	/// </summary>
	private void OnButtonOkClick(object? sender, EventArgs args)
	{
		if (DataSource.FehlendeSpalten.Any())
		{
			var x = string.Empty;
			foreach (var spalte in DataSource.FehlendeSpalten)
			{
				// Builds one line per missing column, e.g. two missing columns A and B give
				// NewLine + "-A" + NewLine + "-B".
				x += Environment.NewLine + "-" + EnumReader.GetDisplayName(spalte);
			}

			// The format string receives the line break as argument 0 and the built list as
			// argument 1; the false flag is passed to ShowMessage unchanged.
			this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(string.Format(ZahlungResources.CsvForm_InitializeButtons_Es_sind_nicht_alle_Pflichtspalten_zugewiesen__0__0_Folgende_Pflichtspalten_fehlen__0__1_, Environment.NewLine, x), false);
			DialogResult = DialogResult.None;
		}
	}

	protected override void InitializeBinding()
	{
		// Each Bind call links a view-model property, the form property that wraps the control,
		// and the control itself.
		this.GetBinder<CsvForm, CsvViewModel>()
			.Bind(model => model.Profilname, control => control.Profilname, txtProfilname);
		this.GetBinder<CsvForm, CsvViewModel>()
			.Bind(model => model.Startzeile, control => control.Startzeile, numStartzeile);
		this.GetBinder<CsvForm, CsvViewModel>()
			.Bind(model => model.Trennzeichen, control => control.Trennzeichen, cbTrennzeichen);
		this.GetBinder<CsvForm, CsvViewModel>()
			.Bind(model => model.Datumsformat, control => control.Datumsformat, cbDatumsformat);
		this.GetBinder<CsvForm, CsvViewModel>()
			.Bind(model => model.Testdatei, control => control.Testdatei, txtTestdatei);
		this.GetBinder<CsvForm, CsvViewModel>()
			.Bind(model => model.Textkodierung, control => control.Textkodierung, cbTextkodierung);
		this.GetBinder<CsvForm, CsvViewModel>()
			.Bind(model => model.Zahlenformat, control => control.Zahlenformat, cbZahlenformat);
	}

	private void InitializeFooterButtons()
	{
		// Clearing first leaves exactly two footer items, OK then Cancel, whatever the designer
		// had added.
		cylatroDialogFooter1.Buttons.Clear();
		cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem {Type = cylatroFooterType.OK});
		cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem {Type = cylatroFooterType.Cancel});
	}

	/// <summary>
	/// Public because the form implements ILocalizable; the footer buttons must already exist,
	/// since their texts are set through getButton.
	/// </summary>
	public void InitializeLocalizations()
	{
		cylatroDialogFooter1.getButton(cylatroFooterType.OK).Text = ZahlungResources.CsvForm_Button_Footer_OK;
		cylatroDialogFooter1.getButton(cylatroFooterType.Cancel).Text = ZahlungResources.CsvForm_Buton_Footer_Abbrechen;

		cylatroDialogHeader1.Text = ZahlungResources.CsvForm_Header_Text;
		cylatroDialogHeader1.Description = ZahlungResources.CsvForm_Header_Description;
		cylatroDialogHeader1.HelpText = ZahlungResources.CsvForm_Header_HelpText;
		cylatroDialogHeader1.HelpUrl = ZahlungResources.CsvForm_Header_HelpUrl;
		label1.Text = ZahlungResources.CsvForm_Label_Profilname;
		groupBox1.Text = ZahlungResources.CsvForm_GroupBox_Spaltenzuweisung;
		listViewDaten.EmptyListMessage = ZahlungResources.CsvForm_ListView_EmptyListMessage;
		label4.Text = ZahlungResources.CsvForm_Label_Ab_Zeile;
		label3.Text = ZahlungResources.CsvForm_Label_Testdatei_Laden;
		btnTestdateiLaden.Text = ZahlungResources.CsvForm_Button_Testdatei_Laden;
		label5.Text = ZahlungResources.CsvForm_Label_Trennzeichen;
		label6.Text = ZahlungResources.CsvForm_Label_Datumsformat;
		label2.Text = ZahlungResources.CsvForm_Label_Textkodierung;
		label7.Text = ZahlungResources.CsvForm_Label_Zahlenformat;
		Text = ZahlungResources.CsvForm_String_Text_CSV;
	}

	#endregion

	#region Designer

	private IContainer components;
	private cylatroDialogHeader cylatroDialogHeader1;
	private cylatroDialogFooter cylatroDialogFooter1;
	private TableLayoutPanel tableLayoutPanel1;
	private ErrorProvider errorProvider1;
	private Label label1;
	private Label label3;
	private GroupBox groupBox1;
	private DataListView listViewDaten;
	private TextBox txtProfilname;
	private TextBox txtTestdatei;
	private Button btnTestdateiLaden;
	private Label label4;
	private TableLayoutPanel tableLayoutPanel2;
	private Label label5;
	private NumericUpDown numStartzeile;
	private ComboBox cbTrennzeichen;
	private Label label6;
	private ComboBox cbDatumsformat;
	private Label label2;
	private ComboBox cbTextkodierung;
	private Label label7;
	private ComboBox cbZahlenformat;
	private TableLayoutPanel tableLayoutPanel3;

	/// <summary>
	/// Disposing components also disposes errorProvider1, which was created with that container.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds and lays out the controls; most sizes and positions come from the form's resources
	/// through ApplyResources, and the texts set here are overwritten by InitializeLocalizations.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		var resources = new ComponentResourceManager(typeof(CsvForm));
		cylatroDialogHeader1 = new cylatroDialogHeader();
		cylatroDialogFooter1 = new cylatroDialogFooter();
		tableLayoutPanel1 = new TableLayoutPanel();
		label1 = new Label();
		groupBox1 = new GroupBox();
		listViewDaten = new DataListView();
		txtProfilname = new TextBox();
		label4 = new Label();
		tableLayoutPanel2 = new TableLayoutPanel();
		numStartzeile = new NumericUpDown();
		label3 = new Label();
		txtTestdatei = new TextBox();
		btnTestdateiLaden = new Button();
		tableLayoutPanel3 = new TableLayoutPanel();
		label5 = new Label();
		label6 = new Label();
		cbTrennzeichen = new ComboBox();
		cbZahlenformat = new ComboBox();
		label2 = new Label();
		cbTextkodierung = new ComboBox();
		label7 = new Label();
		cbDatumsformat = new ComboBox();
		errorProvider1 = new ErrorProvider(components);
		tableLayoutPanel1.SuspendLayout();
		groupBox1.SuspendLayout();
		tableLayoutPanel2.SuspendLayout();
		((ISupportInitialize)numStartzeile).BeginInit();
		tableLayoutPanel3.SuspendLayout();
		((ISupportInitialize)errorProvider1).BeginInit();
		SuspendLayout();

		// cylatroDialogHeader1
		cylatroDialogHeader1.BackColor = Color.White;
		cylatroDialogHeader1.Description = "Hier können Sie festlegen, welche Spalte Ihrer CSV-Datei mit welchem Content verknüpft werden soll.";
		resources.ApplyResources(cylatroDialogHeader1, "cylatroDialogHeader1");
		cylatroDialogHeader1.HelpText = "Dokumentation";
		cylatroDialogHeader1.HelpUrl = "http://docs.example/tk2e0";
		cylatroDialogHeader1.Name = "cylatroDialogHeader1";

		// cylatroDialogFooter1
		cylatroDialogFooter1.BackColor = SystemColors.Control;
		resources.ApplyResources(cylatroDialogFooter1, "cylatroDialogFooter1");
		cylatroDialogFooter1.Name = "cylatroDialogFooter1";

		// tableLayoutPanel1
		resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
		tableLayoutPanel1.Controls.Add(label1, 0, 0);
		tableLayoutPanel1.Controls.Add(groupBox1, 0, 5);
		tableLayoutPanel1.Controls.Add(txtProfilname, 1, 0);
		tableLayoutPanel1.Controls.Add(label4, 0, 1);
		tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 1);
		tableLayoutPanel1.Controls.Add(label3, 0, 4);
		tableLayoutPanel1.Controls.Add(txtTestdatei, 1, 4);
		tableLayoutPanel1.Controls.Add(btnTestdateiLaden, 2, 4);
		tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 1, 2);
		tableLayoutPanel1.Name = "tableLayoutPanel1";

		// label1
		resources.ApplyResources(label1, "label1");
		label1.Name = "label1";

		// groupBox1
		tableLayoutPanel1.SetColumnSpan(groupBox1, 3);
		groupBox1.Controls.Add(listViewDaten);
		resources.ApplyResources(groupBox1, "groupBox1");
		groupBox1.Name = "groupBox1";
		groupBox1.TabStop = false;

		// listViewDaten
		listViewDaten.AllowRearrangingDragAndDrop = false;
		listViewDaten.AllowSerialization = true;
		listViewDaten.AutoSelectAddedItem = true;
		listViewDaten.AutoSelectFirstItem = true;
		listViewDaten.AutoSelectNextItemAfterRemoval = true;
		listViewDaten.CheckBoxes = false;
		listViewDaten.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
		listViewDaten.DataMember = "";
		listViewDaten.DataSource = null;
		resources.ApplyResources(listViewDaten, "listViewDaten");
		listViewDaten.EditCommand = null;
		listViewDaten.EmptyListMessage = "Keine Einträge vorhanden.";
		listViewDaten.Filter = null;
		listViewDaten.InfoText = null;
		listViewDaten.IsLoading = false;
		listViewDaten.MultiSelect = true;
		listViewDaten.Name = "listViewDaten";
		listViewDaten.RemoveCommand = null;
		listViewDaten.SelectedItem = null;

		// txtProfilname
		tableLayoutPanel1.SetColumnSpan(txtProfilname, 2);
		resources.ApplyResources(txtProfilname, "txtProfilname");
		txtProfilname.Name = "txtProfilname";

		// label4
		resources.ApplyResources(label4, "label4");
		label4.Name = "label4";

		// tableLayoutPanel2
		resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
		tableLayoutPanel1.SetColumnSpan(tableLayoutPanel2, 2);
		tableLayoutPanel2.Controls.Add(numStartzeile, 0, 0);
		tableLayoutPanel2.Name = "tableLayoutPanel2";

		// numStartzeile
		resources.ApplyResources(numStartzeile, "numStartzeile");
		numStartzeile.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
		numStartzeile.Name = "numStartzeile";
		numStartzeile.Value = new decimal(new int[] { 1, 0, 0, 0 });

		// label3
		resources.ApplyResources(label3, "label3");
		label3.Name = "label3";

		// txtTestdatei
		resources.ApplyResources(txtTestdatei, "txtTestdatei");
		txtTestdatei.Name = "txtTestdatei";

		// btnTestdateiLaden
		resources.ApplyResources(btnTestdateiLaden, "btnTestdateiLaden");
		btnTestdateiLaden.Name = "btnTestdateiLaden";
		btnTestdateiLaden.UseVisualStyleBackColor = true;

		// tableLayoutPanel3
		resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
		tableLayoutPanel1.SetColumnSpan(tableLayoutPanel3, 2);
		tableLayoutPanel3.Controls.Add(label5, 0, 0);
		tableLayoutPanel3.Controls.Add(label6, 2, 0);
		tableLayoutPanel3.Controls.Add(cbTrennzeichen, 1, 0);
		tableLayoutPanel3.Controls.Add(cbZahlenformat, 3, 1);
		tableLayoutPanel3.Controls.Add(label2, 0, 1);
		tableLayoutPanel3.Controls.Add(cbTextkodierung, 1, 1);
		tableLayoutPanel3.Controls.Add(label7, 2, 1);
		tableLayoutPanel3.Controls.Add(cbDatumsformat, 3, 0);
		tableLayoutPanel3.Name = "tableLayoutPanel3";

		// label5
		resources.ApplyResources(label5, "label5");
		label5.Name = "label5";

		// label6
		resources.ApplyResources(label6, "label6");
		label6.Name = "label6";

		// cbTrennzeichen
		resources.ApplyResources(cbTrennzeichen, "cbTrennzeichen");
		cbTrennzeichen.DropDownStyle = ComboBoxStyle.DropDownList;
		cbTrennzeichen.FormattingEnabled = true;
		cbTrennzeichen.Name = "cbTrennzeichen";

		// cbZahlenformat
		resources.ApplyResources(cbZahlenformat, "cbZahlenformat");
		cbZahlenformat.DropDownStyle = ComboBoxStyle.DropDownList;
		cbZahlenformat.FormattingEnabled = true;
		cbZahlenformat.Name = "cbZahlenformat";

		// label2
		resources.ApplyResources(label2, "label2");
		label2.Name = "label2";

		// cbTextkodierung
		resources.ApplyResources(cbTextkodierung, "cbTextkodierung");
		cbTextkodierung.DropDownStyle = ComboBoxStyle.DropDownList;
		cbTextkodierung.FormattingEnabled = true;
		cbTextkodierung.Name = "cbTextkodierung";

		// label7
		resources.ApplyResources(label7, "label7");
		label7.Name = "label7";

		// cbDatumsformat
		resources.ApplyResources(cbDatumsformat, "cbDatumsformat");
		cbDatumsformat.DropDownStyle = ComboBoxStyle.DropDownList;
		cbDatumsformat.FormattingEnabled = true;
		cbDatumsformat.Name = "cbDatumsformat";

		// errorProvider1
		errorProvider1.ContainerControl = this;

		// CsvForm
		resources.ApplyResources(this, "$this");
		AutoScaleMode = AutoScaleMode.Font;
		Controls.Add(tableLayoutPanel1);
		Controls.Add(cylatroDialogFooter1);
		Controls.Add(cylatroDialogHeader1);
		Name = "CsvForm";
		tableLayoutPanel1.ResumeLayout(false);
		tableLayoutPanel1.PerformLayout();
		groupBox1.ResumeLayout(false);
		tableLayoutPanel2.ResumeLayout(false);
		((ISupportInitialize)numStartzeile).EndInit();
		tableLayoutPanel3.ResumeLayout(false);
		tableLayoutPanel3.PerformLayout();
		((ISupportInitialize)errorProvider1).EndInit();
		ResumeLayout(false);
	}

	#endregion
}
