using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.Actions;
using melveFen.Forms.Binder;
using privaNix.Dialog;
using melveFen.Forms.Einstellungen.Resources;

namespace melveFen.Forms.Einstellungen.Globale.LLEinstellungen;

partial class AllgemeineEinstellungen
{
    private talteNor.Actions.SimpleAction _durchsuchen;
    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private GroupBox gbLogDebug;
    private TableLayoutPanel tableLayoutPanel3;
    private Label lblPfad;
    private Button btnDurchsuchen;
    private GroupBox gbBildoptionen;
    private TableLayoutPanel tableLayoutPanel2;
    private Label lblHinweis;
    private TextBox tbPfad;
    private Label label3;
    private ErrorProvider errorProvider1;
    private CheckBox cbDebugErzwingen;
    private CheckBox cbKeineBilderLaden;
    private CheckBox cbUseEnglishVariable;

    public ISimpleAction Durchsuchen => _durchsuchen;

    public void InitializeLocalizations()
    {
        gbLogDebug.Text = GlobaleEinstellungenResources.TapPage_AllgemeineEinstellungen_GroupBox_Log_Debug_Optionen;
        lblPfad.Text = GlobaleEinstellungenResources.TapPage_AllgemeineEinstellungen_Label_Pfad_Debug_Protokolle;
        btnDurchsuchen.Text = GlobaleEinstellungenResources.TapPage_AllgemeineEinstellungen_Button_Durchsuchen;
        label3.Text = GlobaleEinstellungenResources.TapPage_AllgemeineEinstellungen_Label_Hinweis_Debug_Erzwingen;
        gbBildoptionen.Text = GlobaleEinstellungenResources.TapPage_AllgemeineEinstellungen_GroupBox_Bildoptionen;
        lblHinweis.Text = GlobaleEinstellungenResources.TapPage_AllgemeineEinstellungen_Label_Hinweis;
        cbKeineBilderLaden.Text = GlobaleEinstellungenResources.TapPage_AllgemeineEinstellungen_CheckBox_Keine_Bilder_Laden;
        cbDebugErzwingen.Text = GlobaleEinstellungenResources.TapPage_AllgemeineEinstellungen_CheckBox_Debug_Erzwingen;
        cbUseEnglishVariable.Text = GlobaleEinstellungenResources.TapPage_AllgemeineEinstellungen_CheckBox_Englische_Variablen_Verwenden;
    }

