namespace melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Forms;

partial class EbayAbgeschlosseneBestellungenFilterControl
{
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EbayAbgeschlosseneBestellungenFilterControl));
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
        buttonRefresh = new System.Windows.Forms.Button();
        buttonClear = new System.Windows.Forms.Button();
        comboBoxMarktplaetze = new System.Windows.Forms.ComboBox();
        comboBoxEbayUsers = new System.Windows.Forms.ComboBox();
        comboBoxClosedOrderFilterValue = new System.Windows.Forms.ComboBox();
        searchTextBoxArtikelnummer = new privaNix.SearchTextBox();
        searchTextBoxAngebotstitel = new privaNix.SearchTextBox();
        searchTextBoxAngebotsnummer = new privaNix.SearchTextBox();
        searchTextBoxEbayNameKaeufer = new privaNix.SearchTextBox();
        searchTextBoxEbayVerwendungszweck = new privaNix.SearchTextBox();
        searchTextBoxEbayAuftragsnummer = new privaNix.SearchTextBox();
        searchTextBoxEbayTransaktionsnummer = new privaNix.SearchTextBox();
        ZeitraumPicker = new privaNix.AmazonZeitraumPicker();
        errorProvider = new System.Windows.Forms.ErrorProvider(components);
        tableLayoutPanel1.SuspendLayout();
        flowLayoutPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
        SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.ColumnCount = 9;
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 3, 0);
        tableLayoutPanel1.Controls.Add(comboBoxMarktplaetze, 0, 0);
        tableLayoutPanel1.Controls.Add(comboBoxEbayUsers, 1, 0);
        tableLayoutPanel1.Controls.Add(comboBoxClosedOrderFilterValue, 2, 0);
        tableLayoutPanel1.Controls.Add(searchTextBoxAngebotstitel, 0, 1);
        tableLayoutPanel1.Controls.Add(searchTextBoxArtikelnummer, 1, 1);
        tableLayoutPanel1.Controls.Add(searchTextBoxAngebotsnummer, 2, 1);
        tableLayoutPanel1.Controls.Add(searchTextBoxEbayNameKaeufer, 3, 1);
        tableLayoutPanel1.Controls.Add(searchTextBoxEbayVerwendungszweck, 4, 1);
        tableLayoutPanel1.Controls.Add(searchTextBoxEbayAuftragsnummer, 5, 1);
        tableLayoutPanel1.Controls.Add(searchTextBoxEbayTransaktionsnummer, 6, 1);
        tableLayoutPanel1.Controls.Add(ZeitraumPicker, 8, 0);
        tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 3;
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel1.Size = new System.Drawing.Size(1080, 83);
        tableLayoutPanel1.TabIndex = 0;
        // 
        // flowLayoutPanel1
        // 
        flowLayoutPanel1.AutoSize = true;
        flowLayoutPanel1.Controls.Add(buttonRefresh);
        flowLayoutPanel1.Controls.Add(buttonClear);
        flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        flowLayoutPanel1.Location = new System.Drawing.Point(558, 0);
        flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        flowLayoutPanel1.Name = "flowLayoutPanel1";
        flowLayoutPanel1.Size = new System.Drawing.Size(186, 27);
        flowLayoutPanel1.TabIndex = 7;
        // 
        // buttonRefresh
        // 
        buttonRefresh.BackColor = System.Drawing.SystemColors.Control;
        buttonRefresh.Image = melveFen.Properties.Resources.refresh;
        buttonRefresh.Location = new System.Drawing.Point(3, 3);
        buttonRefresh.Name = "buttonRefresh";
        buttonRefresh.Size = new System.Drawing.Size(20, 21);
        buttonRefresh.TabIndex = 3;
        buttonRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        buttonRefresh.UseVisualStyleBackColor = true;
        buttonRefresh.Click += buttonRefresh_Click;
        // 
        // buttonClear
        // 
        buttonClear.BackColor = System.Drawing.SystemColors.Control;
        buttonClear.Image = (System.Drawing.Image)resources.GetObject("buttonClear.Image");
        buttonClear.Location = new System.Drawing.Point(29, 3);
        buttonClear.Name = "buttonClear";
        buttonClear.Size = new System.Drawing.Size(20, 21);
        buttonClear.TabIndex = 3;
        buttonClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        buttonClear.UseVisualStyleBackColor = true;
        buttonClear.Click += buttonClear_Click;
        // 
        // comboBoxMarktplaetze
        // 
        comboBoxMarktplaetze.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxMarktplaetze.FormattingEnabled = true;
        comboBoxMarktplaetze.Location = new System.Drawing.Point(3, 3);
        comboBoxMarktplaetze.Name = "comboBoxMarktplaetze";
        comboBoxMarktplaetze.Size = new System.Drawing.Size(180, 21);
        comboBoxMarktplaetze.TabIndex = 0;
        // 
        // comboBoxEbayUsers
        // 
        comboBoxEbayUsers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxEbayUsers.FormattingEnabled = true;
        comboBoxEbayUsers.Location = new System.Drawing.Point(189, 3);
        comboBoxEbayUsers.Name = "comboBoxEbayUsers";
        comboBoxEbayUsers.Size = new System.Drawing.Size(180, 21);
        comboBoxEbayUsers.TabIndex = 1;
        // 
        // comboBoxClosedOrderFilterValue
        // 
        comboBoxClosedOrderFilterValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxClosedOrderFilterValue.FormattingEnabled = true;
        comboBoxClosedOrderFilterValue.Location = new System.Drawing.Point(375, 3);
        comboBoxClosedOrderFilterValue.Name = "comboBoxClosedOrderFilterValue";
        comboBoxClosedOrderFilterValue.Size = new System.Drawing.Size(180, 21);
        comboBoxClosedOrderFilterValue.TabIndex = 2;
        // 
        // searchTextBoxArtikelnummer
        // 
        searchTextBoxArtikelnummer.CueText = "Artikelnummer";
        searchTextBoxArtikelnummer.Location = new System.Drawing.Point(189, 30);
        searchTextBoxArtikelnummer.Name = "searchTextBoxArtikelnummer";
        searchTextBoxArtikelnummer.Size = new System.Drawing.Size(180, 20);
        searchTextBoxArtikelnummer.TabIndex = 6;
        searchTextBoxArtikelnummer.Search += stbGeneric_Search;
        // 
        // searchTextBoxAngebotstitel
        // 
        searchTextBoxAngebotstitel.CueText = "Angebotstitel";
        searchTextBoxAngebotstitel.Location = new System.Drawing.Point(3, 30);
        searchTextBoxAngebotstitel.Name = "searchTextBoxAngebotstitel";
        searchTextBoxAngebotstitel.Size = new System.Drawing.Size(180, 20);
        searchTextBoxAngebotstitel.TabIndex = 5;
        searchTextBoxAngebotstitel.Search += stbGeneric_Search;
        // 
        // searchTextBoxAngebotsnummer
        // 
        searchTextBoxAngebotsnummer.CueText = "Angebotsnummer";
        searchTextBoxAngebotsnummer.Location = new System.Drawing.Point(375, 30);
        searchTextBoxAngebotsnummer.Name = "searchTextBoxAngebotsnummer";
        searchTextBoxAngebotsnummer.Size = new System.Drawing.Size(180, 20);
        searchTextBoxAngebotsnummer.TabIndex = 7;
        searchTextBoxAngebotsnummer.Search += stbGeneric_Search;
        // 
        // searchTextBoxEbayNameKaeufer
        // 
        searchTextBoxEbayNameKaeufer.CueText = "eBay-Name (Käufer)";
        searchTextBoxEbayNameKaeufer.Location = new System.Drawing.Point(561, 30);
        searchTextBoxEbayNameKaeufer.Name = "searchTextBoxEbayNameKaeufer";
        searchTextBoxEbayNameKaeufer.Size = new System.Drawing.Size(180, 20);
        searchTextBoxEbayNameKaeufer.TabIndex = 8;
        searchTextBoxEbayNameKaeufer.Search += stbGeneric_Search;
        // 
        // searchTextBoxEbayVerwendungszweck
        // 
        searchTextBoxEbayVerwendungszweck.CueText = "Verwendungszweck";
        searchTextBoxEbayVerwendungszweck.Location = new System.Drawing.Point(747, 30);
        searchTextBoxEbayVerwendungszweck.Name = "searchTextBoxEbayVerwendungszweck";
        searchTextBoxEbayVerwendungszweck.Size = new System.Drawing.Size(180, 20);
        searchTextBoxEbayVerwendungszweck.TabIndex = 9;
        searchTextBoxEbayVerwendungszweck.Search += stbGeneric_Search;
        // 
        // searchTextBoxEbayAuftragsnummer
        // 
        searchTextBoxEbayAuftragsnummer.CueText = "Auftragsnummer";
        searchTextBoxEbayAuftragsnummer.Location = new System.Drawing.Point(933, 30);
        searchTextBoxEbayAuftragsnummer.Name = "searchTextBoxEbayAuftragsnummer";
        searchTextBoxEbayAuftragsnummer.Size = new System.Drawing.Size(180, 20);
        searchTextBoxEbayAuftragsnummer.TabIndex = 11;
        searchTextBoxEbayAuftragsnummer.Search += stbGeneric_Search;
        // 
        // searchTextBoxEbayTransaktionsnummer
        // 
        searchTextBoxEbayTransaktionsnummer.CueText = "Transaktionsnummer";
        searchTextBoxEbayTransaktionsnummer.Location = new System.Drawing.Point(1119, 30);
        searchTextBoxEbayTransaktionsnummer.Name = "searchTextBoxEbayTransaktionsnummer";
        searchTextBoxEbayTransaktionsnummer.Size = new System.Drawing.Size(180, 20);
        searchTextBoxEbayTransaktionsnummer.TabIndex = 12;
        searchTextBoxEbayTransaktionsnummer.Search += stbGeneric_Search;
        // 
        // ZeitraumPicker
        // 
        ZeitraumPicker.Location = new System.Drawing.Point(934, 4);
        ZeitraumPicker.Margin = new System.Windows.Forms.Padding(4);
        ZeitraumPicker.Modus = default(prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral.AmazonZeitraum.ZeitraumModus);
        ZeitraumPicker.Name = "ZeitraumPicker";
        tableLayoutPanel1.SetRowSpan(ZeitraumPicker, 3);
        ZeitraumPicker.Size = new System.Drawing.Size(142, 66);
        ZeitraumPicker.TabIndex = 4;
        // 
        // errorProvider
        // 
        errorProvider.ContainerControl = this;
        // 
        // EbayAbgeschlosseneBestellungenFilterControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        AutoSize = true;
        Controls.Add(tableLayoutPanel1);
        Name = "EbayBestellungsListeGeschlossenFilterControl";
        Size = new System.Drawing.Size(1080, 83);
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        flowLayoutPanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Button buttonRefresh;
    private System.Windows.Forms.Button buttonClear;
    private System.Windows.Forms.ComboBox comboBoxMarktplaetze;
    private System.Windows.Forms.ComboBox comboBoxEbayUsers;
    private System.Windows.Forms.ComboBox comboBoxClosedOrderFilterValue;
    private privaNix.SearchTextBox searchTextBoxArtikelnummer;
    private privaNix.SearchTextBox searchTextBoxAngebotstitel;
    private privaNix.SearchTextBox searchTextBoxAngebotsnummer;
    private privaNix.SearchTextBox searchTextBoxEbayNameKaeufer;
    private privaNix.SearchTextBox searchTextBoxEbayVerwendungszweck;
    private privaNix.SearchTextBox searchTextBoxEbayTransaktionsnummer;
    private privaNix.SearchTextBox searchTextBoxEbayAuftragsnummer;
    private privaNix.AmazonZeitraumPicker ZeitraumPicker;
    private System.Windows.Forms.ErrorProvider errorProvider;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
}
