namespace melveFen.Forms.Zahlungsabgleich.LogViewer.Controls.Zahlungsausgang;

partial class ZahlungsausgangLogeintragFilterControl
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZahlungsausgangLogeintragFilterControl));
        this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
        this.stbText = new privaNix.SearchTextBox();
        this.btnDeleteFilters = new System.Windows.Forms.Button();
        this.stbKundenNr = new privaNix.SearchTextBox();
        this.cmbKonten = new System.Windows.Forms.ComboBox();
        this.cmbSchweregrad = new System.Windows.Forms.ComboBox();
        this.stbAnlagebenutzer = new privaNix.SearchTextBox();
        this.stbGutschriftNr = new privaNix.SearchTextBox();
        this.stbBuchungsbenutzer = new privaNix.SearchTextBox();
        this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
        this.tlpMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
        this.SuspendLayout();
        // 
        // tlpMain
        // 
        this.tlpMain.AutoSize = true;
        this.tlpMain.ColumnCount = 7;
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
        this.tlpMain.Controls.Add(this.stbText, 0, 0);
        this.tlpMain.Controls.Add(this.btnDeleteFilters, 5, 0);
        this.tlpMain.Controls.Add(this.stbKundenNr, 1, 0);
        this.tlpMain.Controls.Add(this.cmbKonten, 0, 2);
        this.tlpMain.Controls.Add(this.cmbSchweregrad, 1, 2);
        this.tlpMain.Controls.Add(this.stbAnlagebenutzer, 3, 0);
        this.tlpMain.Controls.Add(this.stbGutschriftNr, 2, 0);
        this.tlpMain.Controls.Add(this.stbBuchungsbenutzer, 4, 0);
        this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpMain.Location = new System.Drawing.Point(0, 0);
        this.tlpMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.tlpMain.Name = "tlpMain";
        this.tlpMain.RowCount = 3;
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpMain.Size = new System.Drawing.Size(1527, 89);
        this.tlpMain.TabIndex = 0;
        // 
        // stbText
        // 
        this.stbText.CueText = "Meldungstext";
        this.stbText.Dock = System.Windows.Forms.DockStyle.Fill;
        this.stbText.Location = new System.Drawing.Point(4, 4);
        this.stbText.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.stbText.Name = "stbText";
        this.stbText.Size = new System.Drawing.Size(265, 22);
        this.stbText.TabIndex = 0;
        // 
        // btnDeleteFilters
        // 
        this.btnDeleteFilters.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteFilters.Image")));
        this.btnDeleteFilters.Location = new System.Drawing.Point(1369, 4);
        this.btnDeleteFilters.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.btnDeleteFilters.Name = "btnDeleteFilters";
        this.btnDeleteFilters.Size = new System.Drawing.Size(29, 27);
        this.btnDeleteFilters.TabIndex = 2;
        this.btnDeleteFilters.UseVisualStyleBackColor = true;
        this.btnDeleteFilters.Click += new System.EventHandler(this.btnDeleteFilters_Click);
        // 
        // stbKundenNr
        // 
        this.stbKundenNr.CueText = "Kundennummer";
        this.stbKundenNr.Dock = System.Windows.Forms.DockStyle.Fill;
        this.stbKundenNr.Location = new System.Drawing.Point(277, 4);
        this.stbKundenNr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.stbKundenNr.Name = "stbKundenNr";
        this.stbKundenNr.Size = new System.Drawing.Size(265, 22);
        this.stbKundenNr.TabIndex = 3;
        // 
        // cmbKonten
        // 
        this.cmbKonten.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cmbKonten.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbKonten.FormattingEnabled = true;
        this.cmbKonten.Location = new System.Drawing.Point(4, 39);
        this.cmbKonten.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.cmbKonten.Name = "cmbKonten";
        this.cmbKonten.Size = new System.Drawing.Size(265, 24);
        this.cmbKonten.TabIndex = 1;
        // 
        // cmbSchweregrad
        // 
        this.cmbSchweregrad.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cmbSchweregrad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbSchweregrad.FormattingEnabled = true;
        this.cmbSchweregrad.Location = new System.Drawing.Point(277, 39);
        this.cmbSchweregrad.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.cmbSchweregrad.Name = "cmbSchweregrad";
        this.cmbSchweregrad.Size = new System.Drawing.Size(265, 24);
        this.cmbSchweregrad.TabIndex = 5;
        // 
        // stbAnlagebenutzer
        // 
        this.stbAnlagebenutzer.CueText = "Anlagebenutzername";
        this.stbAnlagebenutzer.Location = new System.Drawing.Point(823, 4);
        this.stbAnlagebenutzer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.stbAnlagebenutzer.Name = "stbAnlagebenutzer";
        this.stbAnlagebenutzer.Size = new System.Drawing.Size(265, 22);
        this.stbAnlagebenutzer.TabIndex = 4;
        // 
        // stbGutschriftNr
        // 
        this.stbGutschriftNr.CueText = "Gutschriftnummer";
        this.stbGutschriftNr.Location = new System.Drawing.Point(550, 4);
        this.stbGutschriftNr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.stbGutschriftNr.Name = "stbGutschriftNr";
        this.stbGutschriftNr.Size = new System.Drawing.Size(265, 22);
        this.stbGutschriftNr.TabIndex = 6;
        // 
        // stbBuchungsbenutzer
        // 
        this.stbBuchungsbenutzer.CueText = "Buchungsbenutzer";
        this.stbBuchungsbenutzer.Location = new System.Drawing.Point(1096, 4);
        this.stbBuchungsbenutzer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.stbBuchungsbenutzer.Name = "stbBuchungsbenutzer";
        this.stbBuchungsbenutzer.Size = new System.Drawing.Size(265, 22);
        this.stbBuchungsbenutzer.TabIndex = 7;
        // 
        // errorProvider1
        // 
        this.errorProvider1.ContainerControl = this;
        // 
        // ZahlungsausgangLogeintragFilterControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tlpMain);
        this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.Name = "ZahlungsausgangLogeintragFilterControl";
        this.Size = new System.Drawing.Size(1527, 89);
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.Windows.Forms.TableLayoutPanel tlpMain;
    private privaNix.SearchTextBox stbText;
    private System.Windows.Forms.Button btnDeleteFilters;
    private System.Windows.Forms.ErrorProvider errorProvider1;
    private privaNix.SearchTextBox stbAnlagebenutzer;
    private System.Windows.Forms.ComboBox cmbKonten;
    private privaNix.SearchTextBox stbKundenNr;
    private System.Windows.Forms.ComboBox cmbSchweregrad;
    private privaNix.SearchTextBox stbGutschriftNr;
    private privaNix.SearchTextBox stbBuchungsbenutzer;
}
