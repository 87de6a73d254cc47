using System;
using System.Windows.Forms;
#pragma warning disable 1591

namespace melveFen.Forms.Versand.Lieferschein
{
    public partial class LieferscheinGUI : talteNor.cylatroForm.cylatroForm
    {
        #region UI

        /// <summary>
        /// Designer layout; controls start disabled or hidden and are toggled elsewhere.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(LieferscheinGUI));
            // The controls that the code parts of this window read and that no designer line creates (in no file:
            // their layout is not known, they are created here, named, and not placed).
            this.chkMehrereWarenlagerInNeuemLieferschein = new global::System.Windows.Forms.CheckBox();
            this.chkMehrereWarenlagerInNeuemLieferschein.Name = "chkMehrereWarenlagerInNeuemLieferschein";
            this.chkRechnungErzeugen = new global::System.Windows.Forms.CheckBox();
            this.chkRechnungErzeugen.Name = "chkRechnungErzeugen";
            this.chkUseLieferschein = new global::System.Windows.Forms.CheckBox();
            this.chkUseLieferschein.Name = "chkUseLieferschein";
            this.chkRechnungFormularDrucken = new global::System.Windows.Forms.CheckBox();
            this.chkRechnungFormularDrucken.Name = "chkRechnungFormularDrucken";
            this.chkLieferscheinFormularDrucken = new global::System.Windows.Forms.CheckBox();
            this.chkLieferscheinFormularDrucken.Name = "chkLieferscheinFormularDrucken";
            this.chkHinweiseAnzeigen = new global::System.Windows.Forms.CheckBox();
            this.chkHinweiseAnzeigen.Name = "chkHinweiseAnzeigen";
            this.chkEndkundendatenUebergeben = new global::System.Windows.Forms.CheckBox();
            this.chkEndkundendatenUebergeben.Name = "chkEndkundendatenUebergeben";
            this.chkAddTrackingNumberToDelNote = new global::System.Windows.Forms.CheckBox();
            this.chkAddTrackingNumberToDelNote.Name = "chkAddTrackingNumberToDelNote";
            this.chkPickEmptyUnpicked = new global::System.Windows.Forms.CheckBox();
            this.chkPickEmptyUnpicked.Name = "chkPickEmptyUnpicked";
            this.chkAufknuepfen = new global::System.Windows.Forms.CheckBox();
            this.chkAufknuepfen.Name = "chkAufknuepfen";
            this.udmLs = new global::System.Windows.Forms.CheckBox();
            this.udmLs.Name = "udmLs";
            this.formularComboBox1 = new global::System.Windows.Forms.ComboBox();
            this.formularComboBox1.Name = "formularComboBox1";
            this.formularComboBox2 = new global::System.Windows.Forms.ComboBox();
            this.formularComboBox2.Name = "formularComboBox2";
            this.formularComboBox3 = new global::System.Windows.Forms.ComboBox();
            this.formularComboBox3.Name = "formularComboBox3";
            this.formularComboBox4 = new global::System.Windows.Forms.ComboBox();
            this.formularComboBox4.Name = "formularComboBox4";
            this.cylatroCheckBox1 = new global::privaNix.cylatroCheckBox();
            this.cylatroCheckBox1.Name = "cylatroCheckBox1";
            this.cylatroCheckBox2 = new global::privaNix.cylatroCheckBox();
            this.cylatroCheckBox2.Name = "cylatroCheckBox2";
            this.cbRechnungGedruckt = new global::System.Windows.Forms.CheckBox();
            this.cbRechnungGedruckt.Name = "cbRechnungGedruckt";
            this.cbRechnungGedruckt.CheckedChanged += new global::System.EventHandler(this.cbRechnungGedruckt_CheckedChanged);
            this.wUkTepQRaNI = new global::System.Windows.Forms.CheckBox();
            this.wUkTepQRaNI.Name = "wUkTepQRaNI";
            this.PEGTerrQFE0 = new global::System.Windows.Forms.CheckBox();
            this.PEGTerrQFE0.Name = "PEGTerrQFE0";
            this.VxpTe8y9Htf = new global::System.Windows.Forms.CheckBox();
            this.VxpTe8y9Htf.Name = "VxpTe8y9Htf";
            this.PsNTeJxt8Qh = new global::System.Windows.Forms.CheckBox();
            this.PsNTeJxt8Qh.Name = "PsNTeJxt8Qh";
            this.cmKTeOyJsMT = new global::System.Windows.Forms.CheckBox();
            this.cmKTeOyJsMT.Name = "cmKTeOyJsMT";
            this.L9aTeYGTOBn = new global::System.Windows.Forms.CheckBox();
            this.L9aTeYGTOBn.Name = "L9aTeYGTOBn";
            this.smmTeUxB2ir = new global::System.Windows.Forms.CheckBox();
            this.smmTeUxB2ir.Name = "smmTeUxB2ir";
            this.gSwTea6LN1r = new global::System.Windows.Forms.CheckBox();
            this.gSwTea6LN1r.Name = "gSwTea6LN1r";
            this.F14TewK0T4p = new global::System.Windows.Forms.CheckBox();
            this.F14TewK0T4p.Name = "F14TewK0T4p";
            this.Y4mTeH7HuvT = new global::System.Windows.Forms.CheckBox();
            this.Y4mTeH7HuvT.Name = "Y4mTeH7HuvT";
            this.aNKTeEEvGgp = new global::System.Windows.Forms.CheckBox();
            this.aNKTeEEvGgp.Name = "aNKTeEEvGgp";
            this.f6ZTeTTBgGl = new global::System.Windows.Forms.NumericUpDown();
            this.f6ZTeTTBgGl.Name = "f6ZTeTTBgGl";
            this.KoGTet75kP4 = new global::System.Windows.Forms.NumericUpDown();
            this.KoGTet75kP4.Name = "KoGTet75kP4";
            this.t7WTe7V6cFe = new global::System.Windows.Forms.ComboBox();
            this.t7WTe7V6cFe.Name = "t7WTe7V6cFe";
            this.eoPTSuq7wv5 = new global::System.Windows.Forms.ComboBox();
            this.eoPTSuq7wv5.Name = "eoPTSuq7wv5";
            this.D7rTeRuTKZq = new global::System.Windows.Forms.ComboBox();
            this.D7rTeRuTKZq.Name = "D7rTeRuTKZq";
            this.cbxLieferscheinFormular = new global::System.Windows.Forms.ComboBox();
            this.cbxLieferscheinFormular.Name = "cbxLieferscheinFormular";
            this.cbxRechnungsFormular = new global::System.Windows.Forms.ComboBox();
            this.cbxRechnungsFormular.Name = "cbxRechnungsFormular";
            this.cbxLfsFormular = new global::System.Windows.Forms.ComboBox();
            this.cbxLfsFormular.Name = "cbxLfsFormular";
            this.cbxTrackingVersandUnternehmen = new global::talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cbxTrackingVersandUnternehmen.Name = "cbxTrackingVersandUnternehmen";
            this.cbAbteilung = new global::talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cbAbteilung.Name = "cbAbteilung";
            this.cbWarenlager = new global::talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cbWarenlager.Name = "cbWarenlager";
            this.cbWarenlagerEinlagernd = new global::talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cbWarenlagerEinlagernd.Name = "cbWarenlagerEinlagernd";
            this.txtInlayText = new global::talteNor.cylatroTextBox();
            this.txtInlayText.Name = "txtInlayText";
            this.txtTrackingNummer = new global::talteNor.cylatroTextBox();
            this.txtTrackingNummer.Name = "txtTrackingNummer";
            this.cbxKundenNummer = new global::talteNor.cylatroTextBox();
            this.cbxKundenNummer.Name = "cbxKundenNummer";
            this.txtRetourenAvisHinweis = new global::talteNor.cylatroTextBox();
            this.txtRetourenAvisHinweis.Name = "txtRetourenAvisHinweis";
            this.XdJTSenaV43 = new global::talteNor.cylatroTextBox();
            this.XdJTSenaV43.Name = "XdJTSenaV43";
            this.txtName = new global::talteNor.DescriptionTextBox();
            this.txtName.Name = "txtName";
            this.jlvExportedPositions = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
            this.jlvExportedPositions.Name = "jlvExportedPositions";
            this.jlvPositionenAlt = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
            this.jlvPositionenAlt.Name = "jlvPositionenAlt";
            this.LVSNList = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
            this.LVSNList.Name = "LVSNList";
            this.LVWarenlagerausgaenge = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
            this.LVWarenlagerausgaenge.Name = "LVWarenlagerausgaenge";
            this.MehrereWarenlagerauswahl = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
            this.MehrereWarenlagerauswahl.Name = "MehrereWarenlagerauswahl";
            this.U9ITSGXdjXs = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
            this.U9ITSGXdjXs.Name = "U9ITSGXdjXs";
            this.lvEinlagerung = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
            this.lvEinlagerung.Name = "lvEinlagerung";
            this.lvAuslagerung = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
            this.lvAuslagerung.Name = "lvAuslagerung";
            this.lvVersandPositionen = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
            this.lvVersandPositionen.Name = "lvVersandPositionen";
            this.lvDhlScannung = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
            this.lvDhlScannung.Name = "lvDhlScannung";
            this.lvVersandhistorie = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
            this.lvVersandhistorie.Name = "lvVersandhistorie";
            this.logistikVersandImageComboBox = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
            this.logistikVersandImageComboBox.Name = "logistikVersandImageComboBox";
            this.btnLieferscheinAnlegen = new global::System.Windows.Forms.Button();
            this.btnLieferscheinAnlegen.Name = "btnLieferscheinAnlegen";
            this.btnAddTrackingNumber = new global::System.Windows.Forms.Button();
            this.btnAddTrackingNumber.Name = "btnAddTrackingNumber";
            this.btnRemoveTrackingNumber = new global::System.Windows.Forms.Button();
            this.btnRemoveTrackingNumber.Name = "btnRemoveTrackingNumber";
            this.btnErstellen = new global::System.Windows.Forms.Button();
            this.btnErstellen.Name = "btnErstellen";
            this.btnDrucken = new global::System.Windows.Forms.Button();
            this.btnDrucken.Name = "btnDrucken";
            this.ieSTSvb6k3R = new global::System.Windows.Forms.Button();
            this.ieSTSvb6k3R.Name = "ieSTSvb6k3R";
            this.label12 = new global::System.Windows.Forms.Label();
            this.label12.Name = "label12";
            this.SJVTeCKaAVw = new global::System.Windows.Forms.Label();
            this.SJVTeCKaAVw.Name = "SJVTeCKaAVw";
            this.lblLfsFormular = new global::System.Windows.Forms.Label();
            this.lblLfsFormular.Name = "lblLfsFormular";
            this.tbcGUI = new global::privaNix.cylatroTabControl();
            this.tbcGUI.Name = "tbcGUI";
            this.paLaenderTracking = new global::System.Windows.Forms.TabPage();
            this.paLaenderTracking.Name = "paLaenderTracking";
            this.paFullfillment = new global::System.Windows.Forms.TabPage();
            this.paFullfillment.Name = "paFullfillment";
            this.paWarenlagerauswahl = new global::System.Windows.Forms.TabPage();
            this.paWarenlagerauswahl.Name = "paWarenlagerauswahl";
            this.grpKundendatenFuerEndkunde = new global::System.Windows.Forms.GroupBox();
            this.grpKundendatenFuerEndkunde.Name = "grpKundendatenFuerEndkunde";
            this.TrackingTableGroupBox = new global::System.Windows.Forms.GroupBox();
            this.TrackingTableGroupBox.Name = "TrackingTableGroupBox";
            this.pnlEndkundendaten = new global::System.Windows.Forms.Panel();
            this.pnlEndkundendaten.Name = "pnlEndkundendaten";
            this.cbxListView = new global::talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.txtVerweis = new global::talteNor.cylatroTextBox();
            this.lvLsPositionen = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
            this.cbxAnlegenOhneVerkauf = new global::System.Windows.Forms.CheckBox();
            this.btnOneDelivery = new global::System.Windows.Forms.Button();
            this.cbxStandardLieferadresse = new global::talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.btnDeleteLieferscheinPos = new global::System.Windows.Forms.Button();
            this.btnAnlegenAusVerkaeufe = new global::System.Windows.Forms.Button();
            this.btnAddLieferschein = new global::System.Windows.Forms.Button();
            this.cbxDbName = new global::System.Windows.Forms.CheckBox();
            this.NUDMandant = new global::talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cbxBeleg = new global::System.Windows.Forms.CheckBox();
            this.NUDLaenge = new global::System.Windows.Forms.NumericUpDown();
            this.lblBelegsprache = new global::System.Windows.Forms.Label();
            this.btnSpracheLoeschen = new global::System.Windows.Forms.Button();
            this.cbxBelegsprache = new global::System.Windows.Forms.CheckBox();
            this.cbxDaten = new global::System.Windows.Forms.CheckBox();
            this.txtAnlegenOhneVerkaufBetreff = new global::talteNor.cylatroTextBox();
            this.cbxBestimmung = new global::System.Windows.Forms.CheckBox();
            this.cbxEmpfErhalten = new global::System.Windows.Forms.CheckBox();
            this.cbxVersandart = new global::System.Windows.Forms.CheckBox();
            this.tpOhneVerkauf = new global::System.Windows.Forms.TabPage();
            this.lvOhneVerkauf = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
            this.tpLieferschein = new global::System.Windows.Forms.TabPage();
            this.lvLieferscheine = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
            this.cylatroTabControl1 = new global::privaNix.cylatroTabControl();
            this.tpOffeneAuftragsPos = new global::System.Windows.Forms.TabPage();
            this.lvOffeneAuftragsPos = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
            this.contextMenuStrip1 = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.handlingsanweisungenEinfügenToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
            this.GroupBofBearbeiten = new global::System.Windows.Forms.GroupBox();
            this.splitContainer2 = new global::System.Windows.Forms.SplitContainer();
            this.lvPositionen = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
            this.lvVersandinformationen = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
            this.panel1 = new global::System.Windows.Forms.Panel();
            this.splitContainer1 = new global::System.Windows.Forms.SplitContainer();
            this.groupBox3 = new global::System.Windows.Forms.GroupBox();
            this.cbxIgnoriere = new global::privaNix.cylatroCheckBox();
            this.lblStartNummer = new global::System.Windows.Forms.Label();
            this.txtStartNummer = new global::talteNor.cylatroTextBox();
            this.cbxFlagFehler = new global::System.Windows.Forms.CheckBox();
            this.groupBox2 = new global::System.Windows.Forms.GroupBox();
            this.cbxHandlungsAnweisungen = new global::System.Windows.Forms.ComboBox();
            this.cbxSprache = new global::System.Windows.Forms.ComboBox();
            this.cbxLager = new global::System.Windows.Forms.ComboBox();
            this.cbxPister = new global::System.Windows.Forms.ComboBox();
            this.NUDErfassen = new global::System.Windows.Forms.NumericUpDown();
            this.btnErfassen = new global::System.Windows.Forms.Button();
            this.cbxSonstiges = new global::System.Windows.Forms.CheckBox();
            this.cbxBestaetigt = new global::privaNix.cylatroCheckBox();
            this.cbxErfassen = new global::System.Windows.Forms.CheckBox();
            this.lblMaxErfassen = new global::System.Windows.Forms.Label();
            this.lblListView = new global::System.Windows.Forms.Label();
            this.cbxDowngrade = new global::talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.dialogHeader = new global::privaNix.cylatroDialogHeader();
            this.toolTip1 = new global::System.Windows.Forms.ToolTip(this.components);
            ((global::System.ComponentModel.ISupportInitialize)(this.NUDLaenge)).BeginInit();
            this.tpOhneVerkauf.SuspendLayout();
            this.tpLieferschein.SuspendLayout();
            this.cylatroTabControl1.SuspendLayout();
            this.tpOffeneAuftragsPos.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.GroupBofBearbeiten.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.NUDErfassen)).BeginInit();
            this.SuspendLayout();
            // 
            // cbxListView
            // 
            this.cbxListView.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxListView.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxListView.Enabled = false;
            this.cbxListView.FormattingEnabled = true;
            this.cbxListView.ItemHeight = 17;
            this.cbxListView.ListViewEx = null;
            this.cbxListView.Location = new global::System.Drawing.Point(6, 39);
            this.cbxListView.Name = "cbxListView";
            this.cbxListView.Size = new global::System.Drawing.Size(224, 23);
            this.cbxListView.TabIndex = 9;
            // 
            // txtVerweis
            // 
            this.txtVerweis.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.txtVerweis.BackColor = global::System.Drawing.Color.White;
            this.txtVerweis.Enabled = false;
            this.txtVerweis.ExecuteSQLOnEmptyEnter = false;
            this.txtVerweis.Filter = null;
            this.txtVerweis.ForeColor = global::System.Drawing.Color.Gray;
            this.txtVerweis.initialValue = "Ihr Verweis";
            this.txtVerweis.cylatroListViewEx = null;
            this.txtVerweis.Location = new global::System.Drawing.Point(6, 65);
            this.txtVerweis.Multiline = true;
            this.txtVerweis.Name = "txtVerweis";
            this.txtVerweis.Numeric = false;
            this.txtVerweis.OnlyThrowBeforeClicked = false;
            this.txtVerweis.Required = false;
            this.txtVerweis.Size = new global::System.Drawing.Size(465, 42);
            this.txtVerweis.TabIndex = 7;
            this.txtVerweis.Text = "Ihr Verweis";
            this.txtVerweis.UseClearBox = false;
            this.txtVerweis.ValidateOnBlur = false;
            this.txtVerweis.Validation = global::privaNix.ValidationType.Text;
            // 
            // lvLsPositionen
            // 
            this.lvLsPositionen.AllowColumnReorder = true;
            this.lvLsPositionen.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.lvLsPositionen.AutoEvents = true;
            this.lvLsPositionen.AutoResizeLastColumn = false;
            this.lvLsPositionen.DataCountSummary = "";
            this.lvLsPositionen.DontMoveEditControl = false;
            this.lvLsPositionen.DontUseNotEditableRows = false;
            this.lvLsPositionen.EditableCellColor = global::System.Drawing.Color.LightPink;
            this.lvLsPositionen.FilterVerunden = true;
            this.lvLsPositionen.FullRowSelect = true;
            this.lvLsPositionen.GridLines = true;
            this.lvLsPositionen.HeaderImageWidth = 16;
            this.lvLsPositionen.HelpButton = null;
            this.lvLsPositionen.HelpURL = "https://help.example/browse/JTLA-627";
            this.lvLsPositionen.HelpURLMulti = null;
            this.lvLsPositionen.HideSelection = false;
            this.lvLsPositionen.InitalCheckedStatus = true;
            this.lvLsPositionen.ItemHeight = 16;
            this.lvLsPositionen.CYLATROCheckBoxes = false;
            this.lvLsPositionen.cylatroListViewItems = new global::System.Windows.Forms.ListViewItem[] {
            };
            this.lvLsPositionen.cylatroObjectType = null;
            this.lvLsPositionen.ListViewID = 0;
            this.lvLsPositionen.Location = new global::System.Drawing.Point(3, 134);
            this.lvLsPositionen.MultiSelect = false;
            this.lvLsPositionen.Name = "lvLsPositionen";
            this.lvLsPositionen.NotEditableRows = ((global::System.Collections.Generic.List<int>)(resources.GetObject("lvLsPositionen.NotEditableRows")));
            this.lvLsPositionen.OptSQL = ((global::System.Collections.Generic.List<string>)(resources.GetObject("lvLsPositionen.OptSQL")));
            this.lvLsPositionen.RefreshAllowed = true;
            this.lvLsPositionen.SaveButton = null;
            this.lvLsPositionen.SettingsColumnAvailable = ((global::mellaRel.StructsAndEnums.SettingsColumn)(0));
            this.lvLsPositionen.ShowEditToolTip = false;
            this.lvLsPositionen.ShowEditToolTipDuration = 2000;
            this.lvLsPositionen.Size = new global::System.Drawing.Size(468, 87);
            this.lvLsPositionen.SQLFrame = null;
            this.lvLsPositionen.SQLOverFill = ((global::System.Collections.Generic.List<string>)(resources.GetObject("lvLsPositionen.SQLOverFill")));
            this.lvLsPositionen.SummaryControl = null;
            this.lvLsPositionen.TabIndex = 8;
            this.lvLsPositionen.ToggleWhiteAndGray = false;
            this.lvLsPositionen.UseCompatibleStateImageBehavior = false;
            this.lvLsPositionen.View = global::System.Windows.Forms.View.Details;
            this.lvLsPositionen.VirtualMode = true;
            this.lvLsPositionen.VisibleRows = 60;
            // 
            // cbxAnlegenOhneVerkauf
            // 
            this.cbxAnlegenOhneVerkauf.AutoSize = true;
            this.cbxAnlegenOhneVerkauf.Checked = true;
            this.cbxAnlegenOhneVerkauf.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbxAnlegenOhneVerkauf.Location = new global::System.Drawing.Point(6, 238);
            this.cbxAnlegenOhneVerkauf.Name = "cbxAnlegenOhneVerkauf";
            this.cbxAnlegenOhneVerkauf.Size = new global::System.Drawing.Size(229, 17);
            this.cbxAnlegenOhneVerkauf.TabIndex = 23;
            this.cbxAnlegenOhneVerkauf.Text = "Artikel ohne Verkaufsbezug trotzdem Anlegen";
            this.cbxAnlegenOhneVerkauf.UseVisualStyleBackColor = true;
            this.cbxAnlegenOhneVerkauf.Visible = false;
            // 
            // btnOneDelivery
            // 
            this.btnOneDelivery.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
            this.btnOneDelivery.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOneDelivery.Location = new global::System.Drawing.Point(360, 200);
            this.btnOneDelivery.Name = "btnOneDelivery";
            this.btnOneDelivery.Size = new global::System.Drawing.Size(130, 23);
            this.btnOneDelivery.TabIndex = 9;
            this.btnOneDelivery.Text = "Lieferschein anlegen";
            this.btnOneDelivery.UseVisualStyleBackColor = true;
            this.btnOneDelivery.Click += new global::System.EventHandler(this.btWeiter_Click);
            // 
            // cbxStandardLieferadresse
            // 
            this.cbxStandardLieferadresse.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxStandardLieferadresse.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStandardLieferadresse.Enabled = false;
            this.cbxStandardLieferadresse.FormattingEnabled = true;
            this.cbxStandardLieferadresse.ItemHeight = 17;
            this.cbxStandardLieferadresse.ListViewEx = null;
            this.cbxStandardLieferadresse.Location = new global::System.Drawing.Point(175, 159);
            this.cbxStandardLieferadresse.Name = "cbxStandardLieferadresse";
            this.cbxStandardLieferadresse.Size = new global::System.Drawing.Size(117, 23);
            this.cbxStandardLieferadresse.TabIndex = 24;
            this.cbxStandardLieferadresse.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxCarrierService_SelectedIndexChanged);
            // 
            // btnDeleteLieferscheinPos
            // 
            this.btnDeleteLieferscheinPos.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btnDeleteLieferscheinPos.Enabled = false;
            this.btnDeleteLieferscheinPos.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteLieferscheinPos.Location = new global::System.Drawing.Point(6, 229);
            this.btnDeleteLieferscheinPos.Name = "btnDeleteLieferscheinPos";
            this.btnDeleteLieferscheinPos.Size = new global::System.Drawing.Size(85, 23);
            this.btnDeleteLieferscheinPos.TabIndex = 2;
            this.btnDeleteLieferscheinPos.Text = "Entfernen";
            this.btnDeleteLieferscheinPos.UseVisualStyleBackColor = true;
            this.btnDeleteLieferscheinPos.Click += new global::System.EventHandler(this.btnVersandEntfernen_Click);
            // 
            // btnAnlegenAusVerkaeufe
            // 
            this.btnAnlegenAusVerkaeufe.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
            this.btnAnlegenAusVerkaeufe.Enabled = false;
            this.btnAnlegenAusVerkaeufe.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnlegenAusVerkaeufe.Location = new global::System.Drawing.Point(385, 229);
            this.btnAnlegenAusVerkaeufe.Name = "btnAnlegenAusVerkaeufe";
            this.btnAnlegenAusVerkaeufe.Size = new global::System.Drawing.Size(86, 23);
            this.btnAnlegenAusVerkaeufe.TabIndex = 2;
            this.btnAnlegenAusVerkaeufe.Text = "Anlegen";
            this.btnAnlegenAusVerkaeufe.UseVisualStyleBackColor = true;
            this.btnAnlegenAusVerkaeufe.Click += new global::System.EventHandler(this.btnDropShipping_Click);
            // 
            // btnAddLieferschein
            // 
            this.btnAddLieferschein.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
            this.btnAddLieferschein.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddLieferschein.Location = new global::System.Drawing.Point(360, 229);
            this.btnAddLieferschein.Name = "btnAddLieferschein";
            this.btnAddLieferschein.Size = new global::System.Drawing.Size(130, 23);
            this.btnAddLieferschein.TabIndex = 9;
            this.btnAddLieferschein.Text = "Auswahl hinzufügen";
            this.btnAddLieferschein.UseVisualStyleBackColor = true;
            this.btnAddLieferschein.Click += new global::System.EventHandler(this.btnVersandHinzufuegen_Click);
            // 
            // cbxDbName
            // 
            this.cbxDbName.AutoSize = true;
            this.cbxDbName.Enabled = false;
            this.cbxDbName.Location = new global::System.Drawing.Point(19, 136);
            this.cbxDbName.Name = "cbxDbName";
            this.cbxDbName.Size = new global::System.Drawing.Size(123, 17);
            this.cbxDbName.TabIndex = 21;
            this.cbxDbName.Text = "Skip columns hidden";
            this.cbxDbName.UseVisualStyleBackColor = true;
            // 
            // NUDMandant
            // 
            this.NUDMandant.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
            this.NUDMandant.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.NUDMandant.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NUDMandant.FormattingEnabled = true;
            this.NUDMandant.ItemHeight = 17;
            this.NUDMandant.ListViewEx = null;
            this.NUDMandant.Location = new global::System.Drawing.Point(676, 57);
            this.NUDMandant.Name = "NUDMandant";
            this.NUDMandant.Size = new global::System.Drawing.Size(200, 23);
            this.NUDMandant.TabIndex = 28;
            // 
            // cbxBeleg
            // 
            this.cbxBeleg.AutoSize = true;
            this.cbxBeleg.Enabled = false;
            this.cbxBeleg.Location = new global::System.Drawing.Point(19, 111);
            this.cbxBeleg.Name = "cbxBeleg";
            this.cbxBeleg.Size = new global::System.Drawing.Size(118, 17);
            this.cbxBeleg.TabIndex = 21;
            this.cbxBeleg.Text = "All columns hidden";
            this.cbxBeleg.UseVisualStyleBackColor = true;
            // 
            // NUDLaenge
            // 
            this.NUDLaenge.Enabled = false;
            this.NUDLaenge.Location = new global::System.Drawing.Point(298, 160);
            this.NUDLaenge.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUDLaenge.Name = "NUDLaenge";
            this.NUDLaenge.Size = new global::System.Drawing.Size(51, 20);
            this.NUDLaenge.TabIndex = 19;
            this.toolTip1.SetToolTip(this.NUDLaenge, "Wird das Feld bei Export und/oder Druck geleert, wird die Spalte nicht mitgeladen" +
        ".");
            this.NUDLaenge.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblBelegsprache
            // 
            this.lblBelegsprache.AutoSize = true;
            this.lblBelegsprache.Location = new global::System.Drawing.Point(270, 214);
            this.lblBelegsprache.Name = "lblBelegsprache";
            this.lblBelegsprache.Size = new global::System.Drawing.Size(22, 13);
            this.lblBelegsprache.TabIndex = 18;
            this.lblBelegsprache.Text = "Max";
            // 
            // btnSpracheLoeschen
            // 
            this.btnSpracheLoeschen.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
            this.btnSpracheLoeschen.BackColor = global::System.Drawing.SystemColors.Control;
            this.btnSpracheLoeschen.Enabled = false;
            this.btnSpracheLoeschen.ImageAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            this.btnSpracheLoeschen.Location = new global::System.Drawing.Point(882, 57);
            this.btnSpracheLoeschen.Name = "btnSpracheLoeschen";
            this.btnSpracheLoeschen.Size = new global::System.Drawing.Size(90, 23);
            this.btnSpracheLoeschen.TabIndex = 26;
            this.btnSpracheLoeschen.Text = "Löschen";
            this.btnSpracheLoeschen.UseVisualStyleBackColor = true;
            this.btnSpracheLoeschen.Click += new global::System.EventHandler(this.jBtnCanel_Click);
            // 
            // cbxBelegsprache
            // 
            this.cbxBelegsprache.AutoSize = true;
            this.cbxBelegsprache.Location = new global::System.Drawing.Point(6, 161);
            this.cbxBelegsprache.Name = "cbxBelegsprache";
            this.cbxBelegsprache.Size = new global::System.Drawing.Size(163, 17);
            this.cbxBelegsprache.TabIndex = 16;
            this.cbxBelegsprache.Text = "Länge überschreiben Beleg";
            this.cbxBelegsprache.UseVisualStyleBackColor = true;
            this.cbxBelegsprache.CheckedChanged += new global::System.EventHandler(this.chkRechnungErzeugen_CheckedChanged);
            // 
            // cbxDaten
            // 
            this.cbxDaten.AutoSize = true;
            this.cbxDaten.Location = new global::System.Drawing.Point(6, 88);
            this.cbxDaten.Name = "cbxDaten";
            this.cbxDaten.Size = new global::System.Drawing.Size(118, 17);
            this.cbxDaten.TabIndex = 14;
            this.cbxDaten.Text = "All columns shown";
            this.cbxDaten.UseVisualStyleBackColor = true;
            this.cbxDaten.CheckedChanged += new global::System.EventHandler(this.chkUseTrackingData_CheckedChanged);
            // 
            // txtAnlegenOhneVerkaufBetreff
            // 
            this.txtAnlegenOhneVerkaufBetreff.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.txtAnlegenOhneVerkaufBetreff.BackColor = global::System.Drawing.Color.White;
            this.txtAnlegenOhneVerkaufBetreff.ExecuteSQLOnEmptyEnter = false;
            this.txtAnlegenOhneVerkaufBetreff.Filter = null;
            this.txtAnlegenOhneVerkaufBetreff.ForeColor = global::System.Drawing.Color.Gray;
            this.txtAnlegenOhneVerkaufBetreff.initialValue = "Anlegenm von ohne Verkauf Betreff";
            this.txtAnlegenOhneVerkaufBetreff.cylatroListViewEx = null;
            this.txtAnlegenOhneVerkaufBetreff.Location = new global::System.Drawing.Point(6, 19);
            this.txtAnlegenOhneVerkaufBetreff.Multiline = true;
            this.txtAnlegenOhneVerkaufBetreff.Name = "txtAnlegenOhneVerkaufBetreff";
            this.txtAnlegenOhneVerkaufBetreff.Numeric = false;
            this.txtAnlegenOhneVerkaufBetreff.OnlyThrowBeforeClicked = false;
            this.txtAnlegenOhneVerkaufBetreff.Required = false;
            this.txtAnlegenOhneVerkaufBetreff.Size = new global::System.Drawing.Size(479, 41);
            this.txtAnlegenOhneVerkaufBetreff.TabIndex = 11;
            this.txtAnlegenOhneVerkaufBetreff.Text = "Anlegenm von ohne Verkauf Betreff";
            this.txtAnlegenOhneVerkaufBetreff.UseClearBox = false;
            this.txtAnlegenOhneVerkaufBetreff.ValidateOnBlur = false;
            this.txtAnlegenOhneVerkaufBetreff.Validation = global::privaNix.ValidationType.Text;
            // 
            // cbxBestimmung
            // 
            this.cbxBestimmung.AutoSize = true;
            this.cbxBestimmung.Location = new global::System.Drawing.Point(6, 66);
            this.cbxBestimmung.Name = "cbxBestimmung";
            this.cbxBestimmung.Size = new global::System.Drawing.Size(203, 17);
            this.cbxBestimmung.TabIndex = 13;
            this.cbxBestimmung.Text = "Autmatische Abstimmung deaktiveren";
            this.cbxBestimmung.UseVisualStyleBackColor = true;
            // 
            // cbxEmpfErhalten
            // 
            this.cbxEmpfErhalten.AutoSize = true;
            this.cbxEmpfErhalten.Location = new global::System.Drawing.Point(6, 188);
            this.cbxEmpfErhalten.Name = "cbxEmpfErhalten";
            this.cbxEmpfErhalten.Size = new global::System.Drawing.Size(125, 17);
            this.cbxEmpfErhalten.TabIndex = 10;
            this.cbxEmpfErhalten.Text = "Empfängeradresse";
            this.cbxEmpfErhalten.UseVisualStyleBackColor = true;
            // 
            // cbxVersandart
            // 
            this.cbxVersandart.AutoSize = true;
            this.cbxVersandart.Location = new global::System.Drawing.Point(6, 213);
            this.cbxVersandart.Name = "cbxVersandart";
            this.cbxVersandart.Size = new global::System.Drawing.Size(98, 17);
            this.cbxVersandart.TabIndex = 10;
            this.cbxVersandart.Text = "Versandart E-Mail";
            this.cbxVersandart.UseVisualStyleBackColor = true;
            // 
            // tpOhneVerkauf
            // 
            this.tpOhneVerkauf.Controls.Add(this.lvOhneVerkauf);
            this.tpOhneVerkauf.Location = new global::System.Drawing.Point(4, 22);
            this.tpOhneVerkauf.Name = "tpOhneVerkauf";
            this.tpOhneVerkauf.Size = new global::System.Drawing.Size(970, 149);
            this.tpOhneVerkauf.TabIndex = 2;
            this.tpOhneVerkauf.Text = "Ohne Verkauf";
            this.tpOhneVerkauf.UseVisualStyleBackColor = true;
            // 
            // lvOhneVerkauf
            // 
            this.lvOhneVerkauf.AllowColumnReorder = true;
            this.lvOhneVerkauf.AutoEvents = true;
            this.lvOhneVerkauf.AutoResizeLastColumn = false;
            this.lvOhneVerkauf.DataCountSummary = "";
            this.lvOhneVerkauf.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lvOhneVerkauf.DontMoveEditControl = false;
            this.lvOhneVerkauf.DontUseNotEditableRows = false;
            this.lvOhneVerkauf.EditableCellColor = global::System.Drawing.Color.LightPink;
            this.lvOhneVerkauf.FilterVerunden = true;
            this.lvOhneVerkauf.FullRowSelect = true;
            this.lvOhneVerkauf.GridLines = true;
            this.lvOhneVerkauf.HeaderImageWidth = 16;
            this.lvOhneVerkauf.HelpButton = null;
            this.lvOhneVerkauf.HelpURL = "https://help.example/browse/JTLA-634";
            this.lvOhneVerkauf.HelpURLMulti = null;
            this.lvOhneVerkauf.HideSelection = false;
            this.lvOhneVerkauf.InitalCheckedStatus = true;
            this.lvOhneVerkauf.ItemHeight = 16;
            this.lvOhneVerkauf.CYLATROCheckBoxes = false;
            this.lvOhneVerkauf.cylatroListViewItems = new global::System.Windows.Forms.ListViewItem[] {
            };
            this.lvOhneVerkauf.cylatroObjectType = null;
            this.lvOhneVerkauf.ListViewID = 0;
            this.lvOhneVerkauf.Location = new global::System.Drawing.Point(0, 0);
            this.lvOhneVerkauf.MultiSelect = false;
            this.lvOhneVerkauf.Name = "lvOhneVerkauf";
            this.lvOhneVerkauf.NotEditableRows = ((global::System.Collections.Generic.List<int>)(resources.GetObject("lvOhneVerkauf.NotEditableRows")));
            this.lvOhneVerkauf.OptSQL = ((global::System.Collections.Generic.List<string>)(resources.GetObject("lvOhneVerkauf.OptSQL")));
            this.lvOhneVerkauf.RefreshAllowed = true;
            this.lvOhneVerkauf.SaveButton = null;
            this.lvOhneVerkauf.SettingsColumnAvailable = ((global::mellaRel.StructsAndEnums.SettingsColumn)(0));
            this.lvOhneVerkauf.ShowEditToolTip = false;
            this.lvOhneVerkauf.ShowEditToolTipDuration = 2000;
            this.lvOhneVerkauf.Size = new global::System.Drawing.Size(970, 149);
            this.lvOhneVerkauf.SQLFrame = null;
            this.lvOhneVerkauf.SQLOverFill = ((global::System.Collections.Generic.List<string>)(resources.GetObject("lvOhneVerkauf.SQLOverFill")));
            this.lvOhneVerkauf.SummaryControl = null;
            this.lvOhneVerkauf.TabIndex = 0;
            this.lvOhneVerkauf.ToggleWhiteAndGray = false;
            this.lvOhneVerkauf.UseCompatibleStateImageBehavior = false;
            this.lvOhneVerkauf.View = global::System.Windows.Forms.View.Details;
            this.lvOhneVerkauf.VirtualMode = true;
            this.lvOhneVerkauf.VisibleRows = 60;
            this.lvOhneVerkauf.SelectedIndexChanged += new global::System.EventHandler(this.lvPositionen_SelectedIndexChanged);
            // 
            // tpLieferschein
            // 
            this.tpLieferschein.Controls.Add(this.lvLieferscheine);
            this.tpLieferschein.Location = new global::System.Drawing.Point(4, 22);
            this.tpLieferschein.Name = "tpLieferschein";
            this.tpLieferschein.Padding = new global::System.Windows.Forms.Padding(3);
            this.tpLieferschein.Size = new global::System.Drawing.Size(970, 149);
            this.tpLieferschein.TabIndex = 1;
            this.tpLieferschein.Text = "Abholungen - Offene Lieferscheine";
            this.tpLieferschein.UseVisualStyleBackColor = true;
            // 
            // lvLieferscheine
            // 
            this.lvLieferscheine.AllowColumnReorder = true;
            this.lvLieferscheine.AutoEvents = true;
            this.lvLieferscheine.AutoResizeLastColumn = false;
            this.lvLieferscheine.DataCountSummary = "";
            this.lvLieferscheine.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lvLieferscheine.DontMoveEditControl = false;
            this.lvLieferscheine.DontUseNotEditableRows = false;
            this.lvLieferscheine.EditableCellColor = global::System.Drawing.Color.LightPink;
            this.lvLieferscheine.FilterVerunden = true;
            this.lvLieferscheine.FullRowSelect = true;
            this.lvLieferscheine.GridLines = true;
            this.lvLieferscheine.HeaderImageWidth = 16;
            this.lvLieferscheine.HelpButton = null;
            this.lvLieferscheine.HelpURL = "https://help.example/browse/JTLA-640";
            this.lvLieferscheine.HelpURLMulti = null;
            this.lvLieferscheine.HideSelection = false;
            this.lvLieferscheine.InitalCheckedStatus = true;
            this.lvLieferscheine.ItemHeight = 16;
            this.lvLieferscheine.CYLATROCheckBoxes = false;
            this.lvLieferscheine.cylatroListViewItems = new global::System.Windows.Forms.ListViewItem[] {
            };
            this.lvLieferscheine.cylatroObjectType = null;
            this.lvLieferscheine.ListViewID = 0;
            this.lvLieferscheine.Location = new global::System.Drawing.Point(3, 3);
            this.lvLieferscheine.MultiSelect = false;
            this.lvLieferscheine.Name = "lvLieferscheine";
            this.lvLieferscheine.NotEditableRows = ((global::System.Collections.Generic.List<int>)(resources.GetObject("lvLieferscheine.NotEditableRows")));
            this.lvLieferscheine.OptSQL = ((global::System.Collections.Generic.List<string>)(resources.GetObject("lvLieferscheine.OptSQL")));
            this.lvLieferscheine.RefreshAllowed = true;
            this.lvLieferscheine.SaveButton = null;
            this.lvLieferscheine.SettingsColumnAvailable = ((global::mellaRel.StructsAndEnums.SettingsColumn)(0));
            this.lvLieferscheine.ShowEditToolTip = false;
            this.lvLieferscheine.ShowEditToolTipDuration = 2000;
            this.lvLieferscheine.Size = new global::System.Drawing.Size(964, 143);
            this.lvLieferscheine.SQLFrame = null;
            this.lvLieferscheine.SQLOverFill = ((global::System.Collections.Generic.List<string>)(resources.GetObject("lvLieferscheine.SQLOverFill")));
            this.lvLieferscheine.SummaryControl = null;
            this.lvLieferscheine.TabIndex = 0;
            this.lvLieferscheine.ToggleWhiteAndGray = false;
            this.lvLieferscheine.UseCompatibleStateImageBehavior = false;
            this.lvLieferscheine.View = global::System.Windows.Forms.View.Details;
            this.lvLieferscheine.VirtualMode = true;
            this.lvLieferscheine.VisibleRows = 60;
            // 
            // cylatroTabControl1
            // 
            this.cylatroTabControl1.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.cylatroTabControl1.Controls.Add(this.tpOffeneAuftragsPos);
            this.cylatroTabControl1.Controls.Add(this.tpOhneVerkauf);
            this.cylatroTabControl1.Controls.Add(this.tpLieferschein);
            this.cylatroTabControl1.HoverColor = global::System.Drawing.Color.Empty;
            this.cylatroTabControl1.Location = new global::System.Drawing.Point(3, 3);
            this.cylatroTabControl1.Name = "cylatroTabControl1";
            this.cylatroTabControl1.SelectedColor = global::System.Drawing.Color.Empty;
            this.cylatroTabControl1.SelectedIndex = 0;
            this.cylatroTabControl1.Size = new global::System.Drawing.Size(978, 175);
            this.cylatroTabControl1.TabIndex = 22;
            this.cylatroTabControl1.TextColor = global::System.Drawing.Color.Empty;
            this.cylatroTabControl1.TextHoverColor = global::System.Drawing.Color.Empty;
            this.cylatroTabControl1.TextSelectedColor = global::System.Drawing.Color.Empty;
            // 
            // tpOffeneAuftragsPos
            // 
            this.tpOffeneAuftragsPos.Controls.Add(this.lvOffeneAuftragsPos);
            this.tpOffeneAuftragsPos.Location = new global::System.Drawing.Point(4, 22);
            this.tpOffeneAuftragsPos.Name = "tpOffeneAuftragsPos";
            this.tpOffeneAuftragsPos.Padding = new global::System.Windows.Forms.Padding(3);
            this.tpOffeneAuftragsPos.Size = new global::System.Drawing.Size(970, 149);
            this.tpOffeneAuftragsPos.TabIndex = 0;
            this.tpOffeneAuftragsPos.Text = "Offene Auftragspositionen";
            this.tpOffeneAuftragsPos.UseVisualStyleBackColor = true;
            // 
            // lvOffeneAuftragsPos
            // 
            this.lvOffeneAuftragsPos.AllowColumnReorder = true;
            this.lvOffeneAuftragsPos.AutoEvents = true;
            this.lvOffeneAuftragsPos.AutoResizeLastColumn = false;
            this.lvOffeneAuftragsPos.ContextMenuStrip = this.contextMenuStrip1;
            this.lvOffeneAuftragsPos.DataCountSummary = "";
            this.lvOffeneAuftragsPos.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lvOffeneAuftragsPos.DontMoveEditControl = false;
            this.lvOffeneAuftragsPos.DontUseNotEditableRows = false;
            this.lvOffeneAuftragsPos.EditableCellColor = global::System.Drawing.Color.LightPink;
            this.lvOffeneAuftragsPos.FilterVerunden = true;
            this.lvOffeneAuftragsPos.FullRowSelect = true;
            this.lvOffeneAuftragsPos.GridLines = true;
            this.lvOffeneAuftragsPos.HeaderImageWidth = 16;
            this.lvOffeneAuftragsPos.HelpButton = null;
            this.lvOffeneAuftragsPos.HelpURL = "https://help.example/browse/offene-auftragspositionen";
            this.lvOffeneAuftragsPos.HelpURLMulti = null;
            this.lvOffeneAuftragsPos.HideSelection = false;
            this.lvOffeneAuftragsPos.InitalCheckedStatus = true;
            this.lvOffeneAuftragsPos.ItemHeight = 16;
            this.lvOffeneAuftragsPos.CYLATROCheckBoxes = false;
            this.lvOffeneAuftragsPos.cylatroListViewItems = new global::System.Windows.Forms.ListViewItem[] {
            };
            this.lvOffeneAuftragsPos.cylatroObjectType = null;
            this.lvOffeneAuftragsPos.ListViewID = 0;
            this.lvOffeneAuftragsPos.Location = new global::System.Drawing.Point(3, 3);
            this.lvOffeneAuftragsPos.Name = "lvOffeneAuftragsPos";
            this.lvOffeneAuftragsPos.NotEditableRows = ((global::System.Collections.Generic.List<int>)(resources.GetObject("lvOffeneAuftragsPos.NotEditableRows")));
            this.lvOffeneAuftragsPos.OptSQL = ((global::System.Collections.Generic.List<string>)(resources.GetObject("lvOffeneAuftragsPos.OptSQL")));
            this.lvOffeneAuftragsPos.RefreshAllowed = true;
            this.lvOffeneAuftragsPos.SaveButton = null;
            this.lvOffeneAuftragsPos.SettingsColumnAvailable = ((global::mellaRel.StructsAndEnums.SettingsColumn)(0));
            this.lvOffeneAuftragsPos.ShowEditToolTip = false;
            this.lvOffeneAuftragsPos.ShowEditToolTipDuration = 2000;
            this.lvOffeneAuftragsPos.Size = new global::System.Drawing.Size(964, 143);
            this.lvOffeneAuftragsPos.SQLFrame = null;
            this.lvOffeneAuftragsPos.SQLOverFill = ((global::System.Collections.Generic.List<string>)(resources.GetObject("lvOffeneAuftragsPos.SQLOverFill")));
            this.lvOffeneAuftragsPos.SummaryControl = null;
            this.lvOffeneAuftragsPos.TabIndex = 0;
            this.lvOffeneAuftragsPos.ToggleWhiteAndGray = false;
            this.lvOffeneAuftragsPos.UseCompatibleStateImageBehavior = false;
            this.lvOffeneAuftragsPos.View = global::System.Windows.Forms.View.Details;
            this.lvOffeneAuftragsPos.VirtualMode = true;
            this.lvOffeneAuftragsPos.VisibleRows = 60;
            this.lvOffeneAuftragsPos.SubItemBeginEditing += new global::talteNor.cylatroListViewEx.cylatroSubItemEventHandler(this.LVProduktlist_SubItemEditBegins);
            this.lvOffeneAuftragsPos.AfterCylatroSubItemEndEditing += new global::talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.tle_ChilderListView1_SubItemEndEditing);
            this.lvOffeneAuftragsPos.SelectedIndexChanged += new global::System.EventHandler(this.LVProductList_AfterSelect);
            this.lvOffeneAuftragsPos.MouseDoubleClick += new global::System.Windows.Forms.MouseEventHandler(this.LVProductList_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.handlingsanweisungenEinfügenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new global::System.Drawing.Size(233, 26);
            this.contextMenuStrip1.ItemClicked += new global::System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsPositionen_ItemClicked);
            // 
            // handlingsanweisungenEinfügenToolStripMenuItem
            // 
            this.handlingsanweisungenEinfügenToolStripMenuItem.Name = "handlingsanweisungenEinfügenToolStripMenuItem";
            this.handlingsanweisungenEinfügenToolStripMenuItem.Size = new global::System.Drawing.Size(232, 22);
            this.handlingsanweisungenEinfügenToolStripMenuItem.Text = "Handlingsanweisungen einfügen";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cylatroTabControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.GroupBofBearbeiten, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Location = new global::System.Drawing.Point(0, 86);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 31.54155F));
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 22.81948F));
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 45.63897F));
            this.tableLayoutPanel1.Size = new global::System.Drawing.Size(984, 576);
            this.tableLayoutPanel1.TabIndex = 29;
            // 
            // GroupBofBearbeiten
            // 
            this.GroupBofBearbeiten.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.GroupBofBearbeiten.Controls.Add(this.splitContainer2);
            this.GroupBofBearbeiten.Location = new global::System.Drawing.Point(3, 184);
            this.GroupBofBearbeiten.Name = "GroupBofBearbeiten";
            this.GroupBofBearbeiten.Size = new global::System.Drawing.Size(978, 125);
            this.GroupBofBearbeiten.TabIndex = 17;
            this.GroupBofBearbeiten.TabStop = false;
            this.GroupBofBearbeiten.Text = "Lieferschein Bearbeiten";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new global::System.Drawing.Point(3, 16);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lvPositionen);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.lvVersandinformationen);
            this.splitContainer2.Size = new global::System.Drawing.Size(972, 106);
            this.splitContainer2.SplitterDistance = 475;
            this.splitContainer2.TabIndex = 0;
            // 
            // lvPositionen
            // 
            this.lvPositionen.AllowColumnReorder = true;
            this.lvPositionen.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.lvPositionen.AutoEvents = true;
            this.lvPositionen.AutoResizeLastColumn = false;
            this.lvPositionen.DataCountSummary = "";
            this.lvPositionen.DontMoveEditControl = false;
            this.lvPositionen.DontUseNotEditableRows = false;
            this.lvPositionen.EditableCellColor = global::System.Drawing.Color.LightPink;
            this.lvPositionen.FilterVerunden = true;
            this.lvPositionen.FullRowSelect = true;
            this.lvPositionen.GridLines = true;
            this.lvPositionen.HeaderImageWidth = 16;
            this.lvPositionen.HelpButton = null;
            this.lvPositionen.HelpURL = "https://help.example/browse/JTLA-637";
            this.lvPositionen.HelpURLMulti = null;
            this.lvPositionen.HideSelection = false;
            this.lvPositionen.InitalCheckedStatus = true;
            this.lvPositionen.ItemHeight = 16;
            this.lvPositionen.CYLATROCheckBoxes = false;
            this.lvPositionen.cylatroListViewItems = new global::System.Windows.Forms.ListViewItem[] {
            };
            this.lvPositionen.cylatroObjectType = null;
            this.lvPositionen.ListViewID = 0;
            this.lvPositionen.Location = new global::System.Drawing.Point(0, 3);
            this.lvPositionen.Name = "lvPositionen";
            this.lvPositionen.NotEditableRows = ((global::System.Collections.Generic.List<int>)(resources.GetObject("lvPositionen.NotEditableRows")));
            this.lvPositionen.OptSQL = ((global::System.Collections.Generic.List<string>)(resources.GetObject("lvPositionen.OptSQL")));
            this.lvPositionen.RefreshAllowed = true;
            this.lvPositionen.SaveButton = null;
            this.lvPositionen.SettingsColumnAvailable = ((global::mellaRel.StructsAndEnums.SettingsColumn)(0));
            this.lvPositionen.ShowEditToolTip = false;
            this.lvPositionen.ShowEditToolTipDuration = 2000;
            this.lvPositionen.Size = new global::System.Drawing.Size(475, 97);
            this.lvPositionen.SQLFrame = null;
            this.lvPositionen.SQLOverFill = ((global::System.Collections.Generic.List<string>)(resources.GetObject("lvPositionen.SQLOverFill")));
            this.lvPositionen.SummaryControl = null;
            this.lvPositionen.TabIndex = 0;
            this.lvPositionen.ToggleWhiteAndGray = false;
            this.lvPositionen.UseCompatibleStateImageBehavior = false;
            this.lvPositionen.View = global::System.Windows.Forms.View.Details;
            this.lvPositionen.VirtualMode = true;
            this.lvPositionen.VisibleRows = 60;
            // 
            // lvVersandinformationen
            // 
            this.lvVersandinformationen.AllowColumnReorder = true;
            this.lvVersandinformationen.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.lvVersandinformationen.AutoEvents = true;
            this.lvVersandinformationen.AutoResizeLastColumn = false;
            this.lvVersandinformationen.DataCountSummary = "";
            this.lvVersandinformationen.DontMoveEditControl = false;
            this.lvVersandinformationen.DontUseNotEditableRows = false;
            this.lvVersandinformationen.EditableCellColor = global::System.Drawing.Color.LightPink;
            this.lvVersandinformationen.FilterVerunden = true;
            this.lvVersandinformationen.FullRowSelect = true;
            this.lvVersandinformationen.GridLines = true;
            this.lvVersandinformationen.HeaderImageWidth = 16;
            this.lvVersandinformationen.HelpButton = null;
            this.lvVersandinformationen.HelpURL = "https://help.example/browse/JTLA-638";
            this.lvVersandinformationen.HelpURLMulti = null;
            this.lvVersandinformationen.HideSelection = false;
            this.lvVersandinformationen.InitalCheckedStatus = true;
            this.lvVersandinformationen.ItemHeight = 16;
            this.lvVersandinformationen.CYLATROCheckBoxes = false;
            this.lvVersandinformationen.cylatroListViewItems = new global::System.Windows.Forms.ListViewItem[] {
            };
            this.lvVersandinformationen.cylatroObjectType = null;
            this.lvVersandinformationen.ListViewID = 0;
            this.lvVersandinformationen.Location = new global::System.Drawing.Point(0, 3);
            this.lvVersandinformationen.Name = "lvVersandinformationen";
            this.lvVersandinformationen.NotEditableRows = ((global::System.Collections.Generic.List<int>)(resources.GetObject("lvVersandinformationen.NotEditableRows")));
            this.lvVersandinformationen.OptSQL = ((global::System.Collections.Generic.List<string>)(resources.GetObject("lvVersandinformationen.OptSQL")));
            this.lvVersandinformationen.RefreshAllowed = true;
            this.lvVersandinformationen.SaveButton = null;
            this.lvVersandinformationen.SettingsColumnAvailable = ((global::mellaRel.StructsAndEnums.SettingsColumn)(0));
            this.lvVersandinformationen.ShowEditToolTip = false;
            this.lvVersandinformationen.ShowEditToolTipDuration = 2000;
            this.lvVersandinformationen.Size = new global::System.Drawing.Size(493, 97);
            this.lvVersandinformationen.SQLFrame = null;
            this.lvVersandinformationen.SQLOverFill = ((global::System.Collections.Generic.List<string>)(resources.GetObject("lvVersandinformationen.SQLOverFill")));
            this.lvVersandinformationen.SummaryControl = null;
            this.lvVersandinformationen.TabIndex = 0;
            this.lvVersandinformationen.ToggleWhiteAndGray = false;
            this.lvVersandinformationen.UseCompatibleStateImageBehavior = false;
            this.lvVersandinformationen.View = global::System.Windows.Forms.View.Details;
            this.lvVersandinformationen.VirtualMode = true;
            this.lvVersandinformationen.VisibleRows = 60;
            this.lvVersandinformationen.AfterCylatroSubItemEndEditing += new global::talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.lvWarenlagerausgang_SubItemEndEditing);
            // 
            // panel1
            // 
            this.panel1.BackColor = global::System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new global::System.Drawing.Point(3, 315);
            this.panel1.Name = "panel1";
            this.panel1.Size = new global::System.Drawing.Size(978, 258);
            this.panel1.TabIndex = 23;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.splitContainer1.Location = new global::System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Size = new global::System.Drawing.Size(978, 258);
            this.splitContainer1.SplitterDistance = 477;
            this.splitContainer1.TabIndex = 16;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.cbxIgnoriere);
            this.groupBox3.Controls.Add(this.lblStartNummer);
            this.groupBox3.Controls.Add(this.cbxListView);
            this.groupBox3.Controls.Add(this.lvLsPositionen);
            this.groupBox3.Controls.Add(this.txtVerweis);
            this.groupBox3.Controls.Add(this.btnDeleteLieferscheinPos);
            this.groupBox3.Controls.Add(this.btnAnlegenAusVerkaeufe);
            this.groupBox3.Controls.Add(this.txtStartNummer);
            this.groupBox3.Controls.Add(this.cbxFlagFehler);
            this.groupBox3.Location = new global::System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new global::System.Drawing.Size(477, 255);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Neuen Lieferschein anlegen";
            // 
            // cbxIgnoriere
            // 
            this.cbxIgnoriere.AutoSize = true;
            this.cbxIgnoriere.Location = new global::System.Drawing.Point(7, 20);
            this.cbxIgnoriere.Name = "cbxIgnoriere";
            this.cbxIgnoriere.SaveStatus = global::privaNix.cylatroCheckBoxSaveTarget.Nothing;
            this.cbxIgnoriere.Size = new global::System.Drawing.Size(101, 17);
            this.cbxIgnoriere.TabIndex = 11;
            this.cbxIgnoriere.Text = "Ignoriere VarKusi";
            this.cbxIgnoriere.UncheckOnDisable = false;
            this.cbxIgnoriere.UseVisualStyleBackColor = true;
            this.cbxIgnoriere.CheckedChanged += new global::System.EventHandler(this.chbNoWarning_CheckedChanged);
            // 
            // lblStartNummer
            // 
            this.lblStartNummer.AutoSize = true;
            this.lblStartNummer.Location = new global::System.Drawing.Point(3, 112);
            this.lblStartNummer.Name = "lblStartNummer";
            this.lblStartNummer.Size = new global::System.Drawing.Size(231, 13);
            this.lblStartNummer.TabIndex = 10;
            this.lblStartNummer.Text = "Ausgelöste Lieferscheinnummer setzen ab *Start*";
            // 
            // txtStartNummer
            // 
            this.txtStartNummer.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.txtStartNummer.BackColor = global::System.Drawing.Color.White;
            this.txtStartNummer.Enabled = false;
            this.txtStartNummer.ExecuteSQLOnEmptyEnter = false;
            this.txtStartNummer.Filter = null;
            this.txtStartNummer.ForeColor = global::System.Drawing.Color.Gray;
            this.txtStartNummer.initialValue = "*Start*";
            this.txtStartNummer.cylatroListViewEx = null;
            this.txtStartNummer.Location = new global::System.Drawing.Point(236, 39);
            this.txtStartNummer.Name = "txtStartNummer";
            this.txtStartNummer.Numeric = false;
            this.txtStartNummer.OnlyThrowBeforeClicked = false;
            this.txtStartNummer.Required = false;
            this.txtStartNummer.Size = new global::System.Drawing.Size(235, 20);
            this.txtStartNummer.TabIndex = 1;
            this.txtStartNummer.Text = "*Start*";
            this.txtStartNummer.UseClearBox = false;
            this.txtStartNummer.ValidateOnBlur = false;
            this.txtStartNummer.Validation = global::privaNix.ValidationType.Text;
            this.txtStartNummer.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.logFilter_KeyPress);
            // 
            // cbxFlagFehler
            // 
            this.cbxFlagFehler.AutoSize = true;
            this.cbxFlagFehler.Enabled = false;
            this.cbxFlagFehler.Location = new global::System.Drawing.Point(113, 20);
            this.cbxFlagFehler.Name = "cbxFlagFehler";
            this.cbxFlagFehler.Size = new global::System.Drawing.Size(271, 17);
            this.cbxFlagFehler.TabIndex = 0;
            this.cbxFlagFehler.Text = "Wenn keine Verkäufe, dann mit Fehlerstatus anlegen.";
            this.cbxFlagFehler.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.cbxHandlungsAnweisungen);
            this.groupBox2.Controls.Add(this.cbxSprache);
            this.groupBox2.Controls.Add(this.cbxLager);
            this.groupBox2.Controls.Add(this.cbxPister);
            this.groupBox2.Controls.Add(this.NUDErfassen);
            this.groupBox2.Controls.Add(this.btnErfassen);
            this.groupBox2.Controls.Add(this.cbxSonstiges);
            this.groupBox2.Controls.Add(this.cbxBestaetigt);
            this.groupBox2.Controls.Add(this.cbxErfassen);
            this.groupBox2.Controls.Add(this.cbxStandardLieferadresse);
            this.groupBox2.Controls.Add(this.cbxAnlegenOhneVerkauf);
            this.groupBox2.Controls.Add(this.btnOneDelivery);
            this.groupBox2.Controls.Add(this.btnAddLieferschein);
            this.groupBox2.Controls.Add(this.cbxDbName);
            this.groupBox2.Controls.Add(this.cbxBeleg);
            this.groupBox2.Controls.Add(this.NUDLaenge);
            this.groupBox2.Controls.Add(this.lblBelegsprache);
            this.groupBox2.Controls.Add(this.cbxBelegsprache);
            this.groupBox2.Controls.Add(this.cbxDaten);
            this.groupBox2.Controls.Add(this.txtAnlegenOhneVerkaufBetreff);
            this.groupBox2.Controls.Add(this.cbxBestimmung);
            this.groupBox2.Controls.Add(this.cbxEmpfErhalten);
            this.groupBox2.Controls.Add(this.cbxVersandart);
            this.groupBox2.Location = new global::System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new global::System.Drawing.Size(497, 258);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Einstellungen";
            // 
            // cbxHandlungsAnweisungen
            // 
            this.cbxHandlungsAnweisungen.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHandlungsAnweisungen.FormattingEnabled = true;
            this.cbxHandlungsAnweisungen.Location = new global::System.Drawing.Point(110, 211);
            this.cbxHandlungsAnweisungen.Name = "cbxHandlungsAnweisungen";
            this.cbxHandlungsAnweisungen.Size = new global::System.Drawing.Size(154, 21);
            this.cbxHandlungsAnweisungen.TabIndex = 33;
            // 
            // cbxSprache
            // 
            this.cbxSprache.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSprache.FormattingEnabled = true;
            this.cbxSprache.Location = new global::System.Drawing.Point(175, 186);
            this.cbxSprache.Name = "cbxSprache";
            this.cbxSprache.Size = new global::System.Drawing.Size(174, 21);
            this.cbxSprache.TabIndex = 32;
            // 
            // cbxLager
            // 
            this.cbxLager.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLager.FormattingEnabled = true;
            this.cbxLager.Location = new global::System.Drawing.Point(175, 134);
            this.cbxLager.Name = "cbxLager";
            this.cbxLager.Size = new global::System.Drawing.Size(174, 21);
            this.cbxLager.TabIndex = 31;
            // 
            // cbxPister
            // 
            this.cbxPister.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPister.FormattingEnabled = true;
            this.cbxPister.Location = new global::System.Drawing.Point(175, 109);
            this.cbxPister.Name = "cbxPister";
            this.cbxPister.Size = new global::System.Drawing.Size(174, 21);
            this.cbxPister.TabIndex = 30;
            // 
            // NUDErfassen
            // 
            this.NUDErfassen.Enabled = false;
            this.NUDErfassen.Location = new global::System.Drawing.Point(298, 210);
            this.NUDErfassen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUDErfassen.Name = "NUDErfassen";
            this.NUDErfassen.Size = new global::System.Drawing.Size(51, 20);
            this.NUDErfassen.TabIndex = 29;
            this.NUDErfassen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnErfassen
            // 
            this.btnErfassen.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
            this.btnErfassen.Location = new global::System.Drawing.Point(360, 66);
            this.btnErfassen.Name = "btnErfassen";
            this.btnErfassen.Size = new global::System.Drawing.Size(125, 23);
            this.btnErfassen.TabIndex = 28;
            this.btnErfassen.Text = "Lieferscheine erfassen";
            this.btnErfassen.UseVisualStyleBackColor = true;
            this.btnErfassen.Visible = false;
            this.btnErfassen.Click += new global::System.EventHandler(this.btnFehlerAnzeigen_Click);
            // 
            // cbxSonstiges
            // 
            this.cbxSonstiges.AutoSize = true;
            this.cbxSonstiges.BackColor = global::System.Drawing.SystemColors.Control;
            this.cbxSonstiges.Enabled = false;
            this.cbxSonstiges.Location = new global::System.Drawing.Point(130, 88);
            this.cbxSonstiges.Name = "cbxSonstiges";
            this.cbxSonstiges.Size = new global::System.Drawing.Size(290, 17);
            this.cbxSonstiges.TabIndex = 27;
            this.cbxSonstiges.Text = "Lieferadresse immer aktualisiere wenn im Auftrag anders";
            this.cbxSonstiges.UseVisualStyleBackColor = false;
            this.cbxSonstiges.CheckedChanged += new global::System.EventHandler(this.chkEndkundendatenUebergeben_CheckedChanged);
            // 
            // cbxBestaetigt
            // 
            this.cbxBestaetigt.AutoSize = true;
            this.cbxBestaetigt.Location = new global::System.Drawing.Point(360, 161);
            this.cbxBestaetigt.Name = "cbxBestaetigt";
            this.cbxBestaetigt.SaveStatus = global::privaNix.cylatroCheckBoxSaveTarget.Nothing;
            this.cbxBestaetigt.Size = new global::System.Drawing.Size(117, 17);
            this.cbxBestaetigt.TabIndex = 26;
            this.cbxBestaetigt.Text = "Alle Bestätigen?";
            this.cbxBestaetigt.UncheckOnDisable = false;
            this.cbxBestaetigt.UseVisualStyleBackColor = true;
            // 
            // cbxErfassen
            // 
            this.cbxErfassen.AutoSize = true;
            this.cbxErfassen.Location = new global::System.Drawing.Point(236, 66);
            this.cbxErfassen.Name = "cbxErfassen";
            this.cbxErfassen.Size = new global::System.Drawing.Size(113, 17);
            this.cbxErfassen.TabIndex = 25;
            this.cbxErfassen.Text = "Lieferscheine anlegen";
            this.cbxErfassen.UseVisualStyleBackColor = true;
            // 
            // lblMaxErfassen
            // 
            this.lblMaxErfassen.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
            this.lblMaxErfassen.AutoSize = true;
            this.lblMaxErfassen.Location = new global::System.Drawing.Point(500, 62);
            this.lblMaxErfassen.Name = "lblMaxErfassen";
            this.lblMaxErfassen.Size = new global::System.Drawing.Size(170, 13);
            this.lblMaxErfassen.TabIndex = 27;
            this.lblMaxErfassen.Text = "Maximalanzahl zum Erfassen: {0}";
            // 
            // lblListView
            // 
            this.lblListView.AutoSize = true;
            this.lblListView.Location = new global::System.Drawing.Point(0, 60);
            this.lblListView.Name = "lblListView";
            this.lblListView.Size = new global::System.Drawing.Size(168, 13);
            this.lblListView.TabIndex = 31;
            this.lblListView.Text = "Listview Auswahl der Musterliste:";
            // 
            // cbxDowngrade
            // 
            this.cbxDowngrade.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxDowngrade.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDowngrade.FormattingEnabled = true;
            this.cbxDowngrade.ItemHeight = 17;
            this.cbxDowngrade.ListViewEx = null;
            this.cbxDowngrade.Location = new global::System.Drawing.Point(174, 57);
            this.cbxDowngrade.Name = "cbxDowngrade";
            this.cbxDowngrade.Size = new global::System.Drawing.Size(300, 23);
            this.cbxDowngrade.TabIndex = 32;
            this.cbxDowngrade.SelectedIndexChanged += new global::System.EventHandler(this.btWarenlagerFilter_Click);
            // 
            // dialogHeader
            // 
            this.dialogHeader.BackColor = global::System.Drawing.Color.White;
            this.dialogHeader.Description = "";
            this.dialogHeader.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.dialogHeader.HelpImage = ((global::System.Drawing.Image)(resources.GetObject("dialogHeader.HelpImage")));
            this.dialogHeader.HelpText = "";
            this.dialogHeader.HelpUrl = "";
            this.dialogHeader.Location = new global::System.Drawing.Point(0, 0);
            this.dialogHeader.Margin = new global::System.Windows.Forms.Padding(0);
            this.dialogHeader.Name = "dialogHeader";
            this.dialogHeader.Size = new global::System.Drawing.Size(984, 50);
            this.dialogHeader.TabIndex = 30;
            this.dialogHeader.Text = "Lieferschein-Management";
            this.dialogHeader.TextImage = ((global::System.Drawing.Image)(resources.GetObject("dialogHeader.TextImage")));
            this.dialogHeader.TextResourceName = "";
            // 
            // LieferscheinGUI
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(984, 662);
            this.Controls.Add(this.cbxDowngrade);
            this.Controls.Add(this.lblListView);
            this.Controls.Add(this.dialogHeader);
            this.Controls.Add(this.NUDMandant);
            this.Controls.Add(this.btnSpracheLoeschen);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblMaxErfassen);
            this.MinimumSize = new global::System.Drawing.Size(1000, 700);
            this.Name = "LieferscheinGUI";
            this.Text = "Lieferschein Bearbeiten";
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.frm_lieferschein_FormClosing);
            ((global::System.ComponentModel.ISupportInitialize)(this.NUDLaenge)).EndInit();
            this.tpOhneVerkauf.ResumeLayout(false);
            this.tpLieferschein.ResumeLayout(false);
            this.cylatroTabControl1.ResumeLayout(false);
            this.tpOffeneAuftragsPos.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.GroupBofBearbeiten.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.NUDErfassen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        // The controls that InitializeComponent creates whose fields in LieferscheinGUI.cs (cylatroCheckBox1/2,
        // formularComboBox1-4) are of the same types but cannot be told apart by their place.
        private global::privaNix.cylatroCheckBox cbxIgnoriere;
        private global::System.Windows.Forms.ComboBox cbxHandlungsAnweisungen;
        private global::System.Windows.Forms.ComboBox cbxSprache;
        private global::System.Windows.Forms.ComboBox cbxLager;
        private global::System.Windows.Forms.ComboBox cbxPister;
        private global::privaNix.cylatroCheckBox cbxBestaetigt;

        // The controls that the code parts read and no designer line creates (created at the top of InitializeComponent).
        private global::System.Windows.Forms.CheckBox chkMehrereWarenlagerInNeuemLieferschein;
        private global::System.Windows.Forms.CheckBox chkRechnungErzeugen;
        private global::System.Windows.Forms.CheckBox chkUseLieferschein;
        private global::System.Windows.Forms.CheckBox chkRechnungFormularDrucken;
        private global::System.Windows.Forms.CheckBox chkLieferscheinFormularDrucken;
        private global::System.Windows.Forms.CheckBox chkHinweiseAnzeigen;
        private global::System.Windows.Forms.CheckBox chkEndkundendatenUebergeben;
        private global::System.Windows.Forms.CheckBox chkAddTrackingNumberToDelNote;
        private global::System.Windows.Forms.CheckBox chkPickEmptyUnpicked;
        private global::System.Windows.Forms.CheckBox chkAufknuepfen;
        private global::System.Windows.Forms.CheckBox udmLs;
        private global::System.Windows.Forms.CheckBox cbRechnungGedruckt;
        private global::System.Windows.Forms.CheckBox wUkTepQRaNI;
        private global::System.Windows.Forms.CheckBox PEGTerrQFE0;
        private global::System.Windows.Forms.CheckBox VxpTe8y9Htf;
        private global::System.Windows.Forms.CheckBox PsNTeJxt8Qh;
        private global::System.Windows.Forms.CheckBox cmKTeOyJsMT;
        private global::System.Windows.Forms.CheckBox L9aTeYGTOBn;
        private global::System.Windows.Forms.CheckBox smmTeUxB2ir;
        private global::System.Windows.Forms.CheckBox gSwTea6LN1r;
        private global::System.Windows.Forms.CheckBox F14TewK0T4p;
        private global::System.Windows.Forms.CheckBox Y4mTeH7HuvT;
        private global::System.Windows.Forms.CheckBox aNKTeEEvGgp;
        private global::System.Windows.Forms.NumericUpDown f6ZTeTTBgGl;
        private global::System.Windows.Forms.NumericUpDown KoGTet75kP4;
        private global::System.Windows.Forms.ComboBox t7WTe7V6cFe;
        private global::System.Windows.Forms.ComboBox eoPTSuq7wv5;
        private global::System.Windows.Forms.ComboBox D7rTeRuTKZq;
        private global::System.Windows.Forms.ComboBox cbxLieferscheinFormular;
        private global::System.Windows.Forms.ComboBox cbxRechnungsFormular;
        private global::System.Windows.Forms.ComboBox cbxLfsFormular;
        private global::talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbxTrackingVersandUnternehmen;
        private global::talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbAbteilung;
        private global::talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbWarenlager;
        private global::talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbWarenlagerEinlagernd;
        private global::talteNor.cylatroTextBox txtInlayText;
        private global::talteNor.cylatroTextBox txtTrackingNummer;
        private global::talteNor.cylatroTextBox cbxKundenNummer;
        private global::talteNor.cylatroTextBox txtRetourenAvisHinweis;
        private global::talteNor.cylatroTextBox XdJTSenaV43;
        private global::talteNor.DescriptionTextBox txtName;
        private global::talteNor.cylatroListViewEx.cylatroListViewEx jlvExportedPositions;
        private global::talteNor.cylatroListViewEx.cylatroListViewEx jlvPositionenAlt;
        private global::talteNor.cylatroListViewEx.cylatroListViewEx LVSNList;
        private global::talteNor.cylatroListViewEx.cylatroListViewEx LVWarenlagerausgaenge;
        private global::talteNor.cylatroListViewEx.cylatroListViewEx MehrereWarenlagerauswahl;
        private global::talteNor.cylatroListViewEx.cylatroListViewEx U9ITSGXdjXs;
        private global::talteNor.cylatroListViewEx.cylatroListViewEx lvEinlagerung;
        private global::talteNor.cylatroListViewEx.cylatroListViewEx lvAuslagerung;
        private global::talteNor.cylatroListViewEx.cylatroListViewEx lvVersandPositionen;
        private global::talteNor.cylatroListViewEx.cylatroListViewEx lvDhlScannung;
        private global::talteNor.cylatroListViewEx.cylatroListViewEx lvVersandhistorie;
        private global::talteNor.cylatroListViewEx.cylatroListViewEx logistikVersandImageComboBox;
        private global::System.Windows.Forms.Button btnLieferscheinAnlegen;
        private global::System.Windows.Forms.Button btnAddTrackingNumber;
        private global::System.Windows.Forms.Button btnRemoveTrackingNumber;
        private global::System.Windows.Forms.Button btnErstellen;
        private global::System.Windows.Forms.Button btnDrucken;
        private global::System.Windows.Forms.Button ieSTSvb6k3R;
        private global::System.Windows.Forms.Label label12;
        private global::System.Windows.Forms.Label SJVTeCKaAVw;
        private global::System.Windows.Forms.Label lblLfsFormular;
        private global::privaNix.cylatroTabControl tbcGUI;
        private global::System.Windows.Forms.TabPage paLaenderTracking;
        private global::System.Windows.Forms.TabPage paFullfillment;
        private global::System.Windows.Forms.TabPage paWarenlagerauswahl;
        private global::System.Windows.Forms.GroupBox grpKundendatenFuerEndkunde;
        private global::System.Windows.Forms.GroupBox TrackingTableGroupBox;
        private global::System.Windows.Forms.Panel pnlEndkundendaten;
    }
}
