namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang
{
    public partial class Wareneingang : talteNor.cylatroForm.cylatroForm, CYLATRO.Wawi.Contracts.ILocalizable
    {
        private System.ComponentModel.IContainer components = null;

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wareneingang));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnFooter = new System.Windows.Forms.Panel();
            this.cbEtikettenDrucken = new System.Windows.Forms.CheckBox();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.gbAuswaehlen = new System.Windows.Forms.GroupBox();
            this.tlpAuswaehlen = new System.Windows.Forms.TableLayoutPanel();
            this.btnLieferantFinden = new System.Windows.Forms.Button();
            this.tbLieferant = new talteNor.cylatroTextBox();
            this.tbLieferscheinNr = new talteNor.cylatroTextBox();
            this.rbLieferant = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.rbBestellung = new System.Windows.Forms.RadioButton();
            this.btnFreierArtikelFinden = new System.Windows.Forms.Button();
            this.cbLager = new talteNor.cylatroComboBoxAmazon();
            this.tbArtNr = new talteNor.cylatroTextBox();
            this.tbBestellnummer = new talteNor.cylatroTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbGutschrift = new talteNor.cylatroTextBox();
            this.rbFreierEingang = new System.Windows.Forms.RadioButton();
            this.btnGutschriftFinden = new System.Windows.Forms.Button();
            this.dtpLieferdatum = new System.Windows.Forms.DateTimePicker();
            this.btnBestellungFinden = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.rbGutschrift = new System.Windows.Forms.RadioButton();
            this.gbAuswahl = new System.Windows.Forms.GroupBox();
            this.tlpAuswahl = new System.Windows.Forms.TableLayoutPanel();
            this.cbEditOnAdd = new privaNix.cylatroCheckBox();
            this.btnUebernehmen = new System.Windows.Forms.Button();
            this.lvAuswahl = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.cmsVorschau = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAuswahlUebernehmen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenArtikel = new System.Windows.Forms.ToolStripMenuItem();
            this.AlleAuswählenButton = new System.Windows.Forms.Button();
            this.cbHideDeliveredPositions = new privaNix.cylatroCheckBox();
            this.gbWareneingangVorschau = new System.Windows.Forms.GroupBox();
            this.btnEtikettenDrucken = new System.Windows.Forms.Button();
            this.btnWareneingangVorschauEntfernen = new System.Windows.Forms.Button();
            this.btnWareneingangVorschauBearbeiten = new System.Windows.Forms.Button();
            this.lvWareneingangVorschau = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.cmsWareneingangVorschau = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenArtikelWareneingang = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dialogHeader1 = new privaNix.cylatroDialogHeader();
            this.tlpMain.SuspendLayout();
            this.pnFooter.SuspendLayout();
            this.gbAuswaehlen.SuspendLayout();
            this.tlpAuswaehlen.SuspendLayout();
            this.gbAuswahl.SuspendLayout();
            this.tlpAuswahl.SuspendLayout();
            this.cmsVorschau.SuspendLayout();
            this.gbWareneingangVorschau.SuspendLayout();
            this.cmsWareneingangVorschau.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.pnFooter, 0, 3);
            this.tlpMain.Controls.Add(this.gbAuswaehlen, 0, 0);
            this.tlpMain.Controls.Add(this.gbAuswahl, 0, 1);
            this.tlpMain.Controls.Add(this.gbWareneingangVorschau, 0, 2);
            this.tlpMain.Name = "tlpMain";
            // 
            // pnFooter
            // 
            this.pnFooter.Controls.Add(this.cbEtikettenDrucken);
            this.pnFooter.Controls.Add(this.cylatroDialogFooter1);
            resources.ApplyResources(this.pnFooter, "pnFooter");
            this.pnFooter.Name = "pnFooter";
            // 
            // cbEtikettenDrucken
            // 
            resources.ApplyResources(this.cbEtikettenDrucken, "cbEtikettenDrucken");
            this.cbEtikettenDrucken.Name = "cbEtikettenDrucken";
            this.toolTip1.SetToolTip(this.cbEtikettenDrucken, resources.GetString("cbEtikettenDrucken.ToolTip"));
            this.cbEtikettenDrucken.UseVisualStyleBackColor = true;
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cylatroDialogFooter1, "cylatroDialogFooter1");
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.ClickedOK += new System.EventHandler(this.cylatroDialogFooter1_ClickedOK);
            this.cylatroDialogFooter1.ClickedCancel += new System.EventHandler(this.cylatroDialogFooter1_ClickedCancel);
            // 
            // gbAuswaehlen
            // 
            resources.ApplyResources(this.gbAuswaehlen, "gbAuswaehlen");
            this.gbAuswaehlen.Controls.Add(this.tlpAuswaehlen);
            this.gbAuswaehlen.Name = "gbAuswaehlen";
            this.gbAuswaehlen.TabStop = false;
            // 
            // tlpAuswaehlen
            // 
            resources.ApplyResources(this.tlpAuswaehlen, "tlpAuswaehlen");
            this.tlpAuswaehlen.Controls.Add(this.btnLieferantFinden, 11, 5);
            this.tlpAuswaehlen.Controls.Add(this.tbLieferant, 10, 6);
            this.tlpAuswaehlen.Controls.Add(this.tbLieferscheinNr, 7, 1);
            this.tlpAuswaehlen.Controls.Add(this.rbLieferant, 9, 6);
            this.tlpAuswaehlen.Controls.Add(this.label2, 0, 0);
            this.tlpAuswaehlen.Controls.Add(this.rbBestellung, 0, 6);
            this.tlpAuswaehlen.Controls.Add(this.btnFreierArtikelFinden, 8, 5);
            this.tlpAuswaehlen.Controls.Add(this.cbLager, 1, 0);
            this.tlpAuswaehlen.Controls.Add(this.tbArtNr, 7, 6);
            this.tlpAuswaehlen.Controls.Add(this.tbBestellnummer, 1, 6);
            this.tlpAuswaehlen.Controls.Add(this.label1, 6, 0);
            this.tlpAuswaehlen.Controls.Add(this.tbGutschrift, 4, 6);
            this.tlpAuswaehlen.Controls.Add(this.rbFreierEingang, 6, 6);
            this.tlpAuswaehlen.Controls.Add(this.btnGutschriftFinden, 5, 5);
            this.tlpAuswaehlen.Controls.Add(this.dtpLieferdatum, 4, 2);
            this.tlpAuswaehlen.Controls.Add(this.btnBestellungFinden, 2, 5);
            this.tlpAuswaehlen.Controls.Add(this.label3, 3, 0);
            this.tlpAuswaehlen.Controls.Add(this.rbGutschrift, 3, 6);
            this.tlpAuswaehlen.Name = "tlpAuswaehlen";
            // 
            // btnLieferantFinden
            // 
            resources.ApplyResources(this.btnLieferantFinden, "btnLieferantFinden");
            this.btnLieferantFinden.Name = "btnLieferantFinden";
            this.tlpAuswaehlen.SetRowSpan(this.btnLieferantFinden, 3);
            this.toolTip1.SetToolTip(this.btnLieferantFinden, resources.GetString("btnLieferantFinden.ToolTip"));
            this.btnLieferantFinden.UseVisualStyleBackColor = true;
            this.btnLieferantFinden.Click += new System.EventHandler(this.btnLieferantFinden_Click);
            // 
            // tbLieferant
            // 
            this.tbLieferant.BackColor = System.Drawing.Color.White;
            this.tbLieferant.CountDecimalPlaces = 0;
            resources.ApplyResources(this.tbLieferant, "tbLieferant");
            this.tbLieferant.ExecuteSQLOnEmptyEnter = false;
            this.tbLieferant.Filter = null;
            this.tbLieferant.ForeColor = System.Drawing.Color.Gray;
            this.tbLieferant.initialValue = "Lieferant";
            this.tbLieferant.cylatroListViewEx = null;
            this.tbLieferant.Name = "tbLieferant";
            this.tbLieferant.Numeric = false;
            this.tbLieferant.OnlyThrowBeforeClicked = false;
            this.tbLieferant.Required = false;
            this.toolTip1.SetToolTip(this.tbLieferant, resources.GetString("tbLieferant.ToolTip"));
            this.tbLieferant.UseClearBox = true;
            this.tbLieferant.ValidateOnBlur = false;
            this.tbLieferant.Validation = privaNix.ValidationType.NotEmpty;
            this.tbLieferant.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLieferant_KeyPress);
            this.tbLieferant.Leave += new System.EventHandler(this.tbLieferant_Leave);
            // 
            // tbLieferscheinNr
            // 
            this.tbLieferscheinNr.BackColor = System.Drawing.Color.White;
            this.tbLieferscheinNr.CountDecimalPlaces = 0;
            resources.ApplyResources(this.tbLieferscheinNr, "tbLieferscheinNr");
            this.tbLieferscheinNr.ExecuteSQLOnEmptyEnter = false;
            this.tbLieferscheinNr.Filter = null;
            this.tbLieferscheinNr.ForeColor = System.Drawing.Color.Gray;
            this.tbLieferscheinNr.initialValue = "Lieferscheinnummer";
            this.tbLieferscheinNr.cylatroListViewEx = null;
            this.tbLieferscheinNr.Name = "tbLieferscheinNr";
            this.tbLieferscheinNr.Numeric = false;
            this.tbLieferscheinNr.OnlyThrowBeforeClicked = false;
            this.tbLieferscheinNr.Required = false;
            this.tlpAuswaehlen.SetRowSpan(this.tbLieferscheinNr, 3);
            this.toolTip1.SetToolTip(this.tbLieferscheinNr, resources.GetString("tbLieferscheinNr.ToolTip"));
            this.tbLieferscheinNr.UseClearBox = false;
            this.tbLieferscheinNr.ValidateOnBlur = false;
            this.tbLieferscheinNr.Validation = privaNix.ValidationType.NotEmpty;
            this.tbLieferscheinNr.Leave += new System.EventHandler(this.tbLieferscheinNr_Leave);
            // 
            // rbLieferant
            // 
            resources.ApplyResources(this.rbLieferant, "rbLieferant");
            this.rbLieferant.Name = "rbLieferant";
            this.rbLieferant.UseVisualStyleBackColor = true;
            this.rbLieferant.CheckedChanged += new System.EventHandler(this.rbLieferant_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.tlpAuswaehlen.SetRowSpan(this.label2, 5);
            // 
            // rbBestellung
            // 
            resources.ApplyResources(this.rbBestellung, "rbBestellung");
            this.rbBestellung.Name = "rbBestellung";
            this.rbBestellung.UseVisualStyleBackColor = true;
            this.rbBestellung.CheckedChanged += new System.EventHandler(this.rbBestellung_CheckedChanged);
            // 
            // btnFreierArtikelFinden
            // 
            resources.ApplyResources(this.btnFreierArtikelFinden, "btnFreierArtikelFinden");
            this.btnFreierArtikelFinden.Name = "btnFreierArtikelFinden";
            this.tlpAuswaehlen.SetRowSpan(this.btnFreierArtikelFinden, 3);
            this.toolTip1.SetToolTip(this.btnFreierArtikelFinden, resources.GetString("btnFreierArtikelFinden.ToolTip"));
            this.btnFreierArtikelFinden.UseVisualStyleBackColor = true;
            this.btnFreierArtikelFinden.Click += new System.EventHandler(this.btnFreierArtikelFinden_Click);
            // 
            // cbLager
            // 
            this.tlpAuswaehlen.SetColumnSpan(this.cbLager, 2);
            resources.ApplyResources(this.cbLager, "cbLager");
            this.cbLager.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbLager.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLager.Filter = null;
            this.cbLager.FormattingEnabled = true;
            this.cbLager.Name = "cbLager";
            this.tlpAuswaehlen.SetRowSpan(this.cbLager, 5);
            this.toolTip1.SetToolTip(this.cbLager, resources.GetString("cbLager.ToolTip"));
            // 
            // tbArtNr
            // 
            this.tbArtNr.BackColor = System.Drawing.Color.White;
            this.tbArtNr.CountDecimalPlaces = 0;
            resources.ApplyResources(this.tbArtNr, "tbArtNr");
            this.tbArtNr.ExecuteSQLOnEmptyEnter = false;
            this.tbArtNr.Filter = null;
            this.tbArtNr.ForeColor = System.Drawing.Color.Gray;
            this.tbArtNr.initialValue = "ArtNr, EAN, HAN, UPC, ISBN";
            this.tbArtNr.cylatroListViewEx = null;
            this.tbArtNr.Name = "tbArtNr";
            this.tbArtNr.Numeric = false;
            this.tbArtNr.OnlyThrowBeforeClicked = false;
            this.tbArtNr.Required = false;
            this.toolTip1.SetToolTip(this.tbArtNr, resources.GetString("tbArtNr.ToolTip"));
            this.tbArtNr.UseClearBox = true;
            this.tbArtNr.ValidateOnBlur = false;
            this.tbArtNr.Validation = privaNix.ValidationType.NotEmpty;
            this.tbArtNr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbArtNr_KeyPress);
            this.tbArtNr.Leave += new System.EventHandler(this.tbArtNr_Leave);
            // 
            // tbBestellnummer
            // 
            this.tbBestellnummer.BackColor = System.Drawing.Color.White;
            this.tbBestellnummer.CountDecimalPlaces = 0;
            resources.ApplyResources(this.tbBestellnummer, "tbBestellnummer");
            this.tbBestellnummer.ExecuteSQLOnEmptyEnter = false;
            this.tbBestellnummer.Filter = null;
            this.tbBestellnummer.ForeColor = System.Drawing.Color.Gray;
            this.tbBestellnummer.initialValue = "Bestellnummer";
            this.tbBestellnummer.cylatroListViewEx = null;
            this.tbBestellnummer.Name = "tbBestellnummer";
            this.tbBestellnummer.Numeric = false;
            this.tbBestellnummer.OnlyThrowBeforeClicked = false;
            this.tbBestellnummer.Required = false;
            this.toolTip1.SetToolTip(this.tbBestellnummer, resources.GetString("tbBestellnummer.ToolTip"));
            this.tbBestellnummer.UseClearBox = true;
            this.tbBestellnummer.ValidateOnBlur = false;
            this.tbBestellnummer.Validation = privaNix.ValidationType.NotEmpty;
            this.tbBestellnummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBestellnummer_KeyPress);
            this.tbBestellnummer.Leave += new System.EventHandler(this.tbBestellnummer_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.tlpAuswaehlen.SetRowSpan(this.label1, 5);
            // 
            // tbGutschrift
            // 
            this.tbGutschrift.BackColor = System.Drawing.Color.White;
            this.tbGutschrift.CountDecimalPlaces = 0;
            resources.ApplyResources(this.tbGutschrift, "tbGutschrift");
            this.tbGutschrift.ExecuteSQLOnEmptyEnter = false;
            this.tbGutschrift.Filter = null;
            this.tbGutschrift.ForeColor = System.Drawing.Color.Gray;
            this.tbGutschrift.initialValue = "RechnungskorrekturNr";
            this.tbGutschrift.cylatroListViewEx = null;
            this.tbGutschrift.Name = "tbGutschrift";
            this.tbGutschrift.Numeric = false;
            this.tbGutschrift.OnlyThrowBeforeClicked = false;
            this.tbGutschrift.Required = false;
            this.toolTip1.SetToolTip(this.tbGutschrift, resources.GetString("tbGutschrift.ToolTip"));
            this.tbGutschrift.UseClearBox = true;
            this.tbGutschrift.ValidateOnBlur = false;
            this.tbGutschrift.Validation = privaNix.ValidationType.NotEmpty;
            this.tbGutschrift.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGutschrift_KeyPress);
            this.tbGutschrift.Leave += new System.EventHandler(this.tbGutschrift_Leave);
            // 
            // rbFreierEingang
            // 
            resources.ApplyResources(this.rbFreierEingang, "rbFreierEingang");
            this.rbFreierEingang.Name = "rbFreierEingang";
            this.rbFreierEingang.UseVisualStyleBackColor = true;
            this.rbFreierEingang.CheckedChanged += new System.EventHandler(this.rbFreierEingang_CheckedChanged);
            // 
            // btnGutschriftFinden
            // 
            resources.ApplyResources(this.btnGutschriftFinden, "btnGutschriftFinden");
            this.btnGutschriftFinden.Name = "btnGutschriftFinden";
            this.tlpAuswaehlen.SetRowSpan(this.btnGutschriftFinden, 3);
            this.toolTip1.SetToolTip(this.btnGutschriftFinden, resources.GetString("btnGutschriftFinden.ToolTip"));
            this.btnGutschriftFinden.UseVisualStyleBackColor = true;
            this.btnGutschriftFinden.Click += new System.EventHandler(this.btnGutschriftFinden_Click);
            // 
            // dtpLieferdatum
            // 
            resources.ApplyResources(this.dtpLieferdatum, "dtpLieferdatum");
            this.dtpLieferdatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpLieferdatum.Name = "dtpLieferdatum";
            this.toolTip1.SetToolTip(this.dtpLieferdatum, resources.GetString("dtpLieferdatum.ToolTip"));
            this.dtpLieferdatum.Leave += new System.EventHandler(this.dtpLieferdatum_Leave);
            // 
            // btnBestellungFinden
            // 
            resources.ApplyResources(this.btnBestellungFinden, "btnBestellungFinden");
            this.btnBestellungFinden.Name = "btnBestellungFinden";
            this.tlpAuswaehlen.SetRowSpan(this.btnBestellungFinden, 3);
            this.toolTip1.SetToolTip(this.btnBestellungFinden, resources.GetString("btnBestellungFinden.ToolTip"));
            this.btnBestellungFinden.UseVisualStyleBackColor = true;
            this.btnBestellungFinden.Click += new System.EventHandler(this.btnBestellungFinden_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.tlpAuswaehlen.SetRowSpan(this.label3, 5);
            // 
            // rbGutschrift
            // 
            resources.ApplyResources(this.rbGutschrift, "rbGutschrift");
            this.rbGutschrift.Name = "rbGutschrift";
            this.rbGutschrift.UseVisualStyleBackColor = true;
            this.rbGutschrift.CheckedChanged += new System.EventHandler(this.rbGutschrift_CheckedChanged);
            // 
            // gbAuswahl
            // 
            resources.ApplyResources(this.gbAuswahl, "gbAuswahl");
            this.gbAuswahl.Controls.Add(this.tlpAuswahl);
            this.gbAuswahl.Name = "gbAuswahl";
            this.gbAuswahl.TabStop = false;
            // 
            // tlpAuswahl
            // 
            resources.ApplyResources(this.tlpAuswahl, "tlpAuswahl");
            this.tlpAuswahl.Controls.Add(this.cbEditOnAdd, 3, 1);
            this.tlpAuswahl.Controls.Add(this.btnUebernehmen, 0, 1);
            this.tlpAuswahl.Controls.Add(this.lvAuswahl, 0, 0);
            this.tlpAuswahl.Controls.Add(this.AlleAuswählenButton, 1, 1);
            this.tlpAuswahl.Controls.Add(this.cbHideDeliveredPositions, 2, 1);
            this.tlpAuswahl.Name = "tlpAuswahl";
            // 
            // cbEditOnAdd
            // 
            resources.ApplyResources(this.cbEditOnAdd, "cbEditOnAdd");
            this.cbEditOnAdd.Name = "cbEditOnAdd";
            this.cbEditOnAdd.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.UserConfig;
            this.cbEditOnAdd.UncheckOnDisable = false;
            this.cbEditOnAdd.UseVisualStyleBackColor = true;
            // 
            // btnUebernehmen
            // 
            resources.ApplyResources(this.btnUebernehmen, "btnUebernehmen");
            this.btnUebernehmen.Name = "btnUebernehmen";
            this.toolTip1.SetToolTip(this.btnUebernehmen, resources.GetString("btnUebernehmen.ToolTip"));
            this.btnUebernehmen.UseVisualStyleBackColor = true;
            this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
            // 
            // lvAuswahl
            // 
            this.lvAuswahl.AllowColumnReorder = true;
            this.lvAuswahl.AutoEvents = true;
            this.lvAuswahl.AutoResizeLastColumn = false;
            this.tlpAuswahl.SetColumnSpan(this.lvAuswahl, 5);
            this.lvAuswahl.ContextMenuStrip = this.cmsVorschau;
            this.lvAuswahl.DataCountSummary = string.Empty;
            resources.ApplyResources(this.lvAuswahl, "lvAuswahl");
            this.lvAuswahl.DontMoveEditControl = false;
            this.lvAuswahl.DontUseNotEditableRows = false;
            this.lvAuswahl.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvAuswahl.FilterVerunden = true;
            this.lvAuswahl.FullRowSelect = true;
            this.lvAuswahl.GridLines = true;
            this.lvAuswahl.HeaderImageWidth = 16;
            this.lvAuswahl.HelpButton = null;
            this.lvAuswahl.HelpURL = "http://wiki.vendor.example/";
            this.lvAuswahl.HelpURLMulti = null;
            this.lvAuswahl.HideSelection = false;
            this.lvAuswahl.InitalCheckedStatus = true;
            this.lvAuswahl.ItemHeight = 16;
            this.lvAuswahl.CYLATROCheckBoxes = false;
            this.lvAuswahl.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvAuswahl.cylatroObjectType = null;
            this.lvAuswahl.ListViewID = 0;
            this.lvAuswahl.Name = "lvAuswahl";
            this.lvAuswahl.RefreshAllowed = true;
            this.lvAuswahl.SaveButton = null;
            this.lvAuswahl.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Only_all;
            this.lvAuswahl.ShowEditToolTip = false;
            this.lvAuswahl.ShowEditToolTipDuration = 2000;
            this.lvAuswahl.SQLFrame = null;
            this.lvAuswahl.SummaryControl = null;
            this.lvAuswahl.ToggleWhiteAndGray = false;
            this.lvAuswahl.TopConstraintForSqlMode = 0;
            this.lvAuswahl.UseCompatibleStateImageBehavior = false;
            this.lvAuswahl.View = System.Windows.Forms.View.Details;
            this.lvAuswahl.VirtualMode = true;
            this.lvAuswahl.VisibleRows = 60;
            this.lvAuswahl.DoubleClick += new System.EventHandler(this.lvAuswahl_DoubleClick);
            // 
            // cmsVorschau
            // 
            this.cmsVorschau.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsVorschau.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAuswahlUebernehmen,
            this.tsmiOpenArtikel});
            this.cmsVorschau.Name = "cmsVorschau";
            resources.ApplyResources(this.cmsVorschau, "cmsVorschau");
            this.cmsVorschau.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsVorschau_ItemClicked);
            // 
            // tsmiAuswahlUebernehmen
            // 
            this.tsmiAuswahlUebernehmen.Name = "tsmiAuswahlUebernehmen";
            resources.ApplyResources(this.tsmiAuswahlUebernehmen, "tsmiAuswahlUebernehmen");
            // 
            // tsmiOpenArtikel
            // 
            this.tsmiOpenArtikel.Name = "tsmiOpenArtikel";
            resources.ApplyResources(this.tsmiOpenArtikel, "tsmiOpenArtikel");
            this.tsmiOpenArtikel.Click += new System.EventHandler(this.tsmiOpenArtikel_Click);
            // 
            // AlleAuswählenButton
            // 
            resources.ApplyResources(this.AlleAuswählenButton, "AlleAuswählenButton");
            this.AlleAuswählenButton.Name = "AlleAuswählenButton";
            this.AlleAuswählenButton.UseVisualStyleBackColor = true;
            this.AlleAuswählenButton.Click += new System.EventHandler(this.AlleAuswählenButton_Click);
            // 
            // cbHideDeliveredPositions
            // 
            resources.ApplyResources(this.cbHideDeliveredPositions, "cbHideDeliveredPositions");
            this.cbHideDeliveredPositions.Name = "cbHideDeliveredPositions";
            this.cbHideDeliveredPositions.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.UserConfig;
            this.cbHideDeliveredPositions.UncheckOnDisable = false;
            this.cbHideDeliveredPositions.UseVisualStyleBackColor = true;
            this.cbHideDeliveredPositions.CheckedChanged += new System.EventHandler(this.cbHideDeliveredPositions_CheckedChanged);
            // 
            // gbWareneingangVorschau
            // 
            resources.ApplyResources(this.gbWareneingangVorschau, "gbWareneingangVorschau");
            this.gbWareneingangVorschau.Controls.Add(this.btnEtikettenDrucken);
            this.gbWareneingangVorschau.Controls.Add(this.btnWareneingangVorschauEntfernen);
            this.gbWareneingangVorschau.Controls.Add(this.btnWareneingangVorschauBearbeiten);
            this.gbWareneingangVorschau.Controls.Add(this.lvWareneingangVorschau);
            this.gbWareneingangVorschau.Name = "gbWareneingangVorschau";
            this.gbWareneingangVorschau.TabStop = false;
            // 
            // btnEtikettenDrucken
            // 
            resources.ApplyResources(this.btnEtikettenDrucken, "btnEtikettenDrucken");
            this.btnEtikettenDrucken.Name = "btnEtikettenDrucken";
            this.toolTip1.SetToolTip(this.btnEtikettenDrucken, resources.GetString("btnEtikettenDrucken.ToolTip"));
            this.btnEtikettenDrucken.UseVisualStyleBackColor = true;
            this.btnEtikettenDrucken.Click += new System.EventHandler(this.btnEtikettenDrucken_Click);
            // 
            // btnWareneingangVorschauEntfernen
            // 
            resources.ApplyResources(this.btnWareneingangVorschauEntfernen, "btnWareneingangVorschauEntfernen");
            this.btnWareneingangVorschauEntfernen.Name = "btnWareneingangVorschauEntfernen";
            this.toolTip1.SetToolTip(this.btnWareneingangVorschauEntfernen, resources.GetString("btnWareneingangVorschauEntfernen.ToolTip"));
            this.btnWareneingangVorschauEntfernen.UseVisualStyleBackColor = true;
            this.btnWareneingangVorschauEntfernen.Click += new System.EventHandler(this.btnWareneingangVorschauEntfernen_Click);
            // 
            // btnWareneingangVorschauBearbeiten
            // 
            resources.ApplyResources(this.btnWareneingangVorschauBearbeiten, "btnWareneingangVorschauBearbeiten");
            this.btnWareneingangVorschauBearbeiten.Name = "btnWareneingangVorschauBearbeiten";
            this.toolTip1.SetToolTip(this.btnWareneingangVorschauBearbeiten, resources.GetString("btnWareneingangVorschauBearbeiten.ToolTip"));
            this.btnWareneingangVorschauBearbeiten.UseVisualStyleBackColor = true;
            this.btnWareneingangVorschauBearbeiten.Click += new System.EventHandler(this.btnWareneingangVorschauBearbeiten_Click);
            // 
            // lvWareneingangVorschau
            // 
            this.lvWareneingangVorschau.AllowColumnReorder = true;
            resources.ApplyResources(this.lvWareneingangVorschau, "lvWareneingangVorschau");
            this.lvWareneingangVorschau.AutoEvents = true;
            this.lvWareneingangVorschau.AutoResizeLastColumn = false;
            this.lvWareneingangVorschau.ContextMenuStrip = this.cmsWareneingangVorschau;
            this.lvWareneingangVorschau.DataCountSummary = string.Empty;
            this.lvWareneingangVorschau.DontMoveEditControl = false;
            this.lvWareneingangVorschau.DontUseNotEditableRows = false;
            this.lvWareneingangVorschau.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvWareneingangVorschau.FilterVerunden = true;
            this.lvWareneingangVorschau.FullRowSelect = true;
            this.lvWareneingangVorschau.GridLines = true;
            this.lvWareneingangVorschau.HeaderImageWidth = 16;
            this.lvWareneingangVorschau.HelpButton = null;
            this.lvWareneingangVorschau.HelpURL = "http://wiki.vendor.example/";
            this.lvWareneingangVorschau.HelpURLMulti = null;
            this.lvWareneingangVorschau.HideSelection = false;
            this.lvWareneingangVorschau.InitalCheckedStatus = true;
            this.lvWareneingangVorschau.ItemHeight = 16;
            this.lvWareneingangVorschau.CYLATROCheckBoxes = false;
            this.lvWareneingangVorschau.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvWareneingangVorschau.cylatroObjectType = null;
            this.lvWareneingangVorschau.ListViewID = 0;
            this.lvWareneingangVorschau.Name = "lvWareneingangVorschau";
            this.lvWareneingangVorschau.RefreshAllowed = true;
            this.lvWareneingangVorschau.SaveButton = null;
            this.lvWareneingangVorschau.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Only_all;
            this.lvWareneingangVorschau.ShowEditToolTip = false;
            this.lvWareneingangVorschau.ShowEditToolTipDuration = 2000;
            this.lvWareneingangVorschau.SQLFrame = null;
            this.lvWareneingangVorschau.SummaryControl = null;
            this.lvWareneingangVorschau.ToggleWhiteAndGray = false;
            this.lvWareneingangVorschau.TopConstraintForSqlMode = 0;
            this.lvWareneingangVorschau.UseCompatibleStateImageBehavior = false;
            this.lvWareneingangVorschau.View = System.Windows.Forms.View.Details;
            this.lvWareneingangVorschau.VirtualMode = true;
            this.lvWareneingangVorschau.VisibleRows = 60;
            this.lvWareneingangVorschau.DoubleClick += new System.EventHandler(this.lvWareneingangVorschau_DoubleClick);
            this.lvWareneingangVorschau.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvWareneingangVorschau_KeyPress);
            // 
            // cmsWareneingangVorschau
            // 
            this.cmsWareneingangVorschau.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsWareneingangVorschau.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDelete,
            this.tsmiEdit,
            this.tsmiOpenArtikelWareneingang});
            this.cmsWareneingangVorschau.Name = "cmsWareneingangVorschau";
            resources.ApplyResources(this.cmsWareneingangVorschau, "cmsWareneingangVorschau");
            this.cmsWareneingangVorschau.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsWareneingangVorschau_ItemClicked);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            resources.ApplyResources(this.tsmiDelete, "tsmiDelete");
            // 
            // tsmiEdit
            // 
            this.tsmiEdit.Name = "tsmiEdit";
            resources.ApplyResources(this.tsmiEdit, "tsmiEdit");
            // 
            // tsmiOpenArtikelWareneingang
            // 
            this.tsmiOpenArtikelWareneingang.Name = "tsmiOpenArtikelWareneingang";
            resources.ApplyResources(this.tsmiOpenArtikelWareneingang, "tsmiOpenArtikelWareneingang");
            this.tsmiOpenArtikelWareneingang.Click += new System.EventHandler(this.tsmiOpenArtikelWareneingang_Click);
            // 
            // dialogHeader1
            // 
            this.dialogHeader1.Description = "Hier können Sie Ihre Wareneingänge anhand Ihrer Lieferantenbestellungen sowie fre" +
    "ie Wareneingänge buchen.";
            resources.ApplyResources(this.dialogHeader1, "dialogHeader1");
            this.dialogHeader1.HelpText = "Dokumentation";
            this.dialogHeader1.HelpUrl = "http://go.vendor.example/ek6f3";
            this.dialogHeader1.Name = "dialogHeader1";
            // 
            // Wareneingang
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.dialogHeader1);
            this.Name = "Wareneingang";
            this.Shown += new System.EventHandler(this.Wareneingang_Shown);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.pnFooter.ResumeLayout(false);
            this.pnFooter.PerformLayout();
            this.gbAuswaehlen.ResumeLayout(false);
            this.gbAuswaehlen.PerformLayout();
            this.tlpAuswaehlen.ResumeLayout(false);
            this.tlpAuswaehlen.PerformLayout();
            this.gbAuswahl.ResumeLayout(false);
            this.gbAuswahl.PerformLayout();
            this.tlpAuswahl.ResumeLayout(false);
            this.tlpAuswahl.PerformLayout();
            this.cmsVorschau.ResumeLayout(false);
            this.gbWareneingangVorschau.ResumeLayout(false);
            this.cmsWareneingangVorschau.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private talteNor.cylatroListViewEx.cylatroListViewEx lvAuswahl;
        private System.Windows.Forms.Button btnUebernehmen;
        private System.Windows.Forms.GroupBox gbAuswahl;
        private System.Windows.Forms.GroupBox gbAuswaehlen;
        private System.Windows.Forms.DateTimePicker dtpLieferdatum;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Button AlleAuswählenButton;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox gbWareneingangVorschau;
        private System.Windows.Forms.Button btnWareneingangVorschauBearbeiten;
        private System.Windows.Forms.Panel pnFooter;
        private System.Windows.Forms.CheckBox cbEtikettenDrucken;
        private System.Windows.Forms.Button btnEtikettenDrucken;
        private System.Windows.Forms.TableLayoutPanel tlpAuswahl;
        private System.Windows.Forms.TableLayoutPanel tlpAuswaehlen;
        private System.Windows.Forms.Button btnWareneingangVorschauEntfernen;
        private privaNix.cylatroCheckBox cbEditOnAdd;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvWareneingangVorschau;
        private System.Windows.Forms.ContextMenuStrip cmsVorschau;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenArtikel;
        private System.Windows.Forms.ToolStripMenuItem tsmiAuswahlUebernehmen;
        private System.Windows.Forms.ContextMenuStrip cmsWareneingangVorschau;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenArtikelWareneingang;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private privaNix.cylatroDialogHeader dialogHeader1;
        private privaNix.cylatroCheckBox cbHideDeliveredPositions;
        private System.Windows.Forms.RadioButton rbLieferant;
        private talteNor.cylatroTextBox tbLieferscheinNr;
        private System.Windows.Forms.RadioButton rbBestellung;
        private System.Windows.Forms.RadioButton rbGutschrift;
        private talteNor.cylatroComboBoxAmazon cbLager;
        private System.Windows.Forms.Label label2;
        private talteNor.cylatroTextBox tbBestellnummer;
        private talteNor.cylatroTextBox tbGutschrift;
        private System.Windows.Forms.RadioButton rbFreierEingang;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private talteNor.cylatroTextBox tbLieferant;
        private talteNor.cylatroTextBox tbArtNr;
        private System.Windows.Forms.Button btnLieferantFinden;
        private System.Windows.Forms.Button btnBestellungFinden;
        private System.Windows.Forms.Button btnGutschriftFinden;
        private System.Windows.Forms.Button btnFreierArtikelFinden;
    }
}
