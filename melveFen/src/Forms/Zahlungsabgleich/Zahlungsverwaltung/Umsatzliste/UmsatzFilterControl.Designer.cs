using System.ComponentModel;
using System.Windows.Forms;
using privaNix;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Umsatzliste;

partial class UmsatzFilterControl
{
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private IContainer components = null;

    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components is not null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        tableLayoutPanel1 = new TableLayoutPanel();
        cbFilterKonto = new ComboBox();
        stbTransaktionsId = new SearchTextBox();
        numBetragBis = new NumericUpDown();
        label4 = new Label();
        numBetragVon = new NumericUpDown();
        label3 = new Label();
        stbZahlungssender = new SearchTextBox();
        btnDeleteFilters = new Button();
        zahlungsabgleichZeitraumPicker1 = new ZahlungsabgleichZeitraumPicker();
        cbEingangAusgang = new ComboBox();
        cbStatus = new ComboBox();
        stbVerwendungszweck = new SearchTextBox();
        errorProvider1 = new ErrorProvider(components);
        tableLayoutPanel1.SuspendLayout();
        ((ISupportInitialize)numBetragBis).BeginInit();
        ((ISupportInitialize)numBetragVon).BeginInit();
        ((ISupportInitialize)errorProvider1).BeginInit();
        SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.ColumnCount = 10;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.Controls.Add(cbFilterKonto, 0, 1);
        tableLayoutPanel1.Controls.Add(stbTransaktionsId, 2, 0);
        tableLayoutPanel1.Controls.Add(numBetragBis, 6, 0);
        tableLayoutPanel1.Controls.Add(label4, 5, 0);
        tableLayoutPanel1.Controls.Add(numBetragVon, 4, 0);
        tableLayoutPanel1.Controls.Add(label3, 3, 0);
        tableLayoutPanel1.Controls.Add(stbZahlungssender, 0, 0);
        tableLayoutPanel1.Controls.Add(btnDeleteFilters, 7, 0);
        tableLayoutPanel1.Controls.Add(zahlungsabgleichZeitraumPicker1, 9, 0);
        tableLayoutPanel1.Controls.Add(cbEingangAusgang, 1, 1);
        tableLayoutPanel1.Controls.Add(cbStatus, 2, 1);
        tableLayoutPanel1.Controls.Add(stbVerwendungszweck, 1, 0);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 3;
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Size = new System.Drawing.Size(1129, 83);
        tableLayoutPanel1.TabIndex = 0;
        // 
        // cbFilterKonto
        // 
        cbFilterKonto.Dock = DockStyle.Fill;
        cbFilterKonto.DropDownStyle = ComboBoxStyle.DropDownList;
        cbFilterKonto.FormattingEnabled = true;
        cbFilterKonto.Location = new System.Drawing.Point(3, 31);
        cbFilterKonto.Name = "cbFilterKonto";
        cbFilterKonto.Size = new System.Drawing.Size(176, 21);
        cbFilterKonto.TabIndex = 9;        
        cbFilterKonto.DropDown += cbFilterKonto_DropDown;
        // 
        // stbTransaktionsId
        // 
        stbTransaktionsId.CueText = "Transaktions-ID";
        stbTransaktionsId.Dock = DockStyle.Fill;
        stbTransaktionsId.Location = new System.Drawing.Point(351, 3);
        stbTransaktionsId.Name = "stbTransaktionsId";
        stbTransaktionsId.Size = new System.Drawing.Size(160, 20);
        stbTransaktionsId.TabIndex = 8;
        stbTransaktionsId.Search += stbGeneric_Search;
        // 
        // numBetragBis
        // 
        numBetragBis.DecimalPlaces = 2;
        numBetragBis.Dock = DockStyle.Fill;
        numBetragBis.Location = new System.Drawing.Point(666, 3);
        numBetragBis.Name = "numBetragBis";
        numBetragBis.Size = new System.Drawing.Size(80, 20);
        numBetragBis.TabIndex = 3;
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Dock = DockStyle.Fill;
        label4.Location = new System.Drawing.Point(650, 0);
        label4.Margin = new Padding(3, 0, 3, 3);
        label4.Name = "label4";
        label4.Size = new System.Drawing.Size(10, 25);
        label4.TabIndex = 4;
        label4.Text = "-";
        label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // numBetragVon
        // 
        numBetragVon.DecimalPlaces = 2;
        numBetragVon.Dock = DockStyle.Fill;
        numBetragVon.Location = new System.Drawing.Point(564, 3);
        numBetragVon.Name = "numBetragVon";
        numBetragVon.Size = new System.Drawing.Size(80, 20);
        numBetragVon.TabIndex = 2;
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Dock = DockStyle.Fill;
        label3.Location = new System.Drawing.Point(517, 0);
        label3.Margin = new Padding(3, 0, 3, 3);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(41, 25);
        label3.TabIndex = 2;
        label3.Text = "Betrag:";
        label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // stbZahlungssender
        // 
        stbZahlungssender.CueText = "Empfänger/Sender der Zahlung";
        stbZahlungssender.Dock = DockStyle.Fill;
        stbZahlungssender.Location = new System.Drawing.Point(3, 3);
        stbZahlungssender.Name = "stbZahlungssender";
        stbZahlungssender.Size = new System.Drawing.Size(176, 20);
        stbZahlungssender.TabIndex = 0;
        stbZahlungssender.Search += stbGeneric_Search;
        // 
        // btnDeleteFilters
        // 
        btnDeleteFilters.AutoSize = true;
        btnDeleteFilters.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnDeleteFilters.BackColor = System.Drawing.SystemColors.Control;
        btnDeleteFilters.Dock = DockStyle.Fill;
        btnDeleteFilters.Image = Properties.Resources.Abort;
        btnDeleteFilters.Location = new System.Drawing.Point(752, 3);
        btnDeleteFilters.Name = "btnDeleteFilters";
        btnDeleteFilters.Size = new System.Drawing.Size(22, 22);
        btnDeleteFilters.TabIndex = 4;
        btnDeleteFilters.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        btnDeleteFilters.UseVisualStyleBackColor = true;
        btnDeleteFilters.Click += btnDeleteFilters_Click_1;
        // 
        // zahlungsabgleichZeitraumPicker1
        // 
        zahlungsabgleichZeitraumPicker1.AutoSize = true;
        zahlungsabgleichZeitraumPicker1.Dock = DockStyle.Fill;
        zahlungsabgleichZeitraumPicker1.Location = new System.Drawing.Point(979, 0);
        zahlungsabgleichZeitraumPicker1.Margin = new Padding(0);
        zahlungsabgleichZeitraumPicker1.MinimumSize = new System.Drawing.Size(150, 56);
        zahlungsabgleichZeitraumPicker1.Modus = ZahlungsabgleichZeitraum.ZeitraumModus.Zeitpunkt;
        zahlungsabgleichZeitraumPicker1.Name = "zahlungsabgleichZeitraumPicker1";
        tableLayoutPanel1.SetRowSpan(zahlungsabgleichZeitraumPicker1, 2);
        zahlungsabgleichZeitraumPicker1.Size = new System.Drawing.Size(150, 56);
        zahlungsabgleichZeitraumPicker1.TabIndex = 8;
        // 
        // cbEingangAusgang
        // 
        cbEingangAusgang.DropDownStyle = ComboBoxStyle.DropDownList;
        cbEingangAusgang.FormattingEnabled = true;
        cbEingangAusgang.Location = new System.Drawing.Point(185, 31);
        cbEingangAusgang.Name = "cbEingangAusgang";
        cbEingangAusgang.Size = new System.Drawing.Size(160, 21);
        cbEingangAusgang.TabIndex = 6;
        cbEingangAusgang.DropDown += cbEingangAusgang_DropDown;
        // 
        // cbStatus
        // 
        cbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
        cbStatus.FormattingEnabled = true;
        cbStatus.Location = new System.Drawing.Point(351, 31);
        cbStatus.Name = "cbStatus";
        cbStatus.Size = new System.Drawing.Size(160, 21);
        cbStatus.TabIndex = 7;
        cbStatus.DropDown += cbStatus_DropDown;
        // 
        // stbVerwendungszweck
        // 
        stbVerwendungszweck.CueText = "Verwendungszweck";
        stbVerwendungszweck.Dock = DockStyle.Fill;
        stbVerwendungszweck.Location = new System.Drawing.Point(185, 3);
        stbVerwendungszweck.Name = "stbVerwendungszweck";
        stbVerwendungszweck.Size = new System.Drawing.Size(160, 20);
        stbVerwendungszweck.TabIndex = 1;
        stbVerwendungszweck.Search += stbGeneric_Search;
        // 
        // errorProvider1
        // 
        errorProvider1.ContainerControl = this;
        // 
        // UmsatzFilterControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        Controls.Add(tableLayoutPanel1);
        Name = "UmsatzFilterControl";
        Size = new System.Drawing.Size(1129, 83);
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ((ISupportInitialize)numBetragBis).EndInit();
        ((ISupportInitialize)numBetragVon).EndInit();
        ((ISupportInitialize)errorProvider1).EndInit();
        ResumeLayout(false);
        PerformLayout();

    }
    #endregion

    private TableLayoutPanel tableLayoutPanel1;
    private ErrorProvider errorProvider1;
    private ComboBox cbEingangAusgang;
    private ComboBox cbStatus;
    private Button btnDeleteFilters;
    private SearchTextBox stbZahlungssender;
    private NumericUpDown numBetragBis;
    private Label label4;
    private NumericUpDown numBetragVon;
    private Label label3;
    private SearchTextBox stbVerwendungszweck;
    private ZahlungsabgleichZeitraumPicker zahlungsabgleichZeitraumPicker1;
    private SearchTextBox stbTransaktionsId;
    private ComboBox cbFilterKonto;
}
