namespace melveFen.Forms.Versand.Lieferschein
{
    partial class LieferscheinDropShippingBestellung
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LieferscheinDropShippingBestellung));
            this.dialogHeader = new privaNix.cylatroDialogHeader();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.dialogFooter = new privaNix.cylatroDialogFooter();
            this.tableLayoutAdressen = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxLieferant = new System.Windows.Forms.GroupBox();
            this.cboVersandart = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.lblLieferantLand = new System.Windows.Forms.Label();
            this.lblLieferantLandCaption = new System.Windows.Forms.Label();
            this.lblVersandartCaption = new System.Windows.Forms.Label();
            this.lblLieferantFax = new System.Windows.Forms.Label();
            this.lblLieferantFaxCaption = new System.Windows.Forms.Label();
            this.lblLieferantTelefon = new System.Windows.Forms.Label();
            this.lblLieferantPlzOrt = new System.Windows.Forms.Label();
            this.lblLieferantStrasse = new System.Windows.Forms.Label();
            this.lblLieferantTelefonCaption = new System.Windows.Forms.Label();
            this.lblLieferantPlzOrtCaption = new System.Windows.Forms.Label();
            this.lblLieferantFirma = new System.Windows.Forms.Label();
            this.lblLieferantStrasseCaption = new System.Windows.Forms.Label();
            this.lblLieferantFirmaCaption = new System.Windows.Forms.Label();
            this.groupBoxKunde = new System.Windows.Forms.GroupBox();
            this.lblKundeFirma = new System.Windows.Forms.Label();
            this.lblKundeFirmaCaption = new System.Windows.Forms.Label();
            this.lblKundeLand = new System.Windows.Forms.Label();
            this.lblKundeLandCaption = new System.Windows.Forms.Label();
            this.lblKundeTelefon = new System.Windows.Forms.Label();
            this.lblKundeNameCaption = new System.Windows.Forms.Label();
            this.lblKundePlzOrt = new System.Windows.Forms.Label();
            this.lblKundeStrasseCaption = new System.Windows.Forms.Label();
            this.lblKundeStrasse = new System.Windows.Forms.Label();
            this.lblKundeName = new System.Windows.Forms.Label();
            this.lblKundeTelefonCaption = new System.Windows.Forms.Label();
            this.lblKundePlzOrtCaption = new System.Windows.Forms.Label();
            this.panelPositionen = new System.Windows.Forms.Panel();
            this.listViewPositionen = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.panelSumme = new System.Windows.Forms.Panel();
            this.lblSumme = new privaNix.cylatroLabel();
            this.tableLayoutAusgabe = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxRechnung = new System.Windows.Forms.GroupBox();
            this.tableLayoutRechnung = new System.Windows.Forms.TableLayoutPanel();
            this.chkRechnungEmail = new privaNix.cylatroCheckBox();
            this.chkRechnungDrucken = new privaNix.cylatroCheckBox();
            this.chkRechnungFax = new privaNix.cylatroCheckBox();
            this.cboRechnungVorlage = new System.Windows.Forms.ComboBox();
            this.lblRechnungVorlage = new System.Windows.Forms.Label();
            this.groupBoxBestellung = new System.Windows.Forms.GroupBox();
            this.tableLayoutBestellung = new System.Windows.Forms.TableLayoutPanel();
            this.lblBestellungVorlage = new System.Windows.Forms.Label();
            this.chkBestellungFax = new privaNix.cylatroCheckBox();
            this.chkBestellungEmail = new privaNix.cylatroCheckBox();
            this.cboBestellungVorlage = new System.Windows.Forms.ComboBox();
            this.chkBestellungDrucken = new privaNix.cylatroCheckBox();
            this.groupBoxLieferschein = new System.Windows.Forms.GroupBox();
            this.tableLayoutLieferschein = new System.Windows.Forms.TableLayoutPanel();
            this.lblLieferscheinVorlage = new System.Windows.Forms.Label();
            this.chkLieferscheinEmail = new privaNix.cylatroCheckBox();
            this.cboLieferscheinVorlage = new System.Windows.Forms.ComboBox();
            this.chkLieferscheinFax = new privaNix.cylatroCheckBox();
            this.chkLieferscheinDrucken = new privaNix.cylatroCheckBox();
            this.lblLieferscheinEmailHinweis = new System.Windows.Forms.Label();
            this.flowLayoutRechnungErstellen = new System.Windows.Forms.FlowLayoutPanel();
            this.chkRechnungErstellen = new privaNix.cylatroCheckBox();
            this.lblRechnungVorhanden = new System.Windows.Forms.Label();
            this.tableLayoutMain.SuspendLayout();
            this.tableLayoutAdressen.SuspendLayout();
            this.groupBoxLieferant.SuspendLayout();
            this.groupBoxKunde.SuspendLayout();
            this.panelPositionen.SuspendLayout();
            this.panelSumme.SuspendLayout();
            this.tableLayoutAusgabe.SuspendLayout();
            this.groupBoxRechnung.SuspendLayout();
            this.tableLayoutRechnung.SuspendLayout();
            this.groupBoxBestellung.SuspendLayout();
            this.tableLayoutBestellung.SuspendLayout();
            this.groupBoxLieferschein.SuspendLayout();
            this.tableLayoutLieferschein.SuspendLayout();
            this.flowLayoutRechnungErstellen.SuspendLayout();
            this.SuspendLayout();
            // 
            // dialogHeader
            // 
            this.dialogHeader.BackColor = System.Drawing.Color.White;
            this.dialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.dialogHeader.HelpImage = null;
            this.dialogHeader.HelpText = "";
            this.dialogHeader.HelpUrl = "";
            this.dialogHeader.Location = new System.Drawing.Point(0, 0);
            this.dialogHeader.Margin = new System.Windows.Forms.Padding(0);
            this.dialogHeader.Name = "dialogHeader";
            this.dialogHeader.Size = new System.Drawing.Size(1008, 50);
            this.dialogHeader.TabIndex = 0;
            this.dialogHeader.TextImage = ((System.Drawing.Image)(resources.GetObject("dialogHeader.TextImage")));
            this.dialogHeader.TextResourceName = "";
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Controls.Add(this.dialogFooter, 0, 4);
            this.tableLayoutMain.Controls.Add(this.tableLayoutAdressen, 0, 0);
            this.tableLayoutMain.Controls.Add(this.panelPositionen, 0, 1);
            this.tableLayoutMain.Controls.Add(this.panelSumme, 0, 2);
            this.tableLayoutMain.Controls.Add(this.tableLayoutAusgabe, 0, 3);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 50);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 5;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutMain.Size = new System.Drawing.Size(1008, 504);
            this.tableLayoutMain.TabIndex = 2;
            // 
            // dialogFooter
            // 
            this.dialogFooter.BackColor = System.Drawing.SystemColors.Control;
            this.dialogFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("dialogFooter.Buttons"))));
            this.dialogFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("dialogFooter.Buttons1"))));
            this.dialogFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogFooter.Location = new System.Drawing.Point(3, 468);
            this.dialogFooter.Name = "dialogFooter";
            this.dialogFooter.Size = new System.Drawing.Size(1002, 33);
            this.dialogFooter.TabIndex = 3;
            this.dialogFooter.ClickedOK += new System.EventHandler(this.OkClicked);
            this.dialogFooter.ClickedClose += new System.EventHandler(this.CloseClicked);
            // 
            // tableLayoutAdressen
            // 
            this.tableLayoutAdressen.ColumnCount = 2;
            this.tableLayoutAdressen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutAdressen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutAdressen.Controls.Add(this.groupBoxLieferant, 0, 0);
            this.tableLayoutAdressen.Controls.Add(this.groupBoxKunde, 1, 0);
            this.tableLayoutAdressen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutAdressen.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutAdressen.Name = "tableLayoutAdressen";
            this.tableLayoutAdressen.RowCount = 1;
            this.tableLayoutAdressen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutAdressen.Size = new System.Drawing.Size(1002, 154);
            this.tableLayoutAdressen.TabIndex = 0;
            // 
            // groupBoxLieferant
            // 
            this.groupBoxLieferant.Controls.Add(this.cboVersandart);
            this.groupBoxLieferant.Controls.Add(this.lblLieferantLand);
            this.groupBoxLieferant.Controls.Add(this.lblLieferantLandCaption);
            this.groupBoxLieferant.Controls.Add(this.lblVersandartCaption);
            this.groupBoxLieferant.Controls.Add(this.lblLieferantFax);
            this.groupBoxLieferant.Controls.Add(this.lblLieferantFaxCaption);
            this.groupBoxLieferant.Controls.Add(this.lblLieferantTelefon);
            this.groupBoxLieferant.Controls.Add(this.lblLieferantPlzOrt);
            this.groupBoxLieferant.Controls.Add(this.lblLieferantStrasse);
            this.groupBoxLieferant.Controls.Add(this.lblLieferantTelefonCaption);
            this.groupBoxLieferant.Controls.Add(this.lblLieferantPlzOrtCaption);
            this.groupBoxLieferant.Controls.Add(this.lblLieferantFirma);
            this.groupBoxLieferant.Controls.Add(this.lblLieferantStrasseCaption);
            this.groupBoxLieferant.Controls.Add(this.lblLieferantFirmaCaption);
            this.groupBoxLieferant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxLieferant.Location = new System.Drawing.Point(3, 3);
            this.groupBoxLieferant.Name = "groupBoxLieferant";
            this.groupBoxLieferant.Size = new System.Drawing.Size(495, 148);
            this.groupBoxLieferant.TabIndex = 0;
            this.groupBoxLieferant.TabStop = false;
            // 
            // cboVersandart
            // 
            this.cboVersandart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboVersandart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVersandart.Enabled = false;
            this.cboVersandart.FormattingEnabled = true;
            this.cboVersandart.ItemHeight = 17;
            this.cboVersandart.ListViewEx = null;
            this.cboVersandart.Location = new System.Drawing.Point(74, 117);
            this.cboVersandart.Name = "cboVersandart";
            this.cboVersandart.Size = new System.Drawing.Size(298, 23);
            this.cboVersandart.TabIndex = 15;
            // 
            // lblLieferantLand
            // 
            this.lblLieferantLand.AutoSize = true;
            this.lblLieferantLand.Location = new System.Drawing.Point(71, 80);
            this.lblLieferantLand.Name = "lblLieferantLand";
            this.lblLieferantLand.Size = new System.Drawing.Size(101, 13);
            this.lblLieferantLand.TabIndex = 6;
            // 
            // lblLieferantLandCaption
            // 
            this.lblLieferantLandCaption.AutoSize = true;
            this.lblLieferantLandCaption.Location = new System.Drawing.Point(18, 80);
            this.lblLieferantLandCaption.Name = "lblLieferantLandCaption";
            this.lblLieferantLandCaption.Size = new System.Drawing.Size(34, 13);
            this.lblLieferantLandCaption.TabIndex = 5;
            // 
            // lblVersandartCaption
            // 
            this.lblVersandartCaption.AutoSize = true;
            this.lblVersandartCaption.Location = new System.Drawing.Point(13, 120);
            this.lblVersandartCaption.Name = "lblVersandartCaption";
            this.lblVersandartCaption.Size = new System.Drawing.Size(39, 13);
            this.lblVersandartCaption.TabIndex = 3;
            // 
            // lblLieferantFax
            // 
            this.lblLieferantFax.AutoSize = true;
            this.lblLieferantFax.Location = new System.Drawing.Point(71, 100);
            this.lblLieferantFax.Name = "lblLieferantFax";
            this.lblLieferantFax.Size = new System.Drawing.Size(94, 13);
            this.lblLieferantFax.TabIndex = 2;
            // 
            // lblLieferantFaxCaption
            // 
            this.lblLieferantFaxCaption.AutoSize = true;
            this.lblLieferantFaxCaption.Location = new System.Drawing.Point(25, 100);
            this.lblLieferantFaxCaption.Name = "lblLieferantFaxCaption";
            this.lblLieferantFaxCaption.Size = new System.Drawing.Size(27, 13);
            this.lblLieferantFaxCaption.TabIndex = 1;
            // 
            // lblLieferantTelefon
            // 
            this.lblLieferantTelefon.AutoSize = true;
            this.lblLieferantTelefon.Location = new System.Drawing.Point(280, 100);
            this.lblLieferantTelefon.Name = "lblLieferantTelefon";
            this.lblLieferantTelefon.Size = new System.Drawing.Size(92, 13);
            this.lblLieferantTelefon.TabIndex = 0;
            // 
            // lblLieferantPlzOrt
            // 
            this.lblLieferantPlzOrt.AutoSize = true;
            this.lblLieferantPlzOrt.Location = new System.Drawing.Point(71, 60);
            this.lblLieferantPlzOrt.Name = "lblLieferantPlzOrt";
            this.lblLieferantPlzOrt.Size = new System.Drawing.Size(91, 13);
            this.lblLieferantPlzOrt.TabIndex = 0;
            // 
            // lblLieferantStrasse
            // 
            this.lblLieferantStrasse.AutoSize = true;
            this.lblLieferantStrasse.Location = new System.Drawing.Point(71, 40);
            this.lblLieferantStrasse.Name = "lblLieferantStrasse";
            this.lblLieferantStrasse.Size = new System.Drawing.Size(112, 13);
            this.lblLieferantStrasse.TabIndex = 0;
            // 
            // lblLieferantTelefonCaption
            // 
            this.lblLieferantTelefonCaption.AutoSize = true;
            this.lblLieferantTelefonCaption.Location = new System.Drawing.Point(215, 100);
            this.lblLieferantTelefonCaption.Name = "lblLieferantTelefonCaption";
            this.lblLieferantTelefonCaption.Size = new System.Drawing.Size(46, 13);
            this.lblLieferantTelefonCaption.TabIndex = 0;
            // 
            // lblLieferantPlzOrtCaption
            // 
            this.lblLieferantPlzOrtCaption.AutoSize = true;
            this.lblLieferantPlzOrtCaption.Location = new System.Drawing.Point(28, 60);
            this.lblLieferantPlzOrtCaption.Name = "lblLieferantPlzOrtCaption";
            this.lblLieferantPlzOrtCaption.Size = new System.Drawing.Size(24, 13);
            this.lblLieferantPlzOrtCaption.TabIndex = 0;
            // 
            // lblLieferantFirma
            // 
            this.lblLieferantFirma.AutoSize = true;
            this.lblLieferantFirma.Location = new System.Drawing.Point(71, 20);
            this.lblLieferantFirma.Name = "lblLieferantFirma";
            this.lblLieferantFirma.Size = new System.Drawing.Size(105, 13);
            this.lblLieferantFirma.TabIndex = 0;
            // 
            // lblLieferantStrasseCaption
            // 
            this.lblLieferantStrasseCaption.AutoSize = true;
            this.lblLieferantStrasseCaption.Location = new System.Drawing.Point(11, 40);
            this.lblLieferantStrasseCaption.Name = "lblLieferantStrasseCaption";
            this.lblLieferantStrasseCaption.Size = new System.Drawing.Size(41, 13);
            this.lblLieferantStrasseCaption.TabIndex = 0;
            // 
            // lblLieferantFirmaCaption
            // 
            this.lblLieferantFirmaCaption.AutoSize = true;
            this.lblLieferantFirmaCaption.Location = new System.Drawing.Point(14, 20);
            this.lblLieferantFirmaCaption.Name = "lblLieferantFirmaCaption";
            this.lblLieferantFirmaCaption.Size = new System.Drawing.Size(38, 13);
            this.lblLieferantFirmaCaption.TabIndex = 0;
            // 
            // groupBoxKunde
            // 
            this.groupBoxKunde.Controls.Add(this.lblKundeFirma);
            this.groupBoxKunde.Controls.Add(this.lblKundeFirmaCaption);
            this.groupBoxKunde.Controls.Add(this.lblKundeLand);
            this.groupBoxKunde.Controls.Add(this.lblKundeLandCaption);
            this.groupBoxKunde.Controls.Add(this.lblKundeTelefon);
            this.groupBoxKunde.Controls.Add(this.lblKundeNameCaption);
            this.groupBoxKunde.Controls.Add(this.lblKundePlzOrt);
            this.groupBoxKunde.Controls.Add(this.lblKundeStrasseCaption);
            this.groupBoxKunde.Controls.Add(this.lblKundeStrasse);
            this.groupBoxKunde.Controls.Add(this.lblKundeName);
            this.groupBoxKunde.Controls.Add(this.lblKundeTelefonCaption);
            this.groupBoxKunde.Controls.Add(this.lblKundePlzOrtCaption);
            this.groupBoxKunde.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxKunde.Location = new System.Drawing.Point(504, 3);
            this.groupBoxKunde.Name = "groupBoxKunde";
            this.groupBoxKunde.Size = new System.Drawing.Size(495, 148);
            this.groupBoxKunde.TabIndex = 1;
            this.groupBoxKunde.TabStop = false;
            // 
            // lblKundeFirma
            // 
            this.lblKundeFirma.AutoSize = true;
            this.lblKundeFirma.Location = new System.Drawing.Point(74, 120);
            this.lblKundeFirma.Name = "lblKundeFirma";
            this.lblKundeFirma.Size = new System.Drawing.Size(41, 13);
            this.lblKundeFirma.TabIndex = 8;
            // 
            // lblKundeFirmaCaption
            // 
            this.lblKundeFirmaCaption.AutoSize = true;
            this.lblKundeFirmaCaption.Location = new System.Drawing.Point(20, 120);
            this.lblKundeFirmaCaption.Name = "lblKundeFirmaCaption";
            this.lblKundeFirmaCaption.Size = new System.Drawing.Size(35, 13);
            this.lblKundeFirmaCaption.TabIndex = 7;
            // 
            // lblKundeLand
            // 
            this.lblKundeLand.AutoSize = true;
            this.lblKundeLand.Location = new System.Drawing.Point(74, 80);
            this.lblKundeLand.Name = "lblKundeLand";
            this.lblKundeLand.Size = new System.Drawing.Size(91, 13);
            this.lblKundeLand.TabIndex = 6;
            // 
            // lblKundeLandCaption
            // 
            this.lblKundeLandCaption.AutoSize = true;
            this.lblKundeLandCaption.Location = new System.Drawing.Point(21, 80);
            this.lblKundeLandCaption.Name = "lblKundeLandCaption";
            this.lblKundeLandCaption.Size = new System.Drawing.Size(34, 13);
            this.lblKundeLandCaption.TabIndex = 5;
            // 
            // lblKundeTelefon
            // 
            this.lblKundeTelefon.AutoSize = true;
            this.lblKundeTelefon.Location = new System.Drawing.Point(74, 100);
            this.lblKundeTelefon.Name = "lblKundeTelefon";
            this.lblKundeTelefon.Size = new System.Drawing.Size(82, 13);
            this.lblKundeTelefon.TabIndex = 0;
            // 
            // lblKundeNameCaption
            // 
            this.lblKundeNameCaption.AutoSize = true;
            this.lblKundeNameCaption.Location = new System.Drawing.Point(17, 20);
            this.lblKundeNameCaption.Name = "lblKundeNameCaption";
            this.lblKundeNameCaption.Size = new System.Drawing.Size(38, 13);
            this.lblKundeNameCaption.TabIndex = 0;
            // 
            // lblKundePlzOrt
            // 
            this.lblKundePlzOrt.AutoSize = true;
            this.lblKundePlzOrt.Location = new System.Drawing.Point(74, 60);
            this.lblKundePlzOrt.Name = "lblKundePlzOrt";
            this.lblKundePlzOrt.Size = new System.Drawing.Size(81, 13);
            this.lblKundePlzOrt.TabIndex = 0;
            // 
            // lblKundeStrasseCaption
            // 
            this.lblKundeStrasseCaption.AutoSize = true;
            this.lblKundeStrasseCaption.Location = new System.Drawing.Point(14, 40);
            this.lblKundeStrasseCaption.Name = "lblKundeStrasseCaption";
            this.lblKundeStrasseCaption.Size = new System.Drawing.Size(41, 13);
            this.lblKundeStrasseCaption.TabIndex = 0;
            // 
            // lblKundeStrasse
            // 
            this.lblKundeStrasse.AutoSize = true;
            this.lblKundeStrasse.Location = new System.Drawing.Point(74, 40);
            this.lblKundeStrasse.Name = "lblKundeStrasse";
            this.lblKundeStrasse.Size = new System.Drawing.Size(102, 13);
            this.lblKundeStrasse.TabIndex = 0;
            // 
            // lblKundeName
            // 
            this.lblKundeName.AutoSize = true;
            this.lblKundeName.Location = new System.Drawing.Point(74, 20);
            this.lblKundeName.Name = "lblKundeName";
            this.lblKundeName.Size = new System.Drawing.Size(95, 13);
            this.lblKundeName.TabIndex = 0;
            // 
            // lblKundeTelefonCaption
            // 
            this.lblKundeTelefonCaption.AutoSize = true;
            this.lblKundeTelefonCaption.Location = new System.Drawing.Point(9, 100);
            this.lblKundeTelefonCaption.Name = "lblKundeTelefonCaption";
            this.lblKundeTelefonCaption.Size = new System.Drawing.Size(46, 13);
            this.lblKundeTelefonCaption.TabIndex = 0;
            // 
            // lblKundePlzOrtCaption
            // 
            this.lblKundePlzOrtCaption.AutoSize = true;
            this.lblKundePlzOrtCaption.Location = new System.Drawing.Point(31, 60);
            this.lblKundePlzOrtCaption.Name = "lblKundePlzOrtCaption";
            this.lblKundePlzOrtCaption.Size = new System.Drawing.Size(24, 13);
            this.lblKundePlzOrtCaption.TabIndex = 0;
            // 
            // panelPositionen
            // 
            this.panelPositionen.Controls.Add(this.listViewPositionen);
            this.panelPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPositionen.Location = new System.Drawing.Point(6, 166);
            this.panelPositionen.Margin = new System.Windows.Forms.Padding(6);
            this.panelPositionen.Name = "panelPositionen";
            this.panelPositionen.Size = new System.Drawing.Size(996, 106);
            this.panelPositionen.TabIndex = 1;
            // 
            // listViewPositionen
            // 
            this.listViewPositionen.AllowColumnReorder = true;
            this.listViewPositionen.AutoEvents = true;
            this.listViewPositionen.AutoResizeLastColumn = false;
            this.listViewPositionen.CheckBoxes = true;
            this.listViewPositionen.DataCountSummary = "";
            this.listViewPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPositionen.DontMoveEditControl = false;
            this.listViewPositionen.DontUseNotEditableRows = false;
            this.listViewPositionen.EditableCellColor = System.Drawing.Color.LightPink;
            this.listViewPositionen.FilterVerunden = true;
            this.listViewPositionen.FullRowSelect = true;
            this.listViewPositionen.GridLines = true;
            this.listViewPositionen.HeaderImageWidth = 16;
            this.listViewPositionen.HelpButton = null;
            this.listViewPositionen.HelpURLMulti = null;
            this.listViewPositionen.HideSelection = false;
            this.listViewPositionen.InitalCheckedStatus = true;
            this.listViewPositionen.ItemHeight = 16;
            this.listViewPositionen.CYLATROCheckBoxes = false;
            this.listViewPositionen.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.listViewPositionen.cylatroObjectType = null;
            this.listViewPositionen.ListViewID = 0;
            this.listViewPositionen.Location = new System.Drawing.Point(0, 0);
            this.listViewPositionen.MultiSelect = false;
            this.listViewPositionen.Name = "listViewPositionen";
            this.listViewPositionen.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("listViewPositionen.NotEditableRows")));
            this.listViewPositionen.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("listViewPositionen.OptSQL")));
            this.listViewPositionen.RefreshAllowed = true;
            this.listViewPositionen.SaveButton = null;
            this.listViewPositionen.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.listViewPositionen.ShowEditToolTip = false;
            this.listViewPositionen.ShowEditToolTipDuration = 2000;
            this.listViewPositionen.Size = new System.Drawing.Size(996, 106);
            this.listViewPositionen.SQLFrame = null;
            this.listViewPositionen.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("listViewPositionen.SQLOverFill")));
            this.listViewPositionen.SummaryControl = null;
            this.listViewPositionen.TabIndex = 0;
            this.listViewPositionen.ToggleWhiteAndGray = false;
            this.listViewPositionen.UseCompatibleStateImageBehavior = false;
            this.listViewPositionen.View = System.Windows.Forms.View.Details;
            this.listViewPositionen.VirtualMode = true;
            this.listViewPositionen.VisibleRows = 60;
            this.listViewPositionen.SubItemBeginEditing += new talteNor.cylatroListViewEx.cylatroSubItemEventHandler(this.ChangeAmount_Editing);
            this.listViewPositionen.SubItemEndEditing += new talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.listViewPositionen_SubItemEndEditing);
            // 
            // panelSumme
            // 
            this.panelSumme.Controls.Add(this.lblSumme);
            this.panelSumme.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSumme.Location = new System.Drawing.Point(3, 281);
            this.panelSumme.Name = "panelSumme";
            this.panelSumme.Size = new System.Drawing.Size(1002, 16);
            this.panelSumme.TabIndex = 2;
            // 
            // lblSumme
            // 
            this.lblSumme.BorderColor = System.Drawing.Color.Transparent;
            this.lblSumme.BorderWidth = 0;
            this.lblSumme.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSumme.ForeColor = System.Drawing.Color.Black;
            this.lblSumme.FromColor = System.Drawing.Color.Transparent;
            this.lblSumme.Location = new System.Drawing.Point(0, 0);
            this.lblSumme.Name = "lblSumme";
            this.lblSumme.OrangeBox = false;
            this.lblSumme.Size = new System.Drawing.Size(1002, 16);
            this.lblSumme.TabIndex = 0;
            this.lblSumme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSumme.ToColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutAusgabe
            // 
            this.tableLayoutAusgabe.AutoSize = true;
            this.tableLayoutAusgabe.ColumnCount = 3;
            this.tableLayoutAusgabe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
            this.tableLayoutAusgabe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutAusgabe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutAusgabe.Controls.Add(this.groupBoxRechnung, 0, 1);
            this.tableLayoutAusgabe.Controls.Add(this.groupBoxBestellung, 1, 1);
            this.tableLayoutAusgabe.Controls.Add(this.groupBoxLieferschein, 2, 1);
            this.tableLayoutAusgabe.Controls.Add(this.flowLayoutRechnungErstellen, 0, 0);
            this.tableLayoutAusgabe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutAusgabe.Location = new System.Drawing.Point(3, 303);
            this.tableLayoutAusgabe.Name = "tableLayoutAusgabe";
            this.tableLayoutAusgabe.RowCount = 2;
            this.tableLayoutAusgabe.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutAusgabe.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutAusgabe.Size = new System.Drawing.Size(1002, 159);
            this.tableLayoutAusgabe.TabIndex = 4;
            // 
            // groupBoxRechnung
            // 
            this.groupBoxRechnung.AutoSize = true;
            this.groupBoxRechnung.Controls.Add(this.tableLayoutRechnung);
            this.groupBoxRechnung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxRechnung.Location = new System.Drawing.Point(3, 45);
            this.groupBoxRechnung.Name = "groupBoxRechnung";
            this.groupBoxRechnung.Size = new System.Drawing.Size(327, 111);
            this.groupBoxRechnung.TabIndex = 3;
            this.groupBoxRechnung.TabStop = false;
            // 
            // tableLayoutRechnung
            // 
            this.tableLayoutRechnung.ColumnCount = 3;
            this.tableLayoutRechnung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutRechnung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutRechnung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutRechnung.Controls.Add(this.chkRechnungEmail, 0, 0);
            this.tableLayoutRechnung.Controls.Add(this.chkRechnungDrucken, 1, 0);
            this.tableLayoutRechnung.Controls.Add(this.chkRechnungFax, 2, 0);
            this.tableLayoutRechnung.Controls.Add(this.cboRechnungVorlage, 1, 1);
            this.tableLayoutRechnung.Controls.Add(this.lblRechnungVorlage, 0, 1);
            this.tableLayoutRechnung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutRechnung.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutRechnung.Name = "tableLayoutRechnung";
            this.tableLayoutRechnung.RowCount = 3;
            this.tableLayoutRechnung.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutRechnung.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutRechnung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutRechnung.Size = new System.Drawing.Size(321, 92);
            this.tableLayoutRechnung.TabIndex = 0;
            // 
            // chkRechnungEmail
            // 
            this.chkRechnungEmail.AutoSize = true;
            this.chkRechnungEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkRechnungEmail.Location = new System.Drawing.Point(3, 1);
            this.chkRechnungEmail.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.chkRechnungEmail.Name = "chkRechnungEmail";
            this.chkRechnungEmail.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.None;
            this.chkRechnungEmail.Size = new System.Drawing.Size(66, 21);
            this.chkRechnungEmail.TabIndex = 1;
            this.chkRechnungEmail.UncheckOnDisable = true;
            this.chkRechnungEmail.UseVisualStyleBackColor = true;
            this.chkRechnungEmail.CheckedChanged += new System.EventHandler(this.PrintOrderChange);
            // 
            // chkRechnungDrucken
            // 
            this.chkRechnungDrucken.AutoSize = true;
            this.chkRechnungDrucken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkRechnungDrucken.Location = new System.Drawing.Point(75, 3);
            this.chkRechnungDrucken.Name = "chkRechnungDrucken";
            this.chkRechnungDrucken.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.None;
            this.chkRechnungDrucken.Size = new System.Drawing.Size(67, 17);
            this.chkRechnungDrucken.TabIndex = 0;
            this.chkRechnungDrucken.UncheckOnDisable = true;
            this.chkRechnungDrucken.UseVisualStyleBackColor = true;
            this.chkRechnungDrucken.CheckedChanged += new System.EventHandler(this.PrintInvoiceChange);
            // 
            // chkRechnungFax
            // 
            this.chkRechnungFax.AutoSize = true;
            this.chkRechnungFax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkRechnungFax.Location = new System.Drawing.Point(148, 3);
            this.chkRechnungFax.Name = "chkRechnungFax";
            this.chkRechnungFax.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.None;
            this.chkRechnungFax.Size = new System.Drawing.Size(170, 17);
            this.chkRechnungFax.TabIndex = 0;
            this.chkRechnungFax.UncheckOnDisable = true;
            this.chkRechnungFax.UseVisualStyleBackColor = true;
            this.chkRechnungFax.CheckedChanged += new System.EventHandler(this.PrintDelieveryChange);
            // 
            // cboRechnungVorlage
            // 
            this.tableLayoutRechnung.SetColumnSpan(this.cboRechnungVorlage, 2);
            this.cboRechnungVorlage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboRechnungVorlage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRechnungVorlage.FormattingEnabled = true;
            this.cboRechnungVorlage.Location = new System.Drawing.Point(75, 26);
            this.cboRechnungVorlage.Name = "cboRechnungVorlage";
            this.cboRechnungVorlage.Size = new System.Drawing.Size(243, 21);
            this.cboRechnungVorlage.TabIndex = 3;
            // 
            // lblRechnungVorlage
            // 
            this.lblRechnungVorlage.AutoSize = true;
            this.lblRechnungVorlage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRechnungVorlage.Location = new System.Drawing.Point(3, 23);
            this.lblRechnungVorlage.Name = "lblRechnungVorlage";
            this.lblRechnungVorlage.Size = new System.Drawing.Size(66, 27);
            this.lblRechnungVorlage.TabIndex = 4;
            this.lblRechnungVorlage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxBestellung
            // 
            this.groupBoxBestellung.AutoSize = true;
            this.groupBoxBestellung.Controls.Add(this.tableLayoutBestellung);
            this.groupBoxBestellung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBestellung.Location = new System.Drawing.Point(336, 45);
            this.groupBoxBestellung.Name = "groupBoxBestellung";
            this.groupBoxBestellung.Size = new System.Drawing.Size(328, 111);
            this.groupBoxBestellung.TabIndex = 4;
            this.groupBoxBestellung.TabStop = false;
            // 
            // tableLayoutBestellung
            // 
            this.tableLayoutBestellung.AutoSize = true;
            this.tableLayoutBestellung.ColumnCount = 3;
            this.tableLayoutBestellung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutBestellung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutBestellung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutBestellung.Controls.Add(this.lblBestellungVorlage, 0, 1);
            this.tableLayoutBestellung.Controls.Add(this.chkBestellungFax, 2, 0);
            this.tableLayoutBestellung.Controls.Add(this.chkBestellungEmail, 0, 0);
            this.tableLayoutBestellung.Controls.Add(this.cboBestellungVorlage, 1, 1);
            this.tableLayoutBestellung.Controls.Add(this.chkBestellungDrucken, 1, 0);
            this.tableLayoutBestellung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutBestellung.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutBestellung.Name = "tableLayoutBestellung";
            this.tableLayoutBestellung.RowCount = 3;
            this.tableLayoutBestellung.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutBestellung.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutBestellung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutBestellung.Size = new System.Drawing.Size(322, 92);
            this.tableLayoutBestellung.TabIndex = 0;
            // 
            // lblBestellungVorlage
            // 
            this.lblBestellungVorlage.AutoSize = true;
            this.lblBestellungVorlage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBestellungVorlage.Location = new System.Drawing.Point(3, 23);
            this.lblBestellungVorlage.Name = "lblBestellungVorlage";
            this.lblBestellungVorlage.Size = new System.Drawing.Size(66, 27);
            this.lblBestellungVorlage.TabIndex = 5;
            this.lblBestellungVorlage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkBestellungFax
            // 
            this.chkBestellungFax.AutoSize = true;
            this.chkBestellungFax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkBestellungFax.Location = new System.Drawing.Point(148, 3);
            this.chkBestellungFax.Name = "chkBestellungFax";
            this.chkBestellungFax.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.None;
            this.chkBestellungFax.Size = new System.Drawing.Size(171, 17);
            this.chkBestellungFax.TabIndex = 1;
            this.chkBestellungFax.UncheckOnDisable = true;
            this.chkBestellungFax.UseVisualStyleBackColor = true;
            // 
            // chkBestellungEmail
            // 
            this.chkBestellungEmail.AutoSize = true;
            this.chkBestellungEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkBestellungEmail.Location = new System.Drawing.Point(3, 1);
            this.chkBestellungEmail.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.chkBestellungEmail.Name = "chkBestellungEmail";
            this.chkBestellungEmail.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.None;
            this.chkBestellungEmail.Size = new System.Drawing.Size(66, 21);
            this.chkBestellungEmail.TabIndex = 0;
            this.chkBestellungEmail.UncheckOnDisable = true;
            this.chkBestellungEmail.UseVisualStyleBackColor = true;
            // 
            // cboBestellungVorlage
            // 
            this.tableLayoutBestellung.SetColumnSpan(this.cboBestellungVorlage, 2);
            this.cboBestellungVorlage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboBestellungVorlage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBestellungVorlage.FormattingEnabled = true;
            this.cboBestellungVorlage.Location = new System.Drawing.Point(75, 26);
            this.cboBestellungVorlage.Name = "cboBestellungVorlage";
            this.cboBestellungVorlage.Size = new System.Drawing.Size(244, 21);
            this.cboBestellungVorlage.TabIndex = 4;
            // 
            // chkBestellungDrucken
            // 
            this.chkBestellungDrucken.AutoSize = true;
            this.chkBestellungDrucken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkBestellungDrucken.Location = new System.Drawing.Point(75, 3);
            this.chkBestellungDrucken.Name = "chkBestellungDrucken";
            this.chkBestellungDrucken.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.None;
            this.chkBestellungDrucken.Size = new System.Drawing.Size(67, 17);
            this.chkBestellungDrucken.TabIndex = 1;
            this.chkBestellungDrucken.UncheckOnDisable = true;
            this.chkBestellungDrucken.UseVisualStyleBackColor = true;
            // 
            // groupBoxLieferschein
            // 
            this.groupBoxLieferschein.AutoSize = true;
            this.groupBoxLieferschein.Controls.Add(this.tableLayoutLieferschein);
            this.groupBoxLieferschein.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxLieferschein.Location = new System.Drawing.Point(670, 45);
            this.groupBoxLieferschein.Name = "groupBoxLieferschein";
            this.groupBoxLieferschein.Size = new System.Drawing.Size(329, 111);
            this.groupBoxLieferschein.TabIndex = 5;
            this.groupBoxLieferschein.TabStop = false;
            // 
            // tableLayoutLieferschein
            // 
            this.tableLayoutLieferschein.AutoSize = true;
            this.tableLayoutLieferschein.ColumnCount = 4;
            this.tableLayoutLieferschein.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutLieferschein.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutLieferschein.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutLieferschein.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutLieferschein.Controls.Add(this.lblLieferscheinVorlage, 0, 1);
            this.tableLayoutLieferschein.Controls.Add(this.chkLieferscheinEmail, 0, 0);
            this.tableLayoutLieferschein.Controls.Add(this.cboLieferscheinVorlage, 1, 1);
            this.tableLayoutLieferschein.Controls.Add(this.chkLieferscheinFax, 3, 0);
            this.tableLayoutLieferschein.Controls.Add(this.chkLieferscheinDrucken, 2, 0);
            this.tableLayoutLieferschein.Controls.Add(this.lblLieferscheinEmailHinweis, 0, 2);
            this.tableLayoutLieferschein.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutLieferschein.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutLieferschein.Name = "tableLayoutLieferschein";
            this.tableLayoutLieferschein.RowCount = 3;
            this.tableLayoutLieferschein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutLieferschein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutLieferschein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutLieferschein.Size = new System.Drawing.Size(323, 92);
            this.tableLayoutLieferschein.TabIndex = 0;
            // 
            // lblLieferscheinVorlage
            // 
            this.lblLieferscheinVorlage.AutoSize = true;
            this.lblLieferscheinVorlage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLieferscheinVorlage.Location = new System.Drawing.Point(3, 23);
            this.lblLieferscheinVorlage.Name = "lblLieferscheinVorlage";
            this.lblLieferscheinVorlage.Size = new System.Drawing.Size(66, 27);
            this.lblLieferscheinVorlage.TabIndex = 7;
            this.lblLieferscheinVorlage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkLieferscheinEmail
            // 
            this.chkLieferscheinEmail.AutoSize = true;
            this.tableLayoutLieferschein.SetColumnSpan(this.chkLieferscheinEmail, 2);
            this.chkLieferscheinEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkLieferscheinEmail.Location = new System.Drawing.Point(3, 3);
            this.chkLieferscheinEmail.Name = "chkLieferscheinEmail";
            this.chkLieferscheinEmail.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.None;
            this.chkLieferscheinEmail.Size = new System.Drawing.Size(99, 17);
            this.chkLieferscheinEmail.TabIndex = 6;
            this.chkLieferscheinEmail.UncheckOnDisable = true;
            this.chkLieferscheinEmail.UseVisualStyleBackColor = true;
            this.chkLieferscheinEmail.CheckedChanged += new System.EventHandler(this.ExportCheckChange);
            // 
            // cboLieferscheinVorlage
            // 
            this.tableLayoutLieferschein.SetColumnSpan(this.cboLieferscheinVorlage, 3);
            this.cboLieferscheinVorlage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboLieferscheinVorlage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLieferscheinVorlage.FormattingEnabled = true;
            this.cboLieferscheinVorlage.Location = new System.Drawing.Point(75, 26);
            this.cboLieferscheinVorlage.Name = "cboLieferscheinVorlage";
            this.cboLieferscheinVorlage.Size = new System.Drawing.Size(245, 21);
            this.cboLieferscheinVorlage.TabIndex = 5;
            // 
            // chkLieferscheinFax
            // 
            this.chkLieferscheinFax.AutoSize = true;
            this.chkLieferscheinFax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkLieferscheinFax.Location = new System.Drawing.Point(181, 3);
            this.chkLieferscheinFax.Name = "chkLieferscheinFax";
            this.chkLieferscheinFax.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.None;
            this.chkLieferscheinFax.Size = new System.Drawing.Size(139, 17);
            this.chkLieferscheinFax.TabIndex = 2;
            this.chkLieferscheinFax.UncheckOnDisable = true;
            this.chkLieferscheinFax.UseVisualStyleBackColor = true;
            // 
            // chkLieferscheinDrucken
            // 
            this.chkLieferscheinDrucken.AutoSize = true;
            this.chkLieferscheinDrucken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkLieferscheinDrucken.Location = new System.Drawing.Point(108, 3);
            this.chkLieferscheinDrucken.Name = "chkLieferscheinDrucken";
            this.chkLieferscheinDrucken.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.None;
            this.chkLieferscheinDrucken.Size = new System.Drawing.Size(67, 17);
            this.chkLieferscheinDrucken.TabIndex = 2;
            this.chkLieferscheinDrucken.UncheckOnDisable = true;
            this.chkLieferscheinDrucken.UseVisualStyleBackColor = true;
            // 
            // lblLieferscheinEmailHinweis
            // 
            this.lblLieferscheinEmailHinweis.AutoSize = true;
            this.tableLayoutLieferschein.SetColumnSpan(this.lblLieferscheinEmailHinweis, 4);
            this.lblLieferscheinEmailHinweis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLieferscheinEmailHinweis.Location = new System.Drawing.Point(3, 50);
            this.lblLieferscheinEmailHinweis.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lblLieferscheinEmailHinweis.Name = "lblLieferscheinEmailHinweis";
            this.lblLieferscheinEmailHinweis.Size = new System.Drawing.Size(317, 39);
            this.lblLieferscheinEmailHinweis.TabIndex = 8;
            this.lblLieferscheinEmailHinweis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLieferscheinEmailHinweis.Visible = false;
            // 
            // flowLayoutRechnungErstellen
            // 
            this.flowLayoutRechnungErstellen.AutoSize = true;
            this.flowLayoutRechnungErstellen.Controls.Add(this.chkRechnungErstellen);
            this.flowLayoutRechnungErstellen.Controls.Add(this.lblRechnungVorhanden);
            this.flowLayoutRechnungErstellen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutRechnungErstellen.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutRechnungErstellen.Name = "flowLayoutRechnungErstellen";
            this.flowLayoutRechnungErstellen.Size = new System.Drawing.Size(327, 36);
            this.flowLayoutRechnungErstellen.TabIndex = 6;
            // 
            // chkRechnungErstellen
            // 
            this.chkRechnungErstellen.AutoSize = true;
            this.chkRechnungErstellen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkRechnungErstellen.Location = new System.Drawing.Point(6, 3);
            this.chkRechnungErstellen.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.chkRechnungErstellen.Name = "chkRechnungErstellen";
            this.chkRechnungErstellen.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.None;
            this.chkRechnungErstellen.Size = new System.Drawing.Size(118, 17);
            this.chkRechnungErstellen.TabIndex = 2;
            this.chkRechnungErstellen.UncheckOnDisable = false;
            this.chkRechnungErstellen.UseVisualStyleBackColor = true;
            this.chkRechnungErstellen.CheckedChanged += new System.EventHandler(this.NoPrintCheckChange);
            // 
            // lblRechnungVorhanden
            // 
            this.lblRechnungVorhanden.AutoSize = true;
            this.lblRechnungVorhanden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRechnungVorhanden.Location = new System.Drawing.Point(3, 23);
            this.lblRechnungVorhanden.Name = "lblRechnungVorhanden";
            this.lblRechnungVorhanden.Size = new System.Drawing.Size(294, 13);
            this.lblRechnungVorhanden.TabIndex = 3;
            this.lblRechnungVorhanden.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LieferscheinDropShippingBestellung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 554);
            this.Controls.Add(this.tableLayoutMain);
            this.Controls.Add(this.dialogHeader);
            this.MinimumSize = new System.Drawing.Size(1024, 592);
            this.Name = "LieferscheinDropShippingBestellung";
            this.Shown += new System.EventHandler(this.SaleOrderDropShipping_Shown);
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.tableLayoutAdressen.ResumeLayout(false);
            this.groupBoxLieferant.ResumeLayout(false);
            this.groupBoxLieferant.PerformLayout();
            this.groupBoxKunde.ResumeLayout(false);
            this.groupBoxKunde.PerformLayout();
            this.panelPositionen.ResumeLayout(false);
            this.panelSumme.ResumeLayout(false);
            this.tableLayoutAusgabe.ResumeLayout(false);
            this.tableLayoutAusgabe.PerformLayout();
            this.groupBoxRechnung.ResumeLayout(false);
            this.tableLayoutRechnung.ResumeLayout(false);
            this.tableLayoutRechnung.PerformLayout();
            this.groupBoxBestellung.ResumeLayout(false);
            this.groupBoxBestellung.PerformLayout();
            this.tableLayoutBestellung.ResumeLayout(false);
            this.tableLayoutBestellung.PerformLayout();
            this.groupBoxLieferschein.ResumeLayout(false);
            this.groupBoxLieferschein.PerformLayout();
            this.tableLayoutLieferschein.ResumeLayout(false);
            this.tableLayoutLieferschein.PerformLayout();
            this.flowLayoutRechnungErstellen.ResumeLayout(false);
            this.flowLayoutRechnungErstellen.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private privaNix.cylatroDialogHeader dialogHeader;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutAdressen;
        private System.Windows.Forms.GroupBox groupBoxLieferant;
        private System.Windows.Forms.GroupBox groupBoxKunde;
        private System.Windows.Forms.Panel panelPositionen;
        private System.Windows.Forms.Label lblLieferantFirma;
        private System.Windows.Forms.Label lblLieferantFirmaCaption;
        private System.Windows.Forms.Label lblLieferantTelefon;
        private System.Windows.Forms.Label lblLieferantPlzOrt;
        private System.Windows.Forms.Label lblLieferantStrasse;
        private System.Windows.Forms.Label lblLieferantTelefonCaption;
        private System.Windows.Forms.Label lblLieferantPlzOrtCaption;
        private System.Windows.Forms.Label lblLieferantStrasseCaption;
        private System.Windows.Forms.Label lblKundeTelefon;
        private System.Windows.Forms.Label lblKundeNameCaption;
        private System.Windows.Forms.Label lblKundePlzOrt;
        private System.Windows.Forms.Label lblKundeStrasseCaption;
        private System.Windows.Forms.Label lblKundeStrasse;
        private System.Windows.Forms.Label lblKundeName;
        private System.Windows.Forms.Label lblKundeTelefonCaption;
        private System.Windows.Forms.Label lblKundePlzOrtCaption;
        private System.Windows.Forms.Label lblVersandartCaption;
        private System.Windows.Forms.Label lblLieferantFax;
        private System.Windows.Forms.Label lblLieferantFaxCaption;
        private System.Windows.Forms.Panel panelSumme;
        private privaNix.cylatroLabel lblSumme;
        private System.Windows.Forms.Label lblLieferantLand;
        private System.Windows.Forms.Label lblLieferantLandCaption;
        private System.Windows.Forms.Label lblKundeLand;
        private System.Windows.Forms.Label lblKundeLandCaption;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cboVersandart;
        private privaNix.cylatroDialogFooter dialogFooter;
        private System.Windows.Forms.Label lblKundeFirma;
        private System.Windows.Forms.Label lblKundeFirmaCaption;
        private System.Windows.Forms.TableLayoutPanel tableLayoutAusgabe;
        private privaNix.cylatroCheckBox chkRechnungErstellen;
        private privaNix.cylatroCheckBox chkBestellungEmail;
        private privaNix.cylatroCheckBox chkRechnungEmail;
        private privaNix.cylatroCheckBox chkRechnungFax;
        private privaNix.cylatroCheckBox chkBestellungFax;
        private privaNix.cylatroCheckBox chkLieferscheinFax;
        private privaNix.cylatroCheckBox chkRechnungDrucken;
        private privaNix.cylatroCheckBox chkBestellungDrucken;
        private privaNix.cylatroCheckBox chkLieferscheinDrucken;
        private System.Windows.Forms.ComboBox cboRechnungVorlage;
        private System.Windows.Forms.ComboBox cboBestellungVorlage;
        private System.Windows.Forms.ComboBox cboLieferscheinVorlage;
        private talteNor.cylatroListViewEx.cylatroListViewEx listViewPositionen;
        private System.Windows.Forms.GroupBox groupBoxRechnung;
        private System.Windows.Forms.GroupBox groupBoxBestellung;
        private System.Windows.Forms.GroupBox groupBoxLieferschein;
        private System.Windows.Forms.TableLayoutPanel tableLayoutRechnung;
        private System.Windows.Forms.TableLayoutPanel tableLayoutBestellung;
        private System.Windows.Forms.TableLayoutPanel tableLayoutLieferschein;
        private System.Windows.Forms.Label lblRechnungVorlage;
        private System.Windows.Forms.Label lblBestellungVorlage;
        private System.Windows.Forms.Label lblLieferscheinVorlage;
        private privaNix.cylatroCheckBox chkLieferscheinEmail;
        private System.Windows.Forms.Label lblLieferscheinEmailHinweis;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutRechnungErstellen;
        private System.Windows.Forms.Label lblRechnungVorhanden;
    }
}
