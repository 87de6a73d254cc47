/*
 * Builds the form's control tree in one method: it creates every control, suspends layout, sets
 * sizes, docking and texts, nests controls in table layouts under a root table beneath the header,
 * wires event handlers, then resumes layout.
 */
#region Imports

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec;
using lormeDor;
using lanvaFen;
using System.ServiceModel;
using melveFen.Classes;
using melveFen.Classes.Hooks.PreSetData;
using melveFen.Classes.Hooks.PreSetData.Bestellung;
using melveFen.Classes.Service;
using CYLATRO.Wawi.Contracts;
using melveFen.Darstellung.Classes.Import;
using talteNor;
using CYLATRO.Wawi.Sync.Core;
using jtldbconstants = prireTec.dbconstants;
using CYLATRO.Common.Forms.ListView;
using class_Artikel = melveFen.Darstellung.Classes.Import.class_Artikel;
using CYLATRO.Wawi;

#endregion Imports

namespace melveFen.Forms.Einkauf
{
    public partial class LieferantenBestellungManuellEx : cylatroForm
    {
        /// <summary>
        /// Layout stays suspended until all properties are set, so the panels arrange themselves
        /// only once. Each ResumeLayout(false) is followed by PerformLayout. The errorProvider's
        /// BeginInit and EndInit pair brackets its setup in the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(LieferantenBestellungManuellEx));
            lblJtlkunden = new Label();
            mnuRows = new ContextMenuStrip(components);
            mnuRows_EditQuantity = new ToolStripMenuItem();
            mnuRows_DeleteRow = new ToolStripMenuItem();
            mnuRows_EditSet = new ToolStripMenuItem();
            label4 = new Label();
            txtFooterVKRTaufe = new TextBox();
            txtFooterPartnerKontoID = new TextBox();
            label6 = new Label();
            label3 = new Label();
            txtFooterBIC = new TextBox();
            label10 = new Label();
            txtFooterIBAN = new TextBox();
            label19 = new Label();
            label18 = new Label();
            txtFooterUmsatzsteuerID = new TextBox();
            label20 = new Label();
            label21 = new Label();
            txtFooterBankname = new TextBox();
            label22 = new Label();
            label24 = new Label();
            txtFooterKtoinhaber = new TextBox();
            grpBestellsitz = new GroupBox();
            tlpBestellsitzComboBox = new TableLayoutPanel();
            cbxBestellLager = new cylatroListViewExFilterComboBox();
            btnLgrAdresse = new Button();
            lblKundenNr = new Label();
            txtGrunddatenKundennr = new TextBox();
            pnlAdresseFirma = new Panel();
            txtGrunddatenFirma = new TextBox();
            txtGrunddatenAnsprechpartner = new TextBox();
            label5 = new Label();
            txtGrunddatenName = new TextBox();
            txtFooterBankNr = new TextBox();
            pnlAdresseLieferant = new Panel();
            lblFooterKreditinstitut = new Label();
            cbxTermineKZV = new ComboBox();
            label23 = new Label();
            txtFooterEmail = new TextBox();
            label2 = new Label();
            lblCurDateTime = new Label();
            lblCurDateTimeTitle = new Label();
            grpMandant = new GroupBox();
            lblMandantName = new Label();
            txtEinkaufsnotiz = new MultilineTextBox();
            tlpNotizen = new TableLayoutPanel();
            txtBestellNote = new MultilineTextBox();
            btnPreviousArtikelDetails = new Button();
            btnNextArtikel = new Button();
            btnPreviousArtikel = new Button();
            label35 = new Label();
            btnKeineLieferantenArtikelDaten = new Button();
            txtLieferantenPassToReport = new cylatroTextBox();
            btnPrint = new Button();
            chkSendEmails = new CheckBox();
            chkRedirectProfileLieferantKdNrEx = new CheckBox();
            tlpAdresseLieferant = new TableLayoutPanel();
            txtGrunddatenLiefernrRechnung = new TextBox();
            lblRefForNumber = new Label();
            txtGrunddatenAnrede = new TextBox();
            txtBestellsitzKommentar = new TextBox();
            grpAdresseLieferant = new GroupBox();
            txtLieferantenLagername = new TextBox();
            label25 = new Label();
            grpAuswahllieferantExKdNr = new GroupBox();
            tlpLeftTopEx = new TableLayoutPanel();
            txtExKdNr = new TextBox();
            label16 = new Label();
            cbxRebgebenenMandant = new cylatroListViewExFilterComboBox();
            lblHeaderAdresseContainerResult = new Label();
            txtExKdArtNr = new TextBox();
            label17 = new Label();
            label29 = new Label();
            label9 = new Label();
            lblFooterCartUSt = new Label();
            label15 = new Label();
            txtExKdBIC = new TextBox();
            txtExKdSteuernr = new TextBox();
            txtExKdBank = new TextBox();
            label11 = new Label();
            label34 = new Label();
            txtExKdUstId = new TextBox();
            label14 = new Label();
            label26 = new Label();
            txtExKdTelefonVertreter = new TextBox();
            label12 = new Label();
            txtExKdAnsprechpartner = new TextBox();
            cbxExKdArtNrLieferant = new cylatroListViewExFilterComboBox();
            label13 = new Label();
            txtExKdKundenNr = new TextBox();
            txtExKdName = new TextBox();
            txtExKdFirma = new TextBox();
            txtExKdTelefonAnsprechpartner = new TextBox();
            cbxExKdArtNrKunde = new ComboBox();
            label32 = new Label();
            label33 = new Label();
            btnOpenCustomer = new Button();
            grpAuswahllieferantKdNr = new GroupBox();
            tlpAuswahllieferantKdNr = new TableLayoutPanel();
            tlpLagername = new TableLayoutPanel();
            grpAuswahllieferantSuchkrit = new GroupBox();
            tlpBestellsitzSuchkrit = new TableLayoutPanel();
            cbxBestellsitzSuchkritSuchdauer = new cylatroListViewExFilterComboBox();
            radBestellsitzSuchkritSuchdauer = new RadioButton();
            cbxBestellsitzSuchkritMandant = new cylatroListViewExFilterComboBox();
            radBestellsitzSuchkritMandant = new RadioButton();
            btnUpdate = new Button();
            grpHaendlerkonto = new GroupBox();
            cbxHaendlerkonto = new ComboBox();
            chkHaendlerkontoMehrwertsteuer = new CheckBox();
            chkHaendlerkontoNetto = new CheckBox();
            chkHaendlerkontoVollerPreis = new CheckBox();
            tlpFrame3 = new TableLayoutPanel();
            tlpBestellsitzAdresse = new TableLayoutPanel();
            btnReset = new Button();
            mnuPositionen = new ContextMenuStrip(components);
            mnuPositionen_ExportToBestellvorschlag = new ToolStripMenuItem();
            volleMengeAlsPaketgroesseToolStripMenuItem = new ToolStripMenuItem();
            artikelAusLiefernummerLoeschenToolStripMenuItem = new ToolStripMenuItem();
            alleArtikelcgNeuMarkieren = new ToolStripMenuItem();
            alleArtikelcgNeuToolStripMenuItem = new ToolStripMenuItem();
            toolTip = new ToolTip(components);
            chkPreisNeuBerechnen = new cylatroCheckBox();
            errorProvider = new ErrorProvider(components);
            tlpPositionenToolbar = new TableLayoutPanel();
            tlpFrame2 = new TableLayoutPanel();
            lvSuggestedVendor = new cylatroListViewEx();
            tlpHeader = new TableLayoutPanel();
            grpDeliverydate = new GroupBox();
            dtpLfWunschtermin = new DateTimePicker();
            grpDeliverydateConfirmed = new GroupBox();
            txtDeliverydateConfirmed = new TextBox();
            grpTermineEditable = new GroupBox();
            txtTerminGesamt = new TextBox();
            grpTermineVorgegeben = new GroupBox();
            txtServerdatum = new TextBox();
            grpLieferantenId = new GroupBox();
            txtSupplierNoPassToReport = new cylatroTextBox();
            tlpFooter = new TableLayoutPanel();
            pnlFooterOptions = new Panel();
            ucHeader = new melveFen.WPF.DialogHeader.DialogHeader();
            mnuRows.SuspendLayout();
            grpBestellsitz.SuspendLayout();
            tlpBestellsitzComboBox.SuspendLayout();
            grpMandant.SuspendLayout();
            tlpNotizen.SuspendLayout();
            tlpAdresseLieferant.SuspendLayout();
            grpAdresseLieferant.SuspendLayout();
            grpAuswahllieferantExKdNr.SuspendLayout();
            tlpLeftTopEx.SuspendLayout();
            grpAuswahllieferantKdNr.SuspendLayout();
            tlpAuswahllieferantKdNr.SuspendLayout();
            tlpLagername.SuspendLayout();
            grpAuswahllieferantSuchkrit.SuspendLayout();
            tlpBestellsitzSuchkrit.SuspendLayout();
            grpHaendlerkonto.SuspendLayout();
            tlpFrame3.SuspendLayout();
            tlpBestellsitzAdresse.SuspendLayout();
            mnuPositionen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(errorProvider)).BeginInit();
            tlpPositionenToolbar.SuspendLayout();
            tlpFrame2.SuspendLayout();
            tlpHeader.SuspendLayout();
            grpDeliverydate.SuspendLayout();
            grpDeliverydateConfirmed.SuspendLayout();
            grpTermineEditable.SuspendLayout();
            grpTermineVorgegeben.SuspendLayout();
            grpLieferantenId.SuspendLayout();
            tlpFooter.SuspendLayout();
            pnlFooterOptions.SuspendLayout();
            SuspendLayout();
            // 
            // lblJtlkunden
            // 
            lblJtlkunden.Dock = DockStyle.Fill;
            lblJtlkunden.Location = new Point(3, 0);
            lblJtlkunden.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(532174);
            lblJtlkunden.Size = new Size(52, 26);
            lblJtlkunden.TabIndex = 0;
            lblJtlkunden.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1571816);
            lblJtlkunden.TextAlign = ContentAlignment.MiddleRight;
            // 
            // mnuRows
            // 
            mnuRows.ImageScalingSize = new Size(20, 20);
            mnuRows.Items.AddRange(new ToolStripItem[] { mnuRows_EditQuantity, mnuRows_DeleteRow, mnuRows_EditSet });
            mnuRows.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(797656);
            mnuRows.Size = new Size(232, 70);
            // 
            // mnuRows_EditQuantity
            // 
            mnuRows_EditQuantity.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2003868);
            mnuRows_EditQuantity.Size = new Size(231, 22);
            mnuRows_EditQuantity.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2003908);
            // 
            // mnuRows_DeleteRow
            // 
            mnuRows_DeleteRow.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2003966);
            mnuRows_DeleteRow.Size = new Size(231, 22);
            mnuRows_DeleteRow.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(89710);
            // 
            // mnuRows_EditSet
            // 
            mnuRows_EditSet.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2003994);
            mnuRows_EditSet.Size = new Size(231, 22);
            mnuRows_EditSet.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004012);
            // 
            // label4
            // 
            label4.Dock = DockStyle.Fill;
            label4.Location = new Point(260, 82);
            label4.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004070);
            label4.Size = new Size(47, 26);
            label4.TabIndex = 0;
            label4.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1236548);
            label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtFooterVKRTaufe
            // 
            txtFooterVKRTaufe.Dock = DockStyle.Fill;
            txtFooterVKRTaufe.Location = new Point(313, 111);
            txtFooterVKRTaufe.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004088);
            txtFooterVKRTaufe.Size = new Size(194, 20);
            txtFooterVKRTaufe.TabIndex = 4;
            // 
            // txtFooterPartnerKontoID
            // 
            txtFooterPartnerKontoID.Dock = DockStyle.Fill;
            txtFooterPartnerKontoID.Location = new Point(61, 193);
            txtFooterPartnerKontoID.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004110);
            txtFooterPartnerKontoID.Size = new Size(193, 20);
            txtFooterPartnerKontoID.TabIndex = 7;
            // 
            // label6
            // 
            label6.Dock = DockStyle.Fill;
            label6.Location = new Point(3, 52);
            label6.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(531078);
            label6.Size = new Size(52, 30);
            label6.TabIndex = 0;
            label6.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(39344);
            label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.Dock = DockStyle.Fill;
            label3.Location = new Point(3, 26);
            label3.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(546132);
            label3.Size = new Size(52, 26);
            label3.TabIndex = 0;
            label3.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1236506);
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtFooterBIC
            // 
            txtFooterBIC.Dock = DockStyle.Fill;
            txtFooterBIC.Location = new Point(313, 167);
            txtFooterBIC.MaxLength = 32;
            txtFooterBIC.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004132);
            txtFooterBIC.Size = new Size(194, 20);
            txtFooterBIC.TabIndex = 6;
            // 
            // label10
            // 
            label10.Dock = DockStyle.Fill;
            label10.Location = new Point(260, 26);
            label10.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1236472);
            label10.Size = new Size(47, 26);
            label10.TabIndex = 0;
            label10.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(507376);
            label10.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtFooterIBAN
            // 
            txtFooterIBAN.Dock = DockStyle.Fill;
            txtFooterIBAN.Location = new Point(61, 137);
            txtFooterIBAN.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004154);
            txtFooterIBAN.Size = new Size(193, 20);
            txtFooterIBAN.TabIndex = 5;
            // 
            // label19
            // 
            label19.Dock = DockStyle.Fill;
            label19.Location = new Point(260, 108);
            label19.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004190);
            label19.Size = new Size(47, 26);
            label19.TabIndex = 0;
            label19.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1236578);
            label19.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            label18.Dock = DockStyle.Fill;
            label18.Location = new Point(3, 108);
            label18.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004208);
            label18.Size = new Size(52, 26);
            label18.TabIndex = 0;
            label18.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1236566);
            label18.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtFooterUmsatzsteuerID
            // 
            txtFooterUmsatzsteuerID.Dock = DockStyle.Fill;
            txtFooterUmsatzsteuerID.Location = new Point(313, 85);
            txtFooterUmsatzsteuerID.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004226);
            txtFooterUmsatzsteuerID.Size = new Size(194, 20);
            txtFooterUmsatzsteuerID.TabIndex = 3;
            // 
            // label20
            // 
            label20.Dock = DockStyle.Fill;
            label20.Location = new Point(260, 164);
            label20.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1237174);
            label20.Size = new Size(47, 26);
            label20.TabIndex = 0;
            label20.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(603942);
            label20.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label21
            // 
            label21.Dock = DockStyle.Fill;
            label21.Location = new Point(3, 164);
            label21.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004256);
            label21.Size = new Size(52, 26);
            label21.TabIndex = 0;
            label21.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1134486);
            label21.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtFooterBankname
            // 
            txtFooterBankname.Dock = DockStyle.Fill;
            txtFooterBankname.Location = new Point(61, 167);
            txtFooterBankname.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004274);
            txtFooterBankname.Size = new Size(193, 20);
            txtFooterBankname.TabIndex = 6;
            // 
            // label22
            // 
            label22.Dock = DockStyle.Fill;
            label22.Location = new Point(3, 134);
            label22.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1237138);
            label22.Size = new Size(52, 30);
            label22.TabIndex = 0;
            label22.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004300);
            label22.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label24
            // 
            label24.Dock = DockStyle.Fill;
            label24.Location = new Point(3, 190);
            label24.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004332);
            label24.Size = new Size(52, 26);
            label24.TabIndex = 0;
            label24.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1164944);
            label24.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtFooterKtoinhaber
            // 
            txtFooterKtoinhaber.Dock = DockStyle.Fill;
            txtFooterKtoinhaber.Location = new Point(61, 111);
            txtFooterKtoinhaber.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004350);
            txtFooterKtoinhaber.Size = new Size(193, 20);
            txtFooterKtoinhaber.TabIndex = 4;
            // 
            // grpBestellsitz
            // 
            grpBestellsitz.AutoSize = true;
            grpBestellsitz.Controls.Add(tlpBestellsitzComboBox);
            grpBestellsitz.Dock = DockStyle.Fill;
            grpBestellsitz.Location = new Point(3, 3);
            grpBestellsitz.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1371522);
            grpBestellsitz.Size = new Size(516, 48);
            grpBestellsitz.TabIndex = 2;
            grpBestellsitz.TabStop = false;
            grpBestellsitz.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1032524);
            // 
            // tlpBestellsitzComboBox
            // 
            tlpBestellsitzComboBox.AutoSize = true;
            tlpBestellsitzComboBox.ColumnCount = 2;
            tlpBestellsitzComboBox.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBestellsitzComboBox.ColumnStyles.Add(new ColumnStyle());
            tlpBestellsitzComboBox.Controls.Add(cbxBestellLager, 0, 0);
            tlpBestellsitzComboBox.Controls.Add(btnLgrAdresse, 1, 0);
            tlpBestellsitzComboBox.Dock = DockStyle.Fill;
            tlpBestellsitzComboBox.Location = new Point(3, 16);
            tlpBestellsitzComboBox.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1308450);
            tlpBestellsitzComboBox.RowCount = 1;
            tlpBestellsitzComboBox.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpBestellsitzComboBox.Size = new Size(510, 29);
            tlpBestellsitzComboBox.TabIndex = 16;
            // 
            // cbxBestellLager
            // 
            cbxBestellLager.Dock = DockStyle.Fill;
            cbxBestellLager.DrawMode = DrawMode.OwnerDrawFixed;
            cbxBestellLager.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxBestellLager.FormattingEnabled = true;
            cbxBestellLager.ItemHeight = 17;
            cbxBestellLager.ListViewEx = null;
            cbxBestellLager.Location = new Point(3, 3);
            cbxBestellLager.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(785566);
            cbxBestellLager.Size = new Size(337, 23);
            cbxBestellLager.TabIndex = 15;
            // 
            // btnLgrAdresse
            // 
            btnLgrAdresse.Location = new Point(346, 3);
            btnLgrAdresse.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004372);
            btnLgrAdresse.Size = new Size(161, 23);
            btnLgrAdresse.TabIndex = 14;
            btnLgrAdresse.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004390);
            btnLgrAdresse.UseVisualStyleBackColor = true;
            btnLgrAdresse.Click += btnLgrAdresse_Click;
            // 
            // lblKundenNr
            // 
            lblKundenNr.Dock = DockStyle.Fill;
            lblKundenNr.Location = new Point(260, 0);
            lblKundenNr.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004448);
            lblKundenNr.Size = new Size(47, 26);
            lblKundenNr.TabIndex = 0;
            lblKundenNr.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1572390);
            lblKundenNr.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtGrunddatenKundennr
            // 
            txtGrunddatenKundennr.Dock = DockStyle.Fill;
            txtGrunddatenKundennr.Location = new Point(61, 3);
            txtGrunddatenKundennr.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004466);
            txtGrunddatenKundennr.Size = new Size(193, 20);
            txtGrunddatenKundennr.TabIndex = 1;
            // 
            // pnlAdresseFirma
            // 
            pnlAdresseFirma.Dock = DockStyle.Fill;
            pnlAdresseFirma.Location = new Point(0, 0);
            pnlAdresseFirma.Margin = new Padding(0);
            pnlAdresseFirma.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(757292);
            pnlAdresseFirma.Size = new Size(432, 174);
            pnlAdresseFirma.TabIndex = 0;
            // 
            // txtGrunddatenFirma
            // 
            txtGrunddatenFirma.Dock = DockStyle.Fill;
            txtGrunddatenFirma.Location = new Point(313, 29);
            txtGrunddatenFirma.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004494);
            txtGrunddatenFirma.Size = new Size(194, 20);
            txtGrunddatenFirma.TabIndex = 3;
            // 
            // txtGrunddatenAnsprechpartner
            // 
            txtGrunddatenAnsprechpartner.Dock = DockStyle.Fill;
            txtGrunddatenAnsprechpartner.Location = new Point(313, 55);
            txtGrunddatenAnsprechpartner.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004518);
            txtGrunddatenAnsprechpartner.Size = new Size(194, 20);
            txtGrunddatenAnsprechpartner.TabIndex = 2;
            // 
            // label5
            // 
            label5.Dock = DockStyle.Fill;
            label5.Location = new Point(260, 52);
            label5.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1426592);
            label5.Size = new Size(47, 30);
            label5.TabIndex = 0;
            label5.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004556);
            label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtGrunddatenName
            // 
            txtGrunddatenName.Dock = DockStyle.Fill;
            txtGrunddatenName.Location = new Point(61, 55);
            txtGrunddatenName.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004592);
            txtGrunddatenName.Size = new Size(193, 20);
            txtGrunddatenName.TabIndex = 2;
            // 
            // txtFooterBankNr
            // 
            txtFooterBankNr.Dock = DockStyle.Fill;
            txtFooterBankNr.Location = new Point(313, 193);
            txtFooterBankNr.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004618);
            txtFooterBankNr.Size = new Size(194, 20);
            txtFooterBankNr.TabIndex = 7;
            // 
            // pnlAdresseLieferant
            // 
            pnlAdresseLieferant.Dock = DockStyle.Fill;
            pnlAdresseLieferant.Location = new Point(0, 0);
            pnlAdresseLieferant.Margin = new Padding(0);
            pnlAdresseLieferant.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(757628);
            pnlAdresseLieferant.Size = new Size(432, 174);
            pnlAdresseLieferant.TabIndex = 1;
            // 
            // lblFooterKreditinstitut
            // 
            lblFooterKreditinstitut.Dock = DockStyle.Fill;
            lblFooterKreditinstitut.Location = new Point(260, 190);
            lblFooterKreditinstitut.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1237192);
            lblFooterKreditinstitut.Size = new Size(47, 26);
            lblFooterKreditinstitut.TabIndex = 0;
            lblFooterKreditinstitut.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1134632);
            lblFooterKreditinstitut.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbxTermineKZV
            // 
            cbxTermineKZV.Dock = DockStyle.Fill;
            cbxTermineKZV.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxTermineKZV.FormattingEnabled = true;
            cbxTermineKZV.Location = new Point(313, 137);
            cbxTermineKZV.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004644);
            cbxTermineKZV.Size = new Size(194, 21);
            cbxTermineKZV.TabIndex = 5;
            // 
            // label23
            // 
            label23.Dock = DockStyle.Fill;
            label23.Location = new Point(260, 134);
            label23.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1237156);
            label23.Size = new Size(47, 30);
            label23.TabIndex = 0;
            label23.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(604124);
            label23.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtFooterEmail
            // 
            txtFooterEmail.Dock = DockStyle.Fill;
            txtFooterEmail.Location = new Point(313, 3);
            txtFooterEmail.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004674);
            txtFooterEmail.Size = new Size(194, 20);
            txtFooterEmail.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(246, 22);
            label2.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004700);
            label2.Size = new Size(129, 13);
            label2.TabIndex = 0;
            label2.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004726);
            // 
            // lblCurDateTime
            // 
            lblCurDateTime.AutoSize = true;
            lblCurDateTime.Location = new Point(115, 22);
            lblCurDateTime.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004776);
            lblCurDateTime.Size = new Size(110, 13);
            lblCurDateTime.TabIndex = 0;
            lblCurDateTime.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2003738);
            // 
            // lblCurDateTimeTitle
            // 
            lblCurDateTimeTitle.AutoSize = true;
            lblCurDateTimeTitle.Location = new Point(6, 22);
            lblCurDateTimeTitle.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004814);
            lblCurDateTimeTitle.Size = new Size(94, 13);
            lblCurDateTimeTitle.TabIndex = 0;
            lblCurDateTimeTitle.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1993538);
            // 
            // grpMandant
            // 
            grpMandant.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            grpMandant.Controls.Add(label2);
            grpMandant.Controls.Add(lblCurDateTime);
            grpMandant.Controls.Add(lblCurDateTimeTitle);
            grpMandant.Controls.Add(lblMandantName);
            grpMandant.Location = new Point(396, 8);
            grpMandant.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004840);
            grpMandant.Size = new Size(549, 46);
            grpMandant.TabIndex = 20;
            grpMandant.TabStop = false;
            grpMandant.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004874);
            // 
            // lblMandantName
            // 
            lblMandantName.AutoSize = true;
            lblMandantName.Location = new Point(392, 22);
            lblMandantName.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004904);
            lblMandantName.Size = new Size(126, 13);
            lblMandantName.TabIndex = 1;
            lblMandantName.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004940);
            // 
            // txtEinkaufsnotiz
            // 
            txtEinkaufsnotiz.Dock = DockStyle.Fill;
            txtEinkaufsnotiz.ForeColor = Color.Gray;
            txtEinkaufsnotiz.Location = new Point(3, 3);
            txtEinkaufsnotiz.MaxLength = 65536;
            txtEinkaufsnotiz.Multiline = true;
            txtEinkaufsnotiz.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004992);
            txtEinkaufsnotiz.ScrollBars = ScrollBars.Vertical;
            txtEinkaufsnotiz.Size = new Size(785, 29);
            txtEinkaufsnotiz.TabIndex = 10;
            txtEinkaufsnotiz.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(611302);
            txtEinkaufsnotiz.Click += txtEinkaufsnotiz_Click;
            txtEinkaufsnotiz.TextChanged += txtEinkaufsnotiz_TextChanged;
            txtEinkaufsnotiz.Enter += txtEinkaufsnotiz_Enter;
            txtEinkaufsnotiz.Leave += txtEinkaufsnotiz_Leave;
            // 
            // tlpNotizen
            // 
            tlpNotizen.ColumnCount = 2;
            tlpNotizen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpNotizen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpNotizen.Controls.Add(txtEinkaufsnotiz, 0, 0);
            tlpNotizen.Controls.Add(txtBestellNote, 1, 0);
            tlpNotizen.Dock = DockStyle.Fill;
            tlpNotizen.Location = new Point(0, 697);
            tlpNotizen.Margin = new Padding(0);
            tlpNotizen.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(36010);
            tlpNotizen.RowCount = 1;
            tlpNotizen.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpNotizen.Size = new Size(1582, 35);
            tlpNotizen.TabIndex = 23;
            // 
            // txtBestellNote
            // 
            txtBestellNote.Dock = DockStyle.Fill;
            txtBestellNote.ForeColor = Color.Gray;
            txtBestellNote.Location = new Point(794, 3);
            txtBestellNote.MaxLength = 65536;
            txtBestellNote.Multiline = true;
            txtBestellNote.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005032);
            txtBestellNote.ScrollBars = ScrollBars.Vertical;
            txtBestellNote.Size = new Size(785, 29);
            txtBestellNote.TabIndex = 11;
            txtBestellNote.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(959994);
            txtBestellNote.Click += txtBestellNote_Click;
            txtBestellNote.TextChanged += txtBestellNote_TextChanged;
            txtBestellNote.Enter += txtBestellNote_Enter;
            txtBestellNote.Leave += txtBestellNote_Leave;
            // 
            // btnPreviousArtikelDetails
            // 
            btnPreviousArtikelDetails.AutoSize = true;
            btnPreviousArtikelDetails.Dock = DockStyle.Fill;
            btnPreviousArtikelDetails.Enabled = false;
            btnPreviousArtikelDetails.ImageAlign = ContentAlignment.MiddleLeft;
            btnPreviousArtikelDetails.Location = new Point(3, 3);
            btnPreviousArtikelDetails.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(509156);
            btnPreviousArtikelDetails.Size = new Size(128, 27);
            btnPreviousArtikelDetails.TabIndex = 11;
            btnPreviousArtikelDetails.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005074);
            btnPreviousArtikelDetails.UseVisualStyleBackColor = true;
            btnPreviousArtikelDetails.Click += btnPreviousArtikelDetails_Click;
            // 
            // btnNextArtikel
            // 
            btnNextArtikel.AutoSize = true;
            btnNextArtikel.Dock = DockStyle.Fill;
            btnNextArtikel.Enabled = false;
            btnNextArtikel.Image = Properties.Resources.arrow_b;
            btnNextArtikel.ImageAlign = ContentAlignment.MiddleLeft;
            btnNextArtikel.Location = new Point(166, 3);
            btnNextArtikel.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(507016);
            btnNextArtikel.Size = new Size(23, 27);
            btnNextArtikel.TabIndex = 13;
            btnNextArtikel.TextAlign = ContentAlignment.MiddleRight;
            btnNextArtikel.UseVisualStyleBackColor = true;
            btnNextArtikel.Click += btnNextArtikel_Click;
            // 
            // btnPreviousArtikel
            // 
            btnPreviousArtikel.AutoSize = true;
            btnPreviousArtikel.Dock = DockStyle.Fill;
            btnPreviousArtikel.Enabled = false;
            btnPreviousArtikel.Image = Properties.Resources.arrow_t;
            btnPreviousArtikel.ImageAlign = ContentAlignment.MiddleLeft;
            btnPreviousArtikel.Location = new Point(137, 3);
            btnPreviousArtikel.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(507034);
            btnPreviousArtikel.Size = new Size(23, 27);
            btnPreviousArtikel.TabIndex = 13;
            btnPreviousArtikel.TextAlign = ContentAlignment.MiddleRight;
            btnPreviousArtikel.UseVisualStyleBackColor = true;
            btnPreviousArtikel.Click += btnPreviousArtikel_Click;
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Dock = DockStyle.Fill;
            label35.Location = new Point(352, 0);
            label35.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1237228);
            label35.Size = new Size(114, 33);
            label35.TabIndex = 12;
            label35.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005114);
            label35.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnKeineLieferantenArtikelDaten
            // 
            btnKeineLieferantenArtikelDaten.AutoSize = true;
            btnKeineLieferantenArtikelDaten.Dock = DockStyle.Fill;
            btnKeineLieferantenArtikelDaten.Location = new Point(992, 3);
            btnKeineLieferantenArtikelDaten.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005174);
            btnKeineLieferantenArtikelDaten.Size = new Size(149, 27);
            btnKeineLieferantenArtikelDaten.TabIndex = 11;
            btnKeineLieferantenArtikelDaten.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005208);
            btnKeineLieferantenArtikelDaten.UseVisualStyleBackColor = true;
            btnKeineLieferantenArtikelDaten.Click += btnKeineLieferantenArtikelDaten_Click;
            // 
            // txtLieferantenPassToReport
            // 
            txtLieferantenPassToReport.CountDecimalPlaces = 0;
            txtLieferantenPassToReport.Dock = DockStyle.Fill;
            txtLieferantenPassToReport.ExecuteSQLOnEmptyEnter = false;
            txtLieferantenPassToReport.Filter = null;
            txtLieferantenPassToReport.ForeColor = Color.Gray;
            txtLieferantenPassToReport.initialValue = "";
            txtLieferantenPassToReport.cylatroListViewEx = null;
            txtLieferantenPassToReport.Location = new Point(472, 3);
            txtLieferantenPassToReport.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(697202);
            txtLieferantenPassToReport.Numeric = false;
            txtLieferantenPassToReport.OnlyThrowBeforeClicked = false;
            txtLieferantenPassToReport.Required = false;
            txtLieferantenPassToReport.Size = new Size(309, 20);
            txtLieferantenPassToReport.TabIndex = 10;
            txtLieferantenPassToReport.UseClearBox = true;
            txtLieferantenPassToReport.ValidateOnBlur = false;
            txtLieferantenPassToReport.Validation = privaNix.ValidationType.None;
            txtLieferantenPassToReport.KeyPress += txtLieferantenPassToReport_KeyPress;
            txtLieferantenPassToReport.Leave += txtLieferantenPassToReport_Leave;
            // 
            // btnPrint
            // 
            btnPrint.AutoSize = true;
            btnPrint.Dock = DockStyle.Fill;
            btnPrint.Location = new Point(787, 3);
            btnPrint.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005258);
            btnPrint.Size = new Size(31, 27);
            btnPrint.TabIndex = 1;
            btnPrint.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(608436);
            btnPrint.UseVisualStyleBackColor = true;
            btnPrint.Click += btnPrint_Click;
            // 
            // chkSendEmails
            // 
            chkSendEmails.AutoSize = true;
            chkSendEmails.Checked = true;
            chkSendEmails.CheckState = CheckState.Checked;
            chkSendEmails.Dock = DockStyle.Fill;
            chkSendEmails.Location = new Point(1384, 3);
            chkSendEmails.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005288);
            chkSendEmails.Size = new Size(189, 27);
            chkSendEmails.TabIndex = 0;
            chkSendEmails.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005318);
            chkSendEmails.UseVisualStyleBackColor = true;
            chkSendEmails.CheckedChanged += chkSendEmails_CheckedChanged;
            // 
            // chkRedirectProfileLieferantKdNrEx
            // 
            chkRedirectProfileLieferantKdNrEx.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            chkRedirectProfileLieferantKdNrEx.AutoSize = true;
            chkRedirectProfileLieferantKdNrEx.Location = new Point(29, 5);
            chkRedirectProfileLieferantKdNrEx.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005390);
            chkRedirectProfileLieferantKdNrEx.Size = new Size(67, 17);
            chkRedirectProfileLieferantKdNrEx.TabIndex = 21;
            chkRedirectProfileLieferantKdNrEx.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005414);
            chkRedirectProfileLieferantKdNrEx.UseVisualStyleBackColor = true;
            // 
            // tlpAdresseLieferant
            // 
            tlpAdresseLieferant.AutoSize = true;
            tlpAdresseLieferant.ColumnCount = 4;
            tlpAdresseLieferant.ColumnStyles.Add(new ColumnStyle());
            tlpAdresseLieferant.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpAdresseLieferant.ColumnStyles.Add(new ColumnStyle());
            tlpAdresseLieferant.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpAdresseLieferant.Controls.Add(lblJtlkunden, 0, 0);
            tlpAdresseLieferant.Controls.Add(txtGrunddatenKundennr, 1, 0);
            tlpAdresseLieferant.Controls.Add(txtGrunddatenName, 1, 2);
            tlpAdresseLieferant.Controls.Add(cbxTermineKZV, 3, 5);
            tlpAdresseLieferant.Controls.Add(txtGrunddatenFirma, 3, 1);
            tlpAdresseLieferant.Controls.Add(label18, 0, 4);
            tlpAdresseLieferant.Controls.Add(txtFooterKtoinhaber, 1, 4);
            tlpAdresseLieferant.Controls.Add(label22, 0, 5);
            tlpAdresseLieferant.Controls.Add(txtFooterIBAN, 1, 5);
            tlpAdresseLieferant.Controls.Add(label21, 0, 6);
            tlpAdresseLieferant.Controls.Add(txtFooterBankname, 1, 6);
            tlpAdresseLieferant.Controls.Add(label24, 0, 7);
            tlpAdresseLieferant.Controls.Add(txtFooterPartnerKontoID, 1, 7);
            tlpAdresseLieferant.Controls.Add(lblKundenNr, 2, 0);
            tlpAdresseLieferant.Controls.Add(txtFooterEmail, 3, 0);
            tlpAdresseLieferant.Controls.Add(txtFooterUmsatzsteuerID, 3, 3);
            tlpAdresseLieferant.Controls.Add(txtFooterVKRTaufe, 3, 4);
            tlpAdresseLieferant.Controls.Add(txtFooterBIC, 3, 6);
            tlpAdresseLieferant.Controls.Add(txtFooterBankNr, 3, 7);
            tlpAdresseLieferant.Controls.Add(label20, 2, 6);
            tlpAdresseLieferant.Controls.Add(lblFooterKreditinstitut, 2, 7);
            tlpAdresseLieferant.Controls.Add(label23, 2, 5);
            tlpAdresseLieferant.Controls.Add(label19, 2, 4);
            tlpAdresseLieferant.Controls.Add(label4, 2, 3);
            tlpAdresseLieferant.Controls.Add(txtGrunddatenLiefernrRechnung, 1, 3);
            tlpAdresseLieferant.Controls.Add(lblRefForNumber, 0, 3);
            tlpAdresseLieferant.Controls.Add(label3, 0, 1);
            tlpAdresseLieferant.Controls.Add(label5, 2, 2);
            tlpAdresseLieferant.Controls.Add(txtGrunddatenAnsprechpartner, 3, 2);
            tlpAdresseLieferant.Controls.Add(label6, 0, 2);
            tlpAdresseLieferant.Controls.Add(txtGrunddatenAnrede, 1, 1);
            tlpAdresseLieferant.Controls.Add(label10, 2, 1);
            tlpAdresseLieferant.Dock = DockStyle.Fill;
            tlpAdresseLieferant.Location = new Point(3, 16);
            tlpAdresseLieferant.Margin = new Padding(0);
            tlpAdresseLieferant.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(853834);
            tlpAdresseLieferant.RowCount = 8;
            tlpAdresseLieferant.RowStyles.Add(new RowStyle());
            tlpAdresseLieferant.RowStyles.Add(new RowStyle());
            tlpAdresseLieferant.RowStyles.Add(new RowStyle());
            tlpAdresseLieferant.RowStyles.Add(new RowStyle());
            tlpAdresseLieferant.RowStyles.Add(new RowStyle());
            tlpAdresseLieferant.RowStyles.Add(new RowStyle());
            tlpAdresseLieferant.RowStyles.Add(new RowStyle());
            tlpAdresseLieferant.RowStyles.Add(new RowStyle());
            tlpAdresseLieferant.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpAdresseLieferant.Size = new Size(510, 216);
            tlpAdresseLieferant.TabIndex = 0;
            // 
            // txtGrunddatenLiefernrRechnung
            // 
            txtGrunddatenLiefernrRechnung.Dock = DockStyle.Fill;
            txtGrunddatenLiefernrRechnung.Location = new Point(61, 85);
            txtGrunddatenLiefernrRechnung.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005436);
            txtGrunddatenLiefernrRechnung.Size = new Size(193, 20);
            txtGrunddatenLiefernrRechnung.TabIndex = 11;
            // 
            // lblRefForNumber
            // 
            lblRefForNumber.Dock = DockStyle.Fill;
            lblRefForNumber.Location = new Point(3, 82);
            lblRefForNumber.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1237246);
            lblRefForNumber.Size = new Size(52, 26);
            lblRefForNumber.TabIndex = 10;
            lblRefForNumber.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005460);
            lblRefForNumber.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtGrunddatenAnrede
            // 
            txtGrunddatenAnrede.Dock = DockStyle.Fill;
            txtGrunddatenAnrede.Location = new Point(61, 29);
            txtGrunddatenAnrede.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005476);
            txtGrunddatenAnrede.Size = new Size(193, 20);
            txtGrunddatenAnrede.TabIndex = 2;
            // 
            // txtBestellsitzKommentar
            // 
            txtBestellsitzKommentar.Dock = DockStyle.Fill;
            txtBestellsitzKommentar.Location = new Point(3, 45);
            txtBestellsitzKommentar.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005506);
            txtBestellsitzKommentar.Size = new Size(497, 20);
            txtBestellsitzKommentar.TabIndex = 5;
            // 
            // grpAdresseLieferant
            // 
            grpAdresseLieferant.AutoSize = true;
            grpAdresseLieferant.Controls.Add(tlpAdresseLieferant);
            grpAdresseLieferant.Dock = DockStyle.Fill;
            grpAdresseLieferant.Location = new Point(3, 57);
            grpAdresseLieferant.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1372742);
            grpAdresseLieferant.Size = new Size(516, 235);
            grpAdresseLieferant.TabIndex = 1;
            grpAdresseLieferant.TabStop = false;
            grpAdresseLieferant.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1032458);
            // 
            // txtLieferantenLagername
            // 
            txtLieferantenLagername.Dock = DockStyle.Fill;
            txtLieferantenLagername.Location = new Point(3, 3);
            txtLieferantenLagername.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1990230);
            txtLieferantenLagername.ReadOnly = true;
            txtLieferantenLagername.Size = new Size(464, 20);
            txtLieferantenLagername.TabIndex = 4;
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Dock = DockStyle.Fill;
            label25.Location = new Point(3, 29);
            label25.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1237210);
            label25.Size = new Size(497, 13);
            label25.TabIndex = 4;
            label25.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005562);
            // 
            // grpAuswahllieferantExKdNr
            // 
            grpAuswahllieferantExKdNr.AutoSize = true;
            grpAuswahllieferantExKdNr.Controls.Add(tlpLeftTopEx);
            grpAuswahllieferantExKdNr.Dock = DockStyle.Fill;
            grpAuswahllieferantExKdNr.Location = new Point(3, 3);
            grpAuswahllieferantExKdNr.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005604);
            grpAuswahllieferantExKdNr.Size = new Size(521, 295);
            grpAuswahllieferantExKdNr.TabIndex = 0;
            grpAuswahllieferantExKdNr.TabStop = false;
            grpAuswahllieferantExKdNr.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(482560);
            // 
            // tlpLeftTopEx
            // 
            tlpLeftTopEx.AutoSize = true;
            tlpLeftTopEx.ColumnCount = 4;
            tlpLeftTopEx.ColumnStyles.Add(new ColumnStyle());
            tlpLeftTopEx.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpLeftTopEx.ColumnStyles.Add(new ColumnStyle());
            tlpLeftTopEx.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpLeftTopEx.Controls.Add(txtExKdNr, 1, 8);
            tlpLeftTopEx.Controls.Add(label16, 0, 8);
            tlpLeftTopEx.Controls.Add(cbxRebgebenenMandant, 2, 7);
            tlpLeftTopEx.Controls.Add(lblHeaderAdresseContainerResult, 2, 6);
            tlpLeftTopEx.Controls.Add(txtExKdArtNr, 1, 7);
            tlpLeftTopEx.Controls.Add(label17, 0, 0);
            tlpLeftTopEx.Controls.Add(label29, 0, 7);
            tlpLeftTopEx.Controls.Add(label9, 0, 5);
            tlpLeftTopEx.Controls.Add(lblFooterCartUSt, 0, 6);
            tlpLeftTopEx.Controls.Add(label15, 0, 1);
            tlpLeftTopEx.Controls.Add(txtExKdBIC, 1, 6);
            tlpLeftTopEx.Controls.Add(txtExKdSteuernr, 3, 4);
            tlpLeftTopEx.Controls.Add(txtExKdBank, 1, 5);
            tlpLeftTopEx.Controls.Add(label11, 0, 2);
            tlpLeftTopEx.Controls.Add(label34, 2, 4);
            tlpLeftTopEx.Controls.Add(txtExKdUstId, 3, 3);
            tlpLeftTopEx.Controls.Add(label14, 0, 4);
            tlpLeftTopEx.Controls.Add(label26, 2, 0);
            tlpLeftTopEx.Controls.Add(txtExKdTelefonVertreter, 3, 2);
            tlpLeftTopEx.Controls.Add(label12, 0, 3);
            tlpLeftTopEx.Controls.Add(txtExKdAnsprechpartner, 1, 3);
            tlpLeftTopEx.Controls.Add(cbxExKdArtNrLieferant, 1, 0);
            tlpLeftTopEx.Controls.Add(label13, 2, 1);
            tlpLeftTopEx.Controls.Add(txtExKdKundenNr, 3, 0);
            tlpLeftTopEx.Controls.Add(txtExKdName, 1, 1);
            tlpLeftTopEx.Controls.Add(txtExKdFirma, 3, 1);
            tlpLeftTopEx.Controls.Add(txtExKdTelefonAnsprechpartner, 1, 2);
            tlpLeftTopEx.Controls.Add(cbxExKdArtNrKunde, 1, 4);
            tlpLeftTopEx.Controls.Add(label32, 2, 2);
            tlpLeftTopEx.Controls.Add(label33, 2, 3);
            tlpLeftTopEx.Dock = DockStyle.Fill;
            tlpLeftTopEx.Location = new Point(3, 16);
            tlpLeftTopEx.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1115976);
            tlpLeftTopEx.RowCount = 10;
            tlpLeftTopEx.RowStyles.Add(new RowStyle());
            tlpLeftTopEx.RowStyles.Add(new RowStyle());
            tlpLeftTopEx.RowStyles.Add(new RowStyle());
            tlpLeftTopEx.RowStyles.Add(new RowStyle());
            tlpLeftTopEx.RowStyles.Add(new RowStyle());
            tlpLeftTopEx.RowStyles.Add(new RowStyle());
            tlpLeftTopEx.RowStyles.Add(new RowStyle());
            tlpLeftTopEx.RowStyles.Add(new RowStyle());
            tlpLeftTopEx.RowStyles.Add(new RowStyle());
            tlpLeftTopEx.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpLeftTopEx.Size = new Size(515, 276);
            tlpLeftTopEx.TabIndex = 2;
            // 
            // txtExKdNr
            // 
            txtExKdNr.Dock = DockStyle.Fill;
            txtExKdNr.Enabled = false;
            txtExKdNr.Location = new Point(60, 223);
            txtExKdNr.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1165054);
            txtExKdNr.Size = new Size(185, 20);
            txtExKdNr.TabIndex = 7;
            // 
            // label16
            // 
            label16.Dock = DockStyle.Fill;
            label16.Location = new Point(3, 220);
            label16.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005630);
            label16.Size = new Size(51, 26);
            label16.TabIndex = 2;
            label16.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1134486);
            label16.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbxRebgebenenMandant
            // 
            tlpLeftTopEx.SetColumnSpan(cbxRebgebenenMandant, 2);
            cbxRebgebenenMandant.Dock = DockStyle.Fill;
            cbxRebgebenenMandant.DrawMode = DrawMode.OwnerDrawFixed;
            cbxRebgebenenMandant.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxRebgebenenMandant.Enabled = false;
            cbxRebgebenenMandant.FormattingEnabled = true;
            cbxRebgebenenMandant.ItemHeight = 17;
            cbxRebgebenenMandant.ListViewEx = null;
            cbxRebgebenenMandant.Location = new Point(251, 194);
            cbxRebgebenenMandant.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005648);
            cbxRebgebenenMandant.Size = new Size(261, 23);
            cbxRebgebenenMandant.TabIndex = 2;
            // 
            // lblHeaderAdresseContainerResult
            // 
            tlpLeftTopEx.SetColumnSpan(lblHeaderAdresseContainerResult, 2);
            lblHeaderAdresseContainerResult.Dock = DockStyle.Fill;
            lblHeaderAdresseContainerResult.Location = new Point(251, 163);
            lblHeaderAdresseContainerResult.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005670);
            lblHeaderAdresseContainerResult.Size = new Size(261, 28);
            lblHeaderAdresseContainerResult.TabIndex = 6;
            lblHeaderAdresseContainerResult.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005710);
            lblHeaderAdresseContainerResult.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtExKdArtNr
            // 
            txtExKdArtNr.Dock = DockStyle.Fill;
            txtExKdArtNr.Location = new Point(60, 194);
            txtExKdArtNr.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1165036);
            txtExKdArtNr.Size = new Size(185, 20);
            txtExKdArtNr.TabIndex = 6;
            // 
            // label17
            // 
            label17.Dock = DockStyle.Fill;
            label17.Location = new Point(3, 0);
            label17.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(84738);
            label17.Size = new Size(51, 29);
            label17.TabIndex = 0;
            label17.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1991234);
            label17.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            label29.Dock = DockStyle.Fill;
            label29.Location = new Point(3, 191);
            label29.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005782);
            label29.Size = new Size(51, 29);
            label29.TabIndex = 4;
            label29.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1134632);
            label29.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            label9.Dock = DockStyle.Fill;
            label9.Location = new Point(3, 137);
            label9.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(825194);
            label9.Size = new Size(51, 26);
            label9.TabIndex = 2;
            label9.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1916268);
            label9.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblFooterCartUSt
            // 
            lblFooterCartUSt.Dock = DockStyle.Fill;
            lblFooterCartUSt.Location = new Point(3, 163);
            lblFooterCartUSt.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005800);
            lblFooterCartUSt.Size = new Size(51, 28);
            lblFooterCartUSt.TabIndex = 2;
            lblFooterCartUSt.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(603942);
            lblFooterCartUSt.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            label15.Dock = DockStyle.Fill;
            label15.Location = new Point(3, 29);
            label15.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(514218);
            label15.Size = new Size(51, 26);
            label15.TabIndex = 2;
            label15.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(39344);
            label15.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtExKdBIC
            // 
            txtExKdBIC.Dock = DockStyle.Fill;
            txtExKdBIC.Location = new Point(60, 166);
            txtExKdBIC.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1165022);
            txtExKdBIC.Size = new Size(185, 20);
            txtExKdBIC.TabIndex = 7;
            // 
            // txtExKdSteuernr
            // 
            txtExKdSteuernr.Dock = DockStyle.Fill;
            txtExKdSteuernr.Location = new Point(326, 110);
            txtExKdSteuernr.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1800314);
            txtExKdSteuernr.Size = new Size(186, 20);
            txtExKdSteuernr.TabIndex = 5;
            // 
            // txtExKdBank
            // 
            txtExKdBank.Dock = DockStyle.Fill;
            txtExKdBank.Location = new Point(60, 140);
            txtExKdBank.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1165008);
            txtExKdBank.Size = new Size(185, 20);
            txtExKdBank.TabIndex = 6;
            // 
            // label11
            // 
            label11.Dock = DockStyle.Fill;
            label11.Location = new Point(3, 55);
            label11.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(514270);
            label11.Size = new Size(51, 26);
            label11.TabIndex = 2;
            label11.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1236548);
            label11.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label34
            // 
            label34.Dock = DockStyle.Fill;
            label34.Location = new Point(251, 107);
            label34.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(534718);
            label34.Size = new Size(69, 30);
            label34.TabIndex = 4;
            label34.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2004300);
            label34.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtExKdUstId
            // 
            txtExKdUstId.Dock = DockStyle.Fill;
            txtExKdUstId.Location = new Point(326, 84);
            txtExKdUstId.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1491902);
            txtExKdUstId.Size = new Size(186, 20);
            txtExKdUstId.TabIndex = 4;
            // 
            // label14
            // 
            label14.Dock = DockStyle.Fill;
            label14.Location = new Point(3, 107);
            label14.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(546546);
            label14.Size = new Size(51, 30);
            label14.TabIndex = 2;
            label14.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(604124);
            label14.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            label26.Dock = DockStyle.Fill;
            label26.Location = new Point(251, 0);
            label26.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(534760);
            label26.Size = new Size(69, 29);
            label26.TabIndex = 4;
            label26.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(820652);
            label26.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtExKdTelefonVertreter
            // 
            txtExKdTelefonVertreter.Dock = DockStyle.Fill;
            txtExKdTelefonVertreter.Location = new Point(326, 58);
            txtExKdTelefonVertreter.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005818);
            txtExKdTelefonVertreter.Size = new Size(186, 20);
            txtExKdTelefonVertreter.TabIndex = 3;
            // 
            // label12
            // 
            label12.Dock = DockStyle.Fill;
            label12.Location = new Point(3, 81);
            label12.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(531986);
            label12.Size = new Size(51, 26);
            label12.TabIndex = 2;
            label12.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1236566);
            label12.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtExKdAnsprechpartner
            // 
            txtExKdAnsprechpartner.Dock = DockStyle.Fill;
            txtExKdAnsprechpartner.Location = new Point(60, 84);
            txtExKdAnsprechpartner.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1491888);
            txtExKdAnsprechpartner.Size = new Size(185, 20);
            txtExKdAnsprechpartner.TabIndex = 4;
            // 
            // cbxExKdArtNrLieferant
            // 
            cbxExKdArtNrLieferant.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbxExKdArtNrLieferant.DrawMode = DrawMode.OwnerDrawFixed;
            cbxExKdArtNrLieferant.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxExKdArtNrLieferant.FormattingEnabled = true;
            cbxExKdArtNrLieferant.ItemHeight = 17;
            cbxExKdArtNrLieferant.ListViewEx = null;
            cbxExKdArtNrLieferant.Location = new Point(60, 3);
            cbxExKdArtNrLieferant.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1342870);
            cbxExKdArtNrLieferant.Size = new Size(185, 23);
            cbxExKdArtNrLieferant.TabIndex = 8;
            cbxExKdArtNrLieferant.SelectedIndexChanged += cbxExKdArtNrLieferant_SelectedIndexChanged;
            // 
            // label13
            // 
            label13.Dock = DockStyle.Fill;
            label13.Location = new Point(251, 29);
            label13.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005840);
            label13.Size = new Size(69, 26);
            label13.TabIndex = 2;
            label13.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005858);
            label13.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtExKdKundenNr
            // 
            txtExKdKundenNr.Dock = DockStyle.Fill;
            txtExKdKundenNr.Location = new Point(326, 3);
            txtExKdKundenNr.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(552092);
            txtExKdKundenNr.ReadOnly = true;
            txtExKdKundenNr.Size = new Size(186, 20);
            txtExKdKundenNr.TabIndex = 1;
            // 
            // txtExKdName
            // 
            txtExKdName.Dock = DockStyle.Fill;
            txtExKdName.Location = new Point(60, 32);
            txtExKdName.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005888);
            txtExKdName.ReadOnly = true;
            txtExKdName.Size = new Size(185, 20);
            txtExKdName.TabIndex = 2;
            // 
            // txtExKdFirma
            // 
            txtExKdFirma.Dock = DockStyle.Fill;
            txtExKdFirma.Location = new Point(326, 32);
            txtExKdFirma.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005906);
            txtExKdFirma.Size = new Size(186, 20);
            txtExKdFirma.TabIndex = 2;
            // 
            // txtExKdTelefonAnsprechpartner
            // 
            txtExKdTelefonAnsprechpartner.Dock = DockStyle.Fill;
            txtExKdTelefonAnsprechpartner.Location = new Point(60, 58);
            txtExKdTelefonAnsprechpartner.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005930);
            txtExKdTelefonAnsprechpartner.Size = new Size(185, 20);
            txtExKdTelefonAnsprechpartner.TabIndex = 3;
            // 
            // cbxExKdArtNrKunde
            // 
            cbxExKdArtNrKunde.Dock = DockStyle.Fill;
            cbxExKdArtNrKunde.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxExKdArtNrKunde.FormattingEnabled = true;
            cbxExKdArtNrKunde.Location = new Point(60, 110);
            cbxExKdArtNrKunde.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005952);
            cbxExKdArtNrKunde.Size = new Size(185, 21);
            cbxExKdArtNrKunde.TabIndex = 9;
            // 
            // label32
            // 
            label32.Dock = DockStyle.Fill;
            label32.Location = new Point(251, 55);
            label32.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005970);
            label32.Size = new Size(69, 26);
            label32.TabIndex = 2;
            label32.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2005988);
            label32.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label33
            // 
            label33.Dock = DockStyle.Fill;
            label33.Location = new Point(251, 81);
            label33.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(546562);
            label33.Size = new Size(69, 26);
            label33.TabIndex = 2;
            label33.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1236578);
            label33.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnOpenCustomer
            // 
            btnOpenCustomer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOpenCustomer.Location = new Point(473, 3);
            btnOpenCustomer.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006012);
            btnOpenCustomer.Size = new Size(33, 23);
            btnOpenCustomer.TabIndex = 5;
            btnOpenCustomer.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(36426);
            btnOpenCustomer.UseVisualStyleBackColor = true;
            btnOpenCustomer.Click += btnOpenCustomer_Click;
            // 
            // grpAuswahllieferantKdNr
            // 
            grpAuswahllieferantKdNr.AutoSize = true;
            grpAuswahllieferantKdNr.Controls.Add(tlpAuswahllieferantKdNr);
            grpAuswahllieferantKdNr.Dock = DockStyle.Fill;
            grpAuswahllieferantKdNr.Location = new Point(530, 3);
            grpAuswahllieferantKdNr.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006038);
            grpAuswahllieferantKdNr.Size = new Size(521, 295);
            grpAuswahllieferantKdNr.TabIndex = 2;
            grpAuswahllieferantKdNr.TabStop = false;
            grpAuswahllieferantKdNr.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006064);
            // 
            // tlpAuswahllieferantKdNr
            // 
            tlpAuswahllieferantKdNr.AutoSize = true;
            tlpAuswahllieferantKdNr.ColumnCount = 1;
            tlpAuswahllieferantKdNr.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpAuswahllieferantKdNr.Controls.Add(tlpLagername, 0, 3);
            tlpAuswahllieferantKdNr.Controls.Add(grpAuswahllieferantSuchkrit, 0, 4);
            tlpAuswahllieferantKdNr.Controls.Add(radBestellsitzSuchkritSuchdauer, 0, 0);
            tlpAuswahllieferantKdNr.Controls.Add(cbxBestellsitzSuchkritMandant, 0, 1);
            tlpAuswahllieferantKdNr.Controls.Add(radBestellsitzSuchkritMandant, 0, 2);
            tlpAuswahllieferantKdNr.Dock = DockStyle.Fill;
            tlpAuswahllieferantKdNr.Location = new Point(3, 16);
            tlpAuswahllieferantKdNr.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(509202);
            tlpAuswahllieferantKdNr.RowCount = 6;
            tlpAuswahllieferantKdNr.RowStyles.Add(new RowStyle());
            tlpAuswahllieferantKdNr.RowStyles.Add(new RowStyle());
            tlpAuswahllieferantKdNr.RowStyles.Add(new RowStyle());
            tlpAuswahllieferantKdNr.RowStyles.Add(new RowStyle());
            tlpAuswahllieferantKdNr.RowStyles.Add(new RowStyle());
            tlpAuswahllieferantKdNr.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpAuswahllieferantKdNr.Size = new Size(515, 276);
            tlpAuswahllieferantKdNr.TabIndex = 7;
            // 
            // tlpLagername
            // 
            tlpLagername.AutoSize = true;
            tlpLagername.ColumnCount = 2;
            tlpLagername.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpLagername.ColumnStyles.Add(new ColumnStyle());
            tlpLagername.Controls.Add(txtLieferantenLagername, 0, 0);
            tlpLagername.Controls.Add(btnOpenCustomer, 1, 0);
            tlpLagername.Dock = DockStyle.Fill;
            tlpLagername.Location = new Point(3, 78);
            tlpLagername.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1116358);
            tlpLagername.RowCount = 1;
            tlpLagername.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpLagername.Size = new Size(509, 29);
            tlpLagername.TabIndex = 8;
            // 
            // grpAuswahllieferantSuchkrit
            // 
            grpAuswahllieferantSuchkrit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpAuswahllieferantSuchkrit.AutoSize = true;
            grpAuswahllieferantSuchkrit.Controls.Add(tlpBestellsitzSuchkrit);
            grpAuswahllieferantSuchkrit.Location = new Point(3, 113);
            grpAuswahllieferantSuchkrit.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006092);
            grpAuswahllieferantSuchkrit.Size = new Size(509, 87);
            grpAuswahllieferantSuchkrit.TabIndex = 2;
            grpAuswahllieferantSuchkrit.TabStop = false;
            grpAuswahllieferantSuchkrit.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006136);
            // 
            // tlpBestellsitzSuchkrit
            // 
            tlpBestellsitzSuchkrit.AutoSize = true;
            tlpBestellsitzSuchkrit.ColumnCount = 1;
            tlpBestellsitzSuchkrit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBestellsitzSuchkrit.Controls.Add(txtBestellsitzKommentar, 0, 2);
            tlpBestellsitzSuchkrit.Controls.Add(cbxBestellsitzSuchkritSuchdauer, 0, 0);
            tlpBestellsitzSuchkrit.Controls.Add(label25, 0, 1);
            tlpBestellsitzSuchkrit.Dock = DockStyle.Fill;
            tlpBestellsitzSuchkrit.Location = new Point(3, 16);
            tlpBestellsitzSuchkrit.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1116396);
            tlpBestellsitzSuchkrit.RowCount = 3;
            tlpBestellsitzSuchkrit.RowStyles.Add(new RowStyle());
            tlpBestellsitzSuchkrit.RowStyles.Add(new RowStyle());
            tlpBestellsitzSuchkrit.RowStyles.Add(new RowStyle());
            tlpBestellsitzSuchkrit.Size = new Size(503, 68);
            tlpBestellsitzSuchkrit.TabIndex = 8;
            // 
            // cbxBestellsitzSuchkritSuchdauer
            // 
            cbxBestellsitzSuchkritSuchdauer.Dock = DockStyle.Fill;
            cbxBestellsitzSuchkritSuchdauer.DrawMode = DrawMode.OwnerDrawFixed;
            cbxBestellsitzSuchkritSuchdauer.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxBestellsitzSuchkritSuchdauer.FormattingEnabled = true;
            cbxBestellsitzSuchkritSuchdauer.ItemHeight = 17;
            cbxBestellsitzSuchkritSuchdauer.ListViewEx = null;
            cbxBestellsitzSuchkritSuchdauer.Location = new Point(3, 3);
            cbxBestellsitzSuchkritSuchdauer.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006166);
            cbxBestellsitzSuchkritSuchdauer.Size = new Size(497, 23);
            cbxBestellsitzSuchkritSuchdauer.TabIndex = 6;
            cbxBestellsitzSuchkritSuchdauer.SelectedIndexChanged += cbxBestellsitzSuchkritSuchdauer_SelectedIndexChanged;
            // 
            // radBestellsitzSuchkritSuchdauer
            // 
            radBestellsitzSuchkritSuchdauer.AutoSize = true;
            radBestellsitzSuchkritSuchdauer.Dock = DockStyle.Fill;
            radBestellsitzSuchkritSuchdauer.Location = new Point(3, 3);
            radBestellsitzSuchkritSuchdauer.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006200);
            radBestellsitzSuchkritSuchdauer.Size = new Size(509, 17);
            radBestellsitzSuchkritSuchdauer.TabIndex = 0;
            radBestellsitzSuchkritSuchdauer.TabStop = true;
            radBestellsitzSuchkritSuchdauer.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006218);
            radBestellsitzSuchkritSuchdauer.UseVisualStyleBackColor = true;
            radBestellsitzSuchkritSuchdauer.CheckedChanged += radBestellsitzSuchkritSuchdauer_CheckedChanged;
            // 
            // cbxBestellsitzSuchkritMandant
            // 
            cbxBestellsitzSuchkritMandant.Dock = DockStyle.Fill;
            cbxBestellsitzSuchkritMandant.DrawMode = DrawMode.OwnerDrawFixed;
            cbxBestellsitzSuchkritMandant.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxBestellsitzSuchkritMandant.FormattingEnabled = true;
            cbxBestellsitzSuchkritMandant.ItemHeight = 17;
            cbxBestellsitzSuchkritMandant.ListViewEx = null;
            cbxBestellsitzSuchkritMandant.Location = new Point(3, 26);
            cbxBestellsitzSuchkritMandant.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(600910);
            cbxBestellsitzSuchkritMandant.Size = new Size(509, 23);
            cbxBestellsitzSuchkritMandant.TabIndex = 6;
            // 
            // radBestellsitzSuchkritMandant
            // 
            radBestellsitzSuchkritMandant.AutoSize = true;
            radBestellsitzSuchkritMandant.Dock = DockStyle.Fill;
            radBestellsitzSuchkritMandant.Location = new Point(3, 55);
            radBestellsitzSuchkritMandant.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006236);
            radBestellsitzSuchkritMandant.Size = new Size(509, 17);
            radBestellsitzSuchkritMandant.TabIndex = 0;
            radBestellsitzSuchkritMandant.TabStop = true;
            radBestellsitzSuchkritMandant.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006254);
            radBestellsitzSuchkritMandant.UseVisualStyleBackColor = true;
            radBestellsitzSuchkritMandant.CheckedChanged += radBestellsitzSuchkritMandant_CheckedChanged;
            // 
            // btnUpdate
            // 
            btnUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnUpdate.BackColor = SystemColors.Control;
            btnUpdate.ImageAlign = ContentAlignment.BottomLeft;
            btnUpdate.Location = new Point(122, 25);
            btnUpdate.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1200682);
            btnUpdate.Size = new Size(90, 23);
            btnUpdate.TabIndex = 25;
            btnUpdate.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(84308);
            btnUpdate.UseVisualStyleBackColor = true;
            btnUpdate.Click += btnUpdate_Click;
            // 
            // grpHaendlerkonto
            // 
            grpHaendlerkonto.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            grpHaendlerkonto.Controls.Add(cbxHaendlerkonto);
            grpHaendlerkonto.Controls.Add(chkHaendlerkontoMehrwertsteuer);
            grpHaendlerkonto.Controls.Add(chkHaendlerkontoNetto);
            grpHaendlerkonto.Controls.Add(chkHaendlerkontoVollerPreis);
            grpHaendlerkonto.Location = new Point(3, 8);
            grpHaendlerkonto.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006286);
            grpHaendlerkonto.Size = new Size(387, 46);
            grpHaendlerkonto.TabIndex = 22;
            grpHaendlerkonto.TabStop = false;
            grpHaendlerkonto.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006308);
            // 
            // cbxHaendlerkonto
            // 
            cbxHaendlerkonto.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxHaendlerkonto.FormattingEnabled = true;
            cbxHaendlerkonto.Location = new Point(185, 17);
            cbxHaendlerkonto.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(785198);
            cbxHaendlerkonto.Size = new Size(196, 21);
            cbxHaendlerkonto.TabIndex = 3;
            // 
            // chkHaendlerkontoMehrwertsteuer
            // 
            chkHaendlerkontoMehrwertsteuer.AutoSize = true;
            chkHaendlerkontoMehrwertsteuer.Location = new Point(67, 19);
            chkHaendlerkontoMehrwertsteuer.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006390);
            chkHaendlerkontoMehrwertsteuer.Size = new Size(67, 17);
            chkHaendlerkontoMehrwertsteuer.TabIndex = 0;
            chkHaendlerkontoMehrwertsteuer.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006408);
            chkHaendlerkontoMehrwertsteuer.UseVisualStyleBackColor = true;
            // 
            // chkHaendlerkontoNetto
            // 
            chkHaendlerkontoNetto.AutoSize = true;
            chkHaendlerkontoNetto.Location = new Point(136, 19);
            chkHaendlerkontoNetto.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(785334);
            chkHaendlerkontoNetto.Size = new Size(43, 17);
            chkHaendlerkontoNetto.TabIndex = 0;
            chkHaendlerkontoNetto.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006428);
            chkHaendlerkontoNetto.UseVisualStyleBackColor = true;
            // 
            // chkHaendlerkontoVollerPreis
            // 
            chkHaendlerkontoVollerPreis.AutoSize = true;
            chkHaendlerkontoVollerPreis.Location = new Point(6, 19);
            chkHaendlerkontoVollerPreis.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(785360);
            chkHaendlerkontoVollerPreis.Size = new Size(55, 17);
            chkHaendlerkontoVollerPreis.TabIndex = 0;
            chkHaendlerkontoVollerPreis.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(785378);
            chkHaendlerkontoVollerPreis.UseVisualStyleBackColor = true;
            chkHaendlerkontoVollerPreis.CheckedChanged += chkHaendlerkontoVollerPreis_CheckedChanged;
            // 
            // tlpFrame3
            // 
            tlpFrame3.AutoSize = true;
            tlpFrame3.ColumnCount = 3;
            tlpFrame3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tlpFrame3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tlpFrame3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tlpFrame3.Controls.Add(grpAuswahllieferantKdNr, 1, 0);
            tlpFrame3.Controls.Add(grpAuswahllieferantExKdNr, 0, 0);
            tlpFrame3.Controls.Add(tlpBestellsitzAdresse, 2, 0);
            tlpFrame3.Dock = DockStyle.Fill;
            tlpFrame3.Location = new Point(0, 0);
            tlpFrame3.Margin = new Padding(0);
            tlpFrame3.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(84528);
            tlpFrame3.RowCount = 1;
            tlpFrame3.RowStyles.Add(new RowStyle());
            tlpFrame3.Size = new Size(1582, 301);
            tlpFrame3.TabIndex = 19;
            // 
            // tlpBestellsitzAdresse
            // 
            tlpBestellsitzAdresse.AutoSize = true;
            tlpBestellsitzAdresse.ColumnCount = 1;
            tlpBestellsitzAdresse.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBestellsitzAdresse.Controls.Add(grpBestellsitz, 0, 0);
            tlpBestellsitzAdresse.Controls.Add(grpAdresseLieferant, 0, 1);
            tlpBestellsitzAdresse.Dock = DockStyle.Fill;
            tlpBestellsitzAdresse.Location = new Point(1057, 3);
            tlpBestellsitzAdresse.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1307660);
            tlpBestellsitzAdresse.RowCount = 2;
            tlpBestellsitzAdresse.RowStyles.Add(new RowStyle());
            tlpBestellsitzAdresse.RowStyles.Add(new RowStyle());
            tlpBestellsitzAdresse.Size = new Size(522, 295);
            tlpBestellsitzAdresse.TabIndex = 3;
            // 
            // btnReset
            //
            btnReset.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnReset.BackColor = SystemColors.Control;
            btnReset.ImageAlign = ContentAlignment.BottomLeft;
            btnReset.Location = new Point(26, 25);
            btnReset.MaximumSize = new Size(150, 23);
            btnReset.MinimumSize = new Size(90, 23);
            btnReset.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006440);
            btnReset.Size = new Size(90, 23);
            btnReset.TabIndex = 26;
            btnReset.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1169790);
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += btnReset_Click;
            // 
            // mnuPositionen
            // 
            mnuPositionen.ImageScalingSize = new Size(20, 20);
            mnuPositionen.Items.AddRange(new ToolStripItem[] { mnuPositionen_ExportToBestellvorschlag, volleMengeAlsPaketgroesseToolStripMenuItem, artikelAusLiefernummerLoeschenToolStripMenuItem, alleArtikelcgNeuMarkieren, alleArtikelcgNeuToolStripMenuItem });
            mnuPositionen.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006468);
            mnuPositionen.Size = new Size(509, 114);
            // 
            // mnuPositionen_ExportToBestellvorschlag
            // 
            mnuPositionen_ExportToBestellvorschlag.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006502);
            mnuPositionen_ExportToBestellvorschlag.Size = new Size(508, 22);
            mnuPositionen_ExportToBestellvorschlag.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006524);
            // 
            // volleMengeAlsPaketgroesseToolStripMenuItem
            // 
            volleMengeAlsPaketgroesseToolStripMenuItem.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006564);
            volleMengeAlsPaketgroesseToolStripMenuItem.Size = new Size(508, 22);
            volleMengeAlsPaketgroesseToolStripMenuItem.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006578);
            // 
            // artikelAusLiefernummerLoeschenToolStripMenuItem
            // 
            artikelAusLiefernummerLoeschenToolStripMenuItem.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006636);
            artikelAusLiefernummerLoeschenToolStripMenuItem.Size = new Size(508, 22);
            artikelAusLiefernummerLoeschenToolStripMenuItem.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006654);
            // 
            // alleArtikelcgNeuMarkieren
            // 
            alleArtikelcgNeuMarkieren.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(699042);
            alleArtikelcgNeuMarkieren.Size = new Size(508, 22);
            alleArtikelcgNeuMarkieren.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(699076);
            alleArtikelcgNeuMarkieren.Click += alleArtikelcgNeuMarkieren_Click;
            // 
            // alleArtikelcgNeuToolStripMenuItem
            // 
            alleArtikelcgNeuToolStripMenuItem.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006714);
            alleArtikelcgNeuToolStripMenuItem.Size = new Size(508, 22);
            alleArtikelcgNeuToolStripMenuItem.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1989976);
            alleArtikelcgNeuToolStripMenuItem.Click += alleArtikelcgNeuToolStripMenuItem_Click;
            // 
            // chkPreisNeuBerechnen
            // 
            chkPreisNeuBerechnen.AutoSize = true;
            chkPreisNeuBerechnen.Dock = DockStyle.Fill;
            chkPreisNeuBerechnen.Location = new Point(824, 3);
            chkPreisNeuBerechnen.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006738);
            chkPreisNeuBerechnen.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.Sitzung;
            chkPreisNeuBerechnen.Size = new Size(162, 27);
            chkPreisNeuBerechnen.TabIndex = 13;
            chkPreisNeuBerechnen.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006798);
            toolTip.SetToolTip(chkPreisNeuBerechnen, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2006858));
            chkPreisNeuBerechnen.UncheckOnDisable = false;
            chkPreisNeuBerechnen.UseVisualStyleBackColor = true;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // tlpPositionenToolbar
            // 
            tlpPositionenToolbar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpPositionenToolbar.AutoSize = true;
            tlpPositionenToolbar.ColumnCount = 11;
            tlpPositionenToolbar.ColumnStyles.Add(new ColumnStyle());
            tlpPositionenToolbar.ColumnStyles.Add(new ColumnStyle());
            tlpPositionenToolbar.ColumnStyles.Add(new ColumnStyle());
            tlpPositionenToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.22222F));
            tlpPositionenToolbar.ColumnStyles.Add(new ColumnStyle());
            tlpPositionenToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 44.44444F));
            tlpPositionenToolbar.ColumnStyles.Add(new ColumnStyle());
            tlpPositionenToolbar.ColumnStyles.Add(new ColumnStyle());
            tlpPositionenToolbar.ColumnStyles.Add(new ColumnStyle());
            tlpPositionenToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            tlpPositionenToolbar.ColumnStyles.Add(new ColumnStyle());
            tlpPositionenToolbar.Controls.Add(btnPreviousArtikelDetails, 0, 0);
            tlpPositionenToolbar.Controls.Add(chkSendEmails, 10, 0);
            tlpPositionenToolbar.Controls.Add(btnPreviousArtikel, 1, 0);
            tlpPositionenToolbar.Controls.Add(btnKeineLieferantenArtikelDaten, 8, 0);
            tlpPositionenToolbar.Controls.Add(chkPreisNeuBerechnen, 7, 0);
            tlpPositionenToolbar.Controls.Add(btnNextArtikel, 2, 0);
            tlpPositionenToolbar.Controls.Add(txtLieferantenPassToReport, 5, 0);
            tlpPositionenToolbar.Controls.Add(label35, 4, 0);
            tlpPositionenToolbar.Controls.Add(btnPrint, 6, 0);
            tlpPositionenToolbar.Location = new Point(3, 661);
            tlpPositionenToolbar.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(84438);
            tlpPositionenToolbar.RowCount = 1;
            tlpPositionenToolbar.RowStyles.Add(new RowStyle());
            tlpPositionenToolbar.Size = new Size(1576, 33);
            tlpPositionenToolbar.TabIndex = 28;
            // 
            // tlpFrame2
            // 
            tlpFrame2.ColumnCount = 1;
            tlpFrame2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpFrame2.Controls.Add(lvSuggestedVendor, 0, 2);
            tlpFrame2.Controls.Add(tlpFrame3, 0, 0);
            tlpFrame2.Controls.Add(tlpHeader, 0, 1);
            tlpFrame2.Controls.Add(tlpFooter, 0, 5);
            tlpFrame2.Controls.Add(tlpPositionenToolbar, 0, 3);
            tlpFrame2.Controls.Add(tlpNotizen, 0, 4);
            tlpFrame2.Dock = DockStyle.Fill;
            tlpFrame2.Location = new Point(0, 50);
            tlpFrame2.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2007224);
            tlpFrame2.RowCount = 6;
            tlpFrame2.RowStyles.Add(new RowStyle());
            tlpFrame2.RowStyles.Add(new RowStyle());
            tlpFrame2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpFrame2.RowStyles.Add(new RowStyle());
            tlpFrame2.RowStyles.Add(new RowStyle());
            tlpFrame2.RowStyles.Add(new RowStyle());
            tlpFrame2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpFrame2.Size = new Size(1582, 795);
            tlpFrame2.TabIndex = 29;
            // 
            // lvSuggestedVendor
            // 
            lvSuggestedVendor.AllowColumnReorder = true;
            lvSuggestedVendor.AutoEvents = true;
            lvSuggestedVendor.AutoResizeLastColumn = false;
            lvSuggestedVendor.ContextMenuStrip = mnuPositionen;
            lvSuggestedVendor.DataCountSummary = "";
            lvSuggestedVendor.Dock = DockStyle.Fill;
            lvSuggestedVendor.DontMoveEditControl = false;
            lvSuggestedVendor.DontUseNotEditableRows = false;
            lvSuggestedVendor.EditableCellColor = Color.LightPink;
            lvSuggestedVendor.FilterVerunden = true;
            lvSuggestedVendor.FullRowSelect = true;
            lvSuggestedVendor.GridLines = true;
            lvSuggestedVendor.HeaderImageWidth = 16;
            lvSuggestedVendor.HelpButton = null;
            lvSuggestedVendor.HelpURL = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(506240);
            lvSuggestedVendor.HelpURLMulti = null;
            lvSuggestedVendor.HideSelection = false;
            lvSuggestedVendor.InitalCheckedStatus = true;
            lvSuggestedVendor.ItemHeight = 16;
            lvSuggestedVendor.CYLATROCheckBoxes = false;
            lvSuggestedVendor.cylatroListViewItems = new ListViewItem[0];
            lvSuggestedVendor.cylatroObjectType = null;
            lvSuggestedVendor.ListViewID = 0;
            lvSuggestedVendor.Location = new Point(3, 371);
            lvSuggestedVendor.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1372614);
            lvSuggestedVendor.NotEditableRows = (List<int>)res.GetObject(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1993328));
            lvSuggestedVendor.OptSQL = (List<string>)res.GetObject(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1993388));
            lvSuggestedVendor.RefreshAllowed = true;
            lvSuggestedVendor.SaveButton = null;
            lvSuggestedVendor.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Beide;
            lvSuggestedVendor.ShowEditToolTip = false;
            lvSuggestedVendor.ShowEditToolTipDuration = 2000;
            lvSuggestedVendor.Size = new Size(1576, 284);
            lvSuggestedVendor.SQLFrame = null;
            lvSuggestedVendor.SQLOverFill = (List<string>)res.GetObject(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1993430));
            lvSuggestedVendor.SummaryControl = null;
            lvSuggestedVendor.TabIndex = 29;
            lvSuggestedVendor.ToggleWhiteAndGray = false;
            lvSuggestedVendor.TopConstraintForSqlMode = 0;
            lvSuggestedVendor.UseCompatibleStateImageBehavior = false;
            lvSuggestedVendor.View = View.Details;
            lvSuggestedVendor.VirtualMode = true;
            lvSuggestedVendor.VisibleRows = 60;
            lvSuggestedVendor.SubItemEndEditing += lvSuggestedVendor_SubItemEndEditing;
            lvSuggestedVendor.AfterCylatroSubItemEndEditing += lvSuggestedVendor_AfterCylatroSubItemEndEditing;
            lvSuggestedVendor.SelectedIndexChanged += lvSuggestedVendor_SelectedIndexChanged;
            lvSuggestedVendor.MouseDoubleClick += lvSuggestedVendor_MouseDoubleClick;
            // 
            // tlpHeader
            // 
            tlpHeader.AutoSize = true;
            tlpHeader.ColumnCount = 5;
            tlpHeader.ColumnStyles.Add(new ColumnStyle());
            tlpHeader.ColumnStyles.Add(new ColumnStyle());
            tlpHeader.ColumnStyles.Add(new ColumnStyle());
            tlpHeader.ColumnStyles.Add(new ColumnStyle());
            tlpHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpHeader.Controls.Add(grpDeliverydate, 1, 0);
            tlpHeader.Controls.Add(grpDeliverydateConfirmed, 4, 0);
            tlpHeader.Controls.Add(grpTermineEditable, 3, 0);
            tlpHeader.Controls.Add(grpTermineVorgegeben, 2, 0);
            tlpHeader.Controls.Add(grpLieferantenId, 0, 0);
            tlpHeader.Dock = DockStyle.Fill;
            tlpHeader.Location = new Point(3, 304);
            tlpHeader.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1309756);
            tlpHeader.RowCount = 1;
            tlpHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpHeader.Size = new Size(1576, 61);
            tlpHeader.TabIndex = 1;
            // 
            // grpDeliverydate
            // 
            grpDeliverydate.AutoSize = true;
            grpDeliverydate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            grpDeliverydate.Controls.Add(dtpLfWunschtermin);
            grpDeliverydate.Location = new Point(129, 3);
            grpDeliverydate.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2007246);
            grpDeliverydate.Size = new Size(152, 55);
            grpDeliverydate.TabIndex = 0;
            grpDeliverydate.TabStop = false;
            grpDeliverydate.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(613084);
            // 
            // dtpLfWunschtermin
            // 
            dtpLfWunschtermin.Format = DateTimePickerFormat.Short;
            dtpLfWunschtermin.Location = new Point(6, 16);
            dtpLfWunschtermin.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(697776);
            dtpLfWunschtermin.Size = new Size(140, 20);
            dtpLfWunschtermin.TabIndex = 0;
            // 
            // grpDeliverydateConfirmed
            // 
            grpDeliverydateConfirmed.AutoSize = true;
            grpDeliverydateConfirmed.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            grpDeliverydateConfirmed.Controls.Add(txtDeliverydateConfirmed);
            grpDeliverydateConfirmed.Location = new Point(699, 3);
            grpDeliverydateConfirmed.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1921648);
            grpDeliverydateConfirmed.Size = new Size(200, 55);
            grpDeliverydateConfirmed.TabIndex = 2;
            grpDeliverydateConfirmed.TabStop = false;
            grpDeliverydateConfirmed.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2007276);
            // 
            // txtDeliverydateConfirmed
            // 
            txtDeliverydateConfirmed.Location = new Point(6, 16);
            txtDeliverydateConfirmed.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2007322);
            txtDeliverydateConfirmed.ReadOnly = true;
            txtDeliverydateConfirmed.Size = new Size(188, 20);
            txtDeliverydateConfirmed.TabIndex = 0;
            // 
            // grpTermineEditable
            // 
            grpTermineEditable.AutoSize = true;
            grpTermineEditable.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            grpTermineEditable.Controls.Add(txtTerminGesamt);
            grpTermineEditable.Location = new Point(493, 3);
            grpTermineEditable.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2007342);
            grpTermineEditable.Size = new Size(200, 55);
            grpTermineEditable.TabIndex = 3;
            grpTermineEditable.TabStop = false;
            grpTermineEditable.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(611144);
            // 
            // txtTerminGesamt
            // 
            txtTerminGesamt.Location = new Point(6, 16);
            txtTerminGesamt.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2007382);
            txtTerminGesamt.Size = new Size(188, 20);
            txtTerminGesamt.TabIndex = 0;
            // 
            // grpTermineVorgegeben
            // 
            grpTermineVorgegeben.AutoSize = true;
            grpTermineVorgegeben.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            grpTermineVorgegeben.Controls.Add(txtServerdatum);
            grpTermineVorgegeben.Location = new Point(287, 3);
            grpTermineVorgegeben.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2007424);
            grpTermineVorgegeben.Size = new Size(200, 55);
            grpTermineVorgegeben.TabIndex = 1;
            grpTermineVorgegeben.TabStop = false;
            grpTermineVorgegeben.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2007458);
            // 
            // txtServerdatum
            // 
            txtServerdatum.Location = new Point(6, 16);
            txtServerdatum.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2007502);
            txtServerdatum.ReadOnly = true;
            txtServerdatum.Size = new Size(188, 20);
            txtServerdatum.TabIndex = 0;
            // 
            // grpLieferantenId
            // 
            grpLieferantenId.Controls.Add(txtSupplierNoPassToReport);
            grpLieferantenId.Location = new Point(3, 3);
            grpLieferantenId.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(87570);
            grpLieferantenId.Size = new Size(120, 44);
            grpLieferantenId.TabIndex = 4;
            grpLieferantenId.TabStop = false;
            grpLieferantenId.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(607554);
            // 
            // txtSupplierNoPassToReport
            // 
            txtSupplierNoPassToReport.BackColor = Color.White;
            txtSupplierNoPassToReport.CountDecimalPlaces = 0;
            txtSupplierNoPassToReport.Dock = DockStyle.Fill;
            txtSupplierNoPassToReport.ExecuteSQLOnEmptyEnter = false;
            txtSupplierNoPassToReport.Filter = null;
            txtSupplierNoPassToReport.ForeColor = Color.Black;
            txtSupplierNoPassToReport.initialValue = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2007548);
            txtSupplierNoPassToReport.cylatroListViewEx = null;
            txtSupplierNoPassToReport.Location = new Point(3, 16);
            txtSupplierNoPassToReport.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2007580);
            txtSupplierNoPassToReport.Numeric = false;
            txtSupplierNoPassToReport.OnlyThrowBeforeClicked = false;
            txtSupplierNoPassToReport.Required = false;
            txtSupplierNoPassToReport.Size = new Size(114, 20);
            txtSupplierNoPassToReport.TabIndex = 0;
            txtSupplierNoPassToReport.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2007610);
            txtSupplierNoPassToReport.UseClearBox = true;
            txtSupplierNoPassToReport.ValidateOnBlur = false;
            txtSupplierNoPassToReport.Validation = privaNix.ValidationType.None;
            txtSupplierNoPassToReport.ClearClicked += txtSupplierNoPassToReport_ClearClicked;
            txtSupplierNoPassToReport.KeyDown += txtSupplierNoPassToReport_KeyDown;
            // 
            // tlpFooter
            // 
            tlpFooter.AutoSize = true;
            tlpFooter.ColumnCount = 3;
            tlpFooter.ColumnStyles.Add(new ColumnStyle());
            tlpFooter.ColumnStyles.Add(new ColumnStyle());
            tlpFooter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpFooter.Controls.Add(grpHaendlerkonto, 0, 0);
            tlpFooter.Controls.Add(grpMandant, 1, 0);
            tlpFooter.Controls.Add(pnlFooterOptions, 2, 0);
            tlpFooter.Dock = DockStyle.Fill;
            tlpFooter.Location = new Point(3, 735);
            tlpFooter.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1115938);
            tlpFooter.RowCount = 1;
            tlpFooter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpFooter.Size = new Size(1576, 57);
            tlpFooter.TabIndex = 0;
            // 
            // pnlFooterOptions
            // 
            pnlFooterOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            pnlFooterOptions.Controls.Add(btnUpdate);
            pnlFooterOptions.Controls.Add(btnReset);
            pnlFooterOptions.Controls.Add(chkRedirectProfileLieferantKdNrEx);
            pnlFooterOptions.Location = new Point(1358, 3);
            pnlFooterOptions.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(506224);
            pnlFooterOptions.Size = new Size(215, 51);
            pnlFooterOptions.TabIndex = 30;
            // 
            // ucHeader
            // 
            ucHeader.Dock = DockStyle.Top;
            ucHeader.HeaderDescription = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2007644);
            ucHeader.HeaderTitle = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2007774);
            ucHeader.HotlinkTitle = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(84018);
            ucHeader.HotlinkUrl = null;
            ucHeader.IconImage = Properties.Resources.jtlicon;
            ucHeader.Location = new Point(0, 0);
            ucHeader.Margin = new Padding(4);
            ucHeader.MaximumSize = new Size(4000, 50);
            ucHeader.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(51484);
            ucHeader.Size = new Size(1582, 50);
            ucHeader.TabIndex = 30;
            // 
            // LieferantenBestellungManuellEx
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1582, 845);
            Controls.Add(tlpFrame2);
            Controls.Add(ucHeader);
            MinimumSize = new Size(950, 699);
            Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2007820);
            this.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(52658);
            FormClosed += LieferantenBestellungManuellEx_FormClosed;
            mnuRows.ResumeLayout(false);
            grpBestellsitz.ResumeLayout(false);
            grpBestellsitz.PerformLayout();
            tlpBestellsitzComboBox.ResumeLayout(false);
            grpMandant.ResumeLayout(false);
            grpMandant.PerformLayout();
            tlpNotizen.ResumeLayout(false);
            tlpNotizen.PerformLayout();
            tlpAdresseLieferant.ResumeLayout(false);
            tlpAdresseLieferant.PerformLayout();
            grpAdresseLieferant.ResumeLayout(false);
            grpAdresseLieferant.PerformLayout();
            grpAuswahllieferantExKdNr.ResumeLayout(false);
            grpAuswahllieferantExKdNr.PerformLayout();
            tlpLeftTopEx.ResumeLayout(false);
            tlpLeftTopEx.PerformLayout();
            grpAuswahllieferantKdNr.ResumeLayout(false);
            grpAuswahllieferantKdNr.PerformLayout();
            tlpAuswahllieferantKdNr.ResumeLayout(false);
            tlpAuswahllieferantKdNr.PerformLayout();
            tlpLagername.ResumeLayout(false);
            tlpLagername.PerformLayout();
            grpAuswahllieferantSuchkrit.ResumeLayout(false);
            grpAuswahllieferantSuchkrit.PerformLayout();
            tlpBestellsitzSuchkrit.ResumeLayout(false);
            tlpBestellsitzSuchkrit.PerformLayout();
            grpHaendlerkonto.ResumeLayout(false);
            grpHaendlerkonto.PerformLayout();
            tlpFrame3.ResumeLayout(false);
            tlpFrame3.PerformLayout();
            tlpBestellsitzAdresse.ResumeLayout(false);
            tlpBestellsitzAdresse.PerformLayout();
            mnuPositionen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(errorProvider)).EndInit();
            tlpPositionenToolbar.ResumeLayout(false);
            tlpPositionenToolbar.PerformLayout();
            tlpFrame2.ResumeLayout(false);
            tlpFrame2.PerformLayout();
            tlpHeader.ResumeLayout(false);
            tlpHeader.PerformLayout();
            grpDeliverydate.ResumeLayout(false);
            grpDeliverydateConfirmed.ResumeLayout(false);
            grpDeliverydateConfirmed.PerformLayout();
            grpTermineEditable.ResumeLayout(false);
            grpTermineEditable.PerformLayout();
            grpTermineVorgegeben.ResumeLayout(false);
            grpTermineVorgegeben.PerformLayout();
            grpLieferantenId.ResumeLayout(false);
            grpLieferantenId.PerformLayout();
            tlpFooter.ResumeLayout(false);
            pnlFooterOptions.ResumeLayout(false);
            pnlFooterOptions.PerformLayout();
            ResumeLayout(false);
        }
    }
}
