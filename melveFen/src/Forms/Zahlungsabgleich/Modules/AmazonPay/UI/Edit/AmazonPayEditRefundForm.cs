/*
 * A Windows Forms dialog shows a reference payment (sender, amount, amount already refunded,
 * remaining amount) and lets the user edit one refund amount and two comments. InitializeBinding
 * connects the data-source properties to the controls. Some go straight to text boxes. The amounts
 * go through private properties, which format a decimal with WaehrungIso and read it back from the
 * text with ParseAmount. The constructor builds the controls first and then replaces the footer
 * buttons. The two actions are made public for callers and are tied to the two buttons, and one
 * read-only flag locks the editable fields.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Properties;
using melveFen.WPF.DialogHeader;
using talteNor.Actions;
using talteNor.Binding;
using privaNix;
using privaNix.Dialog;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.Edit;

/// <summary>
/// Bearbeitung / Erstellung eines Auszahlungsvorgangs
/// </summary>
// ReSharper disable once InconsistentNaming
internal class AmazonPayEditRefundForm : ZaBaseForm, IForm<AmazonPayEditRefundForm, AmazonPayEditRefundDataSource>
{
    /// <summary>
    /// Made public through ActionLiveRefresh and tied to btnLiveLookup in InitializeBinding;
    /// InitializeComponent creates that button with Visible set to false.
    /// </summary>
    private readonly SimpleAction _actLiveRefresh = new();
    /// <summary>
    /// Made public through ActionOpenDashboard and tied to btnOpenDashboard in InitializeBinding.
    /// </summary>
    private readonly SimpleAction _actOpenDashboard = new();

    #region Constructor

    /// <summary>
    /// Erzeugt eine neue Instanz der <see cref="AmazonPayEditRefundForm"/> Klasse.
    /// </summary>
    public AmazonPayEditRefundForm()
    {
        // InitializeComponent creates the components container before the ToolTip that is
        // registered in it, so Dispose can release the tooltip through that container.
        InitializeComponent();
        // This must run after InitializeComponent, because the footer is created there.
        InitializeFooterButtons();
    }

    #endregion

    /// <summary>
    /// Ruft das aktuelle DataSource-Objekt als konfigurierten Typ ab bzw. legt dieses fest.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual AmazonPayEditRefundDataSource DataSource
    {
        // The form has no backing field of its own; the value is stored and read through the
        // GetDataSource and SetDataSource helpers.
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }

    /// <summary>
    /// Gibt die <see cref="ISimpleAction"/> zurück
    /// </summary>
    public ISimpleAction ActionLiveRefresh => _actLiveRefresh;

    /// <summary>
    /// Gibt die <see cref="ISimpleAction"/> zurück
    /// </summary>
    public ISimpleAction ActionOpenDashboard => _actOpenDashboard;

    /// <summary>
    /// Gibt die Währungsangabe der Referenzzahlung zurück
    /// </summary>
    private string WaehrungIso { get; set; }

    /// <summary>
    /// Gibt den Referenzbetrag zurück oder setzt ihn
    /// </summary>
    private decimal ReferenzBetrag
    {
        // The getter re-parses the displayed text, so it depends on the format the setter wrote
        // back.
        get => ParseAmount(tbAmount.Text);
        // The format round-trips through ParseAmount: if the text reads "12,50 EUR", the letters
        // and the space are stripped, and "12,50" parses to 12.50 under a German culture.
        set => tbAmount.Text = new Amount(value, WaehrungIso).ToString();
    }

    /// <summary>
    /// Gibt den erstatteten Referenzbetrag zurück oder setzt ihn
    /// </summary>
    private decimal ReferenzErstattet
    {
        // tbAmountRefunded is read-only in the designer, so only the binder writes this value.
        get => ParseAmount(tbAmountRefunded.Text);
        set => tbAmountRefunded.Text = new Amount(value, WaehrungIso).ToString();
    }

    /// <summary>
    /// Gibt den offenen Referenzbetrag zurück oder setzt ihn
    /// </summary>
    private decimal ReferenzOffen
    {
        // tbAmountRefundable is also read-only, so the remaining amount is display-only like the
        // two above.
        get => ParseAmount(tbAmountRefundable.Text);
        set => tbAmountRefundable.Text = new Amount(value, WaehrungIso).ToString();
    }

    /// <summary>
    /// Gibt den Erstattungsbetrag zurück oder setzt ihn
    /// </summary>
    private decimal BetragErstattung
    {
        // tbAmountRefund is the only amount box the user can type into; text that cannot be read
        // yields 0 here rather than an error.
        get => ParseAmount(tbAmountRefund.Text);
        set => tbAmountRefund.Text = new Amount(value, WaehrungIso).ToString();
    }

    /// <summary>
    /// Gibt an, ob die Felder schreibgeschützt sind
    /// </summary>
    private bool IsReadOnly
    {
        // Read-only state is read from tbComment alone. This holds only while the setter keeps
        // tbComment and tbAmountRefund in step.
        get => !tbComment.Enabled;
        // The chained assignment locks the comment and the refund amount together.
        // tbInternalComment is not touched and stays editable.
        set => tbComment.Enabled = tbAmountRefund.Enabled = !value;
    }

    /// <summary>
    /// Status is display only: txtStatus is created read-only, so only the binder changes this
    /// text.
    /// </summary>
    private string StatusText
    {
        get => txtStatus.Text;
        set
        {
            this.txtStatus.Text = value;
            // The tooltip repeats the status so that text cut off by the field width can still be
            // read in full.
            this.toolTip.SetToolTip(this.txtStatus, value);
        }
    }

    /// <summary>
    /// Parst einen als <see cref="string"/> übergebenen Betrag in einen <see cref="decimal"/> Wert;
    /// ein nicht lesbarer Betrag ergibt 0.
    /// </summary>
    private static decimal ParseAmount(string amount)
    {
        // Entfernt alle bis auf 0-9, Komma, Punkt und Minus
        amount = Regex.Replace(amount ?? string.Empty, @"[^0-9,.\-]", string.Empty);

        // Everything except digits, comma, dot and minus has been stripped, so "-12,50" stays
        // negative. decimal.TryParse uses the current culture: "12,50" gives 12.50 under a German
        // culture but 1250 under an English one, where the comma is a group separator. Text with
        // no digits leaves an empty string, which yields 0.
        return decimal.TryParse(amount, out var result) ? result : 0m;
    }

    /// <summary>
    /// Initialisiert das Databinding
    /// </summary>
    protected override void InitializeBinding()
    {
        // The base binding runs first, so the binder is set up before these field bindings are
        // added.
        base.InitializeBinding();

        // Every Bind call below registers on this one binder.
        RestrictiveObjectBinder<AmazonPayEditRefundForm, AmazonPayEditRefundDataSource> b = this.GetBinder();

        // Plain text fields are bound directly to their control; the decimal amounts are bound
        // through form properties instead, so that formatting and parsing apply.
        b.Bind(ds => ds.ReferenzSender, tbSender);
        // The amount setters below format with WaehrungIso, so it is registered before the four
        // amounts.
        b.Bind(ds => ds.WaehrungIso, ctrl => ctrl.WaehrungIso);
        b.Bind(ds => ds.ReferenzBetrag, ctrl => ctrl.ReferenzBetrag);
        b.Bind(ds => ds.ReferenzBetragErstattet, ctrl => ctrl.ReferenzErstattet);
        b.Bind(ds => ds.ReferenzBetragOffen, ctrl => ctrl.ReferenzOffen);
        b.Bind(ds => ds.BetragErstattung, ctrl => ctrl.BetragErstattung, tbAmountRefund);
        b.Bind(ds => ds.Kommentar, tbComment);
        b.Bind(ds => ds.InternerKommentar, tbInternalComment);
        b.Bind(ds => ds.StatusText, ctrl => ctrl.StatusText);
        // One data-source flag drives the IsReadOnly property, which disables tbComment and
        // tbAmountRefund together.
        b.Bind(ds => ds.IsReadOnly, ctrl => ctrl.IsReadOnly);

        // The actions are tied to the buttons here, so their availability follows the actions
        // rather than the designer settings.
        _actLiveRefresh.Bind(btnLiveLookup);
        _actOpenDashboard.Bind(btnOpenDashboard);
    }

    /// <summary>
    /// Übernimmt alle Lokalisierungen
    /// </summary>
    public void InitializeLocalizations()
    {
    }

    /// <summary>
    /// Initialisiert die Buttons für den Footer
    /// </summary>
    private void InitializeFooterButtons()
    {
        // Clearing first stops designer-defined buttons from showing next to the two added here.
        footer.Buttons.Clear();

        // The Accept item is given an explicit Name; the Cancel item below is not.
        footer.Buttons.Add(new cylatroFooterItem
        {
            Type = cylatroFooterType.Accept,
            Name = "&Speichern"
        });

        footer.Buttons.Add(new cylatroFooterItem
        {
            Type = cylatroFooterType.Cancel
        });
    }

    #region Windows Form Designer generated code

    protected override void Dispose(bool disposing)
    {
        // components is null if InitializeComponent never ran, for example when the constructor
        // threw early.
        if (disposing && (components != null))
        {
            // The ToolTip was built with this container, so disposing it also releases the
            // tooltip.
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// The layout is suspended on every container before the properties are set and resumed at the
    /// end, so layout is not recomputed after each change. The header docks Top, the footer Bottom
    /// and tlpMain Fill. tlpMain is added to Controls first, so it is docked last and takes the
    /// space left between the header and the footer.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();

        this.tlpMain = new TableLayoutPanel();
        this.grbReferencePayment = new GroupBox();
        this.tlpReferencePayment = new TableLayoutPanel();
        this.buttonPanel = new FlowLayoutPanel();
        this.btnLiveLookup = new Button();
        this.btnOpenDashboard = new Button();
        this.lblAmount = new Label();
        this.lblAmountRefunded = new Label();
        this.lblAmountRefundable = new Label();
        this.tbAmount = new TextBox();
        this.tbAmountRefunded = new TextBox();
        this.tbAmountRefundable = new TextBox();
        this.grbSender = new GroupBox();
        this.tbSender = new TextBox();
        this.grpRefund = new GroupBox();
        this.tlpRefund = new TableLayoutPanel();
        this.txtStatus = new TextBox();
        this.lblStatus = new Label();
        this.lbAmountRefund = new Label();
        this.tbAmountRefund = new TextBox();
        this.tlpRefundComment = new TableLayoutPanel();
        this.grpComment = new GroupBox();
        this.tbComment = new TextBox();
        this.grpInternalComment = new GroupBox();
        this.tbInternalComment = new TextBox();
        this.footer = new cylatroDialogFooter();
        this.header = new DialogHeader();
        this.toolTip = new ToolTip(this.components);
        this.tlpMain.SuspendLayout();
        this.grbReferencePayment.SuspendLayout();
        this.tlpReferencePayment.SuspendLayout();
        this.buttonPanel.SuspendLayout();
        this.grbSender.SuspendLayout();
        this.grpRefund.SuspendLayout();
        this.tlpRefund.SuspendLayout();
        this.tlpRefundComment.SuspendLayout();
        this.grpComment.SuspendLayout();
        this.grpInternalComment.SuspendLayout();
        this.SuspendLayout();
        //  
        // tlpMain
        //  
        this.tlpMain.ColumnCount = 1;
        this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tlpMain.Controls.Add(this.grbReferencePayment, 0, 0);
        this.tlpMain.Controls.Add(this.grpRefund, 0, 1);
        this.tlpMain.Dock = DockStyle.Fill;
        this.tlpMain.Location = new System.Drawing.Point(0, 50);
        this.tlpMain.Name = "tlpMain";
        this.tlpMain.RowCount = 3;
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tlpMain.Size = new System.Drawing.Size(766, 351);
        this.tlpMain.TabIndex = 0;
        //  
        // grbReferencePayment
        //  
        this.grbReferencePayment.AutoSize = true;
        this.grbReferencePayment.Controls.Add(this.tlpReferencePayment);
        this.grbReferencePayment.Dock = DockStyle.Fill;
        this.grbReferencePayment.Location = new System.Drawing.Point(3, 3);
        this.grbReferencePayment.Name = "grbReferencePayment";
        this.grbReferencePayment.Size = new System.Drawing.Size(760, 149);
        this.grbReferencePayment.TabIndex = 0;
        this.grbReferencePayment.TabStop = false;
        this.grbReferencePayment.Text = "Referenz: Zahlungseingang";
        //  
        // tlpReferencePayment
        //  
        this.tlpReferencePayment.AutoSize = true;
        this.tlpReferencePayment.ColumnCount = 3;
        this.tlpReferencePayment.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tlpReferencePayment.ColumnStyles.Add(new ColumnStyle());
        this.tlpReferencePayment.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
        this.tlpReferencePayment.Controls.Add(this.buttonPanel, 0, 3);
        this.tlpReferencePayment.Controls.Add(this.lblAmount, 1, 0);
        this.tlpReferencePayment.Controls.Add(this.lblAmountRefunded, 1, 1);
        this.tlpReferencePayment.Controls.Add(this.lblAmountRefundable, 1, 2);
        this.tlpReferencePayment.Controls.Add(this.tbAmount, 2, 0);
        this.tlpReferencePayment.Controls.Add(this.tbAmountRefunded, 2, 1);
        this.tlpReferencePayment.Controls.Add(this.tbAmountRefundable, 2, 2);
        this.tlpReferencePayment.Controls.Add(this.grbSender, 0, 0);
        this.tlpReferencePayment.Dock = DockStyle.Fill;
        this.tlpReferencePayment.Location = new System.Drawing.Point(3, 19);
        this.tlpReferencePayment.Name = "tlpReferencePayment";
        this.tlpReferencePayment.RowCount = 4;
        this.tlpReferencePayment.RowStyles.Add(new RowStyle());
        this.tlpReferencePayment.RowStyles.Add(new RowStyle());
        this.tlpReferencePayment.RowStyles.Add(new RowStyle());
        this.tlpReferencePayment.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        this.tlpReferencePayment.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tlpReferencePayment.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tlpReferencePayment.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tlpReferencePayment.Size = new System.Drawing.Size(754, 127);
        this.tlpReferencePayment.TabIndex = 0;
        //  
        // buttonPanel
        //  
        this.buttonPanel.AutoSize = true;
        this.tlpReferencePayment.SetColumnSpan(this.buttonPanel, 3);
        this.buttonPanel.Controls.Add(this.btnLiveLookup);
        this.buttonPanel.Controls.Add(this.btnOpenDashboard);
        this.buttonPanel.Dock = DockStyle.Fill;
        this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
        this.buttonPanel.Location = new System.Drawing.Point(3, 90);
        this.buttonPanel.Name = "buttonPanel";
        this.buttonPanel.Size = new System.Drawing.Size(748, 34);
        this.buttonPanel.TabIndex = 7;
        //  
        // btnLiveLookup
        //  
        this.btnLiveLookup.AutoSize = true;
        this.btnLiveLookup.Cursor = Cursors.Default;
        this.btnLiveLookup.Dock = DockStyle.Right;
        this.btnLiveLookup.Location = new System.Drawing.Point(602, 3);
        this.btnLiveLookup.Name = "btnLiveLookup";
        this.btnLiveLookup.Size = new System.Drawing.Size(143, 25);
        this.btnLiveLookup.TabIndex = 1;
        this.btnLiveLookup.Text = "Live-Daten aktualisieren";
        this.btnLiveLookup.UseVisualStyleBackColor = true;
        this.btnLiveLookup.Visible = false;
        //  
        // btnOpenDashboard
        //  
        this.btnOpenDashboard.AutoSize = true;
        this.btnOpenDashboard.Cursor = Cursors.Default;
        this.btnOpenDashboard.Dock = DockStyle.Right;
        this.btnOpenDashboard.Location = new System.Drawing.Point(453, 3);
        this.btnOpenDashboard.Name = "btnOpenDashboard";
        this.btnOpenDashboard.Size = new System.Drawing.Size(143, 25);
        this.btnOpenDashboard.TabIndex = 0;
        this.btnOpenDashboard.Text = "Live-Daten einsehen";
        this.toolTip.SetToolTip(this.btnOpenDashboard, "Öffnet die Transaktion im Amazon-Seller-Central");
        this.btnOpenDashboard.UseVisualStyleBackColor = true;
        //  
        // lblAmount
        //  
        this.lblAmount.AutoSize = true;
        this.lblAmount.Dock = DockStyle.Fill;
        this.lblAmount.Location = new System.Drawing.Point(560, 0);
        this.lblAmount.Name = "lblAmount";
        this.lblAmount.Size = new System.Drawing.Size(91, 29);
        this.lblAmount.TabIndex = 1;
        this.lblAmount.Text = "Betrag:";
        this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //  
        // lblAmountRefunded
        //  
        this.lblAmountRefunded.AutoSize = true;
        this.lblAmountRefunded.Dock = DockStyle.Fill;
        this.lblAmountRefunded.Location = new System.Drawing.Point(560, 29);
        this.lblAmountRefunded.Name = "lblAmountRefunded";
        this.lblAmountRefunded.Size = new System.Drawing.Size(91, 29);
        this.lblAmountRefunded.TabIndex = 3;
        this.lblAmountRefunded.Text = "bereits erstattet:";
        this.lblAmountRefunded.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //  
        // lblAmountRefundable
        //  
        this.lblAmountRefundable.AutoSize = true;
        this.lblAmountRefundable.Dock = DockStyle.Fill;
        this.lblAmountRefundable.Location = new System.Drawing.Point(560, 58);
        this.lblAmountRefundable.Name = "lblAmountRefundable";
        this.lblAmountRefundable.Size = new System.Drawing.Size(91, 29);
        this.lblAmountRefundable.TabIndex = 5;
        this.lblAmountRefundable.Text = "Restbetrag:";
        this.lblAmountRefundable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //  
        // tbAmount
        //  
        this.tbAmount.Dock = DockStyle.Fill;
        this.tbAmount.Location = new System.Drawing.Point(657, 3);
        this.tbAmount.Name = "tbAmount";
        this.tbAmount.ReadOnly = true;
        this.tbAmount.Size = new System.Drawing.Size(94, 23);
        this.tbAmount.TabIndex = 2;
        this.tbAmount.TextAlign = HorizontalAlignment.Right;
        this.toolTip.SetToolTip(this.tbAmount, "Betrag des Zahlungseingangs");
        //  
        // tbAmountRefunded
        //  
        this.tbAmountRefunded.Dock = DockStyle.Fill;
        this.tbAmountRefunded.Location = new System.Drawing.Point(657, 32);
        this.tbAmountRefunded.Name = "tbAmountRefunded";
        this.tbAmountRefunded.ReadOnly = true;
        this.tbAmountRefunded.Size = new System.Drawing.Size(94, 23);
        this.tbAmountRefunded.TabIndex = 4;
        this.tbAmountRefunded.TextAlign = HorizontalAlignment.Right;
        this.toolTip.SetToolTip(this.tbAmountRefunded, "Bereits erstatteter Betrag des Zehalungseingangs");
        //  
        // tbAmountRefundable
        //  
        this.tbAmountRefundable.Dock = DockStyle.Fill;
        this.tbAmountRefundable.Location = new System.Drawing.Point(657, 61);
        this.tbAmountRefundable.Name = "tbAmountRefundable";
        this.tbAmountRefundable.ReadOnly = true;
        this.tbAmountRefundable.Size = new System.Drawing.Size(94, 23);
        this.tbAmountRefundable.TabIndex = 6;
        this.tbAmountRefundable.TextAlign = HorizontalAlignment.Right;
        this.toolTip.SetToolTip(this.tbAmountRefundable, "Maximaler noch zu erstattender Betrag des Zahlungseingangs");
        //  
        // grbSender
        //  
        this.grbSender.AutoSize = true;
        this.grbSender.Controls.Add(this.tbSender);
        this.grbSender.Dock = DockStyle.Fill;
        this.grbSender.Location = new System.Drawing.Point(3, 3);
        this.grbSender.Name = "grbSender";
        this.tlpReferencePayment.SetRowSpan(this.grbSender, 3);
        this.grbSender.Size = new System.Drawing.Size(551, 81);
        this.grbSender.TabIndex = 0;
        this.grbSender.TabStop = false;
        this.grbSender.Text = "Sender";
        //  
        // tbSender
        //  
        this.tbSender.Dock = DockStyle.Fill;
        this.tbSender.Location = new System.Drawing.Point(3, 19);
        this.tbSender.Multiline = true;
        this.tbSender.Name = "tbSender";
        this.tbSender.ReadOnly = true;
        this.tbSender.Size = new System.Drawing.Size(545, 59);
        this.tbSender.TabIndex = 0;
        this.toolTip.SetToolTip(this.tbSender, "Sender des Zahlungseingangs");
        //  
        // grpRefund
        //  
        this.grpRefund.AutoSize = true;
        this.grpRefund.Controls.Add(this.tlpRefund);
        this.grpRefund.Dock = DockStyle.Fill;
        this.grpRefund.Location = new System.Drawing.Point(3, 158);
        this.grpRefund.Name = "grpRefund";
        this.grpRefund.Size = new System.Drawing.Size(760, 157);
        this.grpRefund.TabIndex = 1;
        this.grpRefund.TabStop = false;
        this.grpRefund.Text = "Auszahlung";
        //  
        // tlpRefund
        //  
        this.tlpRefund.AutoSize = true;
        this.tlpRefund.ColumnCount = 4;
        this.tlpRefund.ColumnStyles.Add(new ColumnStyle());
        this.tlpRefund.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tlpRefund.ColumnStyles.Add(new ColumnStyle());
        this.tlpRefund.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
        this.tlpRefund.Controls.Add(this.txtStatus, 1, 0);
        this.tlpRefund.Controls.Add(this.lblStatus, 0, 0);
        this.tlpRefund.Controls.Add(this.lbAmountRefund, 2, 0);
        this.tlpRefund.Controls.Add(this.tbAmountRefund, 3, 0);
        this.tlpRefund.Controls.Add(this.tlpRefundComment, 0, 1);
        this.tlpRefund.Dock = DockStyle.Fill;
        this.tlpRefund.Location = new System.Drawing.Point(3, 19);
        this.tlpRefund.Name = "tlpRefund";
        this.tlpRefund.RowCount = 3;
        this.tlpRefund.RowStyles.Add(new RowStyle());
        this.tlpRefund.RowStyles.Add(new RowStyle());
        this.tlpRefund.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tlpRefund.Size = new System.Drawing.Size(754, 135);
        this.tlpRefund.TabIndex = 0;
        //  
        // txtStatus
        //  
        this.txtStatus.Dock = DockStyle.Fill;
        this.txtStatus.Location = new System.Drawing.Point(51, 3);
        this.txtStatus.Name = "txtStatus";
        this.txtStatus.ReadOnly = true;
        this.txtStatus.Size = new System.Drawing.Size(491, 23);
        this.txtStatus.TabIndex = 1;
        this.txtStatus.TextAlign = HorizontalAlignment.Right;
        //  
        // lblStatus
        //  
        this.lblStatus.AutoSize = true;
        this.lblStatus.Dock = DockStyle.Fill;
        this.lblStatus.Location = new System.Drawing.Point(3, 0);
        this.lblStatus.Name = "lblStatus";
        this.lblStatus.Size = new System.Drawing.Size(42, 29);
        this.lblStatus.TabIndex = 0;
        this.lblStatus.Text = "Status:";
        this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //  
        // lbAmountRefund
        //  
        this.lbAmountRefund.AutoSize = true;
        this.lbAmountRefund.Dock = DockStyle.Fill;
        this.lbAmountRefund.Location = new System.Drawing.Point(548, 0);
        this.lbAmountRefund.Name = "lbAmountRefund";
        this.lbAmountRefund.Size = new System.Drawing.Size(103, 29);
        this.lbAmountRefund.TabIndex = 2;
        this.lbAmountRefund.Text = "Erstattungsbetrag:";
        this.lbAmountRefund.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //  
        // tbAmountRefund
        //  
        this.tbAmountRefund.Location = new System.Drawing.Point(657, 3);
        this.tbAmountRefund.Name = "tbAmountRefund";
        this.tbAmountRefund.Size = new System.Drawing.Size(94, 23);
        this.tbAmountRefund.TabIndex = 3;
        this.tbAmountRefund.TextAlign = HorizontalAlignment.Right;
        this.toolTip.SetToolTip(this.tbAmountRefund, "Betrag der Auszahlung");
        //  
        // tlpRefundComment
        //  
        this.tlpRefundComment.ColumnCount = 1;
        this.tlpRefund.SetColumnSpan(this.tlpRefundComment, 4);
        this.tlpRefundComment.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tlpRefundComment.Controls.Add(this.grpComment, 0, 0);
        this.tlpRefundComment.Controls.Add(this.grpInternalComment, 0, 1);
        this.tlpRefundComment.Dock = DockStyle.Fill;
        this.tlpRefundComment.Location = new System.Drawing.Point(3, 32);
        this.tlpRefundComment.Name = "tlpRefundComment";
        this.tlpRefundComment.RowCount = 3;
        this.tlpRefund.SetRowSpan(this.tlpRefundComment, 2);
        this.tlpRefundComment.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
        this.tlpRefundComment.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
        this.tlpRefundComment.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tlpRefundComment.Size = new System.Drawing.Size(748, 100);
        this.tlpRefundComment.TabIndex = 2;
        //  
        // grpComment
        //  
        this.grpComment.Controls.Add(this.tbComment);
        this.grpComment.Dock = DockStyle.Fill;
        this.grpComment.Location = new System.Drawing.Point(3, 3);
        this.grpComment.Name = "grpComment";
        this.grpComment.Size = new System.Drawing.Size(742, 44);
        this.grpComment.TabIndex = 0;
        this.grpComment.TabStop = false;
        this.grpComment.Text = "Kommentar / Hinweis für Empfänger";
        //  
        // tbComment
        //  
        this.tbComment.Dock = DockStyle.Fill;
        this.tbComment.Location = new System.Drawing.Point(3, 19);
        this.tbComment.Name = "tbComment";
        this.tbComment.Size = new System.Drawing.Size(736, 23);
        this.tbComment.TabIndex = 0;
        this.toolTip.SetToolTip(this.tbComment, "Kommentar / Hinweis für den Empfänger");
        //  
        // grpInternalComment
        //  
        this.grpInternalComment.Controls.Add(this.tbInternalComment);
        this.grpInternalComment.Dock = DockStyle.Fill;
        this.grpInternalComment.Location = new System.Drawing.Point(3, 53);
        this.grpInternalComment.Name = "grpInternalComment";
        this.grpInternalComment.Size = new System.Drawing.Size(742, 44);
        this.grpInternalComment.TabIndex = 1;
        this.grpInternalComment.TabStop = false;
        this.grpInternalComment.Text = "Interner Kommentar";
        //  
        // tbInternalComment
        //  
        this.tbInternalComment.Dock = DockStyle.Fill;
        this.tbInternalComment.Location = new System.Drawing.Point(3, 19);
        this.tbInternalComment.Name = "tbInternalComment";
        this.tbInternalComment.Size = new System.Drawing.Size(736, 23);
        this.tbInternalComment.TabIndex = 0;
        this.toolTip.SetToolTip(this.tbInternalComment, "Interner Kommentar");
        //  
        // footer
        //  
        this.footer.BackColor = System.Drawing.SystemColors.Control;
        this.footer.Dock = DockStyle.Bottom;
        this.footer.Location = new System.Drawing.Point(0, 401);
        this.footer.Name = "footer";
        this.footer.Size = new System.Drawing.Size(766, 42);
        this.footer.TabIndex = 2;
        this.footer.Text = "cylatroDialogFooter1";
        //  
        // header
        //  
        this.header.Dock = DockStyle.Top;
        this.header.HeaderDescription = "Hier können Sie eine Rückzahlung über den Zahlungsanbieter Mollie bearbeiten";
        this.header.HeaderTitle = "AmazonPay: Auszahlung bearbeiten";
        this.header.HotlinkTitle = null;
        this.header.HotlinkUrl = null;
        this.header.IconImage = melveFen.Properties.Resources.jtlicon;
        this.header.Location = new System.Drawing.Point(0, 0);
        this.header.Margin = new Padding(4, 3, 4, 3);
        this.header.MaximumSize = new System.Drawing.Size(4667, 58);
        this.header.Name = "header";
        this.header.Size = new System.Drawing.Size(766, 50);
        this.header.TabIndex = 0;
        //  
        // AmazonPayEditRefundForm
        //  
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(766, 443);
        this.Controls.Add(this.tlpMain);
        this.Controls.Add(this.footer);
        this.Controls.Add(this.header);
        this.MinimumSize = new System.Drawing.Size(600, 400);
        this.Name = "AmazonPayEditRefundForm";
        this.Text = "AmazonPay: Auszahlung bearbeiten";
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        this.grbReferencePayment.ResumeLayout(false);
        this.grbReferencePayment.PerformLayout();
        this.tlpReferencePayment.ResumeLayout(false);
        this.tlpReferencePayment.PerformLayout();
        this.buttonPanel.ResumeLayout(false);
        this.buttonPanel.PerformLayout();
        this.grbSender.ResumeLayout(false);
        this.grbSender.PerformLayout();
        this.grpRefund.ResumeLayout(false);
        this.grpRefund.PerformLayout();
        this.tlpRefund.ResumeLayout(false);
        this.tlpRefund.PerformLayout();
        this.tlpRefundComment.ResumeLayout(false);
        this.grpComment.ResumeLayout(false);
        this.grpComment.PerformLayout();
        this.grpInternalComment.ResumeLayout(false);
        this.grpInternalComment.PerformLayout();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Created in InitializeComponent and disposed in Dispose; null until InitializeComponent has
    /// run.
    /// </summary>
    private IContainer components;
    private DialogHeader header;
    private cylatroDialogFooter footer;
    private TableLayoutPanel tlpMain;
    private GroupBox grbReferencePayment;
    private TableLayoutPanel tlpReferencePayment;
    private Label lblAmount;
    private Label lblAmountRefunded;
    private Label lblAmountRefundable;
    private TextBox tbAmount;
    private TextBox tbAmountRefunded;
    private TextBox tbAmountRefundable;
    private GroupBox grbSender;
    private TextBox tbSender;
    private GroupBox grpRefund;
    private TableLayoutPanel tlpRefund;
    private Label lbAmountRefund;
    private TextBox tbAmountRefund;
    private TableLayoutPanel tlpRefundComment;
    private GroupBox grpComment;
    private TextBox tbComment;
    private GroupBox grpInternalComment;
    private TextBox tbInternalComment;
    private FlowLayoutPanel buttonPanel;
    private Button btnLiveLookup;
    private Button btnOpenDashboard;
    private Label lblStatus;
    /// <summary>
    /// Read through StatusText, which also copies the text into its tooltip.
    /// </summary>
    private TextBox txtStatus;
    private ToolTip toolTip;

    #endregion
}
