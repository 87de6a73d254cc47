namespace melveFen.Forms.Einkauf.Eingangsrechnung {
    public partial class Eingangsrechnung : talteNor.cylatroForm.cylatroForm {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Panel panelMainContent;
        private System.Windows.Forms.CheckBox checkBoxExportEidfWipo;
        private privaNix.cylatroDialogFooter cylatroDialogFooter;
        private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBase;
        private privaNix.cylatroGroupBox cylatroGroupBoxBasisDaten;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBasisDaten;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMasterData;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cylatroListViewExFilterComboBoxKundenArt;
        private privaNix.cylatroLabel cylatroLabelAuftragsnummer;
        private System.Windows.Forms.TextBox textBoxRechnungsNummer;
        private privaNix.cylatroLabel cylatroLabelBelegNr;
        private System.Windows.Forms.TextBox textBoxAuftragsnummer;
        private privaNix.cylatroLabel cylatroLabelBezeichnung;
        private System.Windows.Forms.TextBox textBoxAngebotsnummer;
        private privaNix.cylatroLabel cylatroLabelAngebotsnummer;
        private System.Windows.Forms.TextBox textBoxBezeichnung;
        private System.Windows.Forms.TextBox textBoxInterneNotiz;
        private privaNix.cylatroLabel cylatroLabelInterneNotiz;
        private privaNix.cylatroLabel cylatroLabelKopfartikel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMasterDataWaehung;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cylatroListViewExFilterComboBoxKundengruppe;
        private privaNix.cylatroLabel cylatroLabelValue;
        private System.Windows.Forms.TextBox textBoxPreis;
        private privaNix.cylatroLabel cylatroLabelKundenArt;
        private privaNix.cylatroLabel cylatroLabelWaehrung;
        private System.Windows.Forms.TextBox textBoxKurs;
        private privaNix.cylatroLabel cylatroLabelKurs;
        private System.Windows.Forms.TextBox textBoxWaehrung;
        private privaNix.cylatroLabel cylatroLabelPreis;
        private privaNix.cylatroLabel cylatroLabelWaehrungsFaktor;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelValue;
        private System.Windows.Forms.Button buttonSaveWaehungValue;
        private System.Windows.Forms.TextBox textBoxValue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelConvertrate;
        private System.Windows.Forms.TextBox textBoxConvertrateValue;
        private privaNix.cylatroLabel cylatroLabelConvertrate;
        private System.Windows.Forms.TextBox textBoxConvertrate;
        private privaNix.cylatroGroupBox cylatroGroupBoxZusatzInformationen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelZusatzInformationen;
        private System.Windows.Forms.Button buttonZusatzInformationenNeu;
        private System.Windows.Forms.Button buttonZusatzInformationenEntfernen;
        private System.Windows.Forms.ListBox listBoxZusatzInformationen;
        private privaNix.cylatroGroupBox cylatroGroupBoxWeitereAngaben;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelWeitereAngaben;
        private privaNix.cylatroLabel cylatroLabelExterneNummer;
        private System.Windows.Forms.TextBox textBoxExterneNummer;
        private privaNix.cylatroLabel cylatroLabelBelegdatum;
        private privaNix.cylatroLabel cylatroLabelErfasstVon;
        private privaNix.cylatroLabel cylatroLabelKommentar;
        private System.Windows.Forms.TextBox textBoxErfasstVon;
        private talteNor.MultilineTextBox textBoxKommentar;
        private System.Windows.Forms.DateTimePicker dateTimePickerBelegdatum;
        private privaNix.cylatroGroupBox cylatroGroupBoxBelegPositionen;
        private privaNix.SplitButton ticketStripSplitButtonHelp;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLogs;
        private privaNix.cylatroCheckBox checkBoxxZusatzInfoTicket;
        private privaNix.cylatroRadioButton radioButtonZusatzInfoZugelassen;
        private privaNix.cylatroRadioButton radioButtonZusatzInfoGesperrt;
        private System.Windows.Forms.Panel panelTelefonDaten;
        private privaNix.cylatroLabel labelZusatzInformationenSteuername;
        private System.Windows.Forms.TextBox textBoxZusatzInformationenSteuername;
        private System.Windows.Forms.TextBox textBoxZusatzInformationenMobil;
        private System.Windows.Forms.TextBox textBoxZusatzInformationenTelefon;
        private privaNix.cylatroLabel labelZusatzInformationenMobil;
        private privaNix.cylatroLabel labelZusatzInformationenTelefon;
        private System.Windows.Forms.Panel panel3;
        private talteNor.cylatroListViewEx.cylatroListViewEx cylatroListViewExTicketPayments;
        private System.Windows.Forms.Panel panelZahlungExtended;
        private privaNix.cylatroCheckBox checkBoxTicketZahlungAnzahlung;
        private privaNix.cylatroLabel cylatroLabelTicketKassenbuch;
        private System.Windows.Forms.Button buttonNewTicketPayment;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cylatroListViewExFilterComboBoxTicketZahlart;
        private privaNix.cylatroGroupBox cylatroGroupBoxTicketZahlung;
        private System.Windows.Forms.Panel panelTicketZahlungExtended;
        private System.Windows.Forms.CheckBox checkBoxAlleAnzeigen;
        private System.Windows.Forms.Button buttonSchnellsuche;
        private talteNor.cylatroTextBox textBoxSchnellsuche;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonAktualisieren;
        private talteNor.cylatroTextBox textBoxRechnungssuche;
        private System.Windows.Forms.Button search_button_Invoice;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonNeueRechnung;
        private System.Windows.Forms.Button buttonNachUnten;
        private System.Windows.Forms.Button buttonNachOben;
        private privaNix.cylatroGroupBox groupBoxTicketKunde;
        private System.Windows.Forms.Button buttonZuordnen;
        private System.Windows.Forms.TextBox textBoxZuordnung;
        private System.Windows.Forms.TextBox textBoxBelegNummer;
        private System.Windows.Forms.DateTimePicker dateTimePickerDatum;
        private privaNix.cylatroLabel cylatroLabelDatum;
        private privaNix.cylatroLabel cylatroLabelBeleg;
        private System.Windows.Forms.Button buttonTicketAuftraege;
        private System.Windows.Forms.CheckBox checkBoxNurOffeneBelege;
        private System.Windows.Forms.CheckBox checkBoxNurEigeneBelege;
        private talteNor.cylatroListViewEx.cylatroListViewEx cylatroListViewExPositions;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTicketAuftrag;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLoeschen;
        private melveFen.WPF.DialogHeader.DialogHeader pageHeader;
        private System.Windows.Forms.ToolTip toolTip;

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(Eingangsrechnung));

            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelMainContent = new System.Windows.Forms.Panel();
            this.checkBoxExportEidfWipo = new System.Windows.Forms.CheckBox();
            this.cylatroDialogFooter = new privaNix.cylatroDialogFooter();
            this.panelBody = new System.Windows.Forms.Panel();
            this.tableLayoutPanelBase = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroGroupBoxBasisDaten = new privaNix.cylatroGroupBox();
            this.tableLayoutPanelBasisDaten = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelMasterData = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroListViewExFilterComboBoxKundenArt = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cylatroLabelAuftragsnummer = new privaNix.cylatroLabel();
            this.textBoxRechnungsNummer = new System.Windows.Forms.TextBox();
            this.cylatroLabelBelegNr = new privaNix.cylatroLabel();
            this.textBoxAuftragsnummer = new System.Windows.Forms.TextBox();
            this.cylatroLabelBezeichnung = new privaNix.cylatroLabel();
            this.textBoxAngebotsnummer = new System.Windows.Forms.TextBox();
            this.cylatroLabelAngebotsnummer = new privaNix.cylatroLabel();
            this.textBoxBezeichnung = new System.Windows.Forms.TextBox();
            this.textBoxInterneNotiz = new System.Windows.Forms.TextBox();
            this.cylatroLabelInterneNotiz = new privaNix.cylatroLabel();
            this.cylatroLabelKopfartikel = new privaNix.cylatroLabel();
            this.tableLayoutPanelMasterDataWaehung = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroListViewExFilterComboBoxKundengruppe = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cylatroLabelValue = new privaNix.cylatroLabel();
            this.textBoxPreis = new System.Windows.Forms.TextBox();
            this.cylatroLabelKundenArt = new privaNix.cylatroLabel();
            this.cylatroLabelWaehrung = new privaNix.cylatroLabel();
            this.textBoxKurs = new System.Windows.Forms.TextBox();
            this.cylatroLabelKurs = new privaNix.cylatroLabel();
            this.textBoxWaehrung = new System.Windows.Forms.TextBox();
            this.cylatroLabelPreis = new privaNix.cylatroLabel();
            this.cylatroLabelWaehrungsFaktor = new privaNix.cylatroLabel();
            this.tableLayoutPanelValue = new System.Windows.Forms.TableLayoutPanel();
            this.buttonSaveWaehungValue = new System.Windows.Forms.Button();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelConvertrate = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxConvertrateValue = new System.Windows.Forms.TextBox();
            this.cylatroLabelConvertrate = new privaNix.cylatroLabel();
            this.textBoxConvertrate = new System.Windows.Forms.TextBox();
            this.cylatroGroupBoxZusatzInformationen = new privaNix.cylatroGroupBox();
            this.tableLayoutPanelZusatzInformationen = new System.Windows.Forms.TableLayoutPanel();
            this.buttonZusatzInformationenNeu = new System.Windows.Forms.Button();
            this.buttonZusatzInformationenEntfernen = new System.Windows.Forms.Button();
            this.listBoxZusatzInformationen = new System.Windows.Forms.ListBox();
            this.cylatroGroupBoxWeitereAngaben = new privaNix.cylatroGroupBox();
            this.tableLayoutPanelWeitereAngaben = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroLabelExterneNummer = new privaNix.cylatroLabel();
            this.textBoxExterneNummer = new System.Windows.Forms.TextBox();
            this.cylatroLabelBelegdatum = new privaNix.cylatroLabel();
            this.cylatroLabelErfasstVon = new privaNix.cylatroLabel();
            this.cylatroLabelKommentar = new privaNix.cylatroLabel();
            this.textBoxErfasstVon = new System.Windows.Forms.TextBox();
            this.textBoxKommentar = new talteNor.MultilineTextBox();
            this.dateTimePickerBelegdatum = new System.Windows.Forms.DateTimePicker();
            this.cylatroGroupBoxBelegPositionen = new privaNix.cylatroGroupBox();
            this.ticketStripSplitButtonHelp = new privaNix.SplitButton(this.components);
            this.contextMenuStripHelp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLogs = new System.Windows.Forms.ToolStripMenuItem();
            this.checkBoxxZusatzInfoTicket = new privaNix.cylatroCheckBox();
            this.radioButtonZusatzInfoZugelassen = new privaNix.cylatroRadioButton();
            this.radioButtonZusatzInfoGesperrt = new privaNix.cylatroRadioButton();
            this.panelTelefonDaten = new System.Windows.Forms.Panel();
            this.labelZusatzInformationenSteuername = new privaNix.cylatroLabel();
            this.textBoxZusatzInformationenSteuername = new System.Windows.Forms.TextBox();
            this.textBoxZusatzInformationenMobil = new System.Windows.Forms.TextBox();
            this.textBoxZusatzInformationenTelefon = new System.Windows.Forms.TextBox();
            this.labelZusatzInformationenMobil = new privaNix.cylatroLabel();
            this.labelZusatzInformationenTelefon = new privaNix.cylatroLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cylatroListViewExTicketPayments = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.panelZahlungExtended = new System.Windows.Forms.Panel();
            this.checkBoxTicketZahlungAnzahlung = new privaNix.cylatroCheckBox();
            this.cylatroLabelTicketKassenbuch = new privaNix.cylatroLabel();
            this.buttonNewTicketPayment = new System.Windows.Forms.Button();
            this.cylatroListViewExFilterComboBoxTicketZahlart = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cylatroGroupBoxTicketZahlung = new privaNix.cylatroGroupBox();
            this.panelTicketZahlungExtended = new System.Windows.Forms.Panel();
            this.checkBoxAlleAnzeigen = new System.Windows.Forms.CheckBox();
            this.buttonSchnellsuche = new System.Windows.Forms.Button();
            this.textBoxSchnellsuche = new talteNor.cylatroTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonAktualisieren = new System.Windows.Forms.Button();
            this.textBoxRechnungssuche = new talteNor.cylatroTextBox();
            this.search_button_Invoice = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonNeueRechnung = new System.Windows.Forms.Button();
            this.buttonNachUnten = new System.Windows.Forms.Button();
            this.buttonNachOben = new System.Windows.Forms.Button();
            this.groupBoxTicketKunde = new privaNix.cylatroGroupBox();
            this.buttonZuordnen = new System.Windows.Forms.Button();
            this.textBoxZuordnung = new System.Windows.Forms.TextBox();
            this.textBoxBelegNummer = new System.Windows.Forms.TextBox();
            this.dateTimePickerDatum = new System.Windows.Forms.DateTimePicker();
            this.cylatroLabelDatum = new privaNix.cylatroLabel();
            this.cylatroLabelBeleg = new privaNix.cylatroLabel();
            this.buttonTicketAuftraege = new System.Windows.Forms.Button();
            this.checkBoxNurOffeneBelege = new System.Windows.Forms.CheckBox();
            this.checkBoxNurEigeneBelege = new System.Windows.Forms.CheckBox();
            this.cylatroListViewExPositions = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.contextMenuStripTicketAuftrag = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.pageHeader = new melveFen.WPF.DialogHeader.DialogHeader();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelMainContent.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.tableLayoutPanelBase.SuspendLayout();
            this.cylatroGroupBoxBasisDaten.SuspendLayout();
            this.tableLayoutPanelBasisDaten.SuspendLayout();
            this.tableLayoutPanelMasterData.SuspendLayout();
            this.tableLayoutPanelMasterDataWaehung.SuspendLayout();
            this.tableLayoutPanelValue.SuspendLayout();
            this.tableLayoutPanelConvertrate.SuspendLayout();
            this.cylatroGroupBoxZusatzInformationen.SuspendLayout();
            this.tableLayoutPanelZusatzInformationen.SuspendLayout();
            this.cylatroGroupBoxWeitereAngaben.SuspendLayout();
            this.tableLayoutPanelWeitereAngaben.SuspendLayout();
            this.cylatroGroupBoxBelegPositionen.SuspendLayout();
            this.contextMenuStripHelp.SuspendLayout();
            this.panelTelefonDaten.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelZahlungExtended.SuspendLayout();
            this.cylatroGroupBoxTicketZahlung.SuspendLayout();
            this.panelTicketZahlungExtended.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxTicketKunde.SuspendLayout();
            this.contextMenuStripTicketAuftrag.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.panelMainContent, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.panelBody, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.pageHeader, 0, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(1256, 823);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // panelMainContent
            // 
            this.panelMainContent.Controls.Add(this.checkBoxExportEidfWipo);
            this.panelMainContent.Controls.Add(this.cylatroDialogFooter);
            this.panelMainContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainContent.Location = new System.Drawing.Point(4, 775);
            this.panelMainContent.Margin = new System.Windows.Forms.Padding(4);
            this.panelMainContent.Name = "panelMainContent";
            this.panelMainContent.Size = new System.Drawing.Size(1248, 44);
            this.panelMainContent.TabIndex = 1;
            // 
            // checkBoxExportEidfWipo
            // 
            this.checkBoxExportEidfWipo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxExportEidfWipo.AutoSize = true;
            this.checkBoxExportEidfWipo.Location = new System.Drawing.Point(888, 14);
            this.checkBoxExportEidfWipo.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxExportEidfWipo.Name = "checkBoxExportEidfWipo";
            this.checkBoxExportEidfWipo.Size = new System.Drawing.Size(99, 21);
            this.checkBoxExportEidfWipo.TabIndex = 29;
            this.checkBoxExportEidfWipo.Text = "EIDF direkt exportieren";
            this.checkBoxExportEidfWipo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip.SetToolTip(this.checkBoxExportEidfWipo, "Wird dieses Feld angehakt, wird die Rechnung direkt in das Eingangsrechnungsformat" +
        " EIDF exportiert.");
            this.checkBoxExportEidfWipo.UseVisualStyleBackColor = true;
            // 
            // cylatroDialogFooter
            // 
            this.cylatroDialogFooter.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("cylatroDialogFooter.Buttons"));
            this.cylatroDialogFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("cylatroDialogFooter.Buttons1"));
            this.cylatroDialogFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroDialogFooter.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogFooter.Margin = new System.Windows.Forms.Padding(4);
            this.cylatroDialogFooter.Name = "cylatroDialogFooter";
            this.cylatroDialogFooter.Size = new System.Drawing.Size(1248, 44);
            this.cylatroDialogFooter.TabIndex = 0;
            this.cylatroDialogFooter.Text = "cylatroDialogFooter";
            this.cylatroDialogFooter.ClickedOK += new System.EventHandler(this.cylatroDialogFooterClickedOK);
            this.cylatroDialogFooter.ClickedCancel += new System.EventHandler(this.cylatroDialogFooterClickedCancel);
            // 
            // panelBody
            // 
            this.panelBody.Controls.Add(this.tableLayoutPanelBase);
            this.panelBody.Controls.Add(this.cylatroGroupBoxBelegPositionen);
            this.panelBody.Controls.Add(this.cylatroGroupBoxTicketZahlung);
            this.panelBody.Controls.Add(this.groupBoxTicketKunde);
            this.panelBody.Controls.Add(this.cylatroListViewExPositions);
            this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBody.Location = new System.Drawing.Point(4, 66);
            this.panelBody.Margin = new System.Windows.Forms.Padding(4);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(1248, 701);
            this.panelBody.TabIndex = 2;
            // 
            // tableLayoutPanelBase
            // 
            this.tableLayoutPanelBase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelBase.ColumnCount = 3;
            this.tableLayoutPanelBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanelBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 227F));
            this.tableLayoutPanelBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelBase.Controls.Add(this.cylatroGroupBoxBasisDaten, 0, 0);
            this.tableLayoutPanelBase.Controls.Add(this.cylatroGroupBoxZusatzInformationen, 1, 0);
            this.tableLayoutPanelBase.Controls.Add(this.cylatroGroupBoxWeitereAngaben, 2, 0);
            this.tableLayoutPanelBase.Location = new System.Drawing.Point(5, 1);
            this.tableLayoutPanelBase.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelBase.Name = "tableLayoutPanelBase";
            this.tableLayoutPanelBase.RowCount = 1;
            this.tableLayoutPanelBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBase.Size = new System.Drawing.Size(1231, 212);
            this.tableLayoutPanelBase.TabIndex = 25;
            // 
            // cylatroGroupBoxBasisDaten
            // 
            this.cylatroGroupBoxBasisDaten.Controls.Add(this.tableLayoutPanelBasisDaten);
            this.cylatroGroupBoxBasisDaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroGroupBoxBasisDaten.Location = new System.Drawing.Point(4, 4);
            this.cylatroGroupBoxBasisDaten.Margin = new System.Windows.Forms.Padding(4);
            this.cylatroGroupBoxBasisDaten.Name = "cylatroGroupBoxBasisDaten";
            this.cylatroGroupBoxBasisDaten.OverlayBackColor = System.Drawing.Color.Black;
            this.cylatroGroupBoxBasisDaten.OverlayOpacity = 50;
            this.cylatroGroupBoxBasisDaten.OverlayVisible = false;
            this.cylatroGroupBoxBasisDaten.Padding = new System.Windows.Forms.Padding(4);
            this.cylatroGroupBoxBasisDaten.Size = new System.Drawing.Size(694, 204);
            this.cylatroGroupBoxBasisDaten.TabIndex = 0;
            this.cylatroGroupBoxBasisDaten.TabStop = false;
            this.cylatroGroupBoxBasisDaten.Text = "Ticketdaten";
            // 
            // tableLayoutPanelBasisDaten
            // 
            this.tableLayoutPanelBasisDaten.ColumnCount = 2;
            this.tableLayoutPanelBasisDaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelBasisDaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelBasisDaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelBasisDaten.Controls.Add(this.tableLayoutPanelMasterData, 1, 0);
            this.tableLayoutPanelBasisDaten.Controls.Add(this.tableLayoutPanelMasterDataWaehung, 0, 0);
            this.tableLayoutPanelBasisDaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelBasisDaten.Location = new System.Drawing.Point(4, 20);
            this.tableLayoutPanelBasisDaten.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelBasisDaten.Name = "tableLayoutPanelBasisDaten";
            this.tableLayoutPanelBasisDaten.RowCount = 1;
            this.tableLayoutPanelBasisDaten.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBasisDaten.Size = new System.Drawing.Size(686, 180);
            this.tableLayoutPanelBasisDaten.TabIndex = 1;
            // 
            // tableLayoutPanelMasterData
            // 
            this.tableLayoutPanelMasterData.ColumnCount = 2;
            this.tableLayoutPanelMasterData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMasterData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMasterData.Controls.Add(this.cylatroListViewExFilterComboBoxKundenArt, 1, 5);
            this.tableLayoutPanelMasterData.Controls.Add(this.cylatroLabelAuftragsnummer, 0, 0);
            this.tableLayoutPanelMasterData.Controls.Add(this.textBoxRechnungsNummer, 1, 4);
            this.tableLayoutPanelMasterData.Controls.Add(this.cylatroLabelBelegNr, 0, 1);
            this.tableLayoutPanelMasterData.Controls.Add(this.textBoxAuftragsnummer, 1, 3);
            this.tableLayoutPanelMasterData.Controls.Add(this.cylatroLabelBezeichnung, 0, 5);
            this.tableLayoutPanelMasterData.Controls.Add(this.textBoxAngebotsnummer, 1, 2);
            this.tableLayoutPanelMasterData.Controls.Add(this.cylatroLabelAngebotsnummer, 0, 2);
            this.tableLayoutPanelMasterData.Controls.Add(this.textBoxBezeichnung, 1, 1);
            this.tableLayoutPanelMasterData.Controls.Add(this.textBoxInterneNotiz, 1, 0);
            this.tableLayoutPanelMasterData.Controls.Add(this.cylatroLabelInterneNotiz, 0, 3);
            this.tableLayoutPanelMasterData.Controls.Add(this.cylatroLabelKopfartikel, 0, 4);
            this.tableLayoutPanelMasterData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMasterData.Location = new System.Drawing.Point(346, 3);
            this.tableLayoutPanelMasterData.Name = "tableLayoutPanelMasterData";
            this.tableLayoutPanelMasterData.RowCount = 6;
            this.tableLayoutPanelMasterData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMasterData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMasterData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMasterData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMasterData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMasterData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMasterData.Size = new System.Drawing.Size(337, 174);
            this.tableLayoutPanelMasterData.TabIndex = 3;
            // 
            // cylatroListViewExFilterComboBoxKundenArt
            // 
            this.cylatroListViewExFilterComboBoxKundenArt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroListViewExFilterComboBoxKundenArt.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cylatroListViewExFilterComboBoxKundenArt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cylatroListViewExFilterComboBoxKundenArt.FormattingEnabled = true;
            this.cylatroListViewExFilterComboBoxKundenArt.ItemHeight = 19;
            this.cylatroListViewExFilterComboBoxKundenArt.ListViewEx = null;
            this.cylatroListViewExFilterComboBoxKundenArt.Location = new System.Drawing.Point(128, 137);
            this.cylatroListViewExFilterComboBoxKundenArt.Margin = new System.Windows.Forms.Padding(2);
            this.cylatroListViewExFilterComboBoxKundenArt.Name = "cylatroListViewExFilterComboBoxKundenArt";
            this.cylatroListViewExFilterComboBoxKundenArt.Size = new System.Drawing.Size(207, 25);
            this.cylatroListViewExFilterComboBoxKundenArt.TabIndex = 30;
            this.cylatroListViewExFilterComboBoxKundenArt.SelectedIndexChanged += new System.EventHandler(this.ComboBoxZustand_SelectedIndexChanged);
            // 
            // cylatroLabelAuftragsnummer
            // 
            this.cylatroLabelAuftragsnummer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroLabelAuftragsnummer.AutoSize = true;
            this.cylatroLabelAuftragsnummer.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelAuftragsnummer.BorderWidth = 0;
            this.cylatroLabelAuftragsnummer.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelAuftragsnummer.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelAuftragsnummer.Location = new System.Drawing.Point(4, 0);
            this.cylatroLabelAuftragsnummer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelAuftragsnummer.Name = "cylatroLabelAuftragsnummer";
            this.cylatroLabelAuftragsnummer.OrangeBox = false;
            this.cylatroLabelAuftragsnummer.Size = new System.Drawing.Size(118, 17);
            this.cylatroLabelAuftragsnummer.TabIndex = 5;
            this.cylatroLabelAuftragsnummer.Text = "Auftragsnummer";
            this.cylatroLabelAuftragsnummer.ToColor = System.Drawing.Color.Transparent;
            // 
            // textBoxRechnungsNummer
            // 
            this.textBoxRechnungsNummer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRechnungsNummer.Location = new System.Drawing.Point(128, 110);
            this.textBoxRechnungsNummer.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxRechnungsNummer.Name = "textBoxRechnungsNummer";
            this.textBoxRechnungsNummer.ReadOnly = true;
            this.textBoxRechnungsNummer.Size = new System.Drawing.Size(207, 23);
            this.textBoxRechnungsNummer.TabIndex = 18;
            // 
            // cylatroLabelBelegNr
            // 
            this.cylatroLabelBelegNr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroLabelBelegNr.AutoSize = true;
            this.cylatroLabelBelegNr.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelBelegNr.BorderWidth = 0;
            this.cylatroLabelBelegNr.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelBelegNr.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelBelegNr.Location = new System.Drawing.Point(4, 27);
            this.cylatroLabelBelegNr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelBelegNr.Name = "cylatroLabelBelegNr";
            this.cylatroLabelBelegNr.OrangeBox = false;
            this.cylatroLabelBelegNr.Size = new System.Drawing.Size(118, 17);
            this.cylatroLabelBelegNr.TabIndex = 28;
            this.cylatroLabelBelegNr.Text = "Interne Notiz";
            this.cylatroLabelBelegNr.ToColor = System.Drawing.Color.Transparent;
            // 
            // textBoxAuftragsnummer
            // 
            this.textBoxAuftragsnummer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAuftragsnummer.Location = new System.Drawing.Point(128, 83);
            this.textBoxAuftragsnummer.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxAuftragsnummer.Name = "textBoxAuftragsnummer";
            this.textBoxAuftragsnummer.Size = new System.Drawing.Size(207, 23);
            this.textBoxAuftragsnummer.TabIndex = 17;
            // 
            // cylatroLabelBezeichnung
            // 
            this.cylatroLabelBezeichnung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroLabelBezeichnung.AutoSize = true;
            this.cylatroLabelBezeichnung.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelBezeichnung.BorderWidth = 0;
            this.cylatroLabelBezeichnung.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelBezeichnung.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelBezeichnung.Location = new System.Drawing.Point(4, 135);
            this.cylatroLabelBezeichnung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelBezeichnung.Name = "cylatroLabelBezeichnung";
            this.cylatroLabelBezeichnung.OrangeBox = false;
            this.cylatroLabelBezeichnung.Size = new System.Drawing.Size(118, 17);
            this.cylatroLabelBezeichnung.TabIndex = 31;
            this.cylatroLabelBezeichnung.Text = "Rechnungsart";
            this.cylatroLabelBezeichnung.ToColor = System.Drawing.Color.Transparent;
            // 
            // textBoxAngebotsnummer
            // 
            this.textBoxAngebotsnummer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAngebotsnummer.Location = new System.Drawing.Point(128, 56);
            this.textBoxAngebotsnummer.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxAngebotsnummer.Name = "textBoxAngebotsnummer";
            this.textBoxAngebotsnummer.Size = new System.Drawing.Size(207, 23);
            this.textBoxAngebotsnummer.TabIndex = 16;
            // 
            // cylatroLabelAngebotsnummer
            // 
            this.cylatroLabelAngebotsnummer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroLabelAngebotsnummer.AutoSize = true;
            this.cylatroLabelAngebotsnummer.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelAngebotsnummer.BorderWidth = 0;
            this.cylatroLabelAngebotsnummer.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelAngebotsnummer.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelAngebotsnummer.Location = new System.Drawing.Point(4, 54);
            this.cylatroLabelAngebotsnummer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelAngebotsnummer.Name = "cylatroLabelAngebotsnummer";
            this.cylatroLabelAngebotsnummer.OrangeBox = false;
            this.cylatroLabelAngebotsnummer.Size = new System.Drawing.Size(118, 17);
            this.cylatroLabelAngebotsnummer.TabIndex = 18;
            this.cylatroLabelAngebotsnummer.Text = "Angebotsnummer";
            this.cylatroLabelAngebotsnummer.ToColor = System.Drawing.Color.Transparent;
            // 
            // textBoxBezeichnung
            // 
            this.textBoxBezeichnung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBezeichnung.Location = new System.Drawing.Point(128, 29);
            this.textBoxBezeichnung.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxBezeichnung.Name = "textBoxBezeichnung";
            this.textBoxBezeichnung.Size = new System.Drawing.Size(207, 23);
            this.textBoxBezeichnung.TabIndex = 15;
            // 
            // textBoxInterneNotiz
            // 
            this.textBoxInterneNotiz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxInterneNotiz.Location = new System.Drawing.Point(128, 2);
            this.textBoxInterneNotiz.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxInterneNotiz.Name = "textBoxInterneNotiz";
            this.textBoxInterneNotiz.Size = new System.Drawing.Size(207, 23);
            this.textBoxInterneNotiz.TabIndex = 14;
            // 
            // cylatroLabelInterneNotiz
            // 
            this.cylatroLabelInterneNotiz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroLabelInterneNotiz.AutoSize = true;
            this.cylatroLabelInterneNotiz.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelInterneNotiz.BorderWidth = 0;
            this.cylatroLabelInterneNotiz.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelInterneNotiz.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelInterneNotiz.Location = new System.Drawing.Point(4, 81);
            this.cylatroLabelInterneNotiz.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelInterneNotiz.Name = "cylatroLabelInterneNotiz";
            this.cylatroLabelInterneNotiz.OrangeBox = false;
            this.cylatroLabelInterneNotiz.Size = new System.Drawing.Size(118, 17);
            this.cylatroLabelInterneNotiz.TabIndex = 19;
            this.cylatroLabelInterneNotiz.Text = "Rechnungsnummer";
            this.cylatroLabelInterneNotiz.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabelKopfartikel
            // 
            this.cylatroLabelKopfartikel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroLabelKopfartikel.AutoSize = true;
            this.cylatroLabelKopfartikel.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelKopfartikel.BorderWidth = 0;
            this.cylatroLabelKopfartikel.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelKopfartikel.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelKopfartikel.Location = new System.Drawing.Point(4, 108);
            this.cylatroLabelKopfartikel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelKopfartikel.Name = "cylatroLabelKopfartikel";
            this.cylatroLabelKopfartikel.OrangeBox = false;
            this.cylatroLabelKopfartikel.Size = new System.Drawing.Size(118, 17);
            this.cylatroLabelKopfartikel.TabIndex = 15;
            this.cylatroLabelKopfartikel.Text = "Kopfartikel";
            this.cylatroLabelKopfartikel.ToColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanelMasterDataWaehung
            // 
            this.tableLayoutPanelMasterDataWaehung.ColumnCount = 2;
            this.tableLayoutPanelMasterDataWaehung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMasterDataWaehung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMasterDataWaehung.Controls.Add(this.cylatroListViewExFilterComboBoxKundengruppe, 1, 5);
            this.tableLayoutPanelMasterDataWaehung.Controls.Add(this.cylatroLabelValue, 0, 0);
            this.tableLayoutPanelMasterDataWaehung.Controls.Add(this.textBoxPreis, 1, 4);
            this.tableLayoutPanelMasterDataWaehung.Controls.Add(this.cylatroLabelKundenArt, 0, 5);
            this.tableLayoutPanelMasterDataWaehung.Controls.Add(this.cylatroLabelWaehrung, 0, 1);
            this.tableLayoutPanelMasterDataWaehung.Controls.Add(this.textBoxKurs, 1, 2);
            this.tableLayoutPanelMasterDataWaehung.Controls.Add(this.cylatroLabelKurs, 0, 2);
            this.tableLayoutPanelMasterDataWaehung.Controls.Add(this.textBoxWaehrung, 1, 1);
            this.tableLayoutPanelMasterDataWaehung.Controls.Add(this.cylatroLabelPreis, 0, 4);
            this.tableLayoutPanelMasterDataWaehung.Controls.Add(this.cylatroLabelWaehrungsFaktor, 0, 3);
            this.tableLayoutPanelMasterDataWaehung.Controls.Add(this.tableLayoutPanelValue, 1, 0);
            this.tableLayoutPanelMasterDataWaehung.Controls.Add(this.tableLayoutPanelConvertrate, 1, 3);
            this.tableLayoutPanelMasterDataWaehung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMasterDataWaehung.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelMasterDataWaehung.Name = "tableLayoutPanelMasterDataWaehung";
            this.tableLayoutPanelMasterDataWaehung.RowCount = 6;
            this.tableLayoutPanelMasterDataWaehung.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMasterDataWaehung.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMasterDataWaehung.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMasterDataWaehung.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMasterDataWaehung.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMasterDataWaehung.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMasterDataWaehung.Size = new System.Drawing.Size(337, 174);
            this.tableLayoutPanelMasterDataWaehung.TabIndex = 4;
            // 
            // cylatroListViewExFilterComboBoxKundengruppe
            // 
            this.cylatroListViewExFilterComboBoxKundengruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroListViewExFilterComboBoxKundengruppe.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cylatroListViewExFilterComboBoxKundengruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cylatroListViewExFilterComboBoxKundengruppe.FormattingEnabled = true;
            this.cylatroListViewExFilterComboBoxKundengruppe.ItemHeight = 17;
            this.cylatroListViewExFilterComboBoxKundengruppe.ListViewEx = null;
            this.cylatroListViewExFilterComboBoxKundengruppe.Location = new System.Drawing.Point(107, 139);
            this.cylatroListViewExFilterComboBoxKundengruppe.Margin = new System.Windows.Forms.Padding(2);
            this.cylatroListViewExFilterComboBoxKundengruppe.Name = "cylatroListViewExFilterComboBoxKundengruppe";
            this.cylatroListViewExFilterComboBoxKundengruppe.Size = new System.Drawing.Size(228, 23);
            this.cylatroListViewExFilterComboBoxKundengruppe.TabIndex = 19;
            // 
            // cylatroLabelValue
            // 
            this.cylatroLabelValue.AutoSize = true;
            this.cylatroLabelValue.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelValue.BorderWidth = 0;
            this.cylatroLabelValue.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelValue.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelValue.Location = new System.Drawing.Point(4, 0);
            this.cylatroLabelValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelValue.Name = "cylatroLabelValue";
            this.cylatroLabelValue.OrangeBox = false;
            this.cylatroLabelValue.Size = new System.Drawing.Size(68, 17);
            this.cylatroLabelValue.TabIndex = 1;
            this.cylatroLabelValue.Text = "Betrag";
            this.cylatroLabelValue.ToColor = System.Drawing.Color.Transparent;
            // 
            // textBoxPreis
            // 
            this.textBoxPreis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPreis.Location = new System.Drawing.Point(107, 112);
            this.textBoxPreis.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxPreis.Name = "textBoxPreis";
            this.textBoxPreis.Size = new System.Drawing.Size(228, 23);
            this.textBoxPreis.TabIndex = 13;
            // 
            // cylatroLabelKundenArt
            // 
            this.cylatroLabelKundenArt.AutoSize = true;
            this.cylatroLabelKundenArt.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelKundenArt.BorderWidth = 0;
            this.cylatroLabelKundenArt.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelKundenArt.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelKundenArt.Location = new System.Drawing.Point(4, 137);
            this.cylatroLabelKundenArt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelKundenArt.Name = "cylatroLabelKundenArt";
            this.cylatroLabelKundenArt.OrangeBox = false;
            this.cylatroLabelKundenArt.Size = new System.Drawing.Size(44, 17);
            this.cylatroLabelKundenArt.TabIndex = 18;
            this.cylatroLabelKundenArt.Text = "Kundenart";
            this.cylatroLabelKundenArt.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabelWaehrung
            // 
            this.cylatroLabelWaehrung.AutoSize = true;
            this.cylatroLabelWaehrung.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelWaehrung.BorderWidth = 0;
            this.cylatroLabelWaehrung.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelWaehrung.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelWaehrung.Location = new System.Drawing.Point(4, 28);
            this.cylatroLabelWaehrung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelWaehrung.Name = "cylatroLabelWaehrung";
            this.cylatroLabelWaehrung.OrangeBox = false;
            this.cylatroLabelWaehrung.Size = new System.Drawing.Size(97, 17);
            this.cylatroLabelWaehrung.TabIndex = 4;
            this.cylatroLabelWaehrung.Text = "Währung";
            this.cylatroLabelWaehrung.ToColor = System.Drawing.Color.Transparent;
            // 
            // textBoxKurs
            // 
            this.textBoxKurs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxKurs.Location = new System.Drawing.Point(107, 57);
            this.textBoxKurs.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxKurs.Name = "textBoxKurs";
            this.textBoxKurs.Size = new System.Drawing.Size(228, 23);
            this.textBoxKurs.TabIndex = 7;
            // 
            // cylatroLabelKurs
            // 
            this.cylatroLabelKurs.AutoSize = true;
            this.cylatroLabelKurs.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelKurs.BorderWidth = 0;
            this.cylatroLabelKurs.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelKurs.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelKurs.Location = new System.Drawing.Point(4, 55);
            this.cylatroLabelKurs.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelKurs.Name = "cylatroLabelKurs";
            this.cylatroLabelKurs.OrangeBox = false;
            this.cylatroLabelKurs.Size = new System.Drawing.Size(55, 17);
            this.cylatroLabelKurs.TabIndex = 6;
            this.cylatroLabelKurs.Text = "Kurs";
            this.cylatroLabelKurs.ToColor = System.Drawing.Color.Transparent;
            // 
            // textBoxWaehrung
            // 
            this.textBoxWaehrung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxWaehrung.Location = new System.Drawing.Point(107, 30);
            this.textBoxWaehrung.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxWaehrung.Name = "textBoxWaehrung";
            this.textBoxWaehrung.Size = new System.Drawing.Size(228, 23);
            this.textBoxWaehrung.TabIndex = 5;
            // 
            // cylatroLabelPreis
            // 
            this.cylatroLabelPreis.AutoSize = true;
            this.cylatroLabelPreis.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelPreis.BorderWidth = 0;
            this.cylatroLabelPreis.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelPreis.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelPreis.Location = new System.Drawing.Point(4, 110);
            this.cylatroLabelPreis.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelPreis.Name = "cylatroLabelPreis";
            this.cylatroLabelPreis.OrangeBox = false;
            this.cylatroLabelPreis.Size = new System.Drawing.Size(87, 17);
            this.cylatroLabelPreis.TabIndex = 17;
            this.cylatroLabelPreis.Text = "Preis";
            this.cylatroLabelPreis.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabelWaehrungsFaktor
            // 
            this.cylatroLabelWaehrungsFaktor.AutoSize = true;
            this.cylatroLabelWaehrungsFaktor.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelWaehrungsFaktor.BorderWidth = 0;
            this.cylatroLabelWaehrungsFaktor.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelWaehrungsFaktor.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelWaehrungsFaktor.Location = new System.Drawing.Point(4, 82);
            this.cylatroLabelWaehrungsFaktor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelWaehrungsFaktor.Name = "cylatroLabelWaehrungsFaktor";
            this.cylatroLabelWaehrungsFaktor.OrangeBox = false;
            this.cylatroLabelWaehrungsFaktor.Size = new System.Drawing.Size(38, 17);
            this.cylatroLabelWaehrungsFaktor.TabIndex = 8;
            this.cylatroLabelWaehrungsFaktor.Text = "Faktor";
            this.cylatroLabelWaehrungsFaktor.ToColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanelValue
            // 
            this.tableLayoutPanelValue.ColumnCount = 2;
            this.tableLayoutPanelValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelValue.Controls.Add(this.buttonSaveWaehungValue, 1, 0);
            this.tableLayoutPanelValue.Controls.Add(this.textBoxValue, 0, 0);
            this.tableLayoutPanelValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelValue.Location = new System.Drawing.Point(105, 0);
            this.tableLayoutPanelValue.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelValue.Name = "tableLayoutPanelValue";
            this.tableLayoutPanelValue.RowCount = 1;
            this.tableLayoutPanelValue.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelValue.Size = new System.Drawing.Size(232, 28);
            this.tableLayoutPanelValue.TabIndex = 20;
            // 
            // buttonSaveWaehungValue
            // 
            this.buttonSaveWaehungValue.Location = new System.Drawing.Point(187, 2);
            this.buttonSaveWaehungValue.Margin = new System.Windows.Forms.Padding(2);
            this.buttonSaveWaehungValue.Name = "buttonSaveWaehungValue";
            this.buttonSaveWaehungValue.Size = new System.Drawing.Size(43, 24);
            this.buttonSaveWaehungValue.TabIndex = 3;
            this.buttonSaveWaehungValue.Text = "Save";
            this.buttonSaveWaehungValue.UseVisualStyleBackColor = true;
            this.buttonSaveWaehungValue.Click += new System.EventHandler(this.buttonSaveWaehungValue_Click);
            // 
            // textBoxValue
            // 
            this.textBoxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxValue.Location = new System.Drawing.Point(2, 2);
            this.textBoxValue.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(181, 23);
            this.textBoxValue.TabIndex = 2;
            // 
            // tableLayoutPanelConvertrate
            // 
            this.tableLayoutPanelConvertrate.ColumnCount = 3;
            this.tableLayoutPanelConvertrate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelConvertrate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelConvertrate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanelConvertrate.Controls.Add(this.textBoxConvertrateValue, 2, 0);
            this.tableLayoutPanelConvertrate.Controls.Add(this.cylatroLabelConvertrate, 1, 0);
            this.tableLayoutPanelConvertrate.Controls.Add(this.textBoxConvertrate, 0, 0);
            this.tableLayoutPanelConvertrate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelConvertrate.Location = new System.Drawing.Point(105, 82);
            this.tableLayoutPanelConvertrate.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelConvertrate.Name = "tableLayoutPanelConvertrate";
            this.tableLayoutPanelConvertrate.RowCount = 1;
            this.tableLayoutPanelConvertrate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelConvertrate.Size = new System.Drawing.Size(232, 28);
            this.tableLayoutPanelConvertrate.TabIndex = 21;
            // 
            // textBoxConvertrateValue
            // 
            this.textBoxConvertrateValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxConvertrateValue.Location = new System.Drawing.Point(99, 2);
            this.textBoxConvertrateValue.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxConvertrateValue.Name = "textBoxConvertrateValue";
            this.textBoxConvertrateValue.Size = new System.Drawing.Size(131, 23);
            this.textBoxConvertrateValue.TabIndex = 11;
            // 
            // cylatroLabelConvertrate
            // 
            this.cylatroLabelConvertrate.AutoSize = true;
            this.cylatroLabelConvertrate.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelConvertrate.BorderWidth = 0;
            this.cylatroLabelConvertrate.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelConvertrate.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelConvertrate.Location = new System.Drawing.Point(61, 0);
            this.cylatroLabelConvertrate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelConvertrate.Name = "cylatroLabelConvertrate";
            this.cylatroLabelConvertrate.OrangeBox = false;
            this.cylatroLabelConvertrate.Size = new System.Drawing.Size(32, 17);
            this.cylatroLabelConvertrate.TabIndex = 10;
            this.cylatroLabelConvertrate.Text = "=";
            this.cylatroLabelConvertrate.ToColor = System.Drawing.Color.Transparent;
            // 
            // textBoxConvertrate
            // 
            this.textBoxConvertrate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxConvertrate.Location = new System.Drawing.Point(2, 2);
            this.textBoxConvertrate.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxConvertrate.Name = "textBoxConvertrate";
            this.textBoxConvertrate.Size = new System.Drawing.Size(53, 23);
            this.textBoxConvertrate.TabIndex = 9;
            // 
            // cylatroGroupBoxZusatzInformationen
            // 
            this.cylatroGroupBoxZusatzInformationen.Controls.Add(this.tableLayoutPanelZusatzInformationen);
            this.cylatroGroupBoxZusatzInformationen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroGroupBoxZusatzInformationen.Location = new System.Drawing.Point(706, 4);
            this.cylatroGroupBoxZusatzInformationen.Margin = new System.Windows.Forms.Padding(4);
            this.cylatroGroupBoxZusatzInformationen.Name = "cylatroGroupBoxZusatzInformationen";
            this.cylatroGroupBoxZusatzInformationen.OverlayBackColor = System.Drawing.Color.Black;
            this.cylatroGroupBoxZusatzInformationen.OverlayOpacity = 50;
            this.cylatroGroupBoxZusatzInformationen.OverlayVisible = false;
            this.cylatroGroupBoxZusatzInformationen.Padding = new System.Windows.Forms.Padding(4);
            this.cylatroGroupBoxZusatzInformationen.Size = new System.Drawing.Size(219, 204);
            this.cylatroGroupBoxZusatzInformationen.TabIndex = 24;
            this.cylatroGroupBoxZusatzInformationen.TabStop = false;
            this.cylatroGroupBoxZusatzInformationen.Text = "Zusätzliche Informationen";
            // 
            // tableLayoutPanelZusatzInformationen
            // 
            this.tableLayoutPanelZusatzInformationen.ColumnCount = 1;
            this.tableLayoutPanelZusatzInformationen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelZusatzInformationen.Controls.Add(this.buttonZusatzInformationenNeu, 0, 1);
            this.tableLayoutPanelZusatzInformationen.Controls.Add(this.buttonZusatzInformationenEntfernen, 0, 2);
            this.tableLayoutPanelZusatzInformationen.Controls.Add(this.listBoxZusatzInformationen, 0, 0);
            this.tableLayoutPanelZusatzInformationen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelZusatzInformationen.Location = new System.Drawing.Point(4, 20);
            this.tableLayoutPanelZusatzInformationen.Name = "tableLayoutPanelZusatzInformationen";
            this.tableLayoutPanelZusatzInformationen.RowCount = 3;
            this.tableLayoutPanelZusatzInformationen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelZusatzInformationen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelZusatzInformationen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelZusatzInformationen.Size = new System.Drawing.Size(211, 180);
            this.tableLayoutPanelZusatzInformationen.TabIndex = 2;
            // 
            // buttonZusatzInformationenNeu
            // 
            this.buttonZusatzInformationenNeu.Location = new System.Drawing.Point(4, 112);
            this.buttonZusatzInformationenNeu.Margin = new System.Windows.Forms.Padding(4);
            this.buttonZusatzInformationenNeu.Name = "buttonZusatzInformationenNeu";
            this.buttonZusatzInformationenNeu.Size = new System.Drawing.Size(203, 28);
            this.buttonZusatzInformationenNeu.TabIndex = 0;
            this.buttonZusatzInformationenNeu.Text = "Hinzufügen";
            this.buttonZusatzInformationenNeu.UseVisualStyleBackColor = true;
            this.buttonZusatzInformationenNeu.Click += new System.EventHandler(this.buttonZusatzInformationenNeu_Click);
            // 
            // buttonZusatzInformationenEntfernen
            // 
            this.buttonZusatzInformationenEntfernen.Location = new System.Drawing.Point(4, 148);
            this.buttonZusatzInformationenEntfernen.Margin = new System.Windows.Forms.Padding(4);
            this.buttonZusatzInformationenEntfernen.Name = "buttonZusatzInformationenEntfernen";
            this.buttonZusatzInformationenEntfernen.Size = new System.Drawing.Size(203, 28);
            this.buttonZusatzInformationenEntfernen.TabIndex = 1;
            this.buttonZusatzInformationenEntfernen.Text = "Entfernen";
            this.buttonZusatzInformationenEntfernen.UseVisualStyleBackColor = true;
            this.buttonZusatzInformationenEntfernen.Click += new System.EventHandler(this.buttonZusatzInformationenEntfernen_Click);
            // 
            // listBoxZusatzInformationen
            // 
            this.listBoxZusatzInformationen.FormattingEnabled = true;
            this.listBoxZusatzInformationen.ItemHeight = 16;
            this.listBoxZusatzInformationen.Location = new System.Drawing.Point(4, 4);
            this.listBoxZusatzInformationen.Margin = new System.Windows.Forms.Padding(4);
            this.listBoxZusatzInformationen.Name = "listBoxZusatzInformationen";
            this.listBoxZusatzInformationen.Size = new System.Drawing.Size(201, 100);
            this.listBoxZusatzInformationen.TabIndex = 3;
            this.listBoxZusatzInformationen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxZusatzInformationen_MouseDoubleClick);
            // 
            // cylatroGroupBoxWeitereAngaben
            // 
            this.cylatroGroupBoxWeitereAngaben.Controls.Add(this.tableLayoutPanelWeitereAngaben);
            this.cylatroGroupBoxWeitereAngaben.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroGroupBoxWeitereAngaben.Location = new System.Drawing.Point(933, 4);
            this.cylatroGroupBoxWeitereAngaben.Margin = new System.Windows.Forms.Padding(4);
            this.cylatroGroupBoxWeitereAngaben.Name = "cylatroGroupBoxWeitereAngaben";
            this.cylatroGroupBoxWeitereAngaben.OverlayBackColor = System.Drawing.Color.Black;
            this.cylatroGroupBoxWeitereAngaben.OverlayOpacity = 50;
            this.cylatroGroupBoxWeitereAngaben.OverlayVisible = false;
            this.cylatroGroupBoxWeitereAngaben.Padding = new System.Windows.Forms.Padding(4);
            this.cylatroGroupBoxWeitereAngaben.Size = new System.Drawing.Size(294, 204);
            this.cylatroGroupBoxWeitereAngaben.TabIndex = 1;
            this.cylatroGroupBoxWeitereAngaben.TabStop = false;
            this.cylatroGroupBoxWeitereAngaben.Text = "Weitere Angaben";
            // 
            // tableLayoutPanelWeitereAngaben
            // 
            this.tableLayoutPanelWeitereAngaben.ColumnCount = 2;
            this.tableLayoutPanelWeitereAngaben.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWeitereAngaben.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelWeitereAngaben.Controls.Add(this.cylatroLabelExterneNummer, 0, 0);
            this.tableLayoutPanelWeitereAngaben.Controls.Add(this.textBoxExterneNummer, 1, 0);
            this.tableLayoutPanelWeitereAngaben.Controls.Add(this.cylatroLabelBelegdatum, 0, 2);
            this.tableLayoutPanelWeitereAngaben.Controls.Add(this.cylatroLabelErfasstVon, 0, 1);
            this.tableLayoutPanelWeitereAngaben.Controls.Add(this.cylatroLabelKommentar, 0, 3);
            this.tableLayoutPanelWeitereAngaben.Controls.Add(this.textBoxErfasstVon, 1, 1);
            this.tableLayoutPanelWeitereAngaben.Controls.Add(this.textBoxKommentar, 1, 3);
            this.tableLayoutPanelWeitereAngaben.Controls.Add(this.dateTimePickerBelegdatum, 1, 2);
            this.tableLayoutPanelWeitereAngaben.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelWeitereAngaben.Location = new System.Drawing.Point(4, 20);
            this.tableLayoutPanelWeitereAngaben.Name = "tableLayoutPanelWeitereAngaben";
            this.tableLayoutPanelWeitereAngaben.RowCount = 4;
            this.tableLayoutPanelWeitereAngaben.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWeitereAngaben.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWeitereAngaben.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWeitereAngaben.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelWeitereAngaben.Size = new System.Drawing.Size(286, 180);
            this.tableLayoutPanelWeitereAngaben.TabIndex = 25;
            // 
            // cylatroLabelExterneNummer
            // 
            this.cylatroLabelExterneNummer.AutoSize = true;
            this.cylatroLabelExterneNummer.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelExterneNummer.BorderWidth = 0;
            this.cylatroLabelExterneNummer.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelExterneNummer.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelExterneNummer.Location = new System.Drawing.Point(4, 0);
            this.cylatroLabelExterneNummer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelExterneNummer.Name = "cylatroLabelExterneNummer";
            this.cylatroLabelExterneNummer.OrangeBox = false;
            this.cylatroLabelExterneNummer.Size = new System.Drawing.Size(138, 17);
            this.cylatroLabelExterneNummer.TabIndex = 2;
            this.cylatroLabelExterneNummer.Text = "Externe Nummer";
            this.cylatroLabelExterneNummer.ToColor = System.Drawing.Color.Transparent;
            // 
            // textBoxExterneNummer
            // 
            this.textBoxExterneNummer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExterneNummer.Location = new System.Drawing.Point(195, 4);
            this.textBoxExterneNummer.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxExterneNummer.Name = "textBoxExterneNummer";
            this.textBoxExterneNummer.Size = new System.Drawing.Size(87, 23);
            this.textBoxExterneNummer.TabIndex = 20;
            // 
            // cylatroLabelBelegdatum
            // 
            this.cylatroLabelBelegdatum.AutoSize = true;
            this.cylatroLabelBelegdatum.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelBelegdatum.BorderWidth = 0;
            this.cylatroLabelBelegdatum.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelBelegdatum.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelBelegdatum.Location = new System.Drawing.Point(4, 62);
            this.cylatroLabelBelegdatum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelBelegdatum.Name = "cylatroLabelBelegdatum";
            this.cylatroLabelBelegdatum.OrangeBox = false;
            this.cylatroLabelBelegdatum.Size = new System.Drawing.Size(87, 17);
            this.cylatroLabelBelegdatum.TabIndex = 4;
            this.cylatroLabelBelegdatum.Text = "Belegdatum";
            this.cylatroLabelBelegdatum.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabelErfasstVon
            // 
            this.cylatroLabelErfasstVon.AutoSize = true;
            this.cylatroLabelErfasstVon.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelErfasstVon.BorderWidth = 0;
            this.cylatroLabelErfasstVon.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelErfasstVon.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelErfasstVon.Location = new System.Drawing.Point(4, 31);
            this.cylatroLabelErfasstVon.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelErfasstVon.Name = "cylatroLabelErfasstVon";
            this.cylatroLabelErfasstVon.OrangeBox = false;
            this.cylatroLabelErfasstVon.Size = new System.Drawing.Size(183, 17);
            this.cylatroLabelErfasstVon.TabIndex = 3;
            this.cylatroLabelErfasstVon.Text = "Erfasst von";
            this.cylatroLabelErfasstVon.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabelKommentar
            // 
            this.cylatroLabelKommentar.AutoSize = true;
            this.cylatroLabelKommentar.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelKommentar.BorderWidth = 0;
            this.cylatroLabelKommentar.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelKommentar.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelKommentar.Location = new System.Drawing.Point(4, 93);
            this.cylatroLabelKommentar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelKommentar.Name = "cylatroLabelKommentar";
            this.cylatroLabelKommentar.OrangeBox = false;
            this.cylatroLabelKommentar.Size = new System.Drawing.Size(68, 17);
            this.cylatroLabelKommentar.TabIndex = 12;
            this.cylatroLabelKommentar.Text = "Kommentar";
            this.cylatroLabelKommentar.ToColor = System.Drawing.Color.Transparent;
            // 
            // textBoxErfasstVon
            // 
            this.textBoxErfasstVon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxErfasstVon.Location = new System.Drawing.Point(195, 35);
            this.textBoxErfasstVon.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxErfasstVon.Name = "textBoxErfasstVon";
            this.textBoxErfasstVon.ReadOnly = true;
            this.textBoxErfasstVon.Size = new System.Drawing.Size(87, 23);
            this.textBoxErfasstVon.TabIndex = 21;
            // 
            // textBoxKommentar
            // 
            this.textBoxKommentar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxKommentar.Location = new System.Drawing.Point(195, 97);
            this.textBoxKommentar.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxKommentar.MaxLength = 65536;
            this.textBoxKommentar.Multiline = true;
            this.textBoxKommentar.Name = "textBoxKommentar";
            this.textBoxKommentar.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxKommentar.Size = new System.Drawing.Size(87, 78);
            this.textBoxKommentar.TabIndex = 23;
            // 
            // dateTimePickerBelegdatum
            // 
            this.dateTimePickerBelegdatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerBelegdatum.Location = new System.Drawing.Point(195, 66);
            this.dateTimePickerBelegdatum.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePickerBelegdatum.Name = "dateTimePickerBelegdatum";
            this.dateTimePickerBelegdatum.Size = new System.Drawing.Size(87, 23);
            this.dateTimePickerBelegdatum.TabIndex = 24;
            // 
            // cylatroGroupBoxBelegPositionen
            // 
            this.cylatroGroupBoxBelegPositionen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroGroupBoxBelegPositionen.Controls.Add(this.ticketStripSplitButtonHelp);
            this.cylatroGroupBoxBelegPositionen.Controls.Add(this.checkBoxxZusatzInfoTicket);
            this.cylatroGroupBoxBelegPositionen.Controls.Add(this.radioButtonZusatzInfoZugelassen);
            this.cylatroGroupBoxBelegPositionen.Controls.Add(this.radioButtonZusatzInfoGesperrt);
            this.cylatroGroupBoxBelegPositionen.Controls.Add(this.panelTelefonDaten);
            this.cylatroGroupBoxBelegPositionen.Controls.Add(this.panel3);
            this.cylatroGroupBoxBelegPositionen.Controls.Add(this.panelZahlungExtended);
            this.cylatroGroupBoxBelegPositionen.Location = new System.Drawing.Point(11, 509);
            this.cylatroGroupBoxBelegPositionen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 4);
            this.cylatroGroupBoxBelegPositionen.Name = "cylatroGroupBoxBelegPositionen";
            this.cylatroGroupBoxBelegPositionen.OverlayBackColor = System.Drawing.Color.Black;
            this.cylatroGroupBoxBelegPositionen.OverlayOpacity = 50;
            this.cylatroGroupBoxBelegPositionen.OverlayVisible = false;
            this.cylatroGroupBoxBelegPositionen.Padding = new System.Windows.Forms.Padding(4);
            this.cylatroGroupBoxBelegPositionen.Size = new System.Drawing.Size(1225, 188);
            this.cylatroGroupBoxBelegPositionen.TabIndex = 23;
            this.cylatroGroupBoxBelegPositionen.TabStop = false;
            // 
            // ticketStripSplitButtonHelp
            // 
            this.ticketStripSplitButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ticketStripSplitButtonHelp.AutoSize = true;
            this.ticketStripSplitButtonHelp.ContextMenuStrip = this.contextMenuStripHelp;
            this.ticketStripSplitButtonHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ticketStripSplitButtonHelp.ImageKey = "Format_Color_Text_16x16-Color-Gray-r=0-g=0-b=0.png";
            this.ticketStripSplitButtonHelp.Location = new System.Drawing.Point(1093, 11);
            this.ticketStripSplitButtonHelp.Margin = new System.Windows.Forms.Padding(4);
            this.ticketStripSplitButtonHelp.Name = "ticketStripSplitButtonHelp";
            this.ticketStripSplitButtonHelp.Size = new System.Drawing.Size(124, 33);
            this.ticketStripSplitButtonHelp.SplitMenuStrip = this.contextMenuStripHelp;
            this.ticketStripSplitButtonHelp.TabIndex = 30;
            this.ticketStripSplitButtonHelp.Text = "Hilfe / Logs";
            this.ticketStripSplitButtonHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ticketStripSplitButtonHelp.UseVisualStyleBackColor = true;
            // 
            // contextMenuStripHelp
            // 
            this.contextMenuStripHelp.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemHelp,
            this.toolStripMenuItemLogs});
            this.contextMenuStripHelp.Name = "ticketStripSplitButtonHelp";
            this.contextMenuStripHelp.Size = new System.Drawing.Size(120, 52);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Size = new System.Drawing.Size(119, 24);
            this.toolStripMenuItemHelp.Text = "Hilfe";
            this.toolStripMenuItemHelp.Click += new System.EventHandler(this.toolStripMenuItemHelp_Click);
            // 
            // toolStripMenuItemLogs
            // 
            this.toolStripMenuItemLogs.Name = "toolStripMenuItemLogs";
            this.toolStripMenuItemLogs.Size = new System.Drawing.Size(119, 24);
            this.toolStripMenuItemLogs.Text = "Logs";
            this.toolStripMenuItemLogs.Click += new System.EventHandler(this.toolStripMenuItemLogs_Click);
            // 
            // checkBoxxZusatzInfoTicket
            // 
            this.checkBoxxZusatzInfoTicket.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxxZusatzInfoTicket.AutoSize = true;
            this.checkBoxxZusatzInfoTicket.Location = new System.Drawing.Point(897, 51);
            this.checkBoxxZusatzInfoTicket.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxxZusatzInfoTicket.Name = "checkBoxxZusatzInfoTicket";
            this.checkBoxxZusatzInfoTicket.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.Tag;
            this.checkBoxxZusatzInfoTicket.Size = new System.Drawing.Size(171, 21);
            this.checkBoxxZusatzInfoTicket.TabIndex = 29;
            this.checkBoxxZusatzInfoTicket.Text = "Ticket einem Kunden zuordnen";
            this.checkBoxxZusatzInfoTicket.UncheckOnDisable = false;
            this.checkBoxxZusatzInfoTicket.UseVisualStyleBackColor = true;
            this.checkBoxxZusatzInfoTicket.CheckedChanged += new System.EventHandler(this.checkBoxxZusatzInfoTicket_CheckedChanged);
            // 
            // radioButtonZusatzInfoZugelassen
            // 
            this.radioButtonZusatzInfoZugelassen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonZusatzInfoZugelassen.AutoSize = true;
            this.radioButtonZusatzInfoZugelassen.Location = new System.Drawing.Point(997, 20);
            this.radioButtonZusatzInfoZugelassen.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonZusatzInfoZugelassen.Name = "radioButtonZusatzInfoZugelassen";
            this.radioButtonZusatzInfoZugelassen.SaveStatus = privaNix.cylatroRadioButtonSaveTarget.Tag;
            this.radioButtonZusatzInfoZugelassen.Size = new System.Drawing.Size(78, 21);
            this.radioButtonZusatzInfoZugelassen.TabIndex = 27;
            this.radioButtonZusatzInfoZugelassen.TabStop = true;
            this.radioButtonZusatzInfoZugelassen.Text = "Zugelassen";
            this.radioButtonZusatzInfoZugelassen.UseVisualStyleBackColor = true;
            // 
            // radioButtonZusatzInfoGesperrt
            // 
            this.radioButtonZusatzInfoGesperrt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonZusatzInfoGesperrt.AutoSize = true;
            this.radioButtonZusatzInfoGesperrt.Location = new System.Drawing.Point(896, 20);
            this.radioButtonZusatzInfoGesperrt.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonZusatzInfoGesperrt.Name = "radioButtonZusatzInfoGesperrt";
            this.radioButtonZusatzInfoGesperrt.SaveStatus = privaNix.cylatroRadioButtonSaveTarget.Tag;
            this.radioButtonZusatzInfoGesperrt.Size = new System.Drawing.Size(71, 21);
            this.radioButtonZusatzInfoGesperrt.TabIndex = 26;
            this.radioButtonZusatzInfoGesperrt.TabStop = true;
            this.radioButtonZusatzInfoGesperrt.Text = "Gesperrt";
            this.radioButtonZusatzInfoGesperrt.UseVisualStyleBackColor = true;
            // 
            // panelTelefonDaten
            // 
            this.panelTelefonDaten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTelefonDaten.Controls.Add(this.labelZusatzInformationenSteuername);
            this.panelTelefonDaten.Controls.Add(this.textBoxZusatzInformationenSteuername);
            this.panelTelefonDaten.Controls.Add(this.textBoxZusatzInformationenMobil);
            this.panelTelefonDaten.Controls.Add(this.textBoxZusatzInformationenTelefon);
            this.panelTelefonDaten.Controls.Add(this.labelZusatzInformationenMobil);
            this.panelTelefonDaten.Controls.Add(this.labelZusatzInformationenTelefon);
            this.panelTelefonDaten.Location = new System.Drawing.Point(892, 74);
            this.panelTelefonDaten.Margin = new System.Windows.Forms.Padding(4);
            this.panelTelefonDaten.Name = "panelTelefonDaten";
            this.panelTelefonDaten.Size = new System.Drawing.Size(333, 107);
            this.panelTelefonDaten.TabIndex = 25;
            // 
            // labelZusatzInformationenSteuername
            // 
            this.labelZusatzInformationenSteuername.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelZusatzInformationenSteuername.AutoSize = true;
            this.labelZusatzInformationenSteuername.BorderColor = System.Drawing.Color.Transparent;
            this.labelZusatzInformationenSteuername.BorderWidth = 0;
            this.labelZusatzInformationenSteuername.ForeColor = System.Drawing.Color.Black;
            this.labelZusatzInformationenSteuername.FromColor = System.Drawing.Color.Transparent;
            this.labelZusatzInformationenSteuername.Location = new System.Drawing.Point(5, 14);
            this.labelZusatzInformationenSteuername.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelZusatzInformationenSteuername.Name = "labelZusatzInformationenSteuername";
            this.labelZusatzInformationenSteuername.OrangeBox = false;
            this.labelZusatzInformationenSteuername.Size = new System.Drawing.Size(143, 17);
            this.labelZusatzInformationenSteuername.TabIndex = 41;
            this.labelZusatzInformationenSteuername.Text = "Spezielle Steuern ID";
            this.labelZusatzInformationenSteuername.ToColor = System.Drawing.Color.Transparent;
            // 
            // textBoxZusatzInformationenSteuername
            // 
            this.textBoxZusatzInformationenSteuername.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxZusatzInformationenSteuername.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxZusatzInformationenSteuername.Location = new System.Drawing.Point(156, 74);
            this.textBoxZusatzInformationenSteuername.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxZusatzInformationenSteuername.Name = "textBoxZusatzInformationenSteuername";
            this.textBoxZusatzInformationenSteuername.ReadOnly = true;
            this.textBoxZusatzInformationenSteuername.Size = new System.Drawing.Size(163, 29);
            this.textBoxZusatzInformationenSteuername.TabIndex = 40;
            // 
            // textBoxZusatzInformationenMobil
            // 
            this.textBoxZusatzInformationenMobil.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxZusatzInformationenMobil.Location = new System.Drawing.Point(156, 10);
            this.textBoxZusatzInformationenMobil.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxZusatzInformationenMobil.Name = "textBoxZusatzInformationenMobil";
            this.textBoxZusatzInformationenMobil.ReadOnly = true;
            this.textBoxZusatzInformationenMobil.Size = new System.Drawing.Size(163, 23);
            this.textBoxZusatzInformationenMobil.TabIndex = 40;
            // 
            // textBoxZusatzInformationenTelefon
            // 
            this.textBoxZusatzInformationenTelefon.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxZusatzInformationenTelefon.Location = new System.Drawing.Point(156, 42);
            this.textBoxZusatzInformationenTelefon.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxZusatzInformationenTelefon.Name = "textBoxZusatzInformationenTelefon";
            this.textBoxZusatzInformationenTelefon.ReadOnly = true;
            this.textBoxZusatzInformationenTelefon.Size = new System.Drawing.Size(163, 23);
            this.textBoxZusatzInformationenTelefon.TabIndex = 39;
            // 
            // labelZusatzInformationenMobil
            // 
            this.labelZusatzInformationenMobil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelZusatzInformationenMobil.AutoSize = true;
            this.labelZusatzInformationenMobil.BorderColor = System.Drawing.Color.Transparent;
            this.labelZusatzInformationenMobil.BorderWidth = 0;
            this.labelZusatzInformationenMobil.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZusatzInformationenMobil.ForeColor = System.Drawing.Color.Black;
            this.labelZusatzInformationenMobil.FromColor = System.Drawing.Color.Transparent;
            this.labelZusatzInformationenMobil.Location = new System.Drawing.Point(5, 80);
            this.labelZusatzInformationenMobil.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelZusatzInformationenMobil.Name = "labelZusatzInformationenMobil";
            this.labelZusatzInformationenMobil.OrangeBox = false;
            this.labelZusatzInformationenMobil.Size = new System.Drawing.Size(133, 20);
            this.labelZusatzInformationenMobil.TabIndex = 1;
            this.labelZusatzInformationenMobil.Text = "Ticketiger Kunde";
            this.labelZusatzInformationenMobil.ToColor = System.Drawing.Color.Transparent;
            // 
            // labelZusatzInformationenTelefon
            // 
            this.labelZusatzInformationenTelefon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelZusatzInformationenTelefon.AutoSize = true;
            this.labelZusatzInformationenTelefon.BorderColor = System.Drawing.Color.Transparent;
            this.labelZusatzInformationenTelefon.BorderWidth = 0;
            this.labelZusatzInformationenTelefon.ForeColor = System.Drawing.Color.Black;
            this.labelZusatzInformationenTelefon.FromColor = System.Drawing.Color.Transparent;
            this.labelZusatzInformationenTelefon.Location = new System.Drawing.Point(5, 46);
            this.labelZusatzInformationenTelefon.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelZusatzInformationenTelefon.Name = "labelZusatzInformationenTelefon";
            this.labelZusatzInformationenTelefon.OrangeBox = false;
            this.labelZusatzInformationenTelefon.Size = new System.Drawing.Size(107, 17);
            this.labelZusatzInformationenTelefon.TabIndex = 0;
            this.labelZusatzInformationenTelefon.Text = "Veranstaltungs-ID";
            this.labelZusatzInformationenTelefon.ToColor = System.Drawing.Color.Transparent;
            // 
            // panel3
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.panel3.Controls.Add(this.cylatroListViewExTicketPayments);
            this.panel3.Location = new System.Drawing.Point(359, 23);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(500, 158);
            this.panel3.TabIndex = 24;
            // 
            // cylatroListViewExTicketPayments
            // 
            this.cylatroListViewExTicketPayments.AllowColumnReorder = true;
            this.cylatroListViewExTicketPayments.AutoEvents = true;
            this.cylatroListViewExTicketPayments.AutoResizeLastColumn = false;
            this.cylatroListViewExTicketPayments.DataCountSummary = "";
            this.cylatroListViewExTicketPayments.DontMoveEditControl = false;
            this.cylatroListViewExTicketPayments.DontUseNotEditableRows = false;
            this.cylatroListViewExTicketPayments.EditableCellColor = System.Drawing.Color.LightPink;
            this.cylatroListViewExTicketPayments.FilterVerunden = true;
            this.cylatroListViewExTicketPayments.FullRowSelect = true;
            this.cylatroListViewExTicketPayments.GridLines = true;
            this.cylatroListViewExTicketPayments.HeaderImageWidth = 16;
            this.cylatroListViewExTicketPayments.HelpButton = null;
            this.cylatroListViewExTicketPayments.HelpURL = "https://help.example/Eingangsrechnung";
            this.cylatroListViewExTicketPayments.HelpURLMulti = null;
            this.cylatroListViewExTicketPayments.HideSelection = false;
            this.cylatroListViewExTicketPayments.InitalCheckedStatus = true;
            this.cylatroListViewExTicketPayments.ItemHeight = 16;
            this.cylatroListViewExTicketPayments.CYLATROCheckBoxes = false;
            this.cylatroListViewExTicketPayments.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.cylatroListViewExTicketPayments.cylatroObjectType = null;
            this.cylatroListViewExTicketPayments.ListViewID = 0;
            this.cylatroListViewExTicketPayments.Location = new System.Drawing.Point(12, 4);
            this.cylatroListViewExTicketPayments.Margin = new System.Windows.Forms.Padding(4);
            this.cylatroListViewExTicketPayments.MultiSelect = false;
            this.cylatroListViewExTicketPayments.Name = "cylatroListViewExTicketPayments";
            this.cylatroListViewExTicketPayments.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListViewExTicketPayments.NotEditableRows")));
            this.cylatroListViewExTicketPayments.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewExTicketPayments.OptSQL")));
            this.cylatroListViewExTicketPayments.RefreshAllowed = true;
            this.cylatroListViewExTicketPayments.SaveButton = null;
            this.cylatroListViewExTicketPayments.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.NotAvailable;
            this.cylatroListViewExTicketPayments.ShowEditToolTip = false;
            this.cylatroListViewExTicketPayments.ShowEditToolTipDuration = 2000;
            this.cylatroListViewExTicketPayments.Size = new System.Drawing.Size(483, 153);
            this.cylatroListViewExTicketPayments.SQLFrame = null;
            this.cylatroListViewExTicketPayments.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewExTicketPayments.SQLOverFill")));
            this.cylatroListViewExTicketPayments.SummaryControl = null;
            this.cylatroListViewExTicketPayments.TabIndex = 28;
            this.cylatroListViewExTicketPayments.ToggleWhiteAndGray = false;
            this.cylatroListViewExTicketPayments.TopConstraintForSqlMode = 0;
            this.cylatroListViewExTicketPayments.UseCompatibleStateImageBehavior = false;
            this.cylatroListViewExTicketPayments.View = System.Windows.Forms.View.Details;
            this.cylatroListViewExTicketPayments.VirtualMode = true;
            this.cylatroListViewExTicketPayments.VisibleRows = 60;
            this.cylatroListViewExTicketPayments.SubItemBeginEditing += new talteNor.cylatroListViewEx.cylatroSubItemEventHandler(this.cylatroListViewExTicketPayments_SubItemBeginEditing);
            this.cylatroListViewExTicketPayments.SubItemEndEditing += new talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.cylatroListViewExTicketPayments_SubItemEndEditing);
            this.cylatroListViewExTicketPayments.AfterCylatroSubItemEndEditing += new talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.cylatroListViewExTicketPayments_AfterCylatroSubItemEndEditing);
            // 
            // panelZahlungExtended
            // 
            this.panelZahlungExtended.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelZahlungExtended.Controls.Add(this.checkBoxTicketZahlungAnzahlung);
            this.panelZahlungExtended.Controls.Add(this.cylatroLabelTicketKassenbuch);
            this.panelZahlungExtended.Controls.Add(this.buttonNewTicketPayment);
            this.panelZahlungExtended.Controls.Add(this.cylatroListViewExFilterComboBoxTicketZahlart);
            this.panelZahlungExtended.Location = new System.Drawing.Point(1, 23);
            this.panelZahlungExtended.Margin = new System.Windows.Forms.Padding(4);
            this.panelZahlungExtended.Name = "panelZahlungExtended";
            this.panelZahlungExtended.Size = new System.Drawing.Size(344, 158);
            this.panelZahlungExtended.TabIndex = 20;
            // 
            // checkBoxTicketZahlungAnzahlung
            // 
            this.checkBoxTicketZahlungAnzahlung.AutoSize = true;
            this.checkBoxTicketZahlungAnzahlung.Location = new System.Drawing.Point(129, 9);
            this.checkBoxTicketZahlungAnzahlung.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxTicketZahlungAnzahlung.Name = "checkBoxTicketZahlungAnzahlung";
            this.checkBoxTicketZahlungAnzahlung.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.Tag;
            this.checkBoxTicketZahlungAnzahlung.Size = new System.Drawing.Size(203, 38);
            this.checkBoxTicketZahlungAnzahlung.TabIndex = 39;
            this.checkBoxTicketZahlungAnzahlung.Text = "Ticket vollständig bezahlt\r\n(Bereits versandte Tickets können nicht zur Zahlung gebucht werden)";
            this.checkBoxTicketZahlungAnzahlung.UncheckOnDisable = false;
            this.checkBoxTicketZahlungAnzahlung.UseVisualStyleBackColor = true;
            this.checkBoxTicketZahlungAnzahlung.CheckedChanged += new System.EventHandler(this.checkBoxTicketZahlungAnzahlung_CheckedChanged);
            // 
            // cylatroLabelTicketKassenbuch
            // 
            this.cylatroLabelTicketKassenbuch.AutoSize = true;
            this.cylatroLabelTicketKassenbuch.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelTicketKassenbuch.BorderWidth = 0;
            this.cylatroLabelTicketKassenbuch.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelTicketKassenbuch.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelTicketKassenbuch.Location = new System.Drawing.Point(8, 58);
            this.cylatroLabelTicketKassenbuch.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelTicketKassenbuch.Name = "cylatroLabelTicketKassenbuch";
            this.cylatroLabelTicketKassenbuch.OrangeBox = false;
            this.cylatroLabelTicketKassenbuch.Size = new System.Drawing.Size(76, 17);
            this.cylatroLabelTicketKassenbuch.TabIndex = 16;
            this.cylatroLabelTicketKassenbuch.Text = "Zahlungsart";
            this.cylatroLabelTicketKassenbuch.ToColor = System.Drawing.Color.Transparent;
            // 
            // buttonNewTicketPayment
            // 
            this.buttonNewTicketPayment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonNewTicketPayment.Location = new System.Drawing.Point(7, 4);
            this.buttonNewTicketPayment.Margin = new System.Windows.Forms.Padding(4);
            this.buttonNewTicketPayment.Name = "buttonNewTicketPayment";
            this.buttonNewTicketPayment.Size = new System.Drawing.Size(109, 44);
            this.buttonNewTicketPayment.TabIndex = 15;
            this.buttonNewTicketPayment.Text = "Neue";
            this.buttonNewTicketPayment.UseVisualStyleBackColor = true;
            this.buttonNewTicketPayment.Click += new System.EventHandler(this.buttonNewTicketPayment_Click);
            // 
            // cylatroListViewExFilterComboBoxTicketZahlart
            // 
            this.cylatroListViewExFilterComboBoxTicketZahlart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cylatroListViewExFilterComboBoxTicketZahlart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cylatroListViewExFilterComboBoxTicketZahlart.FormattingEnabled = true;
            this.cylatroListViewExFilterComboBoxTicketZahlart.ItemHeight = 17;
            this.cylatroListViewExFilterComboBoxTicketZahlart.ListViewEx = null;
            this.cylatroListViewExFilterComboBoxTicketZahlart.Location = new System.Drawing.Point(8, 80);
            this.cylatroListViewExFilterComboBoxTicketZahlart.Margin = new System.Windows.Forms.Padding(4);
            this.cylatroListViewExFilterComboBoxTicketZahlart.Name = "cylatroListViewExFilterComboBoxTicketZahlart";
            this.cylatroListViewExFilterComboBoxTicketZahlart.Size = new System.Drawing.Size(164, 23);
            this.cylatroListViewExFilterComboBoxTicketZahlart.TabIndex = 37;
            this.cylatroListViewExFilterComboBoxTicketZahlart.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTicketZahlart_SelectedIndexChanged);
            // 
            // cylatroGroupBoxTicketZahlung
            // 
            this.cylatroGroupBoxTicketZahlung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroGroupBoxTicketZahlung.Controls.Add(this.panelTicketZahlungExtended);
            this.cylatroGroupBoxTicketZahlung.Controls.Add(this.panel2);
            this.cylatroGroupBoxTicketZahlung.Controls.Add(this.panel1);
            this.cylatroGroupBoxTicketZahlung.Location = new System.Drawing.Point(11, 451);
            this.cylatroGroupBoxTicketZahlung.Margin = new System.Windows.Forms.Padding(4);
            this.cylatroGroupBoxTicketZahlung.Name = "cylatroGroupBoxTicketZahlung";
            this.cylatroGroupBoxTicketZahlung.OverlayBackColor = System.Drawing.Color.Black;
            this.cylatroGroupBoxTicketZahlung.OverlayOpacity = 50;
            this.cylatroGroupBoxTicketZahlung.OverlayVisible = false;
            this.cylatroGroupBoxTicketZahlung.Padding = new System.Windows.Forms.Padding(4);
            this.cylatroGroupBoxTicketZahlung.Size = new System.Drawing.Size(1225, 54);
            this.cylatroGroupBoxTicketZahlung.TabIndex = 22;
            this.cylatroGroupBoxTicketZahlung.TabStop = false;
            // 
            // panelTicketZahlungExtended
            // 
            this.panelTicketZahlungExtended.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTicketZahlungExtended.Controls.Add(this.checkBoxAlleAnzeigen);
            this.panelTicketZahlungExtended.Controls.Add(this.buttonSchnellsuche);
            this.panelTicketZahlungExtended.Controls.Add(this.textBoxSchnellsuche);
            this.panelTicketZahlungExtended.Location = new System.Drawing.Point(773, 11);
            this.panelTicketZahlungExtended.Margin = new System.Windows.Forms.Padding(4);
            this.panelTicketZahlungExtended.Name = "panelTicketZahlungExtended";
            this.panelTicketZahlungExtended.Size = new System.Drawing.Size(452, 41);
            this.panelTicketZahlungExtended.TabIndex = 3;
            // 
            // checkBoxAlleAnzeigen
            // 
            this.checkBoxAlleAnzeigen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxAlleAnzeigen.AutoSize = true;
            this.checkBoxAlleAnzeigen.Location = new System.Drawing.Point(51, 4);
            this.checkBoxAlleAnzeigen.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxAlleAnzeigen.Name = "checkBoxAlleAnzeigen";
            this.checkBoxAlleAnzeigen.Size = new System.Drawing.Size(180, 38);
            this.checkBoxAlleAnzeigen.TabIndex = 36;
            this.checkBoxAlleAnzeigen.Text = "Alle anzeigen";
            this.checkBoxAlleAnzeigen.UseVisualStyleBackColor = true;
            // 
            // buttonSchnellsuche
            // 
            this.buttonSchnellsuche.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSchnellsuche.Location = new System.Drawing.Point(400, 7);
            this.buttonSchnellsuche.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSchnellsuche.Name = "buttonSchnellsuche";
            this.buttonSchnellsuche.Size = new System.Drawing.Size(44, 28);
            this.buttonSchnellsuche.TabIndex = 35;
            this.buttonSchnellsuche.Text = "OK";
            this.buttonSchnellsuche.UseVisualStyleBackColor = true;
            this.buttonSchnellsuche.Click += new System.EventHandler(this.buttonSchnellsuche_Click);
            // 
            // textBoxSchnellsuche
            // 
            this.textBoxSchnellsuche.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSchnellsuche.BackColor = System.Drawing.Color.White;
            this.textBoxSchnellsuche.CountDecimalPlaces = 0;
            this.textBoxSchnellsuche.ExecuteSQLOnEmptyEnter = false;
            this.textBoxSchnellsuche.Filter = null;
            this.textBoxSchnellsuche.ForeColor = System.Drawing.Color.Gray;
            this.textBoxSchnellsuche.initialValue = "Suche";
            this.textBoxSchnellsuche.cylatroListViewEx = null;
            this.textBoxSchnellsuche.Location = new System.Drawing.Point(236, 10);
            this.textBoxSchnellsuche.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxSchnellsuche.Name = "textBoxSchnellsuche";
            this.textBoxSchnellsuche.Numeric = false;
            this.textBoxSchnellsuche.OnlyThrowBeforeClicked = false;
            this.textBoxSchnellsuche.Required = false;
            this.textBoxSchnellsuche.Size = new System.Drawing.Size(155, 23);
            this.textBoxSchnellsuche.TabIndex = 34;
            this.textBoxSchnellsuche.Text = "Suche";
            this.textBoxSchnellsuche.UseClearBox = true;
            this.textBoxSchnellsuche.ValidateOnBlur = false;
            this.textBoxSchnellsuche.Validation = privaNix.ValidationType.None;
            this.textBoxSchnellsuche.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSchnellsuche_KeyPress);
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.panel2.Controls.Add(this.buttonAktualisieren);
            this.panel2.Controls.Add(this.textBoxRechnungssuche);
            this.panel2.Controls.Add(this.search_button_Invoice);
            this.panel2.Location = new System.Drawing.Point(260, 11);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(500, 41);
            this.panel2.TabIndex = 2;
            // 
            // buttonAktualisieren
            // 
            this.buttonAktualisieren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAktualisieren.Location = new System.Drawing.Point(317, 7);
            this.buttonAktualisieren.Margin = new System.Windows.Forms.Padding(4);
            this.buttonAktualisieren.Name = "buttonAktualisieren";
            this.buttonAktualisieren.Size = new System.Drawing.Size(179, 28);
            this.buttonAktualisieren.TabIndex = 33;
            this.buttonAktualisieren.Text = "Aktualisieren";
            this.buttonAktualisieren.UseVisualStyleBackColor = true;
            this.buttonAktualisieren.Click += new System.EventHandler(this.buttonAktualisieren_Click);
            // 
            // textBoxRechnungssuche
            // 
            this.textBoxRechnungssuche.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRechnungssuche.BackColor = System.Drawing.Color.White;
            this.textBoxRechnungssuche.CountDecimalPlaces = 0;
            this.textBoxRechnungssuche.ExecuteSQLOnEmptyEnter = false;
            this.textBoxRechnungssuche.Filter = null;
            this.textBoxRechnungssuche.ForeColor = System.Drawing.Color.Gray;
            this.textBoxRechnungssuche.initialValue = "Rechnung suchen";
            this.textBoxRechnungssuche.cylatroListViewEx = null;
            this.textBoxRechnungssuche.Location = new System.Drawing.Point(12, 10);
            this.textBoxRechnungssuche.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxRechnungssuche.Name = "textBoxRechnungssuche";
            this.textBoxRechnungssuche.Numeric = false;
            this.textBoxRechnungssuche.OnlyThrowBeforeClicked = false;
            this.textBoxRechnungssuche.Required = false;
            this.textBoxRechnungssuche.Size = new System.Drawing.Size(239, 23);
            this.textBoxRechnungssuche.TabIndex = 31;
            this.textBoxRechnungssuche.Text = "Rechnung suchen";
            this.textBoxRechnungssuche.UseClearBox = true;
            this.textBoxRechnungssuche.ValidateOnBlur = false;
            this.textBoxRechnungssuche.Validation = privaNix.ValidationType.None;
            this.textBoxRechnungssuche.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxRechnungssuche_KeyPress);
            // 
            // search_button_Invoice
            // 
            this.search_button_Invoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.search_button_Invoice.Location = new System.Drawing.Point(260, 7);
            this.search_button_Invoice.Margin = new System.Windows.Forms.Padding(4);
            this.search_button_Invoice.Name = "search_button_Invoice";
            this.search_button_Invoice.Size = new System.Drawing.Size(44, 28);
            this.search_button_Invoice.TabIndex = 32;
            this.search_button_Invoice.Text = "OK";
            this.search_button_Invoice.UseVisualStyleBackColor = true;
            this.search_button_Invoice.Click += new System.EventHandler(this.search_button_Invoice_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.Controls.Add(this.buttonNeueRechnung);
            this.panel1.Controls.Add(this.buttonNachUnten);
            this.panel1.Controls.Add(this.buttonNachOben);
            this.panel1.Location = new System.Drawing.Point(1, 11);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(245, 41);
            this.panel1.TabIndex = 1;
            // 
            // buttonNeueRechnung
            // 
            this.buttonNeueRechnung.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonNeueRechnung.Location = new System.Drawing.Point(7, 7);
            this.buttonNeueRechnung.Margin = new System.Windows.Forms.Padding(4);
            this.buttonNeueRechnung.Name = "buttonNeueRechnung";
            this.buttonNeueRechnung.Size = new System.Drawing.Size(152, 28);
            this.buttonNeueRechnung.TabIndex = 28;
            this.buttonNeueRechnung.Text = "Neue Rechnung";
            this.buttonNeueRechnung.UseVisualStyleBackColor = true;
            this.buttonNeueRechnung.Click += new System.EventHandler(this.buttonNeueRechnung_Click);
            // 
            // buttonNachUnten
            // 
            this.buttonNachUnten.Image = global::melveFen.Properties.Resources.arrow_b;
            this.buttonNachUnten.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonNachUnten.Location = new System.Drawing.Point(205, 7);
            this.buttonNachUnten.Margin = new System.Windows.Forms.Padding(4);
            this.buttonNachUnten.Name = "buttonNachUnten";
            this.buttonNachUnten.Size = new System.Drawing.Size(31, 28);
            this.buttonNachUnten.TabIndex = 30;
            this.buttonNachUnten.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonNachUnten.UseVisualStyleBackColor = true;
            this.buttonNachUnten.Click += new System.EventHandler(this.buttonNachUnten_Click);
            // 
            // buttonNachOben
            // 
            this.buttonNachOben.Image = global::melveFen.Properties.Resources.arrow_t;
            this.buttonNachOben.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonNachOben.Location = new System.Drawing.Point(167, 7);
            this.buttonNachOben.Margin = new System.Windows.Forms.Padding(4);
            this.buttonNachOben.Name = "buttonNachOben";
            this.buttonNachOben.Size = new System.Drawing.Size(31, 28);
            this.buttonNachOben.TabIndex = 29;
            this.buttonNachOben.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonNachOben.UseVisualStyleBackColor = true;
            this.buttonNachOben.Click += new System.EventHandler(this.buttonNachOben_Click);
            // 
            // groupBoxTicketKunde
            // 
            this.groupBoxTicketKunde.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTicketKunde.Controls.Add(this.buttonZuordnen);
            this.groupBoxTicketKunde.Controls.Add(this.textBoxZuordnung);
            this.groupBoxTicketKunde.Controls.Add(this.textBoxBelegNummer);
            this.groupBoxTicketKunde.Controls.Add(this.dateTimePickerDatum);
            this.groupBoxTicketKunde.Controls.Add(this.cylatroLabelDatum);
            this.groupBoxTicketKunde.Controls.Add(this.cylatroLabelBeleg);
            this.groupBoxTicketKunde.Controls.Add(this.buttonTicketAuftraege);
            this.groupBoxTicketKunde.Controls.Add(this.checkBoxNurOffeneBelege);
            this.groupBoxTicketKunde.Controls.Add(this.checkBoxNurEigeneBelege);
            this.groupBoxTicketKunde.Location = new System.Drawing.Point(11, 206);
            this.groupBoxTicketKunde.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxTicketKunde.Name = "groupBoxTicketKunde";
            this.groupBoxTicketKunde.OverlayBackColor = System.Drawing.Color.Black;
            this.groupBoxTicketKunde.OverlayOpacity = 50;
            this.groupBoxTicketKunde.OverlayVisible = false;
            this.groupBoxTicketKunde.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxTicketKunde.Size = new System.Drawing.Size(1225, 50);
            this.groupBoxTicketKunde.TabIndex = 6;
            this.groupBoxTicketKunde.TabStop = false;
            // 
            // buttonZuordnen
            // 
            this.buttonZuordnen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonZuordnen.Location = new System.Drawing.Point(512, 12);
            this.buttonZuordnen.Margin = new System.Windows.Forms.Padding(4);
            this.buttonZuordnen.Name = "buttonZuordnen";
            this.buttonZuordnen.Size = new System.Drawing.Size(159, 28);
            this.buttonZuordnen.TabIndex = 42;
            this.buttonZuordnen.Text = "Zuordnen";
            this.buttonZuordnen.UseVisualStyleBackColor = true;
            this.buttonZuordnen.Visible = false;
            this.buttonZuordnen.Click += new System.EventHandler(this.buttonZuordnen_Click);
            // 
            // textBoxZuordnung
            // 
            this.textBoxZuordnung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxZuordnung.Location = new System.Drawing.Point(679, 15);
            this.textBoxZuordnung.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxZuordnung.Name = "textBoxZuordnung";
            this.textBoxZuordnung.ReadOnly = true;
            this.textBoxZuordnung.Size = new System.Drawing.Size(111, 23);
            this.textBoxZuordnung.TabIndex = 41;
            this.textBoxZuordnung.Visible = false;
            // 
            // textBoxBelegNummer
            // 
            this.textBoxBelegNummer.Location = new System.Drawing.Point(71, 14);
            this.textBoxBelegNummer.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxBelegNummer.Name = "textBoxBelegNummer";
            this.textBoxBelegNummer.ReadOnly = true;
            this.textBoxBelegNummer.Size = new System.Drawing.Size(127, 23);
            this.textBoxBelegNummer.TabIndex = 28;
            // 
            // dateTimePickerDatum
            // 
            this.dateTimePickerDatum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDatum.Location = new System.Drawing.Point(1093, 15);
            this.dateTimePickerDatum.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePickerDatum.Name = "dateTimePickerDatum";
            this.dateTimePickerDatum.Size = new System.Drawing.Size(123, 23);
            this.dateTimePickerDatum.TabIndex = 33;
            // 
            // cylatroLabelDatum
            // 
            this.cylatroLabelDatum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroLabelDatum.AutoSize = true;
            this.cylatroLabelDatum.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelDatum.BorderWidth = 0;
            this.cylatroLabelDatum.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelDatum.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelDatum.Location = new System.Drawing.Point(1005, 18);
            this.cylatroLabelDatum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelDatum.Name = "cylatroLabelDatum";
            this.cylatroLabelDatum.OrangeBox = false;
            this.cylatroLabelDatum.Size = new System.Drawing.Size(83, 17);
            this.cylatroLabelDatum.TabIndex = 32;
            this.cylatroLabelDatum.Text = "Datum";
            this.cylatroLabelDatum.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabelBeleg
            // 
            this.cylatroLabelBeleg.AutoSize = true;
            this.cylatroLabelBeleg.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabelBeleg.BorderWidth = 0;
            this.cylatroLabelBeleg.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabelBeleg.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabelBeleg.Location = new System.Drawing.Point(9, 18);
            this.cylatroLabelBeleg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabelBeleg.Name = "cylatroLabelBeleg";
            this.cylatroLabelBeleg.OrangeBox = false;
            this.cylatroLabelBeleg.Size = new System.Drawing.Size(52, 17);
            this.cylatroLabelBeleg.TabIndex = 26;
            this.cylatroLabelBeleg.Text = "Beleg";
            this.cylatroLabelBeleg.ToColor = System.Drawing.Color.Transparent;
            // 
            // buttonTicketAuftraege
            // 
            this.buttonTicketAuftraege.Image = global::melveFen.Properties.Resources.help;
            this.buttonTicketAuftraege.Location = new System.Drawing.Point(433, 11);
            this.buttonTicketAuftraege.Margin = new System.Windows.Forms.Padding(4);
            this.buttonTicketAuftraege.Name = "buttonTicketAuftraege";
            this.buttonTicketAuftraege.Size = new System.Drawing.Size(44, 31);
            this.buttonTicketAuftraege.TabIndex = 31;
            this.buttonTicketAuftraege.UseVisualStyleBackColor = true;
            this.buttonTicketAuftraege.Click += new System.EventHandler(this.buttonTicketAuftraege_Click);
            // 
            // checkBoxNurOffeneBelege
            // 
            this.checkBoxNurOffeneBelege.AutoSize = true;
            this.checkBoxNurOffeneBelege.Location = new System.Drawing.Point(219, 17);
            this.checkBoxNurOffeneBelege.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxNurOffeneBelege.Name = "checkBoxNurOffeneBelege";
            this.checkBoxNurOffeneBelege.Size = new System.Drawing.Size(210, 21);
            this.checkBoxNurOffeneBelege.TabIndex = 24;
            this.checkBoxNurOffeneBelege.Text = "Nur offene Belege";
            this.checkBoxNurOffeneBelege.UseVisualStyleBackColor = true;
            this.checkBoxNurOffeneBelege.CheckedChanged += new System.EventHandler(this.checkBoxNurOffeneBelege_CheckedChanged);
            // 
            // checkBoxNurEigeneBelege
            // 
            this.checkBoxNurEigeneBelege.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxNurEigeneBelege.AutoSize = true;
            this.checkBoxNurEigeneBelege.Location = new System.Drawing.Point(822, 17);
            this.checkBoxNurEigeneBelege.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxNurEigeneBelege.Name = "checkBoxNurEigeneBelege";
            this.checkBoxNurEigeneBelege.Size = new System.Drawing.Size(172, 21);
            this.checkBoxNurEigeneBelege.TabIndex = 25;
            this.checkBoxNurEigeneBelege.Text = "Nur eigene Belege";
            this.checkBoxNurEigeneBelege.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.checkBoxNurEigeneBelege.UseVisualStyleBackColor = true;
            // 
            // cylatroListViewExPositions
            // 
            this.cylatroListViewExPositions.AllowColumnReorder = true;
            this.cylatroListViewExPositions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroListViewExPositions.AutoEvents = true;
            this.cylatroListViewExPositions.AutoResizeLastColumn = false;
            this.cylatroListViewExPositions.ContextMenuStrip = this.contextMenuStripTicketAuftrag;
            this.cylatroListViewExPositions.DataCountSummary = "";
            this.cylatroListViewExPositions.DontMoveEditControl = false;
            this.cylatroListViewExPositions.DontUseNotEditableRows = false;
            this.cylatroListViewExPositions.EditableCellColor = System.Drawing.Color.LightPink;
            this.cylatroListViewExPositions.FilterVerunden = true;
            this.cylatroListViewExPositions.FullRowSelect = true;
            this.cylatroListViewExPositions.GridLines = true;
            this.cylatroListViewExPositions.HeaderImageWidth = 16;
            this.cylatroListViewExPositions.HelpButton = null;
            this.cylatroListViewExPositions.HelpURL = "https://help.example/Eingangsrechnung";
            this.cylatroListViewExPositions.HelpURLMulti = null;
            this.cylatroListViewExPositions.HideSelection = false;
            this.cylatroListViewExPositions.InitalCheckedStatus = true;
            this.cylatroListViewExPositions.ItemHeight = 16;
            this.cylatroListViewExPositions.CYLATROCheckBoxes = false;
            this.cylatroListViewExPositions.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.cylatroListViewExPositions.cylatroObjectType = null;
            this.cylatroListViewExPositions.ListViewID = 0;
            this.cylatroListViewExPositions.Location = new System.Drawing.Point(11, 268);
            this.cylatroListViewExPositions.Margin = new System.Windows.Forms.Padding(4);
            this.cylatroListViewExPositions.Name = "cylatroListViewExPositions";
            this.cylatroListViewExPositions.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListViewExPositions.NotEditableRows")));
            this.cylatroListViewExPositions.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewExPositions.OptSQL")));
            this.cylatroListViewExPositions.RefreshAllowed = true;
            this.cylatroListViewExPositions.SaveButton = null;
            this.cylatroListViewExPositions.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.NotAvailable;
            this.cylatroListViewExPositions.ShowEditToolTip = false;
            this.cylatroListViewExPositions.ShowEditToolTipDuration = 2000;
            this.cylatroListViewExPositions.Size = new System.Drawing.Size(1224, 174);
            this.cylatroListViewExPositions.SQLFrame = null;
            this.cylatroListViewExPositions.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewExPositions.SQLOverFill")));
            this.cylatroListViewExPositions.SummaryControl = null;
            this.cylatroListViewExPositions.TabIndex = 26;
            this.cylatroListViewExPositions.ToggleWhiteAndGray = false;
            this.cylatroListViewExPositions.TopConstraintForSqlMode = 0;
            this.cylatroListViewExPositions.UseCompatibleStateImageBehavior = false;
            this.cylatroListViewExPositions.View = System.Windows.Forms.View.Details;
            this.cylatroListViewExPositions.VirtualMode = true;
            this.cylatroListViewExPositions.VisibleRows = 60;
            this.cylatroListViewExPositions.cylatroKeysPressedEvent += new talteNor.cylatroListViewEx.cylatroKeyPressedEventHandler(this.ticketListViewExTickets_cylatroKeysPressedEvent);
            this.cylatroListViewExPositions.SubItemBeginEditing += new talteNor.cylatroListViewEx.cylatroSubItemEventHandler(this.cylatroListViewExPositions_SubItemBeginEditing);
            this.cylatroListViewExPositions.SubItemEndEditing += new talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.cylatroListViewExAuftragsPositions_SubItemEndEditing);
            this.cylatroListViewExPositions.AfterCylatroSubItemEndEditing += new talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.cylatroListViewExPositions_AfterCylatroSubItemEndEditing);
            this.cylatroListViewExPositions.SelectedIndexChanged += new System.EventHandler(this.ticketListViewExPositions_SelectedIndexChanged);
            // 
            // contextMenuStripTicketAuftrag
            // 
            this.contextMenuStripTicketAuftrag.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripTicketAuftrag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemLoeschen});
            this.contextMenuStripTicketAuftrag.Name = "contextMenuStripTicketAuftrag";
            this.contextMenuStripTicketAuftrag.Size = new System.Drawing.Size(169, 28);
            // 
            // toolStripMenuItemLoeschen
            // 
            this.toolStripMenuItemLoeschen.Name = "toolStripMenuItemLoeschen";
            this.toolStripMenuItemLoeschen.Size = new System.Drawing.Size(168, 24);
            this.toolStripMenuItemLoeschen.Text = "Löschen";
            this.toolStripMenuItemLoeschen.Click += new System.EventHandler(this.toolStripMenuItemLoeschen_Click);
            // 
            // pageHeader
            // 
            this.pageHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pageHeader.HeaderDescription = "Eingangsrechnung erfassen und bearbeiten";
            this.pageHeader.HeaderTitle = "Eingangsrechnung";
            this.pageHeader.HotlinkTitle = "Hilfe";
            this.pageHeader.HotlinkUrl = null;
            this.pageHeader.IconImage = global::melveFen.Properties.Resources.jtlicon;
            this.pageHeader.Location = new System.Drawing.Point(5, 5);
            this.pageHeader.Margin = new System.Windows.Forms.Padding(5);
            this.pageHeader.MaximumSize = new System.Drawing.Size(5333, 62);
            this.pageHeader.Name = "pageHeader";
            this.pageHeader.Size = new System.Drawing.Size(1246, 52);
            this.pageHeader.TabIndex = 3;
            // 
            // Eingangsrechnung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1256, 823);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(1261, 851);
            this.Name = "Eingangsrechnung";
            this.Text = "Eingangsrechnung";
            this.Load += new System.EventHandler(this.Eingangsrechnung_Load);
            this.Shown += new System.EventHandler(this.Eingangsrechnung_Shown);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelMainContent.ResumeLayout(false);
            this.panelMainContent.PerformLayout();
            this.panelBody.ResumeLayout(false);
            this.tableLayoutPanelBase.ResumeLayout(false);
            this.cylatroGroupBoxBasisDaten.ResumeLayout(false);
            this.tableLayoutPanelBasisDaten.ResumeLayout(false);
            this.tableLayoutPanelMasterData.ResumeLayout(false);
            this.tableLayoutPanelMasterData.PerformLayout();
            this.tableLayoutPanelMasterDataWaehung.ResumeLayout(false);
            this.tableLayoutPanelMasterDataWaehung.PerformLayout();
            this.tableLayoutPanelValue.ResumeLayout(false);
            this.tableLayoutPanelValue.PerformLayout();
            this.tableLayoutPanelConvertrate.ResumeLayout(false);
            this.tableLayoutPanelConvertrate.PerformLayout();
            this.cylatroGroupBoxZusatzInformationen.ResumeLayout(false);
            this.tableLayoutPanelZusatzInformationen.ResumeLayout(false);
            this.cylatroGroupBoxWeitereAngaben.ResumeLayout(false);
            this.tableLayoutPanelWeitereAngaben.ResumeLayout(false);
            this.tableLayoutPanelWeitereAngaben.PerformLayout();
            this.cylatroGroupBoxBelegPositionen.ResumeLayout(false);
            this.cylatroGroupBoxBelegPositionen.PerformLayout();
            this.contextMenuStripHelp.ResumeLayout(false);
            this.panelTelefonDaten.ResumeLayout(false);
            this.panelTelefonDaten.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panelZahlungExtended.ResumeLayout(false);
            this.panelZahlungExtended.PerformLayout();
            this.cylatroGroupBoxTicketZahlung.ResumeLayout(false);
            this.panelTicketZahlungExtended.ResumeLayout(false);
            this.panelTicketZahlungExtended.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBoxTicketKunde.ResumeLayout(false);
            this.groupBoxTicketKunde.PerformLayout();
            this.contextMenuStripTicketAuftrag.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