    protected override void InitializeBinding()
    {
        this.GetBinder().Bind(data => data.Pfad, tbPfad);
        this.GetBinder().Bind(data => data.DebugErzwingen, cbDebugErzwingen);
        this.GetBinder().Bind(data => data.KeineBilderLaden, cbKeineBilderLaden);
        this.GetBinder().Bind(data => data.UseEnglishVariable, cbUseEnglishVariable);
        _durchsuchen = new SimpleAction();
        _durchsuchen.Bind(btnDurchsuchen);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(AllgemeineEinstellungen));
        tableLayoutPanel1 = new TableLayoutPanel();
        gbLogDebug = new GroupBox();
        tableLayoutPanel3 = new TableLayoutPanel();
        lblPfad = new Label();
        btnDurchsuchen = new Button();
        tbPfad = new TextBox();
        label3 = new Label();
        cbDebugErzwingen = new CheckBox();
        gbBildoptionen = new GroupBox();
        tableLayoutPanel2 = new TableLayoutPanel();
        cbKeineBilderLaden = new CheckBox();
        lblHinweis = new Label();
        errorProvider1 = new ErrorProvider(components);
        cbUseEnglishVariable = new CheckBox();
        tableLayoutPanel1.SuspendLayout();
        gbLogDebug.SuspendLayout();
        tableLayoutPanel3.SuspendLayout();
        gbBildoptionen.SuspendLayout();
        tableLayoutPanel2.SuspendLayout();
        ((ISupportInitialize)errorProvider1).BeginInit();
        SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.ColumnCount = 1;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Controls.Add(gbLogDebug, 0, 1);
        tableLayoutPanel1.Controls.Add(gbBildoptionen, 0, 0);
        tableLayoutPanel1.Controls.Add(lblHinweis, 0, 3);
        tableLayoutPanel1.Controls.Add(cbUseEnglishVariable, 0, 2);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new Point(0, 0);
        tableLayoutPanel1.Margin = new Padding(4, 4, 4, 4);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 4;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.Size = new Size(827, 338);
        tableLayoutPanel1.TabIndex = 0;
        // 
        // gbLogDebug
        // 
        gbLogDebug.AutoSize = true;
        gbLogDebug.Controls.Add(tableLayoutPanel3);
        gbLogDebug.Dock = DockStyle.Fill;
        gbLogDebug.Location = new Point(4, 116);
        gbLogDebug.Margin = new Padding(4, 4, 4, 4);
        gbLogDebug.Name = "gbLogDebug";
        gbLogDebug.Padding = new Padding(4, 4, 4, 4);
        gbLogDebug.Size = new Size(819, 104);
        gbLogDebug.TabIndex = 3;
        gbLogDebug.TabStop = false;
        gbLogDebug.Text = "Log und Debug-Optionen";
        // 
        // tableLayoutPanel3
        // 
        tableLayoutPanel3.ColumnCount = 3;
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel3.Controls.Add(lblPfad, 0, 0);
        tableLayoutPanel3.Controls.Add(btnDurchsuchen, 2, 0);
        tableLayoutPanel3.Controls.Add(tbPfad, 1, 1);
        tableLayoutPanel3.Controls.Add(label3, 0, 4);
        tableLayoutPanel3.Controls.Add(cbDebugErzwingen, 0, 3);
        tableLayoutPanel3.Dock = DockStyle.Fill;
        tableLayoutPanel3.Location = new Point(4, 19);
        tableLayoutPanel3.Margin = new Padding(4, 4, 4, 4);
        tableLayoutPanel3.Name = "tableLayoutPanel3";
        tableLayoutPanel3.RowCount = 6;
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel3.Size = new Size(811, 81);
        tableLayoutPanel3.TabIndex = 0;
        // 
        // lblPfad
        // 
        lblPfad.AutoSize = true;
        lblPfad.Dock = DockStyle.Fill;
        lblPfad.Location = new Point(27, 0);
        lblPfad.Margin = new Padding(27, 0, 4, 0);
        lblPfad.Name = "lblPfad";
        tableLayoutPanel3.SetRowSpan(lblPfad, 3);
        lblPfad.Size = new Size(177, 36);
        lblPfad.TabIndex = 3;
        lblPfad.Text = "Pfad für Debug-Protokolle:";
        lblPfad.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // btnDurchsuchen
        // 
        btnDurchsuchen.Dock = DockStyle.Fill;
        btnDurchsuchen.Location = new Point(764, 4);
        btnDurchsuchen.Margin = new Padding(4, 4, 4, 4);
        btnDurchsuchen.Name = "btnDurchsuchen";
        tableLayoutPanel3.SetRowSpan(btnDurchsuchen, 3);
        btnDurchsuchen.Size = new Size(43, 28);
        btnDurchsuchen.TabIndex = 4;
        btnDurchsuchen.Text = "...";
        btnDurchsuchen.UseVisualStyleBackColor = true;
        // 
        // tbPfad
        // 
        tbPfad.Dock = DockStyle.Fill;
        tbPfad.Location = new Point(212, 7);
        tbPfad.Margin = new Padding(4, 4, 4, 4);
        tbPfad.Name = "tbPfad";
        tbPfad.Size = new Size(544, 22);
        tbPfad.TabIndex = 5;
        // 
        // label3
        // 
        label3.AutoSize = true;
        tableLayoutPanel3.SetColumnSpan(label3, 3);
        label3.Dock = DockStyle.Fill;
        label3.Location = new Point(27, 65);
        label3.Margin = new Padding(27, 0, 4, 0);
        label3.Name = "label3";
        label3.Size = new Size(780, 17);
        label3.TabIndex = 6;
        label3.Text = "Aktivieren Sie diese Option nur, wenn Sie dazu aufgefordert werden.";
        label3.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cbDebugErzwingen
        // 
        cbDebugErzwingen.AutoSize = true;
        cbDebugErzwingen.Dock = DockStyle.Fill;
        cbDebugErzwingen.Location = new Point(4, 40);
        cbDebugErzwingen.Margin = new Padding(4, 4, 4, 4);
        cbDebugErzwingen.Name = "cbDebugErzwingen";
        cbDebugErzwingen.Size = new Size(200, 21);
        cbDebugErzwingen.TabIndex = 7;
        cbDebugErzwingen.Text = "Debug-Protokoll erzwingen";
        cbDebugErzwingen.UseVisualStyleBackColor = true;
        // 
        // gbBildoptionen
        // 
        gbBildoptionen.AutoSize = true;
        gbBildoptionen.Controls.Add(tableLayoutPanel2);
        gbBildoptionen.Dock = DockStyle.Fill;
        gbBildoptionen.Location = new Point(4, 4);
        gbBildoptionen.Margin = new Padding(4, 4, 4, 4);
        gbBildoptionen.Name = "gbBildoptionen";
        gbBildoptionen.Padding = new Padding(4, 4, 4, 4);
        gbBildoptionen.Size = new Size(819, 104);
        gbBildoptionen.TabIndex = 0;
        gbBildoptionen.TabStop = false;
        gbBildoptionen.Text = "Bildoptionen";
        // 
        // tableLayoutPanel2
        // 
        tableLayoutPanel2.AutoSize = true;
        tableLayoutPanel2.ColumnCount = 1;
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel2.Controls.Add(cbKeineBilderLaden, 0, 0);
        tableLayoutPanel2.Dock = DockStyle.Fill;
        tableLayoutPanel2.Location = new Point(4, 19);
        tableLayoutPanel2.Margin = new Padding(4, 4, 4, 4);
        tableLayoutPanel2.Name = "tableLayoutPanel2";
        tableLayoutPanel2.RowCount = 2;
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel2.Size = new Size(811, 81);
        tableLayoutPanel2.TabIndex = 0;
        // 
        // cbKeineBilderLaden
        // 
        cbKeineBilderLaden.AutoSize = true;
        cbKeineBilderLaden.Dock = DockStyle.Fill;
        cbKeineBilderLaden.Location = new Point(4, 4);
        cbKeineBilderLaden.Margin = new Padding(4, 4, 4, 4);
        cbKeineBilderLaden.Name = "cbKeineBilderLaden";
        cbKeineBilderLaden.Size = new Size(803, 21);
        cbKeineBilderLaden.TabIndex = 0;
        cbKeineBilderLaden.Text = "Keine Bilder laden (Angebote, Auftrag, Lieferschein, etc.)";
        cbKeineBilderLaden.UseVisualStyleBackColor = true;
        // 
        // lblHinweis
        // 
        lblHinweis.AutoSize = true;
        lblHinweis.Dock = DockStyle.Fill;
        lblHinweis.Location = new Point(20, 269);
        lblHinweis.Margin = new Padding(20, 18, 4, 18);
        lblHinweis.Name = "lblHinweis";
        lblHinweis.Size = new Size(803, 51);
        lblHinweis.TabIndex = 4;
        lblHinweis.Text = resources.GetString("lblHinweis.Text");
        lblHinweis.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // errorProvider1
        // 
        errorProvider1.ContainerControl = this;
        // 
        // cbUseEnglishVariable
        // 
        cbUseEnglishVariable.AutoSize = true;
        cbUseEnglishVariable.Dock = DockStyle.Fill;
        cbUseEnglishVariable.Location = new Point(3, 227);
        cbUseEnglishVariable.Name = "cbUseEnglishVariable";
        cbUseEnglishVariable.Size = new Size(821, 21);
        cbUseEnglishVariable.TabIndex = 5;
        cbUseEnglishVariable.Text = "Englische Variablen verwenden";
        cbUseEnglishVariable.UseVisualStyleBackColor = true;
        // 
        // AllgemeineEinstellungen
        // 
        AutoScaleDimensions = new SizeF(8F, 16F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tableLayoutPanel1);
        Margin = new Padding(4, 4, 4, 4);
        Name = "AllgemeineEinstellungen";
        Size = new Size(827, 338);
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        gbLogDebug.ResumeLayout(false);
        tableLayoutPanel3.ResumeLayout(false);
        tableLayoutPanel3.PerformLayout();
        gbBildoptionen.ResumeLayout(false);
        gbBildoptionen.PerformLayout();
        tableLayoutPanel2.ResumeLayout(false);
        tableLayoutPanel2.PerformLayout();
        ((ISupportInitialize)errorProvider1).EndInit();
        ResumeLayout(false);
    }
}
