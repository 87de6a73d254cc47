/*
 * Lets the user pick one or more CSV shipping reports and a template, turns each usable row into a
 * shipment record tied to a delivery note, shows the records in LVCSV, and on import saves them
 * and can queue notification mails. BtnSuche_Click stores the chosen paths in TBCSVFilename joined
 * by '|', and CMBoXCSV_SelectedIndexChanged puts the chosen template into ForwarderFormat.
 * btnVersandartFilterSelect_Click needs both of these; it parses the files into LiVersandadapter
 * and fills the two delivery-note dictionaries. btnSave_Click then walks the list view's objects
 * and uses those dictionaries as caches. cbMail controls whether cbVersenden is enabled.
 */
namespace melveFen.Forms.WawiSettings
{
    using talteNor.cylatroForm;
    using privaNix;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public partial class VersanddatenImport : cylatroForm
    {
        /// <summary>
        /// Owns ToolTip1, so Dispose releases the tooltip together with the form.
        /// </summary>
        private IContainer components;
        private privaNix.cylatroDialogHeader cylatroDialogHeader;
        private GroupBox gbVersandartFilter;
        private Button btnVersandartFilterSelect;
        private Button BtnSuche;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox CMBoXCSV;
        private TextBox TBCSVFilename;
        private Label label2;
        private Label label1;
        private GroupBox gbOptionen;
        private Button btnSave;
        private talteNor.cylatroListViewEx.cylatroListViewEx LVCSV;
        public OpenFileDialog ofd;
        private Button btnCancel;
        private CheckBox cbClose;
        private ToolTip ToolTip1;
        private cylatroCheckBox cbVersenden;
        private cylatroCheckBox cbMail;
        /// <summary>
        /// Replaced with a new list on each parse; its records are what LVCSV shows and what
        /// btnSave_Click later saves.
        /// </summary>
        private prireTec.classes.solsaTec.cylatroVersandList LiVersandadapter;
        /// <summary>
        /// Template for the selected combo entry; its n* column positions count from 1, and a value
        /// of 0 or less means the column is absent. Null until a combo selection has happened.
        /// </summary>
        private prireTec.classes.solsaTec.cylatroVersandvorlage ForwarderFormat;
        /// <summary>
        /// True only when the stored setting value is exactly "1"; any other value or none gives
        /// false.
        /// </summary>
        private bool AmazonVersandberichteVersenden;
        private bool EbayVersandberichteVersenden;
        /// <summary>
        /// Keyed by kLieferschein and filled during parsing. The parse never clears it, so entries
        /// from earlier runs in the same dialog stay, and the first object stored for a key wins.
        /// </summary>
        public Dictionary<int, prireTec.classes.solsaTec.cylatroLieferschein> lLieferscheine;
        /// <summary>
        /// Order taken from the delivery note's Auftrag at parse time, under the same key as
        /// lLieferscheine.
        /// </summary>
        public Dictionary<int, prireTec.classes.solsaTec.cylatroBestellung> lLieferscheinBestellungen;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; hex literals are pixel sizes and positions, e.g. 0x119 is 281. It
        /// also attaches the Click, CheckedChanged and SelectedIndexChanged handlers used below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VersanddatenImport));
            this.ofd = new OpenFileDialog();
            this.gbOptionen = new GroupBox();
            this.cbVersenden = new privaNix.cylatroCheckBox();
            this.cbClose = new CheckBox();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.LVCSV = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.gbVersandartFilter = new GroupBox();
            this.cbMail = new privaNix.cylatroCheckBox();
            this.btnVersandartFilterSelect = new Button();
            this.BtnSuche = new Button();
            this.CMBoXCSV = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.TBCSVFilename = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.cylatroDialogHeader = new privaNix.cylatroDialogHeader();
            this.ToolTip1 = new ToolTip(this.components);
            this.gbOptionen.SuspendLayout();
            this.gbVersandartFilter.SuspendLayout();
            base.SuspendLayout();
            this.ofd.FileName = "DHL-Daten";
            this.ofd.RestoreDirectory = true;
            this.ofd.ShowHelp = true;
            this.ofd.Title = "Versandberichte";
            this.gbOptionen.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbOptionen.Controls.Add(this.cbVersenden);
            this.gbOptionen.Controls.Add(this.cbClose);
            this.gbOptionen.Controls.Add(this.btnCancel);
            this.gbOptionen.Controls.Add(this.btnSave);
            this.gbOptionen.Controls.Add(this.LVCSV);
            this.gbOptionen.Location = new System.Drawing.Point(12, 169);
            this.gbOptionen.Name = "gbOptionen";
            this.gbOptionen.Size = new System.Drawing.Size(710, 0x119);
            this.gbOptionen.TabIndex = 2;
            this.gbOptionen.TabStop = false;
            this.gbOptionen.Text = "Liste";
            this.cbVersenden.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbVersenden.AutoSize = true;
            this.cbVersenden.Location = new System.Drawing.Point(6, 0x100);
            this.cbVersenden.Name = "cbVersenden";
            this.cbVersenden.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.None;
            this.cbVersenden.Size = new System.Drawing.Size(0x11b, 0x11);
            this.cbVersenden.TabIndex = 4;
            this.cbVersenden.Text = "Versandmittelung an Plattformkunden";
            this.ToolTip1.SetToolTip(this.cbVersenden, "Die Versandinformation (soweit die Schnittstelle der Plattform die Funktion unterstützt) wird an den jeweiligen Plattformkunden übermittelt.");
            this.cbVersenden.UseVisualStyleBackColor = true;
            this.cbClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cbClose.AutoSize = true;
            this.cbClose.Checked = true;
            this.cbClose.CheckState = CheckState.Checked;
            this.cbClose.Location = new System.Drawing.Point(0x176, 0x100);
            this.cbClose.Name = "cbClose";
            this.cbClose.Size = new System.Drawing.Size(0xa8, 0x11);
            this.cbClose.TabIndex = 3;
            this.cbClose.Text = "Schließen nach Import";
            this.cbClose.UseVisualStyleBackColor = true;
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(0x275, 0xfc);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Abbruch";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.AutoSize = true;
            this.btnSave.Location = new System.Drawing.Point(0x224, 0xfc);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Import";
            this.ToolTip1.SetToolTip(this.btnSave, "Der Import des Versandberichts folgt, die Importdaten bleiben stehen");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.LVCSV.AllowColumnReorder = true;
            this.LVCSV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.LVCSV.AutoEvents = true;
            this.LVCSV.AutoResizeLastColumn = false;
            this.LVCSV.DataCountSummary = "";
            this.LVCSV.DontMoveEditControl = false;
            this.LVCSV.DontUseNotEditableRows = false;
            this.LVCSV.EditableCellColor = Color.LightPink;
            this.LVCSV.FilterVerunden = true;
            this.LVCSV.FullRowSelect = true;
            this.LVCSV.GridLines = true;
            this.LVCSV.HeaderImageWidth = 0x10;
            this.LVCSV.HelpButton = null;
            this.LVCSV.HelpURL = "";
            this.LVCSV.HelpURLMulti = null;
            this.LVCSV.HideSelection = false;
            this.LVCSV.InitalCheckedStatus = true;
            this.LVCSV.ItemHeight = 0x10;
            this.LVCSV.CYLATROCheckBoxes = false;
            this.LVCSV.cylatroListViewItems = new ListViewItem[0];
            this.LVCSV.cylatroObjectType = null;
            this.LVCSV.ListViewID = 0;
            this.LVCSV.Location = new System.Drawing.Point(6, 0x13);
            this.LVCSV.Name = "LVCSV";
            this.LVCSV.NotEditableRows = (List<int>) resources.GetObject("LVCSV.NotEditableRows");
            this.LVCSV.OptSQL = (List<string>) resources.GetObject("LVCSV.OptSQL");
            this.LVCSV.RefreshAllowed = true;
            this.LVCSV.SaveButton = null;
            this.LVCSV.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.LoadDocking;
            this.LVCSV.ShowEditToolTip = false;
            this.LVCSV.ShowEditToolTipDuration = 0x7d0;
            this.LVCSV.Size = new System.Drawing.Size(0x2ba, 0xe3);
            this.LVCSV.SQLFrame = null;
            this.LVCSV.SQLOverFill = (List<string>) resources.GetObject("LVCSV.SQLOverFill");
            this.LVCSV.SummaryControl = null;
            this.LVCSV.TabIndex = 0;
            this.LVCSV.ToggleWhiteAndGray = false;
            this.LVCSV.UseCompatibleStateImageBehavior = false;
            this.LVCSV.View = View.Details;
            this.LVCSV.VirtualMode = true;
            this.LVCSV.VisibleRows = 60;
            this.gbVersandartFilter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbVersandartFilter.BackColor = SystemColors.Control;
            this.gbVersandartFilter.Controls.Add(this.cbMail);
            this.gbVersandartFilter.Controls.Add(this.btnVersandartFilterSelect);
            this.gbVersandartFilter.Controls.Add(this.BtnSuche);
            this.gbVersandartFilter.Controls.Add(this.CMBoXCSV);
            this.gbVersandartFilter.Controls.Add(this.TBCSVFilename);
            this.gbVersandartFilter.Controls.Add(this.label2);
            this.gbVersandartFilter.Controls.Add(this.label1);
            this.gbVersandartFilter.Location = new System.Drawing.Point(12, 0x38);
            this.gbVersandartFilter.Name = "gbVersandartFilter";
            this.gbVersandartFilter.Size = new System.Drawing.Size(710, 0x6b);
            this.gbVersandartFilter.TabIndex = 1;
            this.gbVersandartFilter.TabStop = false;
            this.gbVersandartFilter.Text = "Filter";
            this.cbMail.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbMail.AutoSize = true;
            this.cbMail.Location = new System.Drawing.Point(0x69, 0x4a);
            this.cbMail.Name = "cbMail";
            this.cbMail.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.None;
            this.cbMail.Size = new System.Drawing.Size(0xc8, 0x11);
            this.cbMail.TabIndex = 6;
            this.cbMail.Text = "Mails mit Versanddaten versenden";
            this.cbMail.UseVisualStyleBackColor = true;
            this.cbMail.CheckedChanged += new EventHandler(this.cbMail_CheckedChanged);
            this.btnVersandartFilterSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnVersandartFilterSelect.Location = new System.Drawing.Point(0x137, 0x46);
            this.btnVersandartFilterSelect.Name = "btnVersandartFilterSelect";
            this.btnVersandartFilterSelect.Size = new System.Drawing.Size(0x79, 0x17);
            this.btnVersandartFilterSelect.TabIndex = 4;
            this.btnVersandartFilterSelect.Text = "Importieren";
            this.btnVersandartFilterSelect.UseVisualStyleBackColor = true;
            this.btnVersandartFilterSelect.Click += new EventHandler(this.btnVersandartFilterSelect_Click);
            this.BtnSuche.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BtnSuche.Location = new System.Drawing.Point(0x23c, 14);
            this.BtnSuche.Name = "BtnSuche";
            this.BtnSuche.Size = new System.Drawing.Size(0x77, 0x17);
            this.BtnSuche.TabIndex = 3;
            this.BtnSuche.Text = "...";
            this.BtnSuche.UseVisualStyleBackColor = true;
            this.BtnSuche.Click += new EventHandler(this.BtnSuche_Click);
            this.CMBoXCSV.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.CMBoXCSV.DrawMode = DrawMode.OwnerDrawFixed;
            this.CMBoXCSV.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CMBoXCSV.FormattingEnabled = true;
            this.CMBoXCSV.ItemHeight = 0x11;
            this.CMBoXCSV.ListViewEx = null;
            this.CMBoXCSV.Location = new System.Drawing.Point(0x69, 0x2d);
            this.CMBoXCSV.Name = "CMBoXCSV";
            this.CMBoXCSV.Size = new System.Drawing.Size(0x1cd, 0x17);
            this.CMBoXCSV.TabIndex = 2;
            this.CMBoXCSV.SelectedIndexChanged += new EventHandler(this.CMBoXCSV_SelectedIndexChanged);
            this.TBCSVFilename.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TBCSVFilename.BackColor = Color.WhiteSmoke;
            this.TBCSVFilename.Location = new System.Drawing.Point(0x69, 0x10);
            this.TBCSVFilename.Name = "TBCSVFilename";
            this.TBCSVFilename.ReadOnly = true;
            this.TBCSVFilename.Size = new System.Drawing.Size(0x1cd, 20);
            this.TBCSVFilename.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0x35, 0x30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x2e, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Vorlage";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0x1a, 0x11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x49, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Dateiname";
            this.cylatroDialogHeader.BackColor = Color.White;
            this.cylatroDialogHeader.Description = "Hier können Sie Versandberichte einlesen";
            this.cylatroDialogHeader.Dock = DockStyle.Top;
            this.cylatroDialogHeader.HelpImage = null;
            this.cylatroDialogHeader.HelpText = null;
            this.cylatroDialogHeader.HelpUrl = "";
            this.cylatroDialogHeader.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader.Margin = new Padding(0);
            this.cylatroDialogHeader.Name = "cylatroDialogHeader";
            this.cylatroDialogHeader.Size = new System.Drawing.Size(0x2de, 0x32);
            this.cylatroDialogHeader.TabIndex = 0;
            this.cylatroDialogHeader.Text = "Versanddaten Import";
            this.cylatroDialogHeader.TextImage = (Image) resources.GetObject("cylatroDialogHeader.TextImage");
            this.cylatroDialogHeader.TextResourceName = "";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x2de, 0x1ce);
            base.Controls.Add(this.gbOptionen);
            base.Controls.Add(this.gbVersandartFilter);
            base.Controls.Add(this.cylatroDialogHeader);
            this.MinimumSize = new System.Drawing.Size(750, 500);
            base.Name = "VersanddatenImport";
            this.Text = "Versanddaten Import";
            this.gbOptionen.ResumeLayout(false);
            this.gbOptionen.PerformLayout();
            this.gbVersandartFilter.ResumeLayout(false);
            this.gbVersandartFilter.PerformLayout();
            base.ResumeLayout(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VersanddatenImport()
        {
            // Starts empty so LVCSV has a list before any parse.
            this.LiVersandadapter = new prireTec.classes.solsaTec.cylatroVersandList();
            // Both flags are read once at construction, so changed settings only take effect in a
            // newly opened dialog.
            this.AmazonVersandberichteVersenden = prireTec.DB.getScalar("SELECT cWert FROM tglobaleeinstellungen WHERE cName = 'auftraege_vermerk'", new prireTec.pelriTix[0]) == "1";
            this.EbayVersandberichteVersenden = prireTec.DB.getScalar("SELECT cWert FROM tglobaleeinstellungen WHERE cName = 'auftraege_vermerk_ebay'", new prireTec.pelriTix[0]) == "1";
            this.lLieferscheine = new Dictionary<int, prireTec.classes.solsaTec.cylatroLieferschein>();
            this.lLieferscheinBestellungen = new Dictionary<int, prireTec.classes.solsaTec.cylatroBestellung>();
            // Must run before any control is touched; the lines below use CMBoXCSV, LVCSV and the
            // checkboxes.
            this.InitializeComponent();
            // Clears the shared combo data before CMBoXCSV.Init loads the template entries.
            talteNor.cylatroListViewEx.ComboBoxDataSet.Clear();
            this.cylatroDialogHeader.HelpUrl = "01_Datenimport/Neugeneriert/Versanddatenimport.htm";
            // The extra SQL condition leaves out templates whose cCSVVorlage is empty.
            this.CMBoXCSV.Init(talteNor.cylatroListViewEx.ComboBoxDataSet.ComboBoxSelect.VersanddatenVorlage, false, null, "AND NOT cCSVVorlage = ''", null, false, null);
            // Preselects the first template with nStandard 1. Setting SelectedItem raises
            // SelectedIndexChanged, which fills ForwarderFormat; with no such template,
            // ForwarderFormat stays null until the user chooses one.
            foreach (talteNor.cylatroListViewEx.cylatroComboBoxFilterItem item in this.CMBoXCSV.Items)
            {
                prireTec.classes.solsaTec.cylatroVersandvorlage tag = (prireTec.classes.solsaTec.cylatroVersandvorlage) item.ValueObject;
                if (tag.nStandard == 1)
                {
                    this.CMBoXCSV.SelectedItem = item;
                    break;
                }
            }
            // 0x76 is 118; the color rule below reuses this id.
            this.LVCSV.ListViewID = 0x76;
            this.LVCSV.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.SaveAllForGrid;
            // Each header gives a column position (second argument, from 0) and the member read
            // from every cylatroVersand row; the cPlatform column has an empty caption.
            List<talteNor.cylatroListViewEx.cylatroListViewExHeader> myListViewExHeaderList = new List<talteNor.cylatroListViewEx.cylatroListViewExHeader>();
            myListViewExHeaderList.Add(new talteNor.cylatroListViewEx.cylatroListViewExHeader(1, 0, "LieferscheinNr", "cLieferscheinNr"));
            myListViewExHeaderList.Add(new talteNor.cylatroListViewEx.cylatroListViewExHeader(2, 1, "Versendet", "dVersendet"));
            myListViewExHeaderList.Add(new talteNor.cylatroListViewEx.cylatroListViewExHeader(3, 2, "IdentCode", "cIdentCode"));
            myListViewExHeaderList.Add(new talteNor.cylatroListViewEx.cylatroListViewExHeader(4, 3, "Versandinfo", "cHinweis"));
            myListViewExHeaderList.Add(new talteNor.cylatroListViewEx.cylatroListViewExHeader(5, 4, "", "cPlatform"));
            myListViewExHeaderList.Add(new talteNor.cylatroListViewEx.cylatroListViewExHeader(6, 5, "Versandstatus", "cCheckResult"));
            myListViewExHeaderList.Add(new talteNor.cylatroListViewEx.cylatroListViewExHeader(7, 6, "VersandStatusMail", "cMail"));
            this.LVCSV.setListViewHeader(myListViewExHeaderList);
            List<talteNor.cylatroListViewEx.cylatroListViewExColor> colorList = new List<talteNor.cylatroListViewEx.cylatroListViewExColor>();
            // The expression gives 1 when cIdentCode is empty and 3 otherwise, so rows without an
            // ident code get light green and all others white.
            talteNor.cylatroListViewEx.cylatroListViewExColor colorItem = new talteNor.cylatroListViewEx.cylatroListViewExColor(1, 0, this.LVCSV.ListViewID, null, "", "IIF(cIdentCode = '', 1, 3)") {
                lSubColors = { 
                    new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(1, Color.LightGreen, null, "Nicht vorhandene Importdaten werden so scheinen."),
                    new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(2, Color.LightSalmon, null, "Versand bereits im System hinterlegt"),
                    new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(3, Color.White, null, "")
                }
            };
            colorList.Add(colorItem);
            this.LVCSV.setListViewColors(colorList);
            // CheckedChanged does not fire for the initial state, so the dependency is applied
            // here once.
            this.cbVersenden.Enabled = this.cbMail.Checked;
        }

        /// <summary>
        /// Returns true only if every path exists and stops at the first missing one; an empty
        /// array returns true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool CheckCSVFilenames(string[] attach)
        {
            bool flag = true;
            foreach (string str in attach)
            {
                if (!File.Exists(str))
                {
                    flag = false;
                    break;
                }
            }
            return flag;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BtnSuche_Click(object sender, EventArgs e)
        {
            this.ofd.Filter = "CSV Datei (*.csv)|*.csv;";
            this.ofd.AddExtension = true;
            this.ofd.AutoUpgradeEnabled = true;
            // Several files may be picked; they are parsed in order as one import.
            this.ofd.Multiselect = true;
            this.ofd.RestoreDirectory = true;
            if (this.ofd.ShowDialog() == DialogResult.OK)
            {
                // A new choice replaces the earlier one; paths are joined as "a.csv|b.csv", and
                // '|' is not a valid path character on Windows, so Split('|') recovers them.
                this.TBCSVFilename.Text = "";
                foreach (string str in this.ofd.FileNames)
                {
                    this.TBCSVFilename.Text += (this.TBCSVFilename.Text.Length > 0) ? ("|" + str) : str;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CMBoXCSV_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Assumes the sender is the filter combo and its selected item carries a
            // cylatroVersandvorlage.
            this.ForwarderFormat = (prireTec.classes.solsaTec.cylatroVersandvorlage) ((talteNor.cylatroListViewEx.cylatroComboBoxFilterItem) ((talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox) sender).SelectedItem).ValueObject;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnVersandartFilterSelect_Click(object sender, EventArgs e)
        {
            // The template is checked first, then the file list; parsing starts only when both
            // pass.
            if (this.ForwarderFormat == null)
            {
                cylatroMessageBox.Show("Bitte wählen sie zunächst eine Versandartenvorlage aus", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else if (string.IsNullOrEmpty(this.TBCSVFilename.Text) || !this.CheckCSVFilenames(this.TBCSVFilename.Text.Split(new char[] { '|' })))
            {
                cylatroMessageBox.Show("Es konnte keine Datei gefunden werden", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Each parse starts from an empty list view and a new record list.
                this.LVCSV.ClearDataSet();
                this.LiVersandadapter = new prireTec.classes.solsaTec.cylatroVersandList();
                // These variables live across all files and rows; the per-row ones are reset at
                // the start of each accepted row, but str3 and minValue keep their last values.
                string str = null;
                int num4 = 0;
                string[] strArray;
                string str2 = null;
                string str3 = null;
                string str4 = null;
                string str5 = null;
                string str6 = null;
                prireTec.classes.solsaTec.cylatroVersand item = null;
                prireTec.classes.solsaTec.cylatroLieferschein myLieferschein = null;
                string str7 = null;
                DateTime minValue = DateTime.MinValue;
          
                // Files are read one after another into the same LiVersandadapter.
                foreach (string str8 in this.TBCSVFilename.Text.Split(new char[] { '|' }))
                {
                    StreamReader reader;
                    try
                    {
                        // Files are decoded as ISO-8859-1. An IOException ends the whole import
                        // with a message, and because LVCSV was already cleared, no rows are
                        // shown.
                        reader = new StreamReader(str8, Encoding.GetEncoding("iso-8859-1"));
                    }
                    catch (IOException)
                    {
                        cylatroMessageBox.Show(string.Format("Datei '{0}' wird gerade verwendet. Datenimport bitte schließen.", str8.Substring(str8.LastIndexOf(@"\") + 1)), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    try
                    {
                    while ((str = reader.ReadLine()) != null)
                    {
                        // Empty lines are skipped and are not counted in num4.
                        if (!string.IsNullOrEmpty(str))
                        {
                            // A line like "a;b;" becomes "a;b", so Split yields no empty trailing
                            // field.
                            if (str.EndsWith(this.ForwarderFormat.cTrennzeichen))
                            {
                                str = str.Substring(0, str.Length - 1);
                            }
                            // num4 is not reset per file, so it counts non-empty lines over all
                            // files together; with nAbZeile 2, only the first non-empty line of
                            // the first file is skipped.
                            if (num4 >= (this.ForwarderFormat.nAbZeile - 1))
                            {
                                // Splits on every character of cTrennzeichen; quoted fields
                                // containing the separator are not kept together.
                                strArray = str.Split(this.ForwarderFormat.cTrennzeichen.ToCharArray());
                                // A row must have at least as many fields as the highest used
                                // column; with nIdentcode 5, a 4-field row is dropped without a
                                // message.
                                if (((((strArray.Length >= this.ForwarderFormat.nLieferscheinNr) && (strArray.Length >= this.ForwarderFormat.nVersandt)) && (strArray.Length >= this.ForwarderFormat.nIdentcode)) && (strArray.Length >= this.ForwarderFormat.nVersandInfo)))
                                {
                                    str2 = null;
                                    str4 = null;
                                    str5 = null;
                                    str6 = null;
                                    myLieferschein = null;
                                    // The optional internal-key column is tried first; a parsed
                                    // number loads the delivery note by key, and kLieferschein of
                                    // 0 or less means nothing was found.
                                    if (((this.ForwarderFormat.nIntKey - 1) >= 0) && (strArray.Length >= this.ForwarderFormat.nIntKey))
                                    {
                                        str3 = strArray[this.ForwarderFormat.nIntKey - 1];
                                        if (!string.IsNullOrEmpty(str3))
                                        {
                                            str3 = str3.Trim(new char[] { '"' });
                                        }
                                        int value = 0;
                                        if (int.TryParse(str3, out value))
                                        {
                                            myLieferschein = new prireTec.classes.solsaTec.cylatroLieferschein();
                                            myLieferschein.fillFromDB(value);
                                            if (myLieferschein.kLieferschein <= 0)
                                            {
                                                myLieferschein = null;
                                            }
                                        }
                                    }
                                    if ((this.ForwarderFormat.nLieferscheinNr - 1) >= 0)
                                    {
                                        str2 = strArray[this.ForwarderFormat.nLieferscheinNr - 1];
                                        if (!string.IsNullOrEmpty(str2))
                                        {
                                            str2 = str2.Trim(new char[] { '"' });
                                        }
                                    }
                                    // Without a match by key, the note is looked up by its number.
                                    // A row with no number or no match is skipped, and because
                                    // continue bypasses num4++, that row is not counted.
                                    if (myLieferschein == null)
                                    {
                                        if (string.IsNullOrEmpty(str2))
                                        {
                                            continue;
                                        }
                                        myLieferschein = new prireTec.classes.solsaTec.cylatroLieferschein();
                                        // Single quotes in the number are doubled inside the SQL
                                        // literal.
                                        myLieferschein.fillFromDB(string.Format("SELECT kLieferschein FROM tlieferschein WHERE cLieferscheinNr = '{0}'", str2.Replace("'", "''")), true, new prireTec.pelriTix[0]);
                                        if (!myLieferschein.FilledFromDB)
                                        {
                                            continue;
                                        }
                                    }
                                    // Without a date column, today's short date in the current
                                    // culture is used. CheckDateString parses it back only when
                                    // cDateFormat is empty or matches that form.
                                    if ((this.ForwarderFormat.nVersandt - 1) >= 0)
                                    {
                                        str4 = strArray[this.ForwarderFormat.nVersandt - 1];
                                        if (!string.IsNullOrEmpty(str4))
                                        {
                                            str4 = str4.Trim(new char[] { '"' });
                                        }
                                    }
                                    else
                                    {
                                        str4 = DateTime.Now.ToShortDateString();
                                    }
                                    if ((this.ForwarderFormat.nIdentcode - 1) >= 0)
                                    {
                                        str5 = strArray[this.ForwarderFormat.nIdentcode - 1];
                                        if (!string.IsNullOrEmpty(str5))
                                        {
                                            str5 = str5.Trim(new char[] { '"' });
                                        }
                                    }
                                    if ((this.ForwarderFormat.nVersandInfo - 1) >= 0)
                                    {
                                        str6 = strArray[this.ForwarderFormat.nVersandInfo - 1];
                                        if (!string.IsNullOrEmpty(str6))
                                        {
                                            str6 = str6.Trim(new char[] { '"' });
                                        }
                                    }
                                    // One unparseable date stops the whole import, closes the
                                    // reader and empties the list view.
                                    if (!this.CheckDateString(str4, this.ForwarderFormat.cDateFormat, out minValue))
                                    {
                                        cylatroMessageBox.Show(string.Format("Datei '{0}' hat kein gültiges Datumsformat. Datenimport beendet", str8.Substring((str8.LastIndexOf(@"\") + 1))), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                        reader.Close();
                                        this.LVCSV.ClearDataSet();
                                        return;
                                    }
                                    // The first object stored per key is kept, including from
                                    // earlier parses.
                                    if (!this.lLieferscheine.ContainsKey(myLieferschein.kLieferschein))
                                    {
                                        this.lLieferscheine.Add(myLieferschein.kLieferschein, myLieferschein);
                                    }
                                    if (!this.lLieferscheinBestellungen.ContainsKey(myLieferschein.kLieferschein))
                                    {
                                        this.lLieferscheinBestellungen.Add(myLieferschein.kLieferschein, myLieferschein.Auftrag);
                                    }
                                    // An absent ident code becomes "" so the Replace call below
                                    // and the record never receive null.
                                    if (str5 == null)
                                    {
                                        str5 = "";
                                    }
                                    item = new prireTec.classes.solsaTec.cylatroVersand();
                                    // Loads an existing record for the same delivery note and
                                    // carrier key, if there is one; the assignments below then
                                    // overwrite it with the row's values.
                                    item.fillFromDB(string.Format("SELECT kVersand FROM tversand WHERE kLieferschein = {0} AND kLogistik = {1}", myLieferschein.kLieferschein, this.ForwarderFormat.kLogistik), true, new prireTec.pelriTix[0]);
                                    item.kLieferschein = myLieferschein.kLieferschein;
                                    item.kLogistik = this.ForwarderFormat.kLogistik;
                                    item.kBenutzer = prireTec.DB.kAngemeldeterBenutzer;
                                    item.cIdentCode = str5;
                                    item.dErstellt = DateTime.Now;
                                    item.dVersendet = minValue;
                                    // An empty info field keeps any hint already on a loaded
                                    // record.
                                    if (!string.IsNullOrEmpty(str6))
                                    {
                                        item.cHinweis = str6;
                                    }
                                   
                                    // Status shown in the Versandstatus column. It is
                                    // KeinLieferscheinGefunden when the note is not marked filled,
                                    // and KeineExternIdUebertragen when the matching position's
                                    // title is not the marker text. Otherwise it stays at this
                                    // default.
                                    str7 = "KeineBestellungGefunden";
                                    if (!myLieferschein.FilledFromDB)
                                    {
                                        str7 = "KeinLieferscheinGefunden";
                                    }
                                    else if (prireTec.DB.getScalar(string.Format("SELECT cVersandartTitel FROM tlieferscheinpos WHERE cHinweis = '{0}' AND kLieferschein = {1}", str5.Replace("'", "''"), myLieferschein.kLieferschein), new prireTec.pelriTix[0]) != "#ExternIdKorrigiert#")
                                    {
                                        str7 = "KeineExternIdUebertragen";
                                    }
                                    // The platform number picks the cMail marker: 1 and 5 always
                                    // get the check value, 2 and 30 depend on their settings
                                    // flags, and all others get NoWaWiNotify.
                                    switch (myLieferschein.Auftrag.Plattform.nPlattform)
                                    {
                                        case 1:
                                        case 5:
                                            item.addOrSetMember("cMail", "AmazonCheck", SqlDbType.VarChar);
                                            break;

                                        case 2:
                                            item.addOrSetMember("cMail", this.EbayVersandberichteVersenden ? "EbayVersandberichte" : "EbayVersandberichteDisabled", SqlDbType.VarChar);
                                            break;

                                        case 30:
                                            item.addOrSetMember("cMail", this.AmazonVersandberichteVersenden ? "AmazonVersandberichte" : "AmazonVersandberichtDisabled", SqlDbType.VarChar);
                                            break;

                                        default:
                                            item.addOrSetMember("cMail", "NoWaWiNotify", SqlDbType.VarChar);
                                            break;
                                    }
                                    // These extra members feed the list view columns;
                                    // cLieferscheinNr prefers the number from the file over the
                                    // stored one.
                                    item.addOrSetMember("cKundenMail", myLieferschein.Auftrag.Kunde.cEMail, SqlDbType.VarChar);
                                    item.addOrSetMember("cPlatform", myLieferschein.Auftrag.Plattform.cName, SqlDbType.VarChar);
                                    item.addOrSetMember("cCheckResult", str7, SqlDbType.Int);
                                    item.addOrSetMember("cLieferscheinNr", string.IsNullOrEmpty(str2) ? myLieferschein.cLieferscheinNr : str2, SqlDbType.VarChar);
                                    // Keeps the matched delivery note with the record for later
                                    // use.
                                    item.Tag = myLieferschein;
                                    this.LiVersandadapter.Add(item);
                                }
                            }
                            // Counts every non-empty line that was not skipped by continue,
                            // whether or not it became a record.
                            num4++;
                        }
                    }
                    }
                    finally
                    {
                        // Runs on every exit from the read loop, including the early return after
                        // a bad date.
                        reader.Close();
                        reader.Dispose();
                    }
                }
                // Shows the records from all files at once, only after every file has been read.
                this.LVCSV.setDataObjectList<prireTec.classes.solsaTec.cylatroVersand>(this.LiVersandadapter, false);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSave_Click(object sender, EventArgs e)
        {
            
            // Delivery notes already handled in this save pass; only the first record per note can
            // trigger a mail.
            List<int> myTrackedLieferscheinIds = new List<int>();
            // Only records whose kBearbeitetVon is 0 are saved and processed.
            foreach (prireTec.classes.solsaTec.cylatroVersand item in this.LVCSV.DataObjectList)
                if (item.getInt("kBearbeitetVon", false) == 0)
                {
                    item.saveInDB();
                    // The instance is not kept; only its construction with the delivery-note key
                    // is used.
                    new Forms.Versand.Lieferschein.LieferscheinVersandinfoSenden(item.kLieferschein);
                    prireTec.classes.solsaTec.cylatroLieferschein myLieferschein;
                    // Reuses the note cached during parsing, else loads it by key.
                    if (this.lLieferscheine.ContainsKey(item.kLieferschein))
                        myLieferschein = this.lLieferscheine[item.kLieferschein];
                    else
                        myLieferschein = new prireTec.classes.solsaTec.cylatroLieferschein(item.kLieferschein);
                    myLieferschein.VersandAnShop_Amazon_Ebay_uebertragen();
                  
                    if (this.cbMail.Checked)
                    {
                        bool sendMail = false;
                        prireTec.classes.solsaTec.cylatroBestellung myOrder;

                        // Uses the order cached at parse time, else loads the newest order for
                        // this delivery note.
                        if (this.lLieferscheinBestellungen.ContainsKey(item.kLieferschein))
                            myOrder = this.lLieferscheinBestellungen[item.kLieferschein];
                        else
                        {
                            myOrder = new prireTec.classes.solsaTec.cylatroBestellung();
                            myOrder.fillFromDB(string.Format("SELECT kBestellung FROM tbestellung WHERE kLieferschein = {0} ORDER BY dErstellt DESC LIMIT 1", item.kLieferschein), true, new prireTec.pelriTix[0]);
                        }
                
                        // Platforms 1 and 5 always mail, 30 and 2 only when their setting flag is
                        // on, 51 to 57 only when cVersenden is checked and enabled; any other
                        // platform gets no mail.
                        if (myOrder.nPlatform == 1 || myOrder.nPlatform == 5)
                            sendMail = true;
                        else if (myOrder.nPlatform == 30 && this.AmazonVersandberichteVersenden)
                            sendMail = true;
                        else if (myOrder.nPlatform == 2 && this.EbayVersandberichteVersenden)
                            sendMail = true;
                        else if (myOrder.nPlatform >= 51 && myOrder.nPlatform <= 57)
                            sendMail = this.cbVersenden.Checked && this.cbVersenden.Enabled;

                        // The key is recorded even when sendMail is false, so a later record for
                        // the same note is also skipped.
                        if (myTrackedLieferscheinIds.Contains(item.kLieferschein))
                        {
                            sendMail = false;
                        }
                        else
                            myTrackedLieferscheinIds.Add(item.kLieferschein);

                        if (sendMail)
                        {     
                            // The mailer is disposed right after the data is pushed.
                            using (Forms.Versand.NachrichtVersenden myMailer = new Forms.Versand.NachrichtVersenden(true, false))
                            {
                                List<prireTec.cylatroObject> records = new List<prireTec.cylatroObject>();
                                prireTec.cylatroObject obj = new prireTec.cylatroObject();
                                obj.addOrSetMember("kBestellung", myOrder.kBestellung.ToString(), SqlDbType.BigInt);
                                obj.addOrSetMember("kLieferschein", item.kLieferschein.ToString(), SqlDbType.BigInt);
                                obj.addOrSetMember("kKunde", myOrder.tKunde_kKunde.ToString(), SqlDbType.Int);
                                obj.addOrSetMember("kVersand", item.kVersand.ToString(), SqlDbType.Int);
                                obj.addOrSetMember("kFirma", myOrder.kFirma.ToString(), SqlDbType.Int);
                                // Looks up the active default mail template for the order's
                                // platform and language.
                                string preQuery = string.Format("SELECT kMailVorlageStandard FROM tmailvorlagesprache WHERE nAKTIV = 1 AND kPlattform = {0} AND cISOSprache = '{1}' LIMIT 1", myOrder.nPlatform, myOrder.kSprache);
                                obj.addOrSetMember("kMailVorlage", prireTec.DB.getScalar(preQuery, new prireTec.pelriTix[0]), SqlDbType.Int);
                                // The delivery note's mail time is set and stored before the
                                // template fallback and the push.
                                item.Lieferschein.dMailVersand = DateTime.Now;
                                item.Lieferschein.updateInDB();
                                // When no template was found, or the value is below 1, the
                                // template loaded by fillByType(2) is used.
                                if (obj.getInt("kMailVorlage", false) < 1)
                                {
                                    prireTec.classes.solsaTec.cylatroMailvorlage vorlage = new prireTec.classes.solsaTec.cylatroMailvorlage();
                                    vorlage.fillByType(2);
                                    obj.addOrSetMember("kMailvorlage", vorlage.kMailVorlage.ToString(), SqlDbType.Int);
                                }
                                records.Add(obj);
                                
                                myMailer.PushDataList(records);
                            }
                        }
                    }
                }
            // Without cbClose the dialog stays open and the parsed rows remain in the list.
            if (this.cbClose.Checked)
            {
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Abort tells the caller that nothing was confirmed.
            base.DialogResult = DialogResult.Abort;
            base.Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbMail_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking cbMail disables cbVersenden, so in btnSave_Click platforms 51 to 57 then
            // never send.
            this.cbVersenden.Enabled = this.cbMail.Checked;
        }
    }
}
