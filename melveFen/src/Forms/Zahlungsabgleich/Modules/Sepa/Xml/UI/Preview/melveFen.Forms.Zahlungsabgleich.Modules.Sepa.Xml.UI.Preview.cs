/*
 * Shows a modal preview of imported SEPA transactions next to the log lines written during the
 * import. XmlPreviewController.Run wraps each transaction in an XmlPreviewEntryViewModel, bundles
 * them with the log into an XmlPreviewViewModel and sets that as DataSource before showing the
 * dialog. Run returns true only for DialogResult.OK. When the controller hands the view model to
 * the form, the form's DataSource setter fills the list view with the entries and the read-only
 * text box with the log. Each entry's properties read straight through to its transaction, so the
 * columns are computed when the list asks for them.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Xml.UI.Preview;

using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Domain.Base;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using talteNor;
using privaNix;
using privaNix.Dialog;
using prireTec.Collections;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Windows.Forms;

internal sealed class XmlPreviewController : melveFen.Classes.DialogControllerAsync<XmlPreviewController, XmlPreviewForm, XmlPreviewViewModel>
{
	/// <summary>
	/// items is enumerated once, by ToArray. logEntries is passed on and stored as given.
	/// </summary>
	public static bool Run(IWin32Window parentForm, IEnumerable<SepaTransaction> items, IList<string> logEntries)
	{
		var vm = new XmlPreviewViewModel(items.Select(item => new XmlPreviewEntryViewModel(item)).ToArray(), logEntries);

		var controller = new XmlPreviewController
		{
			DataSource = vm,
			ParentForm = parentForm
		};

		return controller.ShowDialog() == DialogResult.OK;
	}

	/// <summary>
	/// Returns the view model assigned in Run rather than building one, so DataSource must be set
	/// before ShowDialog.
	/// </summary>
	protected override XmlPreviewViewModel CreateDatasource()
	{
		return DataSource;
	}

	protected override XmlPreviewForm CreateForm()
	{
		return new XmlPreviewForm();
	}
}

/// <summary>
/// Each property reads the wrapped transaction on every access, so a row shows the transaction's
/// values at that moment. ListViewColumn defines the list column, and Display names the localized
/// resource for its header.
/// </summary>
internal sealed class XmlPreviewEntryViewModel(SepaTransaction entity)
{
	public SepaTransaction Entity { get; } = entity;

	[Display(ResourceType = typeof(ZahlungResources), Name = "XmlPreviewForm_Columns_Date")]
	[ListViewColumn("Buchungsdatum", ValueType = ListViewValueType.Date, Width = -1)]
	public DateTime Buchungsdatum => Entity.Date;

	[Display(ResourceType = typeof(ZahlungResources), Name = "XmlPreviewForm_Columns_AccountName")]
	[ListViewColumn("Account (Name)", Width = -1)]
	public string AccountName => Entity.AccountName;

	[Display(ResourceType = typeof(ZahlungResources), Name = "XmlPreviewForm_Columns_AccountId")]
	[ListViewColumn("Account (Id)", Width = -1)]
	public string AccountId => Entity.AccountIBAN;

	[Display(ResourceType = typeof(ZahlungResources), Name = "XmlPreviewForm_Columns_AccountBankCode")]
	[ListViewColumn("Account (Bank)", Width = -1)]
	public string AccountBankCode => Entity.AccountBIC;

	[Display(ResourceType = typeof(ZahlungResources), Name = "XmlPreviewForm_Columns_Betrag")]
	[ListViewColumn("Betrag", Width = -1, TextAlign = CYLATRO.Framework.Core.Attributes.Helper.Forms.HorizontalAlignment.Right)]
	public decimal Betrag => Math.Round(Entity.Amount.Value, 2, MidpointRounding.AwayFromZero);

	[Display(ResourceType = typeof(ZahlungResources), Name = "XmlPreviewForm_Columns_BetragWaehrung")]
	[ListViewColumn("Währung", Width = -1)]
	public string BetragWaehrung => Entity.Amount.Currency;

	[Display(ResourceType = typeof(ZahlungResources), Name = "XmlPreviewForm_Columns_UmsatzName")]
	[ListViewColumn("Name", Width = -1)]
	public string UmsatzName => Entity.Name;

	[Display(ResourceType = typeof(ZahlungResources), Name = "XmlPreviewForm_Columns_Konto")]
	[ListViewColumn("Konto", Width = -1)]
	public string Konto => Entity.IBAN;

	[Display(ResourceType = typeof(ZahlungResources), Name = "XmlPreviewForm_Columns_Kontozusatz")]
	[ListViewColumn("Kontozusatz", Width = -1)]
	public string Kontozusatz => Entity.BIC;

	[Display(ResourceType = typeof(ZahlungResources), Name = "XmlPreviewForm_Columns_Verwendungszweck")]
	[ListViewColumn("Verwendungszweck/Referenznummer", Width = -1)]
	public string Verwendungszweck => Entity.Purpose;

	[Display(ResourceType = typeof(ZahlungResources), Name = "XmlPreviewForm_Columns_EndToEndId")]
	[ListViewColumn("Ende-zu-Ende-Id", Width = -1)]
	public string EndToEndId => Entity.EndToEndId;

	[Display(ResourceType = typeof(ZahlungResources), Name = "XmlPreviewForm_Columns_MandateId")]
	[ListViewColumn("Mandatsref.", Width = -1)]
	public string MandateId => Entity.MandateId;

	/// <summary>
	/// This is the inverse of IsBooked: true marks a transaction that is only pre-noted and not yet
	/// booked.
	/// </summary>
	[Display(ResourceType = typeof(ZahlungResources), Name = "XmlPreviewForm_Columns_IstVorgemerkt")]
	[ListViewColumn("Vorgemerkt", Width = -1)]
	public bool IstVorgemerkt => !Entity.IsBooked;
}

internal sealed class XmlPreviewForm : ZaBaseForm, IForm<XmlPreviewForm, XmlPreviewViewModel>
{
	private readonly TypedDataListView<XmlPreviewEntryViewModel> _typedDataListView;
	private XmlPreviewViewModel _dataSource;
	private IContainer components;
	private melveFen.WPF.DialogHeader.DialogHeader cylatroDialogHeader1;
	private cylatroDialogFooter cylatroDialogFooter1;
	private TableLayoutPanel tlpMain;
	private DataListView dataListView1;
	private GroupBox gbLog;
	private TextBox tbLog;

	/// <summary>
	/// InitializeComponent has to run first, because the footer and dataListView1 are created
	/// there. The buttons are replaced before the footer is attached to the form, and the typed
	/// wrapper needs the list view to exist.
	/// </summary>
	public XmlPreviewForm()
	{
		this.InitializeComponent();
		this.InitializeFooterButtons();

		cylatroDialogFooter1.AssignToForm(this);

		this._typedDataListView = new TypedDataListView<XmlPreviewEntryViewModel>(this.dataListView1);
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public XmlPreviewViewModel DataSource
	{
		get => this._dataSource;
		// A null view model is accepted: the list gets a null source and the log box becomes
		// empty. Entries ["a", "b"] are joined with Environment.NewLine into two lines.
		set
		{
			this._dataSource = value;
			this._typedDataListView.DataSource = this._dataSource?.Items;

			this.tbLog.Text = string.Join(Environment.NewLine, this._dataSource?.LogEntries ?? []);
		}
	}

	/// <summary>
	/// The base binding step does nothing here, because the DataSource setter pushes the data into
	/// the controls directly.
	/// </summary>
	protected override void InitializeBinding()
	{
		return;
	}

	/// <summary>
	/// Removes whatever buttons the footer starts with and leaves a single Cancel button.
	/// </summary>
	private void InitializeFooterButtons()
	{
		cylatroDialogFooter1.Buttons.Clear();
		cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem
		{
			Type = cylatroFooterType.Cancel
		});
	}
    #region Form-Generierter Code

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"> True if managed resources should be disposed; otherwise, false. </param>
    protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}

		base.Dispose(disposing);
	}

	#region Vom Windows Form-Designer generierter Code

	/// <summary>
	/// Erforderliche Methode für die Designerunterstützung.
	/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
	/// </summary>
	private void InitializeComponent()
	{
		var resources = new System.ComponentModel.ComponentResourceManager(typeof(XmlPreviewForm));
		this.cylatroDialogHeader1 = new melveFen.WPF.DialogHeader.DialogHeader();
		this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
		this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
		this.dataListView1 = new CYLATRO.Common.Forms.ListView.DataListView();
		this.gbLog = new System.Windows.Forms.GroupBox();
		this.tbLog = new System.Windows.Forms.TextBox();
		this.tlpMain.SuspendLayout();
		this.gbLog.SuspendLayout();
		this.SuspendLayout();
		// 
		// cylatroDialogHeader1
		// 
		this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
		this.cylatroDialogHeader1.HeaderDescription = "Hier können Sie das Ergebnis des Umsatzimports aus der Testdatei überprüfen.";
		this.cylatroDialogHeader1.HeaderTitle = "Umsatzvorschau";
		this.cylatroDialogHeader1.HotlinkTitle = "Dokumentation";
		this.cylatroDialogHeader1.HotlinkUrl = null;
		this.cylatroDialogHeader1.IconImage = melveFen.Properties.Resources.jtlicon;
		this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
		this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
		this.cylatroDialogHeader1.MaximumSize = new System.Drawing.Size(4667, 58);
		this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
		this.cylatroDialogHeader1.Size = new System.Drawing.Size(968, 58);
		this.cylatroDialogHeader1.TabIndex = 0;
		// 
		// cylatroDialogFooter1
		// 
		this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
		this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 471);
		this.cylatroDialogFooter1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
		this.cylatroDialogFooter1.Size = new System.Drawing.Size(968, 48);
		this.cylatroDialogFooter1.TabIndex = 2;
		this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
		// 
		// tlpMain
		// 
		this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 968F));
		this.tlpMain.Controls.Add(this.dataListView1, 0, 0);
		this.tlpMain.Controls.Add(this.gbLog, 0, 1);
		this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tlpMain.Location = new System.Drawing.Point(0, 58);
		this.tlpMain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.tlpMain.Name = "tlpMain";
		this.tlpMain.RowCount = 2;
		this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
		this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
		this.tlpMain.Size = new System.Drawing.Size(968, 413);
		this.tlpMain.TabIndex = 1;
		// 
		// dataListView1
		// 
		this.dataListView1.AllowRearrangingDragAndDrop = false;
		this.dataListView1.AutoSelectAddedItem = true;
		this.dataListView1.AutoSelectFirstItem = true;
		this.dataListView1.AutoSelectNextItemAfterRemoval = true;
		this.dataListView1.CheckBoxes = false;
		this.dataListView1.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
		this.dataListView1.DataMember = "";
		this.dataListView1.DataSource = null;
		this.dataListView1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dataListView1.EditCommand = null;
		this.dataListView1.EmptyListMessage = "Keine Einträge vorhanden.";
		this.dataListView1.Filter = null;
		this.dataListView1.InfoText = null;
		this.dataListView1.IsLoading = false;
		this.dataListView1.Location = new System.Drawing.Point(4, 3);
		this.dataListView1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.dataListView1.MultiSelect = true;
		this.dataListView1.Name = "dataListView1";
		this.dataListView1.RemoveCommand = null;
		this.dataListView1.SelectedItem = null;
		this.dataListView1.Size = new System.Drawing.Size(960, 283);
		this.dataListView1.TabIndex = 0;
		// 
		// gbLog
		// 
		this.gbLog.AutoSize = true;
		this.gbLog.Controls.Add(this.tbLog);
		this.gbLog.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gbLog.Location = new System.Drawing.Point(3, 292);
		this.gbLog.Name = "gbLog";
		this.gbLog.Size = new System.Drawing.Size(962, 118);
		this.gbLog.TabIndex = 1;
		this.gbLog.TabStop = false;
		this.gbLog.Text = "Log-Ausgabe";
		// 
		// tbLog
		// 
		this.tbLog.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tbLog.Location = new System.Drawing.Point(3, 19);
		this.tbLog.Multiline = true;
		this.tbLog.Name = "tbLog";
		this.tbLog.ReadOnly = true;
		this.tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
		this.tbLog.Size = new System.Drawing.Size(956, 96);
		this.tbLog.TabIndex = 0;
		// 
		// XmlPreviewForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.AutoSize = true;
		this.ClientSize = new System.Drawing.Size(968, 519);
		this.Controls.Add(this.tlpMain);
		this.Controls.Add(this.cylatroDialogFooter1);
		this.Controls.Add(this.cylatroDialogHeader1);
		this.Name = "XmlPreviewForm";
		this.Text = "Umsatzvorschau";
		this.tlpMain.ResumeLayout(false);
		this.tlpMain.PerformLayout();
		this.gbLog.ResumeLayout(false);
		this.gbLog.PerformLayout();
		this.ResumeLayout(false);

	}
	#endregion
    #endregion
}

/// <summary>
/// Items and LogEntries are fixed at construction. SyncToDatabase has no body, so saving this view
/// model writes nothing.
/// </summary>
internal sealed class XmlPreviewViewModel : NotificationObject, ICanSaveToDatabase
{
	public XmlPreviewViewModel(XmlPreviewEntryViewModel[] items, IList<string> logEntries)
	{
		Items = items;
		LogEntries = logEntries;
	}

	public XmlPreviewEntryViewModel[] Items { get; }

	public IList<string> LogEntries { get; }

	public void SyncToDatabase()
	{
	}
}
