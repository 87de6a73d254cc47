namespace melveFen.Forms.Einkauf.Lieferantenverwaltung
{
    public partial class Lieferantenstammdaten : talteNor.cylatroForm.cylatroForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Forms.Einkauf.Lieferantenverwaltung.Lieferantenstammdaten));
            this.tabControl = new privaNix.cylatroTabControl();
            this.tabPageAngaben = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelAngaben = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelStammdaten = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxVertreterFax = new System.Windows.Forms.TextBox();
            this.comboBoxSteuernummer = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.textBoxVertreterFirma = new System.Windows.Forms.TextBox();
            this.textBoxVertreterTel = new System.Windows.Forms.TextBox();
            this.textBoxWarengruppe = new System.Windows.Forms.TextBox();
            this.textBoxVertreter = new System.Windows.Forms.TextBox();
            this.textBoxUstNr = new System.Windows.Forms.TextBox();
            this.textBoxFax = new System.Windows.Forms.TextBox();
            this.textBoxUstId = new System.Windows.Forms.TextBox();
            this.textBoxZahlungsziel = new System.Windows.Forms.TextBox();
            this.textBoxAnsprechpartner = new System.Windows.Forms.TextBox();
            this.textBoxStrasse = new System.Windows.Forms.TextBox();
            this.textBoxFirma2 = new System.Windows.Forms.TextBox();
            this.comboBoxTelefon = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.comboBoxPlzOrt = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.textBoxFirma = new System.Windows.Forms.TextBox();
            this.textBoxFirma3 = new System.Windows.Forms.TextBox();
            this.textBoxFax2 = new System.Windows.Forms.TextBox();
            this.textBoxEMail = new System.Windows.Forms.TextBox();
            this.textBoxKundennummer = new System.Windows.Forms.TextBox();
            this.labelVertreterFax = new privaNix.cylatroLabel();
            this.labelVertreterTel = new System.Windows.Forms.Label();
            this.labelVertreterFirma = new System.Windows.Forms.Label();
            this.labelVertreter = new System.Windows.Forms.Label();
            this.labelAnsprechpartner = new System.Windows.Forms.Label();
            this.labelStrasse = new privaNix.cylatroLabel();
            this.labelFirma2 = new privaNix.cylatroLabel();
            this.labelLieferantenNr = new System.Windows.Forms.Label();
            this.labelFirma = new System.Windows.Forms.Label();
            this.labelTelefon = new System.Windows.Forms.Label();
            this.labelFirma3 = new System.Windows.Forms.Label();
            this.labelFax2 = new System.Windows.Forms.Label();
            this.labelHomepage = new System.Windows.Forms.Label();
            this.labelEMail = new System.Windows.Forms.Label();
            this.labelPlzOrt = new System.Windows.Forms.Label();
            this.labelKundennummer = new System.Windows.Forms.Label();
            this.labelLand = new System.Windows.Forms.Label();
            this.labelFax = new System.Windows.Forms.Label();
            this.labelZahlungsziel = new System.Windows.Forms.Label();
            this.labelUstNr = new System.Windows.Forms.Label();
            this.labelUstId = new System.Windows.Forms.Label();
            this.labelWarengruppe = new System.Windows.Forms.Label();
            this.labelSteuernummer = new System.Windows.Forms.Label();
            this.labelWaehrung = new System.Windows.Forms.Label();
            this.textBoxLieferantenNr = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelLand = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxLand = new System.Windows.Forms.TextBox();
            this.buttonLand = new System.Windows.Forms.Button();
            this.tableLayoutPanelHomepage = new System.Windows.Forms.TableLayoutPanel();
            this.buttonHomepage = new System.Windows.Forms.Button();
            this.textBoxHomepage = new System.Windows.Forms.TextBox();
            this.labelZahlungsart = new System.Windows.Forms.Label();
            this.comboBoxZahlungsart = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.labelVersandart = new System.Windows.Forms.Label();
            this.comboBoxVersandart = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.textBoxWaehrung = new System.Windows.Forms.TextBox();
            this.groupBoxNotiz = new System.Windows.Forms.GroupBox();
            this.textBoxNotiz = new talteNor.MultilineTextBox();
            this.groupBoxOptionen = new System.Windows.Forms.GroupBox();
            this.checkBoxInaktiv = new System.Windows.Forms.CheckBox();
            this.checkBoxKundenschutz = new System.Windows.Forms.CheckBox();
            this.checkBoxBriefverkehr = new System.Windows.Forms.CheckBox();
            this.checkBoxGesperrtBis = new System.Windows.Forms.CheckBox();
            this.checkBoxGesperrt = new System.Windows.Forms.CheckBox();
            this.tabPageDoppelteFirmen = new System.Windows.Forms.TabPage();
            this.groupBoxDoppelteFirmen = new System.Windows.Forms.GroupBox();
            this.listViewDoppelteFirmen = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.buttonDoppelteFirmenKeypress = new System.Windows.Forms.Button();
            this.buttonDoppelteFirmenZuordnen = new System.Windows.Forms.Button();
            this.buttonDoppelteFirmenExcel = new System.Windows.Forms.Button();
            this.tabPageAdressen = new System.Windows.Forms.TabPage();
            this.groupBoxWeko = new System.Windows.Forms.GroupBox();
            this.textBoxWeitereFaxanfragen = new System.Windows.Forms.TextBox();
            this.labelWeitereFaxanfragen = new System.Windows.Forms.Label();
            this.groupBoxNotizWeko = new System.Windows.Forms.GroupBox();
            this.textBoxNotizWeko = new talteNor.MultilineTextBox();
            this.groupBoxArtikelpreislisten = new System.Windows.Forms.GroupBox();
            this.buttonNonEuro = new System.Windows.Forms.Button();
            this.buttonEuro = new System.Windows.Forms.Button();
            this.buttonPreislistenExcel = new System.Windows.Forms.Button();
            this.buttonPreislistenDrucken = new System.Windows.Forms.Button();
            this.listViewArtikelpreislisten = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.checkBoxFaxAntworten = new System.Windows.Forms.CheckBox();
            this.groupBoxAnsprechpartner = new System.Windows.Forms.GroupBox();
            this.buttonAnsprechpartnerLoeschen = new System.Windows.Forms.Button();
            this.listViewAnsprechpartner = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.labelHinweisAdrZusatz = new System.Windows.Forms.Label();
            this.labelHinweisAllgFirmenname = new System.Windows.Forms.Label();
            this.labelHinweisFaxAntworten = new System.Windows.Forms.Label();
            this.labelHinweisEMailZentrale = new System.Windows.Forms.Label();
            this.labelHinweisEMailWarenannahme = new System.Windows.Forms.Label();
            this.labelHinweisHomepage = new System.Windows.Forms.Label();
            this.labelHinweisFirmenname = new System.Windows.Forms.Label();
            this.textBoxWekoTel2 = new System.Windows.Forms.TextBox();
            this.textBoxFaxAntworten = new System.Windows.Forms.TextBox();
            this.textBoxEMailZentrale = new System.Windows.Forms.TextBox();
            this.textBoxAdrZusatz = new System.Windows.Forms.TextBox();
            this.textBoxAllgFirmenname = new System.Windows.Forms.TextBox();
            this.textBoxEMailWarenannahme = new System.Windows.Forms.TextBox();
            this.textBoxWekoFirmenname = new System.Windows.Forms.TextBox();
            this.textBoxWekoHomepage = new System.Windows.Forms.TextBox();
            this.labelWekoTel2 = new System.Windows.Forms.Label();
            this.labelAdrZusatz = new System.Windows.Forms.Label();
            this.labelEMailZentrale = new System.Windows.Forms.Label();
            this.labelAllgFirmenname = new System.Windows.Forms.Label();
            this.labelWekoHomepage = new System.Windows.Forms.Label();
            this.labelWekoFirmenname = new System.Windows.Forms.Label();
            this.labelEMailWarenannahme = new System.Windows.Forms.Label();
            this.tabPageBestellvorschlaege = new System.Windows.Forms.TabPage();
            this.groupBoxBestellvorschlaege = new System.Windows.Forms.GroupBox();
            this.listViewBestellvorschlaege = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.buttonBestellvorschlaegeKeypress = new System.Windows.Forms.Button();
            this.buttonBestellvorschlaegeZuordnen = new System.Windows.Forms.Button();
            this.buttonBestellvorschlaegeExcel = new System.Windows.Forms.Button();
            this.tabPageKatalogartikel = new System.Windows.Forms.TabPage();
            this.buttonLieferantenKatalogartikel = new System.Windows.Forms.Button();
            this.buttonLieferantenArtikel = new System.Windows.Forms.Button();
            this.listViewKatalogartikel = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.tabPagePreislisten = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelPreislisten = new System.Windows.Forms.TableLayoutPanel();
            this.contextMenuStripArtikel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemNeuerArtikel = new System.Windows.Forms.ToolStripMenuItem();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonAnsprechpartner = new System.Windows.Forms.Button();
            this.buttonErweiterteOptionen = new System.Windows.Forms.Button();
            this.buttonBeenden = new System.Windows.Forms.Button();
            this.buttonRueckmeldung = new System.Windows.Forms.Button();
            this.buttonSpeichern = new System.Windows.Forms.Button();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.dialogHeader = new melveFen.WPF.DialogHeader.DialogHeader();
            this.tabControl.SuspendLayout();
            this.tabPageAngaben.SuspendLayout();
            this.tableLayoutPanelAngaben.SuspendLayout();
            this.tableLayoutPanelStammdaten.SuspendLayout();
            this.tableLayoutPanelLand.SuspendLayout();
            this.tableLayoutPanelHomepage.SuspendLayout();
            this.groupBoxNotiz.SuspendLayout();
            this.groupBoxOptionen.SuspendLayout();
            this.tabPageDoppelteFirmen.SuspendLayout();
            this.groupBoxDoppelteFirmen.SuspendLayout();
            this.tabPageAdressen.SuspendLayout();
            this.groupBoxWeko.SuspendLayout();
            this.groupBoxNotizWeko.SuspendLayout();
            this.groupBoxArtikelpreislisten.SuspendLayout();
            this.groupBoxAnsprechpartner.SuspendLayout();
            this.tabPageBestellvorschlaege.SuspendLayout();
            this.groupBoxBestellvorschlaege.SuspendLayout();
            this.tabPageKatalogartikel.SuspendLayout();
            this.tabPagePreislisten.SuspendLayout();
            this.tableLayoutPanelPreislisten.SuspendLayout();
            this.contextMenuStripArtikel.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageAngaben);
            this.tabControl.Controls.Add(this.tabPageDoppelteFirmen);
            this.tabControl.Controls.Add(this.tabPageAdressen);
            this.tabControl.Controls.Add(this.tabPageBestellvorschlaege);
            this.tabControl.Controls.Add(this.tabPageKatalogartikel);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.HoverColor = System.Drawing.Color.FromArgb(224, 232, 246);
            this.tabControl.Location = new System.Drawing.Point( 3, 61);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedColor = System.Drawing.Color.FromArgb(178, 201, 228);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size( 694, 641);
            this.tabControl.TabIndex = 0;
            this.tabControl.TextColor = System.Drawing.Color.Black;
            this.tabControl.TextHoverColor = System.Drawing.Color.Black;
            this.tabControl.TextSelectedColor = System.Drawing.Color.Black;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageAngaben
            // 
            this.tabPageAngaben.Controls.Add(this.tableLayoutPanelAngaben);
            this.tabPageAngaben.Location = new System.Drawing.Point( 4, 22);
            this.tabPageAngaben.Margin = new System.Windows.Forms.Padding( 2, 2, 2, 2);
            this.tabPageAngaben.Name = "tabPageAngaben";
            this.tabPageAngaben.Padding = new System.Windows.Forms.Padding( 2, 2, 2, 2);
            this.tabPageAngaben.Size = new System.Drawing.Size( 686, 615);
            this.tabPageAngaben.TabIndex = 5;
            this.tabPageAngaben.Text = "Angaben";
            this.tabPageAngaben.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelAngaben
            // 
            this.tableLayoutPanelAngaben.ColumnCount = 1;
            this.tableLayoutPanelAngaben.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAngaben.Controls.Add(this.tableLayoutPanelStammdaten, 0, 0);
            this.tableLayoutPanelAngaben.Controls.Add(this.groupBoxNotiz, 0, 2);
            this.tableLayoutPanelAngaben.Controls.Add(this.groupBoxOptionen, 0, 1);
            this.tableLayoutPanelAngaben.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelAngaben.Location = new System.Drawing.Point( 2, 2);
            this.tableLayoutPanelAngaben.Margin = new System.Windows.Forms.Padding( 2, 2, 2, 2);
            this.tableLayoutPanelAngaben.Name = "tableLayoutPanelAngaben";
            this.tableLayoutPanelAngaben.RowCount = 4;
            this.tableLayoutPanelAngaben.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAngaben.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAngaben.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAngaben.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAngaben.Size = new System.Drawing.Size( 682, 611);
            this.tableLayoutPanelAngaben.TabIndex = 0;
            // 
            // tableLayoutPanelStammdaten
            // 
            this.tableLayoutPanelStammdaten.ColumnCount = 4;
            this.tableLayoutPanelStammdaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelStammdaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelStammdaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelStammdaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelStammdaten.Controls.Add(this.textBoxVertreterFax, 3, 3);
            this.tableLayoutPanelStammdaten.Controls.Add(this.comboBoxSteuernummer, 3, 10);
            this.tableLayoutPanelStammdaten.Controls.Add(this.textBoxVertreterFirma, 3, 0);
            this.tableLayoutPanelStammdaten.Controls.Add(this.textBoxVertreterTel, 3, 1);
            this.tableLayoutPanelStammdaten.Controls.Add(this.textBoxWarengruppe, 3, 12);
            this.tableLayoutPanelStammdaten.Controls.Add(this.textBoxVertreter, 3, 2);
            this.tableLayoutPanelStammdaten.Controls.Add(this.textBoxUstNr, 3, 11);
            this.tableLayoutPanelStammdaten.Controls.Add(this.textBoxFax, 3, 5);
            this.tableLayoutPanelStammdaten.Controls.Add(this.textBoxUstId, 3, 8);
            this.tableLayoutPanelStammdaten.Controls.Add(this.textBoxZahlungsziel, 3, 7);
            this.tableLayoutPanelStammdaten.Controls.Add(this.textBoxAnsprechpartner, 1, 5);
            this.tableLayoutPanelStammdaten.Controls.Add(this.textBoxStrasse, 1, 3);
            this.tableLayoutPanelStammdaten.Controls.Add(this.textBoxFirma2, 1, 2);
            this.tableLayoutPanelStammdaten.Controls.Add(this.comboBoxTelefon, 1, 11);
            this.tableLayoutPanelStammdaten.Controls.Add(this.comboBoxPlzOrt, 1, 6);
            this.tableLayoutPanelStammdaten.Controls.Add(this.textBoxFirma, 1, 1);
            this.tableLayoutPanelStammdaten.Controls.Add(this.textBoxFirma3, 1, 4);
            this.tableLayoutPanelStammdaten.Controls.Add(this.textBoxFax2, 1, 10);
            this.tableLayoutPanelStammdaten.Controls.Add(this.textBoxEMail, 1, 8);
            this.tableLayoutPanelStammdaten.Controls.Add(this.textBoxKundennummer, 1, 7);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelVertreterFax, 2, 3);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelVertreterTel, 2, 1);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelVertreterFirma, 2, 0);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelVertreter, 2, 2);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelAnsprechpartner, 0, 5);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelStrasse, 0, 3);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelFirma2, 0, 2);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelLieferantenNr, 0, 0);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelFirma, 0, 1);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelTelefon, 0, 11);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelFirma3, 0, 4);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelFax2, 0, 10);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelHomepage, 0, 15);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelEMail, 0, 8);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelPlzOrt, 0, 6);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelKundennummer, 0, 7);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelLand, 2, 4);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelFax, 2, 5);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelZahlungsziel, 2, 7);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelUstNr, 2, 11);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelUstId, 2, 8);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelWarengruppe, 2, 12);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelSteuernummer, 2, 10);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelWaehrung, 2, 6);
            this.tableLayoutPanelStammdaten.Controls.Add(this.textBoxLieferantenNr, 1, 0);
            this.tableLayoutPanelStammdaten.Controls.Add(this.tableLayoutPanelLand, 3, 4);
            this.tableLayoutPanelStammdaten.Controls.Add(this.tableLayoutPanelHomepage, 1, 15);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelZahlungsart, 0, 12);
            this.tableLayoutPanelStammdaten.Controls.Add(this.comboBoxZahlungsart, 1, 12);
            this.tableLayoutPanelStammdaten.Controls.Add(this.labelVersandart, 0, 14);
            this.tableLayoutPanelStammdaten.Controls.Add(this.comboBoxVersandart, 1, 14);
            this.tableLayoutPanelStammdaten.Controls.Add(this.textBoxWaehrung, 3, 6);
            this.tableLayoutPanelStammdaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelStammdaten.Location = new System.Drawing.Point( 2, 2);
            this.tableLayoutPanelStammdaten.Margin = new System.Windows.Forms.Padding( 2, 2, 2, 2);
            this.tableLayoutPanelStammdaten.Name = "tableLayoutPanelStammdaten";
            this.tableLayoutPanelStammdaten.RowCount = 17;
            this.tableLayoutPanelStammdaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStammdaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStammdaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStammdaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStammdaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStammdaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStammdaten.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelStammdaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStammdaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStammdaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStammdaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStammdaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStammdaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStammdaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStammdaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStammdaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStammdaten.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelStammdaten.Size = new System.Drawing.Size( 678, 389);
            this.tableLayoutPanelStammdaten.TabIndex = 0;
            // 
            // textBoxVertreterFax
            // 
            this.textBoxVertreterFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxVertreterFax.Location = new System.Drawing.Point( 442, 81);
            this.textBoxVertreterFax.MaxLength = 125;
            this.textBoxVertreterFax.Name = "textBoxVertreterFax";
            this.textBoxVertreterFax.Size = new System.Drawing.Size( 233, 20);
            this.textBoxVertreterFax.TabIndex = 97;
            // 
            // comboBoxSteuernummer
            // 
            this.comboBoxSteuernummer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSteuernummer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxSteuernummer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSteuernummer.FormattingEnabled = true;
            this.comboBoxSteuernummer.ItemHeight = 12;
            this.comboBoxSteuernummer.ListViewEx = null;
            this.comboBoxSteuernummer.Location = new System.Drawing.Point( 442, 238);
            this.comboBoxSteuernummer.Name = "comboBoxSteuernummer";
            this.comboBoxSteuernummer.Size = new System.Drawing.Size( 233, 18);
            this.comboBoxSteuernummer.TabIndex = 100;
            // 
            // textBoxVertreterFirma
            // 
            this.textBoxVertreterFirma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxVertreterFirma.Location = new System.Drawing.Point( 442, 3);
            this.textBoxVertreterFirma.Name = "textBoxVertreterFirma";
            this.textBoxVertreterFirma.Size = new System.Drawing.Size( 233, 20);
            this.textBoxVertreterFirma.TabIndex = 94;
            // 
            // textBoxVertreterTel
            // 
            this.textBoxVertreterTel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxVertreterTel.Location = new System.Drawing.Point( 442, 29);
            this.textBoxVertreterTel.Name = "textBoxVertreterTel";
            this.textBoxVertreterTel.Size = new System.Drawing.Size( 233, 20);
            this.textBoxVertreterTel.TabIndex = 95;
            // 
            // textBoxWarengruppe
            // 
            this.textBoxWarengruppe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWarengruppe.Location = new System.Drawing.Point( 442, 297);
            this.textBoxWarengruppe.Name = "textBoxWarengruppe";
            this.textBoxWarengruppe.Size = new System.Drawing.Size( 233, 20);
            this.textBoxWarengruppe.TabIndex = 104;
            // 
            // textBoxVertreter
            // 
            this.textBoxVertreter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxVertreter.Location = new System.Drawing.Point( 442, 55);
            this.textBoxVertreter.Name = "textBoxVertreter";
            this.textBoxVertreter.Size = new System.Drawing.Size( 233, 20);
            this.textBoxVertreter.TabIndex = 96;
            // 
            // textBoxUstNr
            // 
            this.textBoxUstNr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxUstNr.Location = new System.Drawing.Point( 442, 266);
            this.textBoxUstNr.Name = "textBoxUstNr";
            this.textBoxUstNr.Size = new System.Drawing.Size( 233, 20);
            this.textBoxUstNr.TabIndex = 103;
            // 
            // textBoxFax
            // 
            this.textBoxFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFax.Location = new System.Drawing.Point( 442, 135);
            this.textBoxFax.Name = "textBoxFax";
            this.textBoxFax.Size = new System.Drawing.Size( 233, 20);
            this.textBoxFax.TabIndex = 99;
            // 
            // textBoxUstId
            // 
            this.textBoxUstId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxUstId.Location = new System.Drawing.Point( 442, 211);
            this.textBoxUstId.Name = "textBoxUstId";
            this.textBoxUstId.Size = new System.Drawing.Size( 233, 20);
            this.textBoxUstId.TabIndex = 102;
            // 
            // textBoxZahlungsziel
            // 
            this.textBoxZahlungsziel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxZahlungsziel.Location = new System.Drawing.Point( 442, 185);
            this.textBoxZahlungsziel.Name = "textBoxZahlungsziel";
            this.textBoxZahlungsziel.Size = new System.Drawing.Size( 233, 20);
            this.textBoxZahlungsziel.TabIndex = 101;
            // 
            // textBoxAnsprechpartner
            // 
            this.textBoxAnsprechpartner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAnsprechpartner.Location = new System.Drawing.Point( 98, 135);
            this.textBoxAnsprechpartner.Name = "textBoxAnsprechpartner";
            this.textBoxAnsprechpartner.Size = new System.Drawing.Size( 232, 20);
            this.textBoxAnsprechpartner.TabIndex = 87;
            // 
            // textBoxStrasse
            // 
            this.textBoxStrasse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxStrasse.Location = new System.Drawing.Point( 98, 81);
            this.textBoxStrasse.MaxLength = 125;
            this.textBoxStrasse.Name = "textBoxStrasse";
            this.textBoxStrasse.Size = new System.Drawing.Size( 232, 20);
            this.textBoxStrasse.TabIndex = 85;
            // 
            // textBoxFirma2
            // 
            this.textBoxFirma2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFirma2.Location = new System.Drawing.Point( 98, 55);
            this.textBoxFirma2.MaxLength = 30;
            this.textBoxFirma2.Name = "textBoxFirma2";
            this.textBoxFirma2.Size = new System.Drawing.Size( 232, 20);
            this.textBoxFirma2.TabIndex = 84;
            // 
            // comboBoxTelefon
            // 
            this.comboBoxTelefon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxTelefon.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxTelefon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTelefon.FormattingEnabled = true;
            this.comboBoxTelefon.ItemHeight = 21;
            this.comboBoxTelefon.ListViewEx = null;
            this.comboBoxTelefon.Location = new System.Drawing.Point( 98, 263);
            this.comboBoxTelefon.Name = "comboBoxTelefon";
            this.comboBoxTelefon.Size = new System.Drawing.Size( 232, 27);
            this.comboBoxTelefon.TabIndex = 93;
            // 
            // comboBoxPlzOrt
            // 
            this.comboBoxPlzOrt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxPlzOrt.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxPlzOrt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPlzOrt.FormattingEnabled = true;
            this.comboBoxPlzOrt.ItemHeight = 11;
            this.comboBoxPlzOrt.ListViewEx = null;
            this.comboBoxPlzOrt.Location = new System.Drawing.Point( 98, 161);
            this.comboBoxPlzOrt.Name = "comboBoxPlzOrt";
            this.comboBoxPlzOrt.Size = new System.Drawing.Size( 232, 17);
            this.comboBoxPlzOrt.TabIndex = 88;
            // 
            // textBoxFirma
            // 
            this.textBoxFirma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFirma.Location = new System.Drawing.Point( 98, 29);
            this.textBoxFirma.Name = "textBoxFirma";
            this.textBoxFirma.Size = new System.Drawing.Size( 232, 20);
            this.textBoxFirma.TabIndex = 83;
            // 
            // textBoxFirma3
            // 
            this.textBoxFirma3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFirma3.Location = new System.Drawing.Point( 98, 108);
            this.textBoxFirma3.Name = "textBoxFirma3";
            this.textBoxFirma3.Size = new System.Drawing.Size( 232, 20);
            this.textBoxFirma3.TabIndex = 86;
            // 
            // textBoxFax2
            // 
            this.textBoxFax2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFax2.Location = new System.Drawing.Point( 98, 237);
            this.textBoxFax2.Name = "textBoxFax2";
            this.textBoxFax2.Size = new System.Drawing.Size( 232, 20);
            this.textBoxFax2.TabIndex = 92;
            // 
            // textBoxEMail
            // 
            this.textBoxEMail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEMail.Location = new System.Drawing.Point( 98, 211);
            this.textBoxEMail.Name = "textBoxEMail";
            this.textBoxEMail.Size = new System.Drawing.Size( 232, 20);
            this.textBoxEMail.TabIndex = 90;
            // 
            // textBoxKundennummer
            // 
            this.textBoxKundennummer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxKundennummer.Location = new System.Drawing.Point( 98, 185);
            this.textBoxKundennummer.Name = "textBoxKundennummer";
            this.textBoxKundennummer.Size = new System.Drawing.Size( 232, 20);
            this.textBoxKundennummer.TabIndex = 89;
            // 
            // labelVertreterFax
            // 
            this.labelVertreterFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelVertreterFax.AutoSize = true;
            this.labelVertreterFax.BorderColor = System.Drawing.Color.Transparent;
            this.labelVertreterFax.BorderWidth = 0;
            this.labelVertreterFax.FromColor = System.Drawing.Color.Transparent;
            this.labelVertreterFax.Location = new System.Drawing.Point( 374, 84);
            this.labelVertreterFax.Name = "labelVertreterFax";
            this.labelVertreterFax.OrangeBox = false;
            this.labelVertreterFax.Size = new System.Drawing.Size( 62, 13);
            this.labelVertreterFax.TabIndex = 78;
            this.labelVertreterFax.Text = "Vertreter Fax";
            this.labelVertreterFax.ToColor = System.Drawing.Color.Transparent;
            // 
            // labelVertreterTel
            // 
            this.labelVertreterTel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelVertreterTel.AutoSize = true;
            this.labelVertreterTel.Location = new System.Drawing.Point( 365, 32);
            this.labelVertreterTel.Name = "labelVertreterTel";
            this.labelVertreterTel.Size = new System.Drawing.Size( 71, 13);
            this.labelVertreterTel.TabIndex = 68;
            this.labelVertreterTel.Text = "Vertreter Tel1";
            // 
            // labelVertreterFirma
            // 
            this.labelVertreterFirma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelVertreterFirma.AutoSize = true;
            this.labelVertreterFirma.Location = new System.Drawing.Point( 336, 6);
            this.labelVertreterFirma.Name = "labelVertreterFirma";
            this.labelVertreterFirma.Size = new System.Drawing.Size( 100, 13);
            this.labelVertreterFirma.TabIndex = 69;
            this.labelVertreterFirma.Text = "Vertreter Firmenname";
            // 
            // labelVertreter
            // 
            this.labelVertreter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelVertreter.AutoSize = true;
            this.labelVertreter.Location = new System.Drawing.Point( 389, 58);
            this.labelVertreter.Name = "labelVertreter";
            this.labelVertreter.Size = new System.Drawing.Size( 47, 13);
            this.labelVertreter.TabIndex = 70;
            this.labelVertreter.Text = "Vertreter";
            // 
            // labelAnsprechpartner
            // 
            this.labelAnsprechpartner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelAnsprechpartner.AutoSize = true;
            this.labelAnsprechpartner.Location = new System.Drawing.Point( 20, 138);
            this.labelAnsprechpartner.Name = "labelAnsprechpartner";
            this.labelAnsprechpartner.Size = new System.Drawing.Size( 72, 13);
            this.labelAnsprechpartner.TabIndex = 67;
            this.labelAnsprechpartner.Text = "Ansprechpartner";
            // 
            // labelStrasse
            // 
            this.labelStrasse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelStrasse.AutoSize = true;
            this.labelStrasse.BorderColor = System.Drawing.Color.Transparent;
            this.labelStrasse.BorderWidth = 0;
            this.labelStrasse.FromColor = System.Drawing.Color.Transparent;
            this.labelStrasse.Location = new System.Drawing.Point( 40, 84);
            this.labelStrasse.Name = "labelStrasse";
            this.labelStrasse.OrangeBox = false;
            this.labelStrasse.Size = new System.Drawing.Size( 52, 13);
            this.labelStrasse.TabIndex = 66;
            this.labelStrasse.Text = "Strasse/Nr";
            this.labelStrasse.ToColor = System.Drawing.Color.Transparent;
            // 
            // labelFirma2
            // 
            this.labelFirma2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelFirma2.AutoSize = true;
            this.labelFirma2.BorderColor = System.Drawing.Color.Transparent;
            this.labelFirma2.BorderWidth = 0;
            this.labelFirma2.FromColor = System.Drawing.Color.Transparent;
            this.labelFirma2.Location = new System.Drawing.Point( 48, 58);
            this.labelFirma2.Name = "labelFirma2";
            this.labelFirma2.OrangeBox = false;
            this.labelFirma2.Size = new System.Drawing.Size( 44, 13);
            this.labelFirma2.TabIndex = 65;
            this.labelFirma2.Text = "Firma 2";
            this.labelFirma2.ToColor = System.Drawing.Color.Transparent;
            // 
            // labelLieferantenNr
            // 
            this.labelLieferantenNr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelLieferantenNr.AutoSize = true;
            this.labelLieferantenNr.Location = new System.Drawing.Point( 13, 6);
            this.labelLieferantenNr.Name = "labelLieferantenNr";
            this.labelLieferantenNr.Size = new System.Drawing.Size( 79, 13);
            this.labelLieferantenNr.TabIndex = 63;
            this.labelLieferantenNr.Text = "Lieferantennr.:";
            // 
            // labelFirma
            // 
            this.labelFirma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelFirma.AutoSize = true;
            this.labelFirma.Location = new System.Drawing.Point( 57, 32);
            this.labelFirma.Name = "labelFirma";
            this.labelFirma.Size = new System.Drawing.Size( 35, 13);
            this.labelFirma.TabIndex = 56;
            this.labelFirma.Text = "Firma1";
            // 
            // labelTelefon
            // 
            this.labelTelefon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelTelefon.AutoSize = true;
            this.labelTelefon.Location = new System.Drawing.Point( 38, 270);
            this.labelTelefon.Name = "labelTelefon";
            this.labelTelefon.Size = new System.Drawing.Size( 54, 13);
            this.labelTelefon.TabIndex = 64;
            this.labelTelefon.Text = "Telefon";
            // 
            // labelFirma3
            // 
            this.labelFirma3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelFirma3.AutoSize = true;
            this.labelFirma3.Location = new System.Drawing.Point( 51, 111);
            this.labelFirma3.Name = "labelFirma3";
            this.labelFirma3.Size = new System.Drawing.Size( 41, 13);
            this.labelFirma3.TabIndex = 57;
            this.labelFirma3.Text = "Firma 3";
            // 
            // labelFax2
            // 
            this.labelFax2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelFax2.AutoSize = true;
            this.labelFax2.Location = new System.Drawing.Point( 38, 240);
            this.labelFax2.Name = "labelFax2";
            this.labelFax2.Size = new System.Drawing.Size( 54, 13);
            this.labelFax2.TabIndex = 62;
            this.labelFax2.Text = "Fax2 Hotline";
            // 
            // labelHomepage
            // 
            this.labelHomepage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelHomepage.AutoSize = true;
            this.labelHomepage.Location = new System.Drawing.Point( 43, 358);
            this.labelHomepage.Name = "labelHomepage";
            this.labelHomepage.Size = new System.Drawing.Size( 49, 13);
            this.labelHomepage.TabIndex = 61;
            this.labelHomepage.Text = "Homepage";
            // 
            // labelEMail
            // 
            this.labelEMail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelEMail.AutoSize = true;
            this.labelEMail.Location = new System.Drawing.Point( 53, 214);
            this.labelEMail.Name = "labelEMail";
            this.labelEMail.Size = new System.Drawing.Size( 39, 13);
            this.labelEMail.TabIndex = 60;
            this.labelEMail.Text = "E-Mail";
            // 
            // labelPlzOrt
            // 
            this.labelPlzOrt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelPlzOrt.AutoSize = true;
            this.labelPlzOrt.Location = new System.Drawing.Point( 58, 163);
            this.labelPlzOrt.Name = "labelPlzOrt";
            this.labelPlzOrt.Size = new System.Drawing.Size( 34, 13);
            this.labelPlzOrt.TabIndex = 58;
            this.labelPlzOrt.Text = "Plz/Ort";
            // 
            // labelKundennummer
            // 
            this.labelKundennummer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelKundennummer.AutoSize = true;
            this.labelKundennummer.Location = new System.Drawing.Point( 22, 188);
            this.labelKundennummer.Name = "labelKundennummer";
            this.labelKundennummer.Size = new System.Drawing.Size( 70, 13);
            this.labelKundennummer.TabIndex = 59;
            this.labelKundennummer.Text = "Kundennummer";
            // 
            // labelLand
            // 
            this.labelLand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelLand.AutoSize = true;
            this.labelLand.Location = new System.Drawing.Point( 406, 111);
            this.labelLand.Name = "labelLand";
            this.labelLand.Size = new System.Drawing.Size( 30, 13);
            this.labelLand.TabIndex = 71;
            this.labelLand.Text = "Land";
            // 
            // labelFax
            // 
            this.labelFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelFax.AutoSize = true;
            this.labelFax.Location = new System.Drawing.Point( 412, 138);
            this.labelFax.Name = "labelFax";
            this.labelFax.Size = new System.Drawing.Size( 24, 13);
            this.labelFax.TabIndex = 72;
            this.labelFax.Text = "Fax";
            // 
            // labelZahlungsziel
            // 
            this.labelZahlungsziel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelZahlungsziel.AutoSize = true;
            this.labelZahlungsziel.Location = new System.Drawing.Point( 357, 188);
            this.labelZahlungsziel.Name = "labelZahlungsziel";
            this.labelZahlungsziel.Size = new System.Drawing.Size( 79, 13);
            this.labelZahlungsziel.TabIndex = 74;
            this.labelZahlungsziel.Text = "Zahlungsziel";
            // 
            // labelUstNr
            // 
            this.labelUstNr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelUstNr.AutoSize = true;
            this.labelUstNr.Location = new System.Drawing.Point( 396, 270);
            this.labelUstNr.Name = "labelUstNr";
            this.labelUstNr.Size = new System.Drawing.Size( 40, 13);
            this.labelUstNr.TabIndex = 76;
            this.labelUstNr.Text = "Ust. Nr.";
            // 
            // labelUstId
            // 
            this.labelUstId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelUstId.AutoSize = true;
            this.labelUstId.Location = new System.Drawing.Point( 409, 214);
            this.labelUstId.Name = "labelUstId";
            this.labelUstId.Size = new System.Drawing.Size( 27, 13);
            this.labelUstId.TabIndex = 75;
            this.labelUstId.Text = "USTID";
            // 
            // labelWarengruppe
            // 
            this.labelWarengruppe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelWarengruppe.AutoSize = true;
            this.labelWarengruppe.Location = new System.Drawing.Point( 361, 301);
            this.labelWarengruppe.Name = "labelWarengruppe";
            this.labelWarengruppe.Size = new System.Drawing.Size( 75, 13);
            this.labelWarengruppe.TabIndex = 77;
            this.labelWarengruppe.Text = "Warengruppe";
            // 
            // labelSteuernummer
            // 
            this.labelSteuernummer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelSteuernummer.AutoSize = true;
            this.labelSteuernummer.Location = new System.Drawing.Point( 386, 240);
            this.labelSteuernummer.Name = "labelSteuernummer";
            this.labelSteuernummer.Size = new System.Drawing.Size( 50, 13);
            this.labelSteuernummer.TabIndex = 73;
            this.labelSteuernummer.Text = "Steuernr.";
            // 
            // labelWaehrung
            // 
            this.labelWaehrung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelWaehrung.AutoSize = true;
            this.labelWaehrung.Location = new System.Drawing.Point( 373, 163);
            this.labelWaehrung.Name = "labelWaehrung";
            this.labelWaehrung.Size = new System.Drawing.Size( 63, 13);
            this.labelWaehrung.TabIndex = 81;
            this.labelWaehrung.Text = "Währungskz.";
            // 
            // textBoxLieferantenNr
            // 
            this.textBoxLieferantenNr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLieferantenNr.Location = new System.Drawing.Point( 98, 3);
            this.textBoxLieferantenNr.Name = "textBoxLieferantenNr";
            this.textBoxLieferantenNr.Size = new System.Drawing.Size( 232, 20);
            this.textBoxLieferantenNr.TabIndex = 82;
            // 
            // tableLayoutPanelLand
            // 
            this.tableLayoutPanelLand.ColumnCount = 2;
            this.tableLayoutPanelLand.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelLand.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLand.Controls.Add(this.textBoxLand, 0, 0);
            this.tableLayoutPanelLand.Controls.Add(this.buttonLand, 1, 0);
            this.tableLayoutPanelLand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelLand.Location = new System.Drawing.Point( 441, 106);
            this.tableLayoutPanelLand.Margin = new System.Windows.Forms.Padding( 2, 2, 2, 2);
            this.tableLayoutPanelLand.Name = "tableLayoutPanelLand";
            this.tableLayoutPanelLand.RowCount = 1;
            this.tableLayoutPanelLand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelLand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelLand.Size = new System.Drawing.Size( 235, 24);
            this.tableLayoutPanelLand.TabIndex = 108;
            // 
            // textBoxLand
            // 
            this.textBoxLand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLand.Location = new System.Drawing.Point( 2, 2);
            this.textBoxLand.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0);
            this.textBoxLand.Name = "textBoxLand";
            this.textBoxLand.Size = new System.Drawing.Size( 207, 20);
            this.textBoxLand.TabIndex = 109;
            // 
            // buttonLand
            // 
            this.buttonLand.Location = new System.Drawing.Point( 211, 0);
            this.buttonLand.Margin = new System.Windows.Forms.Padding( 0);
            this.buttonLand.Name = "buttonLand";
            this.buttonLand.Size = new System.Drawing.Size( 24, 23);
            this.buttonLand.TabIndex = 110;
            this.buttonLand.Text = "...";
            this.buttonLand.UseVisualStyleBackColor = true;
            this.buttonLand.Click += new System.EventHandler(this.buttonLand_Click);
            // 
            // tableLayoutPanelHomepage
            // 
            this.tableLayoutPanelHomepage.ColumnCount = 2;
            this.tableLayoutPanelStammdaten.SetColumnSpan(this.tableLayoutPanelHomepage, 3);
            this.tableLayoutPanelHomepage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHomepage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHomepage.Controls.Add(this.buttonHomepage, 1, 0);
            this.tableLayoutPanelHomepage.Controls.Add(this.textBoxHomepage, 0, 0);
            this.tableLayoutPanelHomepage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelHomepage.Location = new System.Drawing.Point( 97, 353);
            this.tableLayoutPanelHomepage.Margin = new System.Windows.Forms.Padding( 2, 2, 2, 2);
            this.tableLayoutPanelHomepage.Name = "tableLayoutPanelHomepage";
            this.tableLayoutPanelHomepage.RowCount = 1;
            this.tableLayoutPanelHomepage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHomepage.Size = new System.Drawing.Size( 579, 24);
            this.tableLayoutPanelHomepage.TabIndex = 109;
            // 
            // buttonHomepage
            // 
            this.buttonHomepage.Location = new System.Drawing.Point( 522, 0);
            this.buttonHomepage.Margin = new System.Windows.Forms.Padding( 0);
            this.buttonHomepage.Name = "buttonHomepage";
            this.buttonHomepage.Size = new System.Drawing.Size( 57, 23);
            this.buttonHomepage.TabIndex = 92;
            this.buttonHomepage.Text = "WWW";
            this.buttonHomepage.UseVisualStyleBackColor = true;
            this.buttonHomepage.Click += new System.EventHandler(this.buttonHomepage_Click);
            // 
            // textBoxHomepage
            // 
            this.textBoxHomepage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxHomepage.Location = new System.Drawing.Point( 2, 2);
            this.textBoxHomepage.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0);
            this.textBoxHomepage.Name = "textBoxHomepage";
            this.textBoxHomepage.Size = new System.Drawing.Size( 518, 20);
            this.textBoxHomepage.TabIndex = 91;
            // 
            // labelZahlungsart
            // 
            this.labelZahlungsart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelZahlungsart.AutoSize = true;
            this.labelZahlungsart.Location = new System.Drawing.Point( 5, 301);
            this.labelZahlungsart.Name = "labelZahlungsart";
            this.labelZahlungsart.Size = new System.Drawing.Size( 87, 13);
            this.labelZahlungsart.TabIndex = 79;
            this.labelZahlungsart.Text = "Zahlungsart (Zie)";
            // 
            // comboBoxZahlungsart
            // 
            this.comboBoxZahlungsart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxZahlungsart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxZahlungsart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxZahlungsart.FormattingEnabled = true;
            this.comboBoxZahlungsart.ItemHeight = 17;
            this.comboBoxZahlungsart.ListViewEx = null;
            this.comboBoxZahlungsart.Location = new System.Drawing.Point( 98, 296);
            this.comboBoxZahlungsart.Name = "comboBoxZahlungsart";
            this.comboBoxZahlungsart.Size = new System.Drawing.Size( 232, 23);
            this.comboBoxZahlungsart.TabIndex = 105;
            // 
            // labelVersandart
            // 
            this.labelVersandart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelVersandart.AutoSize = true;
            this.labelVersandart.Location = new System.Drawing.Point( 3, 330);
            this.labelVersandart.Name = "labelVersandart";
            this.labelVersandart.Size = new System.Drawing.Size( 89, 13);
            this.labelVersandart.TabIndex = 107;
            this.labelVersandart.Text = "Versandart (SpL)";
            // 
            // comboBoxVersandart
            // 
            this.comboBoxVersandart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxVersandart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxVersandart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVersandart.FormattingEnabled = true;
            this.comboBoxVersandart.ItemHeight = 17;
            this.comboBoxVersandart.ListViewEx = null;
            this.comboBoxVersandart.Location = new System.Drawing.Point( 98, 325);
            this.comboBoxVersandart.Name = "comboBoxVersandart";
            this.comboBoxVersandart.Size = new System.Drawing.Size( 232, 23);
            this.comboBoxVersandart.TabIndex = 106;
            // 
            // textBoxWaehrung
            // 
            this.textBoxWaehrung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWaehrung.Location = new System.Drawing.Point( 442, 161);
            this.textBoxWaehrung.Name = "textBoxWaehrung";
            this.textBoxWaehrung.Size = new System.Drawing.Size( 233, 20);
            this.textBoxWaehrung.TabIndex = 110;
            // 
            // groupBoxNotiz
            // 
            this.groupBoxNotiz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxNotiz.Controls.Add(this.textBoxNotiz);
            this.groupBoxNotiz.Location = new System.Drawing.Point( 3, 472);
            this.groupBoxNotiz.Name = "groupBoxNotiz";
            this.groupBoxNotiz.Size = new System.Drawing.Size( 676, 136);
            this.groupBoxNotiz.TabIndex = 2;
            this.groupBoxNotiz.TabStop = false;
            this.groupBoxNotiz.Text = "Notiz";
            // 
            // textBoxNotiz
            // 
            this.textBoxNotiz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNotiz.Location = new System.Drawing.Point( 3, 16);
            this.textBoxNotiz.MaxLength = 65536;
            this.textBoxNotiz.Multiline = true;
            this.textBoxNotiz.Name = "textBoxNotiz";
            this.textBoxNotiz.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxNotiz.Size = new System.Drawing.Size( 670, 117);
            this.textBoxNotiz.TabIndex = 0;
            // 
            // groupBoxOptionen
            // 
            this.groupBoxOptionen.Controls.Add(this.checkBoxInaktiv);
            this.groupBoxOptionen.Controls.Add(this.checkBoxKundenschutz);
            this.groupBoxOptionen.Controls.Add(this.checkBoxBriefverkehr);
            this.groupBoxOptionen.Controls.Add(this.checkBoxGesperrtBis);
            this.groupBoxOptionen.Controls.Add(this.checkBoxGesperrt);
            this.groupBoxOptionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxOptionen.Location = new System.Drawing.Point( 2, 395);
            this.groupBoxOptionen.Margin = new System.Windows.Forms.Padding( 2, 2, 2, 2);
            this.groupBoxOptionen.Name = "groupBoxOptionen";
            this.groupBoxOptionen.Padding = new System.Windows.Forms.Padding( 2, 2, 2, 2);
            this.groupBoxOptionen.Size = new System.Drawing.Size( 678, 72);
            this.groupBoxOptionen.TabIndex = 45;
            this.groupBoxOptionen.TabStop = false;
            this.groupBoxOptionen.Text = "Optionen";
            // 
            // checkBoxInaktiv
            // 
            this.checkBoxInaktiv.AutoSize = true;
            this.checkBoxInaktiv.Location = new System.Drawing.Point( 322, 43);
            this.checkBoxInaktiv.Name = "checkBoxInaktiv";
            this.checkBoxInaktiv.Size = new System.Drawing.Size( 177, 17);
            this.checkBoxInaktiv.TabIndex = 61;
            this.checkBoxInaktiv.Text = "Dieser Lieferant ist inaktiv";
            this.checkBoxInaktiv.UseVisualStyleBackColor = true;
            // 
            // checkBoxKundenschutz
            // 
            this.checkBoxKundenschutz.AutoSize = true;
            this.checkBoxKundenschutz.Location = new System.Drawing.Point( 138, 43);
            this.checkBoxKundenschutz.Name = "checkBoxKundenschutz";
            this.checkBoxKundenschutz.Size = new System.Drawing.Size( 166, 17);
            this.checkBoxKundenschutz.TabIndex = 59;
            this.checkBoxKundenschutz.Text = "Kundenschutz aktiv (VP/EK)";
            this.checkBoxKundenschutz.UseVisualStyleBackColor = true;
            // 
            // checkBoxBriefverkehr
            // 
            this.checkBoxBriefverkehr.AutoSize = true;
            this.checkBoxBriefverkehr.Location = new System.Drawing.Point( 138, 20);
            this.checkBoxBriefverkehr.Name = "checkBoxBriefverkehr";
            this.checkBoxBriefverkehr.Size = new System.Drawing.Size( 141, 17);
            this.checkBoxBriefverkehr.TabIndex = 60;
            this.checkBoxBriefverkehr.Text = "Täglicher Briefverkehr";
            this.checkBoxBriefverkehr.UseVisualStyleBackColor = true;
            // 
            // checkBoxGesperrtBis
            // 
            this.checkBoxGesperrtBis.AutoSize = true;
            this.checkBoxGesperrtBis.Location = new System.Drawing.Point( 5, 43);
            this.checkBoxGesperrtBis.Name = "checkBoxGesperrtBis";
            this.checkBoxGesperrtBis.Size = new System.Drawing.Size( 88, 17);
            this.checkBoxGesperrtBis.TabIndex = 58;
            this.checkBoxGesperrtBis.Text = "Gesperrt bis";
            this.checkBoxGesperrtBis.UseVisualStyleBackColor = true;
            this.checkBoxGesperrtBis.CheckedChanged += new System.EventHandler(this.checkBoxGesperrtBis_CheckedChanged);
            // 
            // checkBoxGesperrt
            // 
            this.checkBoxGesperrt.AutoSize = true;
            this.checkBoxGesperrt.Location = new System.Drawing.Point( 5, 20);
            this.checkBoxGesperrt.Name = "checkBoxGesperrt";
            this.checkBoxGesperrt.Size = new System.Drawing.Size( 61, 17);
            this.checkBoxGesperrt.TabIndex = 57;
            this.checkBoxGesperrt.Text = "Gesperrt";
            this.checkBoxGesperrt.UseVisualStyleBackColor = true;
            // 
            // tabPageDoppelteFirmen
            // 
            this.tabPageDoppelteFirmen.Controls.Add(this.groupBoxDoppelteFirmen);
            this.tabPageDoppelteFirmen.Location = new System.Drawing.Point( 4, 22);
            this.tabPageDoppelteFirmen.Margin = new System.Windows.Forms.Padding( 2, 2, 2, 2);
            this.tabPageDoppelteFirmen.Name = "tabPageDoppelteFirmen";
            this.tabPageDoppelteFirmen.Padding = new System.Windows.Forms.Padding( 2, 2, 2, 2);
            this.tabPageDoppelteFirmen.Size = new System.Drawing.Size( 685, 607);
            this.tabPageDoppelteFirmen.TabIndex = 6;
            this.tabPageDoppelteFirmen.Text = "Doppelte Firmen";
            this.tabPageDoppelteFirmen.UseVisualStyleBackColor = true;
            // 
            // groupBoxDoppelteFirmen
            // 
            this.groupBoxDoppelteFirmen.Controls.Add(this.listViewDoppelteFirmen);
            this.groupBoxDoppelteFirmen.Controls.Add(this.buttonDoppelteFirmenKeypress);
            this.groupBoxDoppelteFirmen.Controls.Add(this.buttonDoppelteFirmenZuordnen);
            this.groupBoxDoppelteFirmen.Controls.Add(this.buttonDoppelteFirmenExcel);
            this.groupBoxDoppelteFirmen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDoppelteFirmen.Location = new System.Drawing.Point( 2, 2);
            this.groupBoxDoppelteFirmen.Name = "groupBoxDoppelteFirmen";
            this.groupBoxDoppelteFirmen.Size = new System.Drawing.Size( 681, 603);
            this.groupBoxDoppelteFirmen.TabIndex = 45;
            this.groupBoxDoppelteFirmen.TabStop = false;
            this.groupBoxDoppelteFirmen.Text = "Doppelte Firmen";
            // 
            // listViewDoppelteFirmen
            // 
            this.listViewDoppelteFirmen.AllowColumnReorder = true;
            this.listViewDoppelteFirmen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDoppelteFirmen.AutoEvents = true;
            this.listViewDoppelteFirmen.AutoResizeLastColumn = false;
            this.listViewDoppelteFirmen.DataCountSummary = "";
            this.listViewDoppelteFirmen.DontMoveEditControl = false;
            this.listViewDoppelteFirmen.DontUseNotEditableRows = false;
            this.listViewDoppelteFirmen.EditableCellColor = System.Drawing.Color.LightPink;
            this.listViewDoppelteFirmen.FilterVerunden = true;
            this.listViewDoppelteFirmen.FullRowSelect = true;
            this.listViewDoppelteFirmen.GridLines = true;
            this.listViewDoppelteFirmen.HeaderImageWidth = 16;
            this.listViewDoppelteFirmen.HelpButton = null;
            this.listViewDoppelteFirmen.HelpURL = "Documents";
            this.listViewDoppelteFirmen.HelpURLMulti = null;
            this.listViewDoppelteFirmen.HideSelection = false;
            this.listViewDoppelteFirmen.InitalCheckedStatus = true;
            this.listViewDoppelteFirmen.ItemHeight = 16;
            this.listViewDoppelteFirmen.CYLATROCheckBoxes = false;
            this.listViewDoppelteFirmen.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.listViewDoppelteFirmen.cylatroObjectType = null;
            this.listViewDoppelteFirmen.ListViewID = 0;
            this.listViewDoppelteFirmen.Location = new System.Drawing.Point( 4, 19);
            this.listViewDoppelteFirmen.Name = "listViewDoppelteFirmen";
            this.listViewDoppelteFirmen.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("aJ3HZuIP9X6.NotEditableRows")));
            this.listViewDoppelteFirmen.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("aJ3HZuIP9X6.OptSQL")));
            this.listViewDoppelteFirmen.RefreshAllowed = true;
            this.listViewDoppelteFirmen.SaveButton = null;
            this.listViewDoppelteFirmen.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.listViewDoppelteFirmen.ShowEditToolTip = false;
            this.listViewDoppelteFirmen.ShowEditToolTipDuration = 2000;
            this.listViewDoppelteFirmen.Size = new System.Drawing.Size( 673, 547);
            this.listViewDoppelteFirmen.SQLFrame = null;
            this.listViewDoppelteFirmen.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("aJ3HZuIP9X6.SQLOverFill")));
            this.listViewDoppelteFirmen.SummaryControl = null;
            this.listViewDoppelteFirmen.TabIndex = 0;
            this.listViewDoppelteFirmen.ToggleWhiteAndGray = false;
            this.listViewDoppelteFirmen.TopConstraintForSqlMode = 0;
            this.listViewDoppelteFirmen.UseCompatibleStateImageBehavior = false;
            this.listViewDoppelteFirmen.View = System.Windows.Forms.View.Details;
            this.listViewDoppelteFirmen.VirtualMode = true;
            this.listViewDoppelteFirmen.VisibleRows = 60;
            this.listViewDoppelteFirmen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewDoppelteFirmen_MouseDoubleClick);
            // 
            // buttonDoppelteFirmenKeypress
            // 
            this.buttonDoppelteFirmenKeypress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDoppelteFirmenKeypress.BackColor = System.Drawing.SystemColors.Control;
            this.buttonDoppelteFirmenKeypress.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.buttonDoppelteFirmenKeypress.Location = new System.Drawing.Point( 198, 572);
            this.buttonDoppelteFirmenKeypress.Name = "buttonDoppelteFirmenKeypress";
            this.buttonDoppelteFirmenKeypress.Size = new System.Drawing.Size( 90, 23);
            this.buttonDoppelteFirmenKeypress.TabIndex = 3;
            this.buttonDoppelteFirmenKeypress.Text = "KEYPRESS";
            this.buttonDoppelteFirmenKeypress.UseVisualStyleBackColor = true;
            this.buttonDoppelteFirmenKeypress.Click += new System.EventHandler(this.buttonDoppelteFirmenKeypress_Click);
            // 
            // buttonDoppelteFirmenZuordnen
            // 
            this.buttonDoppelteFirmenZuordnen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDoppelteFirmenZuordnen.BackColor = System.Drawing.SystemColors.Control;
            this.buttonDoppelteFirmenZuordnen.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.buttonDoppelteFirmenZuordnen.Location = new System.Drawing.Point( 102, 572);
            this.buttonDoppelteFirmenZuordnen.Name = "buttonDoppelteFirmenZuordnen";
            this.buttonDoppelteFirmenZuordnen.Size = new System.Drawing.Size( 90, 23);
            this.buttonDoppelteFirmenZuordnen.TabIndex = 2;
            this.buttonDoppelteFirmenZuordnen.Text = "Zuordnen";
            this.buttonDoppelteFirmenZuordnen.UseVisualStyleBackColor = true;
            this.buttonDoppelteFirmenZuordnen.Click += new System.EventHandler(this.buttonDoppelteFirmenZuordnen_Click);
            // 
            // buttonDoppelteFirmenExcel
            // 
            this.buttonDoppelteFirmenExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDoppelteFirmenExcel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonDoppelteFirmenExcel.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.buttonDoppelteFirmenExcel.Location = new System.Drawing.Point( 6, 572);
            this.buttonDoppelteFirmenExcel.Name = "buttonDoppelteFirmenExcel";
            this.buttonDoppelteFirmenExcel.Size = new System.Drawing.Size( 90, 23);
            this.buttonDoppelteFirmenExcel.TabIndex = 1;
            this.buttonDoppelteFirmenExcel.Text = "EXCEL";
            this.buttonDoppelteFirmenExcel.UseVisualStyleBackColor = true;
            this.buttonDoppelteFirmenExcel.Click += new System.EventHandler(this.buttonDoppelteFirmenExcel_Click);
            // 
            // tabPageAdressen
            // 
            this.tabPageAdressen.Controls.Add(this.groupBoxWeko);
            this.tabPageAdressen.ImageIndex = 1;
            this.tabPageAdressen.Location = new System.Drawing.Point( 4, 22);
            this.tabPageAdressen.Name = "tabPageAdressen";
            this.tabPageAdressen.Padding = new System.Windows.Forms.Padding( 3, 3, 3, 3);
            this.tabPageAdressen.Size = new System.Drawing.Size( 685, 607);
            this.tabPageAdressen.TabIndex = 1;
            this.tabPageAdressen.Text = "Adressen";
            this.tabPageAdressen.UseVisualStyleBackColor = true;
            // 
            // groupBoxWeko
            // 
            this.groupBoxWeko.Controls.Add(this.textBoxWeitereFaxanfragen);
            this.groupBoxWeko.Controls.Add(this.labelWeitereFaxanfragen);
            this.groupBoxWeko.Controls.Add(this.groupBoxNotizWeko);
            this.groupBoxWeko.Controls.Add(this.groupBoxArtikelpreislisten);
            this.groupBoxWeko.Controls.Add(this.checkBoxFaxAntworten);
            this.groupBoxWeko.Controls.Add(this.groupBoxAnsprechpartner);
            this.groupBoxWeko.Controls.Add(this.labelHinweisAdrZusatz);
            this.groupBoxWeko.Controls.Add(this.labelHinweisAllgFirmenname);
            this.groupBoxWeko.Controls.Add(this.labelHinweisFaxAntworten);
            this.groupBoxWeko.Controls.Add(this.labelHinweisEMailZentrale);
            this.groupBoxWeko.Controls.Add(this.labelHinweisEMailWarenannahme);
            this.groupBoxWeko.Controls.Add(this.labelHinweisHomepage);
            this.groupBoxWeko.Controls.Add(this.labelHinweisFirmenname);
            this.groupBoxWeko.Controls.Add(this.textBoxWekoTel2);
            this.groupBoxWeko.Controls.Add(this.textBoxFaxAntworten);
            this.groupBoxWeko.Controls.Add(this.textBoxEMailZentrale);
            this.groupBoxWeko.Controls.Add(this.textBoxAdrZusatz);
            this.groupBoxWeko.Controls.Add(this.textBoxAllgFirmenname);
            this.groupBoxWeko.Controls.Add(this.textBoxEMailWarenannahme);
            this.groupBoxWeko.Controls.Add(this.textBoxWekoFirmenname);
            this.groupBoxWeko.Controls.Add(this.textBoxWekoHomepage);
            this.groupBoxWeko.Controls.Add(this.labelWekoTel2);
            this.groupBoxWeko.Controls.Add(this.labelAdrZusatz);
            this.groupBoxWeko.Controls.Add(this.labelEMailZentrale);
            this.groupBoxWeko.Controls.Add(this.labelAllgFirmenname);
            this.groupBoxWeko.Controls.Add(this.labelWekoHomepage);
            this.groupBoxWeko.Controls.Add(this.labelWekoFirmenname);
            this.groupBoxWeko.Controls.Add(this.labelEMailWarenannahme);
            this.groupBoxWeko.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxWeko.Location = new System.Drawing.Point( 3, 3);
            this.groupBoxWeko.Name = "groupBoxWeko";
            this.groupBoxWeko.Size = new System.Drawing.Size( 679, 601);
            this.groupBoxWeko.TabIndex = 8;
            this.groupBoxWeko.TabStop = false;
            this.groupBoxWeko.Text = "WEKO";
            // 
            // textBoxWeitereFaxanfragen
            // 
            this.textBoxWeitereFaxanfragen.Location = new System.Drawing.Point( 133, 273);
            this.textBoxWeitereFaxanfragen.Name = "textBoxWeitereFaxanfragen";
            this.textBoxWeitereFaxanfragen.Size = new System.Drawing.Size( 120, 20);
            this.textBoxWeitereFaxanfragen.TabIndex = 20;
            this.textBoxWeitereFaxanfragen.Validated += new System.EventHandler(this.textBoxWeitereFaxanfragen_Validated);
            // 
            // labelWeitereFaxanfragen
            // 
            this.labelWeitereFaxanfragen.AutoSize = true;
            this.labelWeitereFaxanfragen.Location = new System.Drawing.Point( 34, 276);
            this.labelWeitereFaxanfragen.Name = "labelWeitereFaxanfragen";
            this.labelWeitereFaxanfragen.Size = new System.Drawing.Size( 93, 13);
            this.labelWeitereFaxanfragen.TabIndex = 21;
            this.labelWeitereFaxanfragen.Text = "Weitere Faxanfrag.";
            // 
            // groupBoxNotizWeko
            // 
            this.groupBoxNotizWeko.Controls.Add(this.textBoxNotizWeko);
            this.groupBoxNotizWeko.Location = new System.Drawing.Point( 8, 299);
            this.groupBoxNotizWeko.Name = "groupBoxNotizWeko";
            this.groupBoxNotizWeko.Size = new System.Drawing.Size( 283, 321);
            this.groupBoxNotizWeko.TabIndex = 19;
            this.groupBoxNotizWeko.TabStop = false;
            this.groupBoxNotizWeko.Text = "Notiz WEKO";
            // 
            // textBoxNotizWeko
            // 
            this.textBoxNotizWeko.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNotizWeko.Location = new System.Drawing.Point( 3, 16);
            this.textBoxNotizWeko.MaxLength = 1000;
            this.textBoxNotizWeko.Multiline = true;
            this.textBoxNotizWeko.Name = "textBoxNotizWeko";
            this.textBoxNotizWeko.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxNotizWeko.Size = new System.Drawing.Size( 277, 302);
            this.textBoxNotizWeko.TabIndex = 9;
            // 
            // groupBoxArtikelpreislisten
            // 
            this.groupBoxArtikelpreislisten.Controls.Add(this.buttonNonEuro);
            this.groupBoxArtikelpreislisten.Controls.Add(this.buttonEuro);
            this.groupBoxArtikelpreislisten.Controls.Add(this.buttonPreislistenExcel);
            this.groupBoxArtikelpreislisten.Controls.Add(this.buttonPreislistenDrucken);
            this.groupBoxArtikelpreislisten.Controls.Add(this.listViewArtikelpreislisten);
            this.groupBoxArtikelpreislisten.Location = new System.Drawing.Point( 297, 283);
            this.groupBoxArtikelpreislisten.Name = "groupBoxArtikelpreislisten";
            this.groupBoxArtikelpreislisten.Size = new System.Drawing.Size( 302, 337);
            this.groupBoxArtikelpreislisten.TabIndex = 18;
            this.groupBoxArtikelpreislisten.TabStop = false;
            this.groupBoxArtikelpreislisten.Text = "Artikelpreislisten";
            // 
            // buttonNonEuro
            // 
            this.buttonNonEuro.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonNonEuro.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.buttonNonEuro.Image = global::melveFen.Properties.Resources.non_euro;
            this.buttonNonEuro.Location = new System.Drawing.Point( 145, 16);
            this.buttonNonEuro.MaximumSize = new System.Drawing.Size( 26, 23);
            this.buttonNonEuro.Name = "buttonNonEuro";
            this.buttonNonEuro.Size = new System.Drawing.Size( 26, 23);
            this.buttonNonEuro.TabIndex = 9;
            this.buttonNonEuro.UseVisualStyleBackColor = true;
            this.buttonNonEuro.Click += new System.EventHandler(this.buttonNonEuro_Click);
            // 
            // buttonEuro
            // 
            this.buttonEuro.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonEuro.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.buttonEuro.Image = global::melveFen.Properties.Resources.euro;
            this.buttonEuro.Location = new System.Drawing.Point( 171, 16);
            this.buttonEuro.MaximumSize = new System.Drawing.Size( 26, 23);
            this.buttonEuro.Name = "buttonEuro";
            this.buttonEuro.Size = new System.Drawing.Size( 26, 23);
            this.buttonEuro.TabIndex = 10;
            this.buttonEuro.UseVisualStyleBackColor = true;
            this.buttonEuro.Click += new System.EventHandler(this.buttonEuro_Click);
            // 
            // buttonPreislistenExcel
            // 
            this.buttonPreislistenExcel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonPreislistenExcel.Location = new System.Drawing.Point( 197, 16);
            this.buttonPreislistenExcel.MaximumSize = new System.Drawing.Size( 51, 23);
            this.buttonPreislistenExcel.Name = "buttonPreislistenExcel";
            this.buttonPreislistenExcel.Size = new System.Drawing.Size( 51, 23);
            this.buttonPreislistenExcel.TabIndex = 11;
            this.buttonPreislistenExcel.Text = "EXCEL";
            this.buttonPreislistenExcel.UseVisualStyleBackColor = true;
            this.buttonPreislistenExcel.Click += new System.EventHandler(this.buttonPreislistenExcel_Click);
            // 
            // buttonPreislistenDrucken
            // 
            this.buttonPreislistenDrucken.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonPreislistenDrucken.Location = new System.Drawing.Point( 248, 16);
            this.buttonPreislistenDrucken.MaximumSize = new System.Drawing.Size( 51, 23);
            this.buttonPreislistenDrucken.Name = "buttonPreislistenDrucken";
            this.buttonPreislistenDrucken.Size = new System.Drawing.Size( 51, 23);
            this.buttonPreislistenDrucken.TabIndex = 8;
            this.buttonPreislistenDrucken.Text = "PRINT";
            this.buttonPreislistenDrucken.UseVisualStyleBackColor = true;
            this.buttonPreislistenDrucken.Click += new System.EventHandler(this.buttonPreislistenDrucken_Click);
            // 
            // listViewArtikelpreislisten
            // 
            this.listViewArtikelpreislisten.AllowColumnReorder = true;
            this.listViewArtikelpreislisten.AutoEvents = true;
            this.listViewArtikelpreislisten.AutoResizeLastColumn = false;
            this.listViewArtikelpreislisten.DataCountSummary = "";
            this.listViewArtikelpreislisten.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listViewArtikelpreislisten.DontMoveEditControl = false;
            this.listViewArtikelpreislisten.DontUseNotEditableRows = false;
            this.listViewArtikelpreislisten.EditableCellColor = System.Drawing.Color.LightPink;
            this.listViewArtikelpreislisten.FilterVerunden = true;
            this.listViewArtikelpreislisten.FullRowSelect = true;
            this.listViewArtikelpreislisten.GridLines = true;
            this.listViewArtikelpreislisten.HeaderImageWidth = 16;
            this.listViewArtikelpreislisten.HelpButton = null;
            this.listViewArtikelpreislisten.HelpURL = "Documents";
            this.listViewArtikelpreislisten.HelpURLMulti = null;
            this.listViewArtikelpreislisten.HideSelection = false;
            this.listViewArtikelpreislisten.InitalCheckedStatus = true;
            this.listViewArtikelpreislisten.ItemHeight = 16;
            this.listViewArtikelpreislisten.CYLATROCheckBoxes = true;
            this.listViewArtikelpreislisten.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.listViewArtikelpreislisten.cylatroObjectType = null;
            this.listViewArtikelpreislisten.ListViewID = 0;
            this.listViewArtikelpreislisten.Location = new System.Drawing.Point( 3, 45);
            this.listViewArtikelpreislisten.Name = "listViewArtikelpreislisten";
            this.listViewArtikelpreislisten.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("gxtHV67CoHq.NotEditableRows")));
            this.listViewArtikelpreislisten.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("gxtHV67CoHq.OptSQL")));
            this.listViewArtikelpreislisten.RefreshAllowed = true;
            this.listViewArtikelpreislisten.SaveButton = null;
            this.listViewArtikelpreislisten.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.CheckBox;
            this.listViewArtikelpreislisten.ShowEditToolTip = false;
            this.listViewArtikelpreislisten.ShowEditToolTipDuration = 2000;
            this.listViewArtikelpreislisten.Size = new System.Drawing.Size( 296, 289);
            this.listViewArtikelpreislisten.SQLFrame = null;
            this.listViewArtikelpreislisten.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("gxtHV67CoHq.SQLOverFill")));
            this.listViewArtikelpreislisten.SummaryControl = null;
            this.listViewArtikelpreislisten.TabIndex = 1;
            this.listViewArtikelpreislisten.ToggleWhiteAndGray = false;
            this.listViewArtikelpreislisten.TopConstraintForSqlMode = 0;
            this.listViewArtikelpreislisten.UseCompatibleStateImageBehavior = false;
            this.listViewArtikelpreislisten.View = System.Windows.Forms.View.Details;
            this.listViewArtikelpreislisten.VirtualMode = true;
            this.listViewArtikelpreislisten.VisibleRows = 60;
            // 
            // checkBoxFaxAntworten
            // 
            this.checkBoxFaxAntworten.AutoSize = true;
            this.checkBoxFaxAntworten.Location = new System.Drawing.Point( 32, 242);
            this.checkBoxFaxAntworten.Name = "checkBoxFaxAntworten";
            this.checkBoxFaxAntworten.Size = new System.Drawing.Size( 97, 17);
            this.checkBoxFaxAntworten.TabIndex = 7;
            this.checkBoxFaxAntworten.Text = "Fax Antworten";
            this.checkBoxFaxAntworten.UseVisualStyleBackColor = true;
            // 
            // groupBoxAnsprechpartner
            // 
            this.groupBoxAnsprechpartner.Controls.Add(this.buttonAnsprechpartnerLoeschen);
            this.groupBoxAnsprechpartner.Controls.Add(this.listViewAnsprechpartner);
            this.groupBoxAnsprechpartner.Location = new System.Drawing.Point( 297, 15);
            this.groupBoxAnsprechpartner.Name = "groupBoxAnsprechpartner";
            this.groupBoxAnsprechpartner.Size = new System.Drawing.Size( 302, 262);
            this.groupBoxAnsprechpartner.TabIndex = 17;
            this.groupBoxAnsprechpartner.TabStop = false;
            this.groupBoxAnsprechpartner.Text = "Ansprechpartner";
            // 
            // buttonAnsprechpartnerLoeschen
            // 
            this.buttonAnsprechpartnerLoeschen.Image = global::melveFen.Properties.Resources.delete16;
            this.buttonAnsprechpartnerLoeschen.Location = new System.Drawing.Point( 273, 13);
            this.buttonAnsprechpartnerLoeschen.Name = "buttonAnsprechpartnerLoeschen";
            this.buttonAnsprechpartnerLoeschen.Size = new System.Drawing.Size( 23, 23);
            this.buttonAnsprechpartnerLoeschen.TabIndex = 5;
            this.buttonAnsprechpartnerLoeschen.UseVisualStyleBackColor = true;
            this.buttonAnsprechpartnerLoeschen.Click += new System.EventHandler(this.buttonAnsprechpartnerLoeschen_Click);
            // 
            // listViewAnsprechpartner
            // 
            this.listViewAnsprechpartner.AllowColumnReorder = true;
            this.listViewAnsprechpartner.AutoEvents = true;
            this.listViewAnsprechpartner.AutoResizeLastColumn = false;
            this.listViewAnsprechpartner.DataCountSummary = "";
            this.listViewAnsprechpartner.DontMoveEditControl = false;
            this.listViewAnsprechpartner.DontUseNotEditableRows = false;
            this.listViewAnsprechpartner.EditableCellColor = System.Drawing.Color.LightPink;
            this.listViewAnsprechpartner.FilterVerunden = true;
            this.listViewAnsprechpartner.FullRowSelect = true;
            this.listViewAnsprechpartner.GridLines = true;
            this.listViewAnsprechpartner.HeaderImageWidth = 16;
            this.listViewAnsprechpartner.HelpButton = null;
            this.listViewAnsprechpartner.HelpURL = "Documents";
            this.listViewAnsprechpartner.HelpURLMulti = null;
            this.listViewAnsprechpartner.HideSelection = false;
            this.listViewAnsprechpartner.InitalCheckedStatus = true;
            this.listViewAnsprechpartner.ItemHeight = 16;
            this.listViewAnsprechpartner.CYLATROCheckBoxes = false;
            this.listViewAnsprechpartner.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.listViewAnsprechpartner.cylatroObjectType = null;
            this.listViewAnsprechpartner.ListViewID = 0;
            this.listViewAnsprechpartner.Location = new System.Drawing.Point( 6, 15);
            this.listViewAnsprechpartner.MultiSelect = false;
            this.listViewAnsprechpartner.Name = "listViewAnsprechpartner";
            this.listViewAnsprechpartner.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("bDdH2a6lVkB.NotEditableRows")));
            this.listViewAnsprechpartner.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("bDdH2a6lVkB.OptSQL")));
            this.listViewAnsprechpartner.RefreshAllowed = true;
            this.listViewAnsprechpartner.SaveButton = null;
            this.listViewAnsprechpartner.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.listViewAnsprechpartner.ShowEditToolTip = false;
            this.listViewAnsprechpartner.ShowEditToolTipDuration = 2000;
            this.listViewAnsprechpartner.Size = new System.Drawing.Size( 261, 241);
            this.listViewAnsprechpartner.SQLFrame = null;
            this.listViewAnsprechpartner.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("bDdH2a6lVkB.SQLOverFill")));
            this.listViewAnsprechpartner.SummaryControl = null;
            this.listViewAnsprechpartner.TabIndex = 3;
            this.listViewAnsprechpartner.ToggleWhiteAndGray = false;
            this.listViewAnsprechpartner.TopConstraintForSqlMode = 0;
            this.listViewAnsprechpartner.UseCompatibleStateImageBehavior = false;
            this.listViewAnsprechpartner.View = System.Windows.Forms.View.Details;
            this.listViewAnsprechpartner.VirtualMode = true;
            this.listViewAnsprechpartner.VisibleRows = 60;
            this.listViewAnsprechpartner.AfterCylatroSubItemEndEditing += new talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.listViewAnsprechpartner_AfterCylatroSubItemEndEditing);
            // 
            // labelHinweisAdrZusatz
            // 
            this.labelHinweisAdrZusatz.AutoSize = true;
            this.labelHinweisAdrZusatz.Location = new System.Drawing.Point( 259, 91);
            this.labelHinweisAdrZusatz.Name = "labelHinweisAdrZusatz";
            this.labelHinweisAdrZusatz.Size = new System.Drawing.Size( 32, 13);
            this.labelHinweisAdrZusatz.TabIndex = 16;
            this.labelHinweisAdrZusatz.Text = "Fax 2";
            // 
            // labelHinweisAllgFirmenname
            // 
            this.labelHinweisAllgFirmenname.AutoSize = true;
            this.labelHinweisAllgFirmenname.Location = new System.Drawing.Point( 259, 62);
            this.labelHinweisAllgFirmenname.Name = "labelHinweisAllgFirmenname";
            this.labelHinweisAllgFirmenname.Size = new System.Drawing.Size( 32, 13);
            this.labelHinweisAllgFirmenname.TabIndex = 16;
            this.labelHinweisAllgFirmenname.Text = "Fax 2";
            // 
            // labelHinweisFaxAntworten
            // 
            this.labelHinweisFaxAntworten.AutoSize = true;
            this.labelHinweisFaxAntworten.Location = new System.Drawing.Point( 259, 243);
            this.labelHinweisFaxAntworten.Name = "labelHinweisFaxAntworten";
            this.labelHinweisFaxAntworten.Size = new System.Drawing.Size( 16, 13);
            this.labelHinweisFaxAntworten.TabIndex = 13;
            this.labelHinweisFaxAntworten.Text = "Url";
            // 
            // labelHinweisEMailZentrale
            // 
            this.labelHinweisEMailZentrale.AutoSize = true;
            this.labelHinweisEMailZentrale.Location = new System.Drawing.Point( 259, 213);
            this.labelHinweisEMailZentrale.Name = "labelHinweisEMailZentrale";
            this.labelHinweisEMailZentrale.Size = new System.Drawing.Size( 16, 13);
            this.labelHinweisEMailZentrale.TabIndex = 12;
            this.labelHinweisEMailZentrale.Text = "Url";
            // 
            // labelHinweisEMailWarenannahme
            // 
            this.labelHinweisEMailWarenannahme.AutoSize = true;
            this.labelHinweisEMailWarenannahme.Location = new System.Drawing.Point( 259, 183);
            this.labelHinweisEMailWarenannahme.Name = "labelHinweisEMailWarenannahme";
            this.labelHinweisEMailWarenannahme.Size = new System.Drawing.Size( 16, 13);
            this.labelHinweisEMailWarenannahme.TabIndex = 11;
            this.labelHinweisEMailWarenannahme.Text = "Url";
            // 
            // labelHinweisHomepage
            // 
            this.labelHinweisHomepage.AutoSize = true;
            this.labelHinweisHomepage.Location = new System.Drawing.Point( 259, 153);
            this.labelHinweisHomepage.Name = "labelHinweisHomepage";
            this.labelHinweisHomepage.Size = new System.Drawing.Size( 16, 13);
            this.labelHinweisHomepage.TabIndex = 10;
            this.labelHinweisHomepage.Text = "Url";
            // 
            // labelHinweisFirmenname
            // 
            this.labelHinweisFirmenname.AutoSize = true;
            this.labelHinweisFirmenname.Location = new System.Drawing.Point( 259, 33);
            this.labelHinweisFirmenname.Name = "labelHinweisFirmenname";
            this.labelHinweisFirmenname.Size = new System.Drawing.Size( 32, 13);
            this.labelHinweisFirmenname.TabIndex = 8;
            this.labelHinweisFirmenname.Text = "Fax 2";
            // 
            // textBoxWekoTel2
            // 
            this.textBoxWekoTel2.Location = new System.Drawing.Point( 133, 120);
            this.textBoxWekoTel2.Name = "textBoxWekoTel2";
            this.textBoxWekoTel2.Size = new System.Drawing.Size( 120, 20);
            this.textBoxWekoTel2.TabIndex = 3;
            // 
            // textBoxFaxAntworten
            // 
            this.textBoxFaxAntworten.Location = new System.Drawing.Point( 133, 242);
            this.textBoxFaxAntworten.Name = "textBoxFaxAntworten";
            this.textBoxFaxAntworten.Size = new System.Drawing.Size( 120, 20);
            this.textBoxFaxAntworten.TabIndex = 8;
            // 
            // textBoxEMailZentrale
            // 
            this.textBoxEMailZentrale.Location = new System.Drawing.Point( 133, 210);
            this.textBoxEMailZentrale.Name = "textBoxEMailZentrale";
            this.textBoxEMailZentrale.Size = new System.Drawing.Size( 120, 20);
            this.textBoxEMailZentrale.TabIndex = 6;
            // 
            // textBoxAdrZusatz
            // 
            this.textBoxAdrZusatz.Location = new System.Drawing.Point( 133, 88);
            this.textBoxAdrZusatz.Name = "textBoxAdrZusatz";
            this.textBoxAdrZusatz.Size = new System.Drawing.Size( 120, 20);
            this.textBoxAdrZusatz.TabIndex = 2;
            // 
            // textBoxAllgFirmenname
            // 
            this.textBoxAllgFirmenname.Location = new System.Drawing.Point( 133, 59);
            this.textBoxAllgFirmenname.Name = "textBoxAllgFirmenname";
            this.textBoxAllgFirmenname.Size = new System.Drawing.Size( 120, 20);
            this.textBoxAllgFirmenname.TabIndex = 1;
            // 
            // textBoxEMailWarenannahme
            // 
            this.textBoxEMailWarenannahme.Location = new System.Drawing.Point( 133, 180);
            this.textBoxEMailWarenannahme.Name = "textBoxEMailWarenannahme";
            this.textBoxEMailWarenannahme.Size = new System.Drawing.Size( 120, 20);
            this.textBoxEMailWarenannahme.TabIndex = 5;
            // 
            // textBoxWekoFirmenname
            // 
            this.textBoxWekoFirmenname.Location = new System.Drawing.Point( 133, 30);
            this.textBoxWekoFirmenname.Name = "textBoxWekoFirmenname";
            this.textBoxWekoFirmenname.Size = new System.Drawing.Size( 120, 20);
            this.textBoxWekoFirmenname.TabIndex = 0;
            // 
            // textBoxWekoHomepage
            // 
            this.textBoxWekoHomepage.Location = new System.Drawing.Point( 133, 150);
            this.textBoxWekoHomepage.Name = "textBoxWekoHomepage";
            this.textBoxWekoHomepage.Size = new System.Drawing.Size( 120, 20);
            this.textBoxWekoHomepage.TabIndex = 4;
            // 
            // labelWekoTel2
            // 
            this.labelWekoTel2.AutoSize = true;
            this.labelWekoTel2.Location = new System.Drawing.Point( 63, 123);
            this.labelWekoTel2.Name = "labelWekoTel2";
            this.labelWekoTel2.Size = new System.Drawing.Size( 66, 13);
            this.labelWekoTel2.TabIndex = 3;
            this.labelWekoTel2.Text = "Tel 2 (Hotline)";
            // 
            // labelAdrZusatz
            // 
            this.labelAdrZusatz.AutoSize = true;
            this.labelAdrZusatz.Location = new System.Drawing.Point( 67, 91);
            this.labelAdrZusatz.Name = "labelAdrZusatz";
            this.labelAdrZusatz.Size = new System.Drawing.Size( 60, 13);
            this.labelAdrZusatz.TabIndex = 1;
            this.labelAdrZusatz.Text = "Adr. Zusatz";
            // 
            // labelEMailZentrale
            // 
            this.labelEMailZentrale.AutoSize = true;
            this.labelEMailZentrale.Location = new System.Drawing.Point( 55, 213);
            this.labelEMailZentrale.Name = "labelEMailZentrale";
            this.labelEMailZentrale.Size = new System.Drawing.Size( 72, 13);
            this.labelEMailZentrale.TabIndex = 6;
            this.labelEMailZentrale.Text = "E-Mail zentrale";
            // 
            // labelAllgFirmenname
            // 
            this.labelAllgFirmenname.AutoSize = true;
            this.labelAllgFirmenname.Location = new System.Drawing.Point( 58, 62);
            this.labelAllgFirmenname.Name = "labelAllgFirmenname";
            this.labelAllgFirmenname.Size = new System.Drawing.Size( 69, 13);
            this.labelAllgFirmenname.TabIndex = 1;
            this.labelAllgFirmenname.Text = "Allg. Firmenname";
            // 
            // labelWekoHomepage
            // 
            this.labelWekoHomepage.AutoSize = true;
            this.labelWekoHomepage.Location = new System.Drawing.Point( 32, 153);
            this.labelWekoHomepage.Name = "labelWekoHomepage";
            this.labelWekoHomepage.Size = new System.Drawing.Size( 97, 13);
            this.labelWekoHomepage.TabIndex = 4;
            this.labelWekoHomepage.Text = "Internet Homepage";
            // 
            // labelWekoFirmenname
            // 
            this.labelWekoFirmenname.AutoSize = true;
            this.labelWekoFirmenname.Location = new System.Drawing.Point( 77, 33);
            this.labelWekoFirmenname.Name = "labelWekoFirmenname";
            this.labelWekoFirmenname.Size = new System.Drawing.Size( 52, 13);
            this.labelWekoFirmenname.TabIndex = 0;
            this.labelWekoFirmenname.Text = "Firmenname";
            // 
            // labelEMailWarenannahme
            // 
            this.labelEMailWarenannahme.AutoSize = true;
            this.labelEMailWarenannahme.Location = new System.Drawing.Point( 5, 183);
            this.labelEMailWarenannahme.Name = "labelEMailWarenannahme";
            this.labelEMailWarenannahme.Size = new System.Drawing.Size( 122, 13);
            this.labelEMailWarenannahme.TabIndex = 5;
            this.labelEMailWarenannahme.Text = "E-Mail Warenannahme";
            // 
            // tabPageBestellvorschlaege
            // 
            this.tabPageBestellvorschlaege.Controls.Add(this.groupBoxBestellvorschlaege);
            this.tabPageBestellvorschlaege.ImageIndex = 2;
            this.tabPageBestellvorschlaege.Location = new System.Drawing.Point( 4, 22);
            this.tabPageBestellvorschlaege.Name = "tabPageBestellvorschlaege";
            this.tabPageBestellvorschlaege.Padding = new System.Windows.Forms.Padding( 3, 3, 3, 3);
            this.tabPageBestellvorschlaege.Size = new System.Drawing.Size( 685, 607);
            this.tabPageBestellvorschlaege.TabIndex = 2;
            this.tabPageBestellvorschlaege.Text = "Bestellvorschläge";
            this.tabPageBestellvorschlaege.UseVisualStyleBackColor = true;
            // 
            // groupBoxBestellvorschlaege
            // 
            this.groupBoxBestellvorschlaege.Controls.Add(this.listViewBestellvorschlaege);
            this.groupBoxBestellvorschlaege.Controls.Add(this.buttonBestellvorschlaegeKeypress);
            this.groupBoxBestellvorschlaege.Controls.Add(this.buttonBestellvorschlaegeZuordnen);
            this.groupBoxBestellvorschlaege.Controls.Add(this.buttonBestellvorschlaegeExcel);
            this.groupBoxBestellvorschlaege.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBestellvorschlaege.Location = new System.Drawing.Point( 3, 3);
            this.groupBoxBestellvorschlaege.Name = "groupBoxBestellvorschlaege";
            this.groupBoxBestellvorschlaege.Size = new System.Drawing.Size( 679, 601);
            this.groupBoxBestellvorschlaege.TabIndex = 3;
            this.groupBoxBestellvorschlaege.TabStop = false;
            // 
            // listViewBestellvorschlaege
            // 
            this.listViewBestellvorschlaege.AllowColumnReorder = true;
            this.listViewBestellvorschlaege.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewBestellvorschlaege.AutoEvents = true;
            this.listViewBestellvorschlaege.AutoResizeLastColumn = false;
            this.listViewBestellvorschlaege.DataCountSummary = "";
            this.listViewBestellvorschlaege.DontMoveEditControl = false;
            this.listViewBestellvorschlaege.DontUseNotEditableRows = false;
            this.listViewBestellvorschlaege.EditableCellColor = System.Drawing.Color.LightPink;
            this.listViewBestellvorschlaege.FilterVerunden = true;
            this.listViewBestellvorschlaege.FullRowSelect = true;
            this.listViewBestellvorschlaege.GridLines = true;
            this.listViewBestellvorschlaege.HeaderImageWidth = 16;
            this.listViewBestellvorschlaege.HelpButton = null;
            this.listViewBestellvorschlaege.HelpURL = "Documents";
            this.listViewBestellvorschlaege.HelpURLMulti = null;
            this.listViewBestellvorschlaege.HideSelection = false;
            this.listViewBestellvorschlaege.InitalCheckedStatus = true;
            this.listViewBestellvorschlaege.ItemHeight = 16;
            this.listViewBestellvorschlaege.CYLATROCheckBoxes = false;
            this.listViewBestellvorschlaege.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.listViewBestellvorschlaege.cylatroObjectType = null;
            this.listViewBestellvorschlaege.ListViewID = 0;
            this.listViewBestellvorschlaege.Location = new System.Drawing.Point( 3, 11);
            this.listViewBestellvorschlaege.Name = "listViewBestellvorschlaege";
            this.listViewBestellvorschlaege.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("pLjH2RONFC4.NotEditableRows")));
            this.listViewBestellvorschlaege.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("pLjH2RONFC4.OptSQL")));
            this.listViewBestellvorschlaege.RefreshAllowed = true;
            this.listViewBestellvorschlaege.SaveButton = null;
            this.listViewBestellvorschlaege.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.listViewBestellvorschlaege.ShowEditToolTip = false;
            this.listViewBestellvorschlaege.ShowEditToolTipDuration = 2000;
            this.listViewBestellvorschlaege.Size = new System.Drawing.Size( 675, 556);
            this.listViewBestellvorschlaege.SQLFrame = null;
            this.listViewBestellvorschlaege.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("pLjH2RONFC4.SQLOverFill")));
            this.listViewBestellvorschlaege.SummaryControl = null;
            this.listViewBestellvorschlaege.TabIndex = 0;
            this.listViewBestellvorschlaege.ToggleWhiteAndGray = false;
            this.listViewBestellvorschlaege.TopConstraintForSqlMode = 0;
            this.listViewBestellvorschlaege.UseCompatibleStateImageBehavior = false;
            this.listViewBestellvorschlaege.View = System.Windows.Forms.View.Details;
            this.listViewBestellvorschlaege.VirtualMode = true;
            this.listViewBestellvorschlaege.VisibleRows = 60;
            this.listViewBestellvorschlaege.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewBestellvorschlaege_MouseDoubleClick);
            // 
            // buttonBestellvorschlaegeKeypress
            // 
            this.buttonBestellvorschlaegeKeypress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonBestellvorschlaegeKeypress.BackColor = System.Drawing.SystemColors.Control;
            this.buttonBestellvorschlaegeKeypress.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.buttonBestellvorschlaegeKeypress.Location = new System.Drawing.Point( 195, 573);
            this.buttonBestellvorschlaegeKeypress.Name = "buttonBestellvorschlaegeKeypress";
            this.buttonBestellvorschlaegeKeypress.Size = new System.Drawing.Size( 90, 23);
            this.buttonBestellvorschlaegeKeypress.TabIndex = 44;
            this.buttonBestellvorschlaegeKeypress.Text = "KEYPRESS";
            this.buttonBestellvorschlaegeKeypress.UseVisualStyleBackColor = true;
            this.buttonBestellvorschlaegeKeypress.Click += new System.EventHandler(this.buttonBestellvorschlaegeKeypress_Click);
            // 
            // buttonBestellvorschlaegeZuordnen
            // 
            this.buttonBestellvorschlaegeZuordnen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonBestellvorschlaegeZuordnen.BackColor = System.Drawing.SystemColors.Control;
            this.buttonBestellvorschlaegeZuordnen.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.buttonBestellvorschlaegeZuordnen.Location = new System.Drawing.Point( 99, 573);
            this.buttonBestellvorschlaegeZuordnen.Name = "buttonBestellvorschlaegeZuordnen";
            this.buttonBestellvorschlaegeZuordnen.Size = new System.Drawing.Size( 90, 23);
            this.buttonBestellvorschlaegeZuordnen.TabIndex = 43;
            this.buttonBestellvorschlaegeZuordnen.Text = "Zuordnen";
            this.buttonBestellvorschlaegeZuordnen.UseVisualStyleBackColor = true;
            this.buttonBestellvorschlaegeZuordnen.Click += new System.EventHandler(this.buttonBestellvorschlaegeZuordnen_Click);
            // 
            // buttonBestellvorschlaegeExcel
            // 
            this.buttonBestellvorschlaegeExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonBestellvorschlaegeExcel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonBestellvorschlaegeExcel.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.buttonBestellvorschlaegeExcel.Location = new System.Drawing.Point( 3, 573);
            this.buttonBestellvorschlaegeExcel.Name = "buttonBestellvorschlaegeExcel";
            this.buttonBestellvorschlaegeExcel.Size = new System.Drawing.Size( 90, 23);
            this.buttonBestellvorschlaegeExcel.TabIndex = 42;
            this.buttonBestellvorschlaegeExcel.Text = "EXCEL";
            this.buttonBestellvorschlaegeExcel.UseVisualStyleBackColor = true;
            this.buttonBestellvorschlaegeExcel.Click += new System.EventHandler(this.buttonBestellvorschlaegeExcel_Click);
            // 
            // tabPageKatalogartikel
            // 
            this.tabPageKatalogartikel.Controls.Add(this.buttonLieferantenKatalogartikel);
            this.tabPageKatalogartikel.Controls.Add(this.buttonLieferantenArtikel);
            this.tabPageKatalogartikel.Controls.Add(this.listViewKatalogartikel);
            this.tabPageKatalogartikel.Location = new System.Drawing.Point( 4, 22);
            this.tabPageKatalogartikel.Name = "tabPageKatalogartikel";
            this.tabPageKatalogartikel.Size = new System.Drawing.Size( 685, 607);
            this.tabPageKatalogartikel.TabIndex = 4;
            this.tabPageKatalogartikel.Text = "Katalogartikel";
            this.tabPageKatalogartikel.UseVisualStyleBackColor = true;
            // 
            // buttonLieferantenKatalogartikel
            // 
            this.buttonLieferantenKatalogartikel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonLieferantenKatalogartikel.Location = new System.Drawing.Point( 489, 578);
            this.buttonLieferantenKatalogartikel.Name = "buttonLieferantenKatalogartikel";
            this.buttonLieferantenKatalogartikel.Size = new System.Drawing.Size( 116, 23);
            this.buttonLieferantenKatalogartikel.TabIndex = 2;
            this.buttonLieferantenKatalogartikel.Text = "Liefer.-Katalogart.";
            this.buttonLieferantenKatalogartikel.UseVisualStyleBackColor = true;
            this.buttonLieferantenKatalogartikel.Click += new System.EventHandler(this.buttonLieferantenKatalogartikel_Click);
            // 
            // buttonLieferantenArtikel
            // 
            this.buttonLieferantenArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonLieferantenArtikel.Location = new System.Drawing.Point( 6, 578);
            this.buttonLieferantenArtikel.Name = "buttonLieferantenArtikel";
            this.buttonLieferantenArtikel.Size = new System.Drawing.Size( 113, 23);
            this.buttonLieferantenArtikel.TabIndex = 1;
            this.buttonLieferantenArtikel.Text = "Lieferanten-Artikel";
            this.buttonLieferantenArtikel.UseVisualStyleBackColor = true;
            this.buttonLieferantenArtikel.Click += new System.EventHandler(this.buttonLieferantenArtikel_Click);
            // 
            // listViewKatalogartikel
            // 
            this.listViewKatalogartikel.AllowColumnReorder = true;
            this.listViewKatalogartikel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewKatalogartikel.AutoEvents = true;
            this.listViewKatalogartikel.AutoResizeLastColumn = false;
            this.listViewKatalogartikel.DataCountSummary = "";
            this.listViewKatalogartikel.DontMoveEditControl = false;
            this.listViewKatalogartikel.DontUseNotEditableRows = false;
            this.listViewKatalogartikel.EditableCellColor = System.Drawing.Color.LightPink;
            this.listViewKatalogartikel.FilterVerunden = true;
            this.listViewKatalogartikel.FullRowSelect = true;
            this.listViewKatalogartikel.GridLines = true;
            this.listViewKatalogartikel.HeaderImageWidth = 16;
            this.listViewKatalogartikel.HelpButton = null;
            this.listViewKatalogartikel.HelpURL = "Documents";
            this.listViewKatalogartikel.HelpURLMulti = null;
            this.listViewKatalogartikel.HideSelection = false;
            this.listViewKatalogartikel.InitalCheckedStatus = true;
            this.listViewKatalogartikel.ItemHeight = 16;
            this.listViewKatalogartikel.CYLATROCheckBoxes = false;
            this.listViewKatalogartikel.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.listViewKatalogartikel.cylatroObjectType = null;
            this.listViewKatalogartikel.ListViewID = 0;
            this.listViewKatalogartikel.Location = new System.Drawing.Point( 6, 3);
            this.listViewKatalogartikel.Name = "listViewKatalogartikel";
            this.listViewKatalogartikel.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("bqjH2eWb5Pu.NotEditableRows")));
            this.listViewKatalogartikel.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("bqjH2eWb5Pu.OptSQL")));
            this.listViewKatalogartikel.RefreshAllowed = true;
            this.listViewKatalogartikel.SaveButton = null;
            this.listViewKatalogartikel.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.listViewKatalogartikel.ShowEditToolTip = false;
            this.listViewKatalogartikel.ShowEditToolTipDuration = 2000;
            this.listViewKatalogartikel.Size = new System.Drawing.Size( 675, 569);
            this.listViewKatalogartikel.SQLFrame = null;
            this.listViewKatalogartikel.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("bqjH2eWb5Pu.SQLOverFill")));
            this.listViewKatalogartikel.SummaryControl = null;
            this.listViewKatalogartikel.TabIndex = 0;
            this.listViewKatalogartikel.ToggleWhiteAndGray = false;
            this.listViewKatalogartikel.TopConstraintForSqlMode = 0;
            this.listViewKatalogartikel.UseCompatibleStateImageBehavior = false;
            this.listViewKatalogartikel.View = System.Windows.Forms.View.Details;
            this.listViewKatalogartikel.VirtualMode = true;
            this.listViewKatalogartikel.VisibleRows = 60;
            this.listViewKatalogartikel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewKatalogartikel_MouseDoubleClick);
            // 
            // tabPagePreislisten
            // 
            this.tabPagePreislisten.Controls.Add(this.tableLayoutPanelPreislisten);
            this.tabPagePreislisten.Location = new System.Drawing.Point( 4, 22);
            this.tabPagePreislisten.Name = "tabPagePreislisten";
            this.tabPagePreislisten.Size = new System.Drawing.Size( 614, 632);
            this.tabPagePreislisten.TabIndex = 5;
            this.tabPagePreislisten.Text = "Preislisten";
            this.tabPagePreislisten.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelPreislisten
            // 
            this.tableLayoutPanelPreislisten.ColumnCount = 1;
            this.tableLayoutPanelPreislisten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPreislisten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelPreislisten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPreislisten.Location = new System.Drawing.Point( 0, 0);
            this.tableLayoutPanelPreislisten.Name = "tableLayoutPanelPreislisten";
            this.tableLayoutPanelPreislisten.RowCount = 1;
            this.tableLayoutPanelPreislisten.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPreislisten.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 632F));
            this.tableLayoutPanelPreislisten.Size = new System.Drawing.Size( 614, 632);
            this.tableLayoutPanelPreislisten.TabIndex = 0;
            // 
            // contextMenuStripArtikel
            // 
            this.contextMenuStripArtikel.ImageScalingSize = new System.Drawing.Size( 20, 20);
            this.contextMenuStripArtikel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNeuerArtikel});
            this.contextMenuStripArtikel.Name = "contextMenuStripArtikel";
            this.contextMenuStripArtikel.Size = new System.Drawing.Size( 116, 26);
            // 
            // toolStripMenuItemNeuerArtikel
            // 
            this.toolStripMenuItemNeuerArtikel.Name = "toolStripMenuItemNeuerArtikel";
            this.toolStripMenuItemNeuerArtikel.Size = new System.Drawing.Size( 115, 22);
            this.toolStripMenuItemNeuerArtikel.Text = "Neuer Artikel";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonAnsprechpartner);
            this.panelButtons.Controls.Add(this.buttonErweiterteOptionen);
            this.panelButtons.Controls.Add(this.buttonBeenden);
            this.panelButtons.Controls.Add(this.buttonRueckmeldung);
            this.panelButtons.Controls.Add(this.buttonSpeichern);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtons.Location = new System.Drawing.Point( 3, 708);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size( 694, 44);
            this.panelButtons.TabIndex = 2;
            // 
            // buttonAnsprechpartner
            // 
            this.buttonAnsprechpartner.Location = new System.Drawing.Point( 6, 10);
            this.buttonAnsprechpartner.Name = "buttonAnsprechpartner";
            this.buttonAnsprechpartner.Size = new System.Drawing.Size( 119, 23);
            this.buttonAnsprechpartner.TabIndex = 0;
            this.buttonAnsprechpartner.Text = "Ansprechpartner &X";
            this.buttonAnsprechpartner.UseVisualStyleBackColor = true;
            this.buttonAnsprechpartner.Click += new System.EventHandler(this.buttonAnsprechpartner_Click);
            // 
            // buttonErweiterteOptionen
            // 
            this.buttonErweiterteOptionen.Location = new System.Drawing.Point( 131, 10);
            this.buttonErweiterteOptionen.Name = "buttonErweiterteOptionen";
            this.buttonErweiterteOptionen.Size = new System.Drawing.Size( 160, 23);
            this.buttonErweiterteOptionen.TabIndex = 0;
            this.buttonErweiterteOptionen.Text = "Erweiterte Optionen";
            this.buttonErweiterteOptionen.UseVisualStyleBackColor = true;
            this.buttonErweiterteOptionen.Click += new System.EventHandler(this.buttonErweiterteOptionen_Click);
            // 
            // buttonBeenden
            // 
            this.buttonBeenden.Location = new System.Drawing.Point( 297, 10);
            this.buttonBeenden.Name = "buttonBeenden";
            this.buttonBeenden.Size = new System.Drawing.Size( 75, 23);
            this.buttonBeenden.TabIndex = 0;
            this.buttonBeenden.Text = "Beenden";
            this.buttonBeenden.UseVisualStyleBackColor = true;
            this.buttonBeenden.Click += new System.EventHandler(this.buttonBeenden_Click);
            // 
            // buttonRueckmeldung
            // 
            this.buttonRueckmeldung.Location = new System.Drawing.Point( 534, 10);
            this.buttonRueckmeldung.Name = "buttonRueckmeldung";
            this.buttonRueckmeldung.Size = new System.Drawing.Size( 75, 23);
            this.buttonRueckmeldung.TabIndex = 22;
            this.buttonRueckmeldung.Text = "Rückmeld";
            this.buttonRueckmeldung.UseVisualStyleBackColor = true;
            this.buttonRueckmeldung.Click += new System.EventHandler(this.buttonRueckmeldung_Click);
            // 
            // buttonSpeichern
            // 
            this.buttonSpeichern.Location = new System.Drawing.Point( 615, 10);
            this.buttonSpeichern.Name = "buttonSpeichern";
            this.buttonSpeichern.Size = new System.Drawing.Size( 75, 23);
            this.buttonSpeichern.TabIndex = 23;
            this.buttonSpeichern.Text = "Speichern";
            this.buttonSpeichern.UseVisualStyleBackColor = true;
            this.buttonSpeichern.Click += new System.EventHandler(this.buttonSpeichern_Click);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tabControl, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.panelButtons, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.dialogHeader, 0, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point( 0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding( 2, 2, 2, 2);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.Size = new System.Drawing.Size( 700, 755);
            this.tableLayoutPanelMain.TabIndex = 4;
            // 
            // dialogHeader
            // 
            this.dialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.dialogHeader.HeaderDescription = " ";
            this.dialogHeader.HeaderTitle = "Stammdaten: (FIN021) Lieferantenstammdaten";
            this.dialogHeader.HotlinkTitle = "";
            this.dialogHeader.HotlinkUrl = null;
            this.dialogHeader.IconImage = global::melveFen.Properties.Resources.jtlicon;
            this.dialogHeader.Location = new System.Drawing.Point( 4, 4);
            this.dialogHeader.Margin = new System.Windows.Forms.Padding( 4, 4, 4, 4);
            this.dialogHeader.MaximumSize = new System.Drawing.Size( 4000, 50);
            this.dialogHeader.Name = "dialogHeader";
            this.dialogHeader.Size = new System.Drawing.Size( 692, 50);
            this.dialogHeader.TabIndex = 3;
            // 
            // Lieferantenstammdaten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 700, 755);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point( 641, 818);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size( 716, 794);
            this.MinimumSize = new System.Drawing.Size( 716, 794);
            this.Name = "Lieferantenstammdaten";
            this.ResizeDialog = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Lieferantenstammdaten";
            this.tabControl.ResumeLayout( false);
            this.tabPageAngaben.ResumeLayout( false);
            this.tableLayoutPanelAngaben.ResumeLayout( false);
            this.tableLayoutPanelStammdaten.ResumeLayout( false);
            this.tableLayoutPanelStammdaten.PerformLayout();
            this.tableLayoutPanelLand.ResumeLayout( false);
            this.tableLayoutPanelLand.PerformLayout();
            this.tableLayoutPanelHomepage.ResumeLayout( false);
            this.tableLayoutPanelHomepage.PerformLayout();
            this.groupBoxNotiz.ResumeLayout( false);
            this.groupBoxNotiz.PerformLayout();
            this.groupBoxOptionen.ResumeLayout( false);
            this.groupBoxOptionen.PerformLayout();
            this.tabPageDoppelteFirmen.ResumeLayout( false);
            this.groupBoxDoppelteFirmen.ResumeLayout( false);
            this.tabPageAdressen.ResumeLayout( false);
            this.groupBoxWeko.ResumeLayout( false);
            this.groupBoxWeko.PerformLayout();
            this.groupBoxNotizWeko.ResumeLayout( false);
            this.groupBoxNotizWeko.PerformLayout();
            this.groupBoxArtikelpreislisten.ResumeLayout( false);
            this.groupBoxAnsprechpartner.ResumeLayout( false);
            this.tabPageBestellvorschlaege.ResumeLayout( false);
            this.groupBoxBestellvorschlaege.ResumeLayout( false);
            this.tabPageKatalogartikel.ResumeLayout( false);
            this.tabPagePreislisten.ResumeLayout( false);
            this.tableLayoutPanelPreislisten.ResumeLayout( false);
            this.contextMenuStripArtikel.ResumeLayout( false);
            this.panelButtons.ResumeLayout( false);
            this.tableLayoutPanelMain.ResumeLayout( false);
            this.ResumeLayout( false);
        }
    }
}
