namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsausgangsliste;

/// <inheritdoc />
partial class ZahlungsausgangFilterControl
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
        this.stbTransaktionsId = new privaNix.SearchTextBox();
        this.txtEmpfaenger = new privaNix.SearchTextBox();
        this.txtKontonummer = new privaNix.SearchTextBox();
        this.txtVerwendungszweck = new privaNix.SearchTextBox();
        this.txtInternerKommentar = new privaNix.SearchTextBox();
        this.buttonClear = new System.Windows.Forms.Button();
        this.txtBetrag = new privaNix.SearchTextBox();
        this.zahlungsabgleichZeitraumPicker1 = new privaNix.ZahlungsabgleichZeitraumPicker();
        this.cmbFilterKonto = new System.Windows.Forms.ComboBox();
        this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
        this.tlpMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
        this.SuspendLayout();
        // 
        // tlpMain
        // 
        this.tlpMain.AutoSize = true;
        this.tlpMain.ColumnCount = 10;
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpMain.Controls.Add(this.stbTransaktionsId, 6, 0);
        this.tlpMain.Controls.Add(this.txtEmpfaenger, 1, 0);
        this.tlpMain.Controls.Add(this.txtKontonummer, 5, 0);
        this.tlpMain.Controls.Add(this.txtVerwendungszweck, 3, 0);
        this.tlpMain.Controls.Add(this.txtInternerKommentar, 4, 0);
        this.tlpMain.Controls.Add(this.buttonClear, 7, 0);
        this.tlpMain.Controls.Add(this.txtBetrag, 2, 0);
        this.tlpMain.Controls.Add(this.zahlungsabgleichZeitraumPicker1, 10, 0);
        this.tlpMain.Controls.Add(this.cmbFilterKonto, 1, 1);
        this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpMain.Location = new System.Drawing.Point(0, 0);
        this.tlpMain.Name = "tlpMain";
        this.tlpMain.RowCount = 3;
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpMain.Size = new System.Drawing.Size(1228, 93);
        this.tlpMain.TabIndex = 0;
            // 
            // stbTransaktionsId
            // 
            this.stbTransaktionsId.CueText = "Transaktions-ID";
            this.stbTransaktionsId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stbTransaktionsId.Location = new System.Drawing.Point(678, 3);
            this.stbTransaktionsId.Name = "stbTransaktionsId";
            this.stbTransaktionsId.Size = new System.Drawing.Size(116, 20);
            this.stbTransaktionsId.TabIndex = 7;
            this.stbTransaktionsId.Search += new System.EventHandler<privaNix.SearchEventArgs>(this.stbGeneric_Search);
            // 
            // txtEmpfaenger
            // 
            this.txtEmpfaenger.CueText = "Zahlungsempfänger";
            this.txtEmpfaenger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEmpfaenger.Location = new System.Drawing.Point(3, 3);
            this.txtEmpfaenger.Name = "txtEmpfaenger";
            this.txtEmpfaenger.Size = new System.Drawing.Size(200, 20);
            this.txtEmpfaenger.TabIndex = 1;
            this.txtEmpfaenger.Search += new System.EventHandler<privaNix.SearchEventArgs>(this.stbGeneric_Search);
            // 
            // txtKontonummer
            // 
            this.txtKontonummer.CueText = "Kontonummer/IBAN";
            this.txtKontonummer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtKontonummer.Location = new System.Drawing.Point(556, 3);
            this.txtKontonummer.Name = "txtKontonummer";
            this.txtKontonummer.Size = new System.Drawing.Size(116, 20);
            this.txtKontonummer.TabIndex = 5;
            this.txtKontonummer.Search += new System.EventHandler<privaNix.SearchEventArgs>(this.stbGeneric_Search);
            // 
            // txtVerwendungszweck
            // 
            this.txtVerwendungszweck.CueText = "Verwendungszweck";
            this.txtVerwendungszweck.Location = new System.Drawing.Point(309, 3);
            this.txtVerwendungszweck.Name = "txtVerwendungszweck";
            this.txtVerwendungszweck.Size = new System.Drawing.Size(119, 20);
            this.txtVerwendungszweck.TabIndex = 3;
            this.txtVerwendungszweck.Search += new System.EventHandler<privaNix.SearchEventArgs>(this.stbGeneric_Search);
            // 
            // txtInternerKommentar
            // 
            this.txtInternerKommentar.CueText = "Interner Kommentar";
            this.txtInternerKommentar.Location = new System.Drawing.Point(434, 3);
            this.txtInternerKommentar.Name = "txtInternerKommentar";
            this.txtInternerKommentar.Size = new System.Drawing.Size(116, 20);
            this.txtInternerKommentar.TabIndex = 4;
            this.txtInternerKommentar.Search += new System.EventHandler<privaNix.SearchEventArgs>(this.stbGeneric_Search);
            // 
            // buttonClear
            // 
            this.buttonClear.AutoSize = true;
            this.buttonClear.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonClear.BackColor = System.Drawing.SystemColors.Control;
            this.buttonClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonClear.Image = global::melveFen.Properties.Resources.Abort;
            this.buttonClear.Location = new System.Drawing.Point(800, 3);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(22, 22);
            this.buttonClear.TabIndex = 6;
            this.buttonClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // txtBetrag
            // 
            this.txtBetrag.CueText = "Betrag";
            this.txtBetrag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBetrag.Location = new System.Drawing.Point(209, 3);
            this.txtBetrag.Name = "txtBetrag";
            this.txtBetrag.Size = new System.Drawing.Size(94, 20);
            this.txtBetrag.TabIndex = 2;
            this.txtBetrag.Search += new System.EventHandler<privaNix.SearchEventArgs>(this.stbGeneric_Search);
            // 
            // zahlungsabgleichZeitraumPicker1
            // 
            this.zahlungsabgleichZeitraumPicker1.AutoSize = true;
            this.zahlungsabgleichZeitraumPicker1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zahlungsabgleichZeitraumPicker1.Location = new System.Drawing.Point(897, 0);
            this.zahlungsabgleichZeitraumPicker1.Margin = new System.Windows.Forms.Padding(0);
            this.zahlungsabgleichZeitraumPicker1.MinimumSize = new System.Drawing.Size(331, 56);
            this.zahlungsabgleichZeitraumPicker1.Modus = prireTec.BusinessLayer.Zahlungsabgleich.ZahlungsabgleichZeitraum.ZeitraumModus.Einzeltag;
            this.zahlungsabgleichZeitraumPicker1.Name = "zahlungsabgleichZeitraumPicker1";
            this.tlpMain.SetRowSpan(this.zahlungsabgleichZeitraumPicker1, 2);
            this.zahlungsabgleichZeitraumPicker1.Size = new System.Drawing.Size(331, 56);
            this.zahlungsabgleichZeitraumPicker1.TabIndex = 8;
            // 
            // cmbFilterKonto
            // 
            this.cmbFilterKonto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbFilterKonto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilterKonto.FormattingEnabled = true;
            this.cmbFilterKonto.Location = new System.Drawing.Point(3, 31);
            this.cmbFilterKonto.MinimumSize = new System.Drawing.Size(176, 0);
            this.cmbFilterKonto.Name = "cmbFilterKonto";
            this.cmbFilterKonto.Size = new System.Drawing.Size(200, 21);
            this.cmbFilterKonto.TabIndex = 9;
            this.cmbFilterKonto.DropDown += new System.EventHandler(this.cmbFilterKonto_DropDown);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // ZahlungsausgangFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "ZahlungsausgangFilterControl";
            this.Size = new System.Drawing.Size(1228, 93);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tlpMain;
    private privaNix.SearchTextBox txtEmpfaenger;
    private privaNix.SearchTextBox txtKontonummer;
    private privaNix.SearchTextBox txtVerwendungszweck;
    private privaNix.SearchTextBox txtInternerKommentar;
    private System.Windows.Forms.Button buttonClear;
    private System.Windows.Forms.ErrorProvider errorProvider1;
    private privaNix.SearchTextBox txtBetrag;
    private privaNix.SearchTextBox stbTransaktionsId;
    private privaNix.ZahlungsabgleichZeitraumPicker zahlungsabgleichZeitraumPicker1;
    private System.Windows.Forms.ComboBox cmbFilterKonto;
}
