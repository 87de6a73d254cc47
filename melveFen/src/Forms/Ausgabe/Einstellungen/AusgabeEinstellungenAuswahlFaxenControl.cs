/*
 * A WinForms panel edits one fax output settings object: a checkbox for IstAktiv, a fax device
 * list, a template set list and a preview button. Assigning DataSource hands the object to the
 * binder, and InitializeBinding ties each control to a property or action through that binder. A
 * null DataSource hides the panel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.Ausgabe.Arbeitsplatz.Resources;
using talteNor.Actions;
using CYLATRO.Ausgabe;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Ausgabe.Contracts;

namespace melveFen.Forms.Ausgabe.Einstellungen;

[ToolboxItem(false)]
internal sealed class AusgabeEinstellungenAuswahlFaxenControl : privaNix.cylatroUserControl, privaNix.Dialog.IUserControl<AusgabeEinstellungenAuswahlFaxenControl, AusgabeEinstellungenFaxen>, ILocalizable
{
    private IContainer components;
    private TableLayoutPanel tlpMain;
    private Label lblVorlagenset;
    private Label lblDrucker;
    private ErrorProvider errorProvider1;
    private TableLayoutPanel tableLayoutPanel1;
    private privaNix.Separator separator1;
    private CheckBox cbIstAktiv;
    private Button btnVorschau;
    private ComboBox cmbVorlagenset;
    private ComboBox cmbDrucker;

    /// <summary>
    /// Callers see this only through ActionVorschau as ISimpleAction; the binder attaches it to
    /// btnVorschau.
    /// </summary>
    private readonly SimpleAction _actionVorschau = new SimpleAction();

    public AusgabeEinstellungenAuswahlFaxenControl()
    {
        InitializeComponent();
        // Must follow InitializeComponent: the controls exist only after it, and this replaces the
        // designer's fixed texts.
        InitializeLocalizations();
    }

    public ISimpleAction ActionVorschau => _actionVorschau;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public AusgabeEinstellungenFaxen DataSource
    {
        get => this.GetDataSource();
        set
        {
            this.SetDataSource(value);
            // Runs after SetDataSource. Assigning null hides the whole panel; any non-null
            // settings object shows it.
            Visible = value != null;
        }
    }

    protected override void InitializeBinding()
    {
        base.InitializeBinding();

        var binder = this.GetBinder();
        binder.Bind( _actionVorschau, btnVorschau );
        // The selection maps to Fax, the items come from VerfügbareFaxdrucker, and each entry
        // displays Drucker.Name.
        binder.Bind<Drucker>( ds => ds.Fax, cmbDrucker, ds => ds.VerfügbareFaxdrucker, nameof( Drucker.Name ) );
        binder.Bind( ds => ds.IstAktiv, cbIstAktiv );
        binder.Bind<IVorlagenset>( ds => ds.Vorlagenset, cmbVorlagenset, ds => ds.AvailableTemplateSets,
            nameof( IVorlagenset.Name ) );
        
        // The checkbox is passed first, then both labels and both combo boxes; btnVorschau is not
        // in the list.
        binder.BindEnabled( cbIstAktiv, cmbDrucker, lblVorlagenset, lblDrucker, cmbVorlagenset );
    }

    public void InitializeLocalizations()
    {
        lblDrucker.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlFaxenControl_Label_Faxgeraet;
        lblVorlagenset.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlFaxenControl_Label_Vorlagenset;
        cbIstAktiv.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlFaxenControl_CheckBox_Faxen;
        btnVorschau.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlFaxenControl_Button_Vorschau;
    }

    protected override void Dispose( bool disposing )
    {
        if ( disposing && components != null )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    /// <summary>
    /// tlpMain has four columns: a 20 px indent, 110 px labels, stretching combo boxes and an
    /// auto-sized preview column. Row 0 holds the checkbox and separator across all columns.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        lblDrucker = new Label();
        lblVorlagenset = new Label();
        tlpMain = new TableLayoutPanel();
        tableLayoutPanel1 = new TableLayoutPanel();
        separator1 = new privaNix.Separator();
        cbIstAktiv = new CheckBox();
        btnVorschau = new Button();
        cmbVorlagenset = new ComboBox();
        cmbDrucker = new ComboBox();
        errorProvider1 = new ErrorProvider( components );
        tlpMain.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        ( (ISupportInitialize)errorProvider1 ).BeginInit();
        SuspendLayout();
        // 
        // lblDrucker
        // 
        lblDrucker.AutoSize = true;
        lblDrucker.Dock = DockStyle.Fill;
        lblDrucker.Location = new Point( 23, 52 );
        lblDrucker.Name = "lblDrucker";
        lblDrucker.Size = new Size( 104, 27 );
        lblDrucker.TabIndex = 2;
        lblDrucker.Text = "Fa&xgerät:";
        lblDrucker.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lblVorlagenset
        // 
        lblVorlagenset.AutoSize = true;
        lblVorlagenset.Dock = DockStyle.Fill;
        lblVorlagenset.Location = new Point( 23, 23 );
        lblVorlagenset.Name = "lblVorlagenset";
        tlpMain.SetRowSpan( lblVorlagenset, 3 );
        lblVorlagenset.Size = new Size( 104, 29 );
        lblVorlagenset.TabIndex = 1;
        lblVorlagenset.Text = "&Vorlagenset:";
        lblVorlagenset.TextAlign = ContentAlignment.MiddleRight;
        // 
        // tlpMain
        // 
        tlpMain.AutoSize = true;
        tlpMain.ColumnCount = 4;
        tlpMain.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 20F ) );
        tlpMain.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 110F ) );
        tlpMain.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
        tlpMain.ColumnStyles.Add( new ColumnStyle() );
        tlpMain.Controls.Add( lblVorlagenset, 1, 1 );
        tlpMain.Controls.Add( lblDrucker, 1, 4 );
        tlpMain.Controls.Add( tableLayoutPanel1, 0, 0 );
        tlpMain.Controls.Add( btnVorschau, 3, 1 );
        tlpMain.Controls.Add( cmbVorlagenset, 2, 2 );
        tlpMain.Controls.Add( cmbDrucker, 2, 4 );
        tlpMain.Dock = DockStyle.Fill;
        tlpMain.Location = new Point( 0, 0 );
        tlpMain.Name = "tlpMain";
        tlpMain.RowCount = 5;
        tlpMain.RowStyles.Add( new RowStyle() );
        tlpMain.RowStyles.Add( new RowStyle() );
        tlpMain.RowStyles.Add( new RowStyle() );
        tlpMain.RowStyles.Add( new RowStyle() );
        tlpMain.RowStyles.Add( new RowStyle() );
        tlpMain.Size = new Size( 338, 79 );
        tlpMain.TabIndex = 0;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.ColumnCount = 2;
        tlpMain.SetColumnSpan( tableLayoutPanel1, 4 );
        tableLayoutPanel1.ColumnStyles.Add( new ColumnStyle() );
        tableLayoutPanel1.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
        tableLayoutPanel1.Controls.Add( separator1, 1, 0 );
        tableLayoutPanel1.Controls.Add( cbIstAktiv, 0, 0 );
        tableLayoutPanel1.Dock = DockStyle.Top;
        tableLayoutPanel1.Location = new Point( 0, 0 );
        tableLayoutPanel1.Margin = new Padding( 0 );
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 1;
        tableLayoutPanel1.RowStyles.Add( new RowStyle( SizeType.Percent, 100F ) );
        tableLayoutPanel1.Size = new Size( 338, 23 );
        tableLayoutPanel1.TabIndex = 6;
        // 
        // separator1
        // 
        separator1.AutoSize = true;
        separator1.Dock = DockStyle.Fill;
        separator1.Location = new Point( 61, 0 );
        separator1.Margin = new Padding( 0 );
        separator1.Name = "separator1";
        separator1.Size = new Size( 277, 23 );
        separator1.TabIndex = 2;
        // 
        // cbIstAktiv
        // 
        cbIstAktiv.AutoSize = true;
        cbIstAktiv.Dock = DockStyle.Fill;
        cbIstAktiv.Location = new Point( 3, 3 );
        cbIstAktiv.Name = "cbIstAktiv";
        cbIstAktiv.Size = new Size( 55, 17 );
        cbIstAktiv.TabIndex = 0;
        cbIstAktiv.Text = "F&axen";
        cbIstAktiv.UseVisualStyleBackColor = true;
        // 
        // btnVorschau
        // 
        btnVorschau.Dock = DockStyle.Fill;
        btnVorschau.Location = new Point( 260, 26 );
        btnVorschau.Name = "btnVorschau";
        tlpMain.SetRowSpan( btnVorschau, 3 );
        btnVorschau.Size = new Size( 75, 23 );
        btnVorschau.TabIndex = 5;
        btnVorschau.Text = "Vorschau";
        btnVorschau.UseVisualStyleBackColor = true;
        // 
        // cmbVorlagenset
        // 
        cmbVorlagenset.Dock = DockStyle.Fill;
        cmbVorlagenset.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbVorlagenset.FormattingEnabled = true;
        cmbVorlagenset.Location = new Point( 133, 27 );
        cmbVorlagenset.Margin = new Padding( 3, 0, 3, 0 );
        cmbVorlagenset.Name = "cmbVorlagenset";
        cmbVorlagenset.Size = new Size( 121, 21 );
        cmbVorlagenset.TabIndex = 7;
        // 
        // cmbDrucker
        // 
        tlpMain.SetColumnSpan( cmbDrucker, 2 );
        cmbDrucker.Dock = DockStyle.Fill;
        cmbDrucker.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbDrucker.FormattingEnabled = true;
        cmbDrucker.Location = new Point( 133, 55 );
        cmbDrucker.Name = "cmbDrucker";
        cmbDrucker.Size = new Size( 202, 21 );
        cmbDrucker.TabIndex = 8;
        // 
        // errorProvider1
        // 
        errorProvider1.ContainerControl = this;
        // 
        // AusgabeEinstellungenAuswahlFaxenControl
        // 
        AutoScaleDimensions = new SizeF( 6F, 13F );
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        Controls.Add( tlpMain );
        Name = "AusgabeEinstellungenFaxenControl";
        Size = new Size( 338, 79 );
        tlpMain.ResumeLayout( false );
        tlpMain.PerformLayout();
        tableLayoutPanel1.ResumeLayout( false );
        tableLayoutPanel1.PerformLayout();
        ( (ISupportInitialize)errorProvider1 ).EndInit();
        ResumeLayout( false );
        PerformLayout();
    }
}
