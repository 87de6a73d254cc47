/*
 * Lets the user switch saving on and choose the template set and the target folder; the controls
 * are bound to a save settings object through the form binder. Setting DataSource hands the object
 * to the binder and sets visibility. InitializeBinding wires the controls and a preview action,
 * and InitializeComponent builds a three-row grid with the preview button in its last column.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Templates;
using melveFen.Forms.Templates.Resources;
using melveFen.Forms.Einstellungen.Ausgabe.Arbeitsplatz.Resources;
using talteNor.Actions;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Ausgabe.Einstellungen;

/// <summary>
/// Settings panel for saving as PDF in the extended output settings (not in the first commit, written from the form that
/// places it and its resources): the check box switches it on, the template set follows it, and the whole control is
/// hidden while no settings object is assigned.
/// </summary>
[ToolboxItem(false)]
internal sealed class AusgabeEinstellungenAuswahlSpeichernControl : privaNix.cylatroUserControl, privaNix.Dialog.IUserControl<AusgabeEinstellungenAuswahlSpeichernControl, AusgabeEinstellungenSpeichern>, ILocalizable
{
    private TableLayoutPanel tlpMain;
    private CheckBox cbIstAktiv;
    private privaNix.Separator separator1;
    private Label lblVorlagenset;
    private ComboBox cmbVorlagenset;
    private Button btnVorschau;
    private Label lblOrdner;
    private SelectFolderTemplateControl ctrlOrdner;

    /// <summary>
    /// The binder runs this action from the preview button; the control adds no handling of its
    /// own, so the host attaches it through ActionVorschau.
    /// </summary>
    private readonly SimpleAction _actionVorschau = new SimpleAction();

    public AusgabeEinstellungenAuswahlSpeichernControl()
    {
        InitializeComponent();
        InitializeLocalizations();
    }

    public ISimpleAction ActionVorschau => _actionVorschau;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public AusgabeEinstellungenSpeichern DataSource
    {
        get => this.GetDataSource();
        set
        {
            this.SetDataSource(value);
            Visible = value != null;
        }
    }

    protected override void InitializeBinding()
    {
        base.InitializeBinding();

        var binder = this.GetBinder();
        binder.Bind(_actionVorschau, btnVorschau);
        binder.Bind(ds => ds.IstAktiv, cbIstAktiv);
        // The template sets come from the object's available sets and are shown by Name.
        binder.Bind<IVorlagenset>(ds => ds.Vorlagenset, cmbVorlagenset, ds => ds.AvailableTemplateSets, nameof(IVorlagenset.Name));
        binder.Bind(ds => ds.Ordner, ctrlOrdner);
        // Everything except the check box, including the preview button and the folder picker, is
        // enabled only while the check box is checked.
        binder.BindEnabled(cbIstAktiv, lblVorlagenset, cmbVorlagenset, btnVorschau, lblOrdner, ctrlOrdner);
    }

    public void InitializeLocalizations()
    {
        cbIstAktiv.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlSpeichernControl_CheckBox_Speichern;
        lblVorlagenset.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlSpeichernControl_Label_Vorlagenset;
        btnVorschau.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlSpeichernControl_Button_Vorschau;
        // The folder label reuses a text from the template resources.
        lblOrdner.Text = TemplatesResources.TemplateFolderDialog_VerzeichnisnameFestlegen;
    }

    /// <summary>
    /// Row 0 holds the check box and separator; row 1 the label, combo box and preview button; row
    /// 2 the folder label and the folder picker across the last two columns. Grid and control
    /// auto-size, so 338 x 52 is only the starting size.
    /// </summary>
    private void InitializeComponent()
    {
        tlpMain = new TableLayoutPanel();
        cbIstAktiv = new CheckBox();
        separator1 = new privaNix.Separator();
        lblVorlagenset = new Label();
        cmbVorlagenset = new ComboBox();
        btnVorschau = new Button();
        lblOrdner = new Label();
        ctrlOrdner = new SelectFolderTemplateControl();
        tlpMain.SuspendLayout();
        SuspendLayout();
        // 
        // tlpMain
        // 
        tlpMain.AutoSize = true;
        tlpMain.ColumnCount = 4;
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlpMain.ColumnStyles.Add(new ColumnStyle());
        tlpMain.Controls.Add(cbIstAktiv, 0, 0);
        tlpMain.Controls.Add(separator1, 2, 0);
        tlpMain.Controls.Add(lblVorlagenset, 1, 1);
        tlpMain.Controls.Add(cmbVorlagenset, 2, 1);
        tlpMain.Controls.Add(btnVorschau, 3, 1);
        tlpMain.Controls.Add(lblOrdner, 1, 2);
        tlpMain.Controls.Add(ctrlOrdner, 2, 2);
        tlpMain.Dock = DockStyle.Fill;
        tlpMain.Name = "tlpMain";
        tlpMain.RowCount = 3;
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.Size = new Size(338, 52);
        tlpMain.TabIndex = 0;
        // 
        // cbIstAktiv
        // 
        cbIstAktiv.AutoSize = true;
        tlpMain.SetColumnSpan(cbIstAktiv, 2);
        cbIstAktiv.Name = "cbIstAktiv";
        cbIstAktiv.TabIndex = 0;
        cbIstAktiv.UseVisualStyleBackColor = true;
        // 
        // separator1
        // 
        separator1.Dock = DockStyle.Fill;
        tlpMain.SetColumnSpan(separator1, 2);
        separator1.Margin = new Padding(0);
        separator1.Name = "separator1";
        separator1.TabIndex = 1;
        // 
        // lblVorlagenset
        // 
        lblVorlagenset.AutoSize = true;
        lblVorlagenset.Dock = DockStyle.Fill;
        lblVorlagenset.Name = "lblVorlagenset";
        lblVorlagenset.TabIndex = 2;
        lblVorlagenset.TextAlign = ContentAlignment.MiddleRight;
        // 
        // cmbVorlagenset
        // 
        cmbVorlagenset.Dock = DockStyle.Fill;
        cmbVorlagenset.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbVorlagenset.FormattingEnabled = true;
        cmbVorlagenset.Name = "cmbVorlagenset";
        cmbVorlagenset.TabIndex = 3;
        // 
        // btnVorschau
        // 
        btnVorschau.Name = "btnVorschau";
        btnVorschau.Size = new Size(75, 23);
        btnVorschau.TabIndex = 4;
        btnVorschau.UseVisualStyleBackColor = true;
        // 
        // lblOrdner
        // 
        lblOrdner.AutoSize = true;
        lblOrdner.Dock = DockStyle.Fill;
        lblOrdner.Name = "lblOrdner";
        lblOrdner.TabIndex = 5;
        lblOrdner.TextAlign = ContentAlignment.MiddleRight;
        // 
        // ctrlOrdner
        // 
        tlpMain.SetColumnSpan(ctrlOrdner, 2);
        ctrlOrdner.Dock = DockStyle.Fill;
        ctrlOrdner.Name = "ctrlOrdner";
        ctrlOrdner.TabIndex = 6;
        // 
        // AusgabeEinstellungenAuswahlSpeichernControl
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        Controls.Add(tlpMain);
        Name = "AusgabeEinstellungenAuswahlSpeichernControl";
        Size = new Size(338, 52);
        tlpMain.ResumeLayout(false);
        tlpMain.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
