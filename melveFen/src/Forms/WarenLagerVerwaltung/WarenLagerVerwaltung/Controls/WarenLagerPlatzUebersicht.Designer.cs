using talteNor;
using talteNor.cylatroListViewEx;
using prireTec;

namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung.Controls
{
    partial class WarenLagerPlatzUebersicht
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarenLagerPlatzUebersicht));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroListViewExWarenLagerPlatz = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.cmStripWarenlagerPlatzControl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.umlagernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setztOLnicht2AbgenommenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setztOLnicht3FertigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setzt0LnichtToFertigToolsStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroListViewComboBoxWarenlagerPlatzTyp = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cylatroListViewComboBoxWarenLagerPlatzStatus = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cylatroListViewExComboBoxWarenLagerPlatzWarenLaden = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cylatroTextBoxVolltextSuFilter = new talteNor.cylatroTextBox();
            this.cylatroTextBoxWarenGruppeFilter = new talteNor.cylatroTextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cylatroListViewExWarenlagerplatzAbfuellung = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.cmStripWarenlagerPlatzControl.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(600, 400);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(594, 274);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Warenlagerplätze";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.cylatroListViewExWarenLagerPlatz, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 85F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(588, 255);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // cylatroListViewExWarenLagerPlatz
            // 
            this.cylatroListViewExWarenLagerPlatz.AllowColumnReorder = true;
            this.cylatroListViewExWarenLagerPlatz.AutoEvents = true;
            this.cylatroListViewExWarenLagerPlatz.AutoResizeLastColumn = false;
            this.cylatroListViewExWarenLagerPlatz.ContextMenuStrip = this.cmStripWarenlagerPlatzControl;
            this.cylatroListViewExWarenLagerPlatz.DataCountSummary = "";
            this.cylatroListViewExWarenLagerPlatz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroListViewExWarenLagerPlatz.DontMoveEditControl = false;
            this.cylatroListViewExWarenLagerPlatz.DontUseNotEditableRows = false;
            this.cylatroListViewExWarenLagerPlatz.EditableCellColor = System.Drawing.Color.LightPink;
            this.cylatroListViewExWarenLagerPlatz.FilterVerunden = true;
            this.cylatroListViewExWarenLagerPlatz.FullRowSelect = true;
            this.cylatroListViewExWarenLagerPlatz.GridLines = true;
            this.cylatroListViewExWarenLagerPlatz.HeaderImageWidth = 16;
            this.cylatroListViewExWarenLagerPlatz.HelpButton = null;
            this.cylatroListViewExWarenLagerPlatz.HelpURL = "Resources\\Forms\\cylatroListViewExHelpForms\\WarenLagerPlatz.htm";
            this.cylatroListViewExWarenLagerPlatz.HelpURLMulti = null;
            this.cylatroListViewExWarenLagerPlatz.HideSelection = false;
            this.cylatroListViewExWarenLagerPlatz.InitalCheckedStatus = true;
            this.cylatroListViewExWarenLagerPlatz.ItemHeight = 16;
            this.cylatroListViewExWarenLagerPlatz.CYLATROCheckBoxes = false;
            this.cylatroListViewExWarenLagerPlatz.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.cylatroListViewExWarenLagerPlatz.cylatroObjectType = null;
            this.cylatroListViewExWarenLagerPlatz.ListViewID = 0;
            this.cylatroListViewExWarenLagerPlatz.Location = new System.Drawing.Point(3, 41);
            this.cylatroListViewExWarenLagerPlatz.Name = "cylatroListViewExWarenLagerPlatz";
            this.cylatroListViewExWarenLagerPlatz.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListViewExWarenLagerPlatz.NotEditableRows")));
            this.cylatroListViewExWarenLagerPlatz.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewExWarenLagerPlatz.OptSQL")));
            this.cylatroListViewExWarenLagerPlatz.RefreshAllowed = true;
            this.cylatroListViewExWarenLagerPlatz.SaveButton = null;
            this.cylatroListViewExWarenLagerPlatz.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.SettingsColumn_None;
            this.cylatroListViewExWarenLagerPlatz.ShowEditToolTip = false;
            this.cylatroListViewExWarenLagerPlatz.ShowEditToolTipDuration = 2000;
            this.cylatroListViewExWarenLagerPlatz.Size = new System.Drawing.Size(582, 211);
            this.cylatroListViewExWarenLagerPlatz.SQLFrame = null;
            this.cylatroListViewExWarenLagerPlatz.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewExWarenLagerPlatz.SQLOverFill")));
            this.cylatroListViewExWarenLagerPlatz.SummaryControl = null;
            this.cylatroListViewExWarenLagerPlatz.TabIndex = 0;
            this.cylatroListViewExWarenLagerPlatz.ToggleWhiteAndGray = false;
            this.cylatroListViewExWarenLagerPlatz.UseCompatibleStateImageBehavior = false;
            this.cylatroListViewExWarenLagerPlatz.View = System.Windows.Forms.View.Details;
            this.cylatroListViewExWarenLagerPlatz.VirtualMode = true;
            this.cylatroListViewExWarenLagerPlatz.VisibleRows = 60;
            this.cylatroListViewExWarenLagerPlatz.AfterCylatroSubItemEndEditing += new talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.cylatroListViewExWarenLagerPlatz_SubItemEndEditing);
            this.cylatroListViewExWarenLagerPlatz.SelectedIndexChanged += new System.EventHandler(this.cylatroListViewExWarenLagerPlatz_SelectedIndexChanged);
            // 
            // cmStripWarenlagerPlatzControl
            // 
            this.cmStripWarenlagerPlatzControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.umlagernToolStripMenuItem});
            this.cmStripWarenlagerPlatzControl.Name = "contextMenuStrip1";
            this.cmStripWarenlagerPlatzControl.Size = new System.Drawing.Size(168, 26);
            // 
            // umlagernToolStripMenuItem
            // 
            this.umlagernToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setztOLnicht2AbgenommenToolStripMenuItem,
            this.setztOLnicht3FertigToolStripMenuItem,
            this.setzt0LnichtToFertigToolsStripMenuItem});
            this.umlagernToolStripMenuItem.Name = "umlagernToolStripMenuItem";
            this.umlagernToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.umlagernToolStripMenuItem.Text = "Status ändern";
            // 
            // setztOLnicht2AbgenommenToolStripMenuItem
            // 
            this.setztOLnicht2AbgenommenToolStripMenuItem.Name = "setztOLnicht2AbgenommenToolStripMenuItem";
            this.setztOLnicht2AbgenommenToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.setztOLnicht2AbgenommenToolStripMenuItem.Text = "auf 0";
            // 
            // setztOLnicht3FertigToolStripMenuItem
            // 
            this.setztOLnicht3FertigToolStripMenuItem.Name = "setztOLnicht3FertigToolStripMenuItem";
            this.setztOLnicht3FertigToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.setztOLnicht3FertigToolStripMenuItem.Text = "auf 1";
            // 
            // setzt0LnichtToFertigToolsStripMenuItem
            // 
            this.setzt0LnichtToFertigToolsStripMenuItem.Name = "setzt0LnichtToFertigToolsStripMenuItem";
            this.setzt0LnichtToFertigToolsStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.setzt0LnichtToFertigToolsStripMenuItem.Text = "auf 2";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 6;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.cylatroListViewComboBoxWarenlagerPlatzTyp, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.cylatroListViewComboBoxWarenLagerPlatzStatus, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.cylatroListViewExComboBoxWarenLagerPlatzWarenLaden, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.cylatroTextBoxVolltextSuFilter, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.cylatroTextBoxWarenGruppeFilter, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.button1, 5, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(582, 32);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // cylatroListViewComboBoxWarenlagerPlatzTyp
            // 
            this.cylatroListViewComboBoxWarenlagerPlatzTyp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroListViewComboBoxWarenlagerPlatzTyp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cylatroListViewComboBoxWarenlagerPlatzTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cylatroListViewComboBoxWarenlagerPlatzTyp.FormattingEnabled = true;
            this.cylatroListViewComboBoxWarenlagerPlatzTyp.ItemHeight = 17;
            this.cylatroListViewComboBoxWarenlagerPlatzTyp.ListViewEx = null;
            this.cylatroListViewComboBoxWarenlagerPlatzTyp.Location = new System.Drawing.Point(203, 3);
            this.cylatroListViewComboBoxWarenlagerPlatzTyp.Name = "cylatroListViewComboBoxWarenlagerPlatzTyp";
            this.cylatroListViewComboBoxWarenlagerPlatzTyp.Size = new System.Drawing.Size(94, 23);
            this.cylatroListViewComboBoxWarenlagerPlatzTyp.TabIndex = 2;
            // 
            // cylatroListViewComboBoxWarenLagerPlatzStatus
            // 
            this.cylatroListViewComboBoxWarenLagerPlatzStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroListViewComboBoxWarenLagerPlatzStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cylatroListViewComboBoxWarenLagerPlatzStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cylatroListViewComboBoxWarenLagerPlatzStatus.FormattingEnabled = true;
            this.cylatroListViewComboBoxWarenLagerPlatzStatus.ItemHeight = 17;
            this.cylatroListViewComboBoxWarenLagerPlatzStatus.ListViewEx = null;
            this.cylatroListViewComboBoxWarenLagerPlatzStatus.Location = new System.Drawing.Point(303, 3);
            this.cylatroListViewComboBoxWarenLagerPlatzStatus.Name = "cylatroListViewComboBoxWarenLagerPlatzStatus";
            this.cylatroListViewComboBoxWarenLagerPlatzStatus.Size = new System.Drawing.Size(94, 23);
            this.cylatroListViewComboBoxWarenLagerPlatzStatus.TabIndex = 3;
            // 
            // cylatroListViewExComboBoxWarenLagerPlatzWarenLaden
            // 
            this.cylatroListViewExComboBoxWarenLagerPlatzWarenLaden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroListViewExComboBoxWarenLagerPlatzWarenLaden.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cylatroListViewExComboBoxWarenLagerPlatzWarenLaden.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cylatroListViewExComboBoxWarenLagerPlatzWarenLaden.FormattingEnabled = true;
            this.cylatroListViewExComboBoxWarenLagerPlatzWarenLaden.ItemHeight = 17;
            this.cylatroListViewExComboBoxWarenLagerPlatzWarenLaden.ListViewEx = null;
            this.cylatroListViewExComboBoxWarenLagerPlatzWarenLaden.Location = new System.Drawing.Point(403, 3);
            this.cylatroListViewExComboBoxWarenLagerPlatzWarenLaden.Name = "cylatroListViewExComboBoxWarenLagerPlatzWarenLaden";
            this.cylatroListViewExComboBoxWarenLagerPlatzWarenLaden.Size = new System.Drawing.Size(94, 23);
            this.cylatroListViewExComboBoxWarenLagerPlatzWarenLaden.TabIndex = 4;
            // 
            // cylatroTextBoxVolltextSuFilter
            // 
            this.cylatroTextBoxVolltextSuFilter.BackColor = System.Drawing.Color.White;
            this.cylatroTextBoxVolltextSuFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroTextBoxVolltextSuFilter.ExecuteSQLOnEmptyEnter = false;
            this.cylatroTextBoxVolltextSuFilter.Filter = null;
            this.cylatroTextBoxVolltextSuFilter.ForeColor = System.Drawing.Color.Gray;
            this.cylatroTextBoxVolltextSuFilter.initialValue = "Freitext Suche";
            this.cylatroTextBoxVolltextSuFilter.cylatroListViewEx = null;
            this.cylatroTextBoxVolltextSuFilter.Location = new System.Drawing.Point(0, 3);
            this.cylatroTextBoxVolltextSuFilter.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.cylatroTextBoxVolltextSuFilter.Name = "cylatroTextBoxVolltextSuFilter";
            this.cylatroTextBoxVolltextSuFilter.Numeric = false;
            this.cylatroTextBoxVolltextSuFilter.OnlyThrowBeforeClicked = false;
            this.cylatroTextBoxVolltextSuFilter.Required = false;
            this.cylatroTextBoxVolltextSuFilter.Size = new System.Drawing.Size(97, 20);
            this.cylatroTextBoxVolltextSuFilter.TabIndex = 5;
            this.cylatroTextBoxVolltextSuFilter.Text = "Freitext Suche";
            this.cylatroTextBoxVolltextSuFilter.UseClearBox = true;
            this.cylatroTextBoxVolltextSuFilter.ValidateOnBlur = false;
            this.cylatroTextBoxVolltextSuFilter.Validation = privaNix.ValidationType.none;
            // 
            // cylatroTextBoxWarenGruppeFilter
            // 
            this.cylatroTextBoxWarenGruppeFilter.BackColor = System.Drawing.Color.White;
            this.cylatroTextBoxWarenGruppeFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroTextBoxWarenGruppeFilter.ExecuteSQLOnEmptyEnter = false;
            this.cylatroTextBoxWarenGruppeFilter.Filter = null;
            this.cylatroTextBoxWarenGruppeFilter.ForeColor = System.Drawing.Color.Gray;
            this.cylatroTextBoxWarenGruppeFilter.initialValue = "Warengruppensuche";
            this.cylatroTextBoxWarenGruppeFilter.cylatroListViewEx = null;
            this.cylatroTextBoxWarenGruppeFilter.Location = new System.Drawing.Point(103, 3);
            this.cylatroTextBoxWarenGruppeFilter.Name = "cylatroTextBoxWarenGruppeFilter";
            this.cylatroTextBoxWarenGruppeFilter.Numeric = false;
            this.cylatroTextBoxWarenGruppeFilter.OnlyThrowBeforeClicked = false;
            this.cylatroTextBoxWarenGruppeFilter.Required = false;
            this.cylatroTextBoxWarenGruppeFilter.Size = new System.Drawing.Size(94, 20);
            this.cylatroTextBoxWarenGruppeFilter.TabIndex = 6;
            this.cylatroTextBoxWarenGruppeFilter.Text = "Warengruppensuche";
            this.cylatroTextBoxWarenGruppeFilter.UseClearBox = true;
            this.cylatroTextBoxWarenGruppeFilter.ValidateOnBlur = false;
            this.cylatroTextBoxWarenGruppeFilter.Validation = privaNix.ValidationType.none;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Right;
            this.button1.Location = new System.Drawing.Point(506, 3);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 7);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(76, 22);
            this.button1.TabIndex = 7;
            this.button1.Text = "Warenplatz";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cylatroListViewExWarenlagerplatzAbfuellung);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 283);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(594, 114);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Wareneinlagerung";
            // 
            // cylatroListViewExWarenlagerplatzAbfuellung
            // 
            this.cylatroListViewExWarenlagerplatzAbfuellung.AllowColumnReorder = true;
            this.cylatroListViewExWarenlagerplatzAbfuellung.AutoEvents = true;
            this.cylatroListViewExWarenlagerplatzAbfuellung.AutoResizeLastColumn = false;
            this.cylatroListViewExWarenlagerplatzAbfuellung.DataCountSummary = "";
            this.cylatroListViewExWarenlagerplatzAbfuellung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroListViewExWarenlagerplatzAbfuellung.DontMoveEditControl = false;
            this.cylatroListViewExWarenlagerplatzAbfuellung.DontUseNotEditableRows = false;
            this.cylatroListViewExWarenlagerplatzAbfuellung.EditableCellColor = System.Drawing.Color.LightPink;
            this.cylatroListViewExWarenlagerplatzAbfuellung.FilterVerunden = true;
            this.cylatroListViewExWarenlagerplatzAbfuellung.FullRowSelect = true;
            this.cylatroListViewExWarenlagerplatzAbfuellung.GridLines = true;
            this.cylatroListViewExWarenlagerplatzAbfuellung.HeaderImageWidth = 16;
            this.cylatroListViewExWarenlagerplatzAbfuellung.HelpButton = null;
            this.cylatroListViewExWarenlagerplatzAbfuellung.HelpURL = "Resources\\Forms\\cylatroListViewExHelpForms\\WarenlagerplatzEinlagern.htm";
            this.cylatroListViewExWarenlagerplatzAbfuellung.HelpURLMulti = null;
            this.cylatroListViewExWarenlagerplatzAbfuellung.HideSelection = false;
            this.cylatroListViewExWarenlagerplatzAbfuellung.InitalCheckedStatus = true;
            this.cylatroListViewExWarenlagerplatzAbfuellung.ItemHeight = 16;
            this.cylatroListViewExWarenlagerplatzAbfuellung.CYLATROCheckBoxes = false;
            this.cylatroListViewExWarenlagerplatzAbfuellung.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.cylatroListViewExWarenlagerplatzAbfuellung.cylatroObjectType = null;
            this.cylatroListViewExWarenlagerplatzAbfuellung.ListViewID = 0;
            this.cylatroListViewExWarenlagerplatzAbfuellung.Location = new System.Drawing.Point(3, 16);
            this.cylatroListViewExWarenlagerplatzAbfuellung.Name = "cylatroListViewExWarenlagerplatzAbfuellung";
            this.cylatroListViewExWarenlagerplatzAbfuellung.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListViewExWarenlagerplatzAbfuellung.NotEditableRows")));
            this.cylatroListViewExWarenlagerplatzAbfuellung.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewExWarenlagerplatzAbfuellung.OptSQL")));
            this.cylatroListViewExWarenlagerplatzAbfuellung.RefreshAllowed = true;
            this.cylatroListViewExWarenlagerplatzAbfuellung.SaveButton = null;
            this.cylatroListViewExWarenlagerplatzAbfuellung.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.SettingsColumn_None;
            this.cylatroListViewExWarenlagerplatzAbfuellung.ShowEditToolTip = false;
            this.cylatroListViewExWarenlagerplatzAbfuellung.ShowEditToolTipDuration = 2000;
            this.cylatroListViewExWarenlagerplatzAbfuellung.Size = new System.Drawing.Size(588, 95);
            this.cylatroListViewExWarenlagerplatzAbfuellung.SQLFrame = null;
            this.cylatroListViewExWarenlagerplatzAbfuellung.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewExWarenlagerplatzAbfuellung.SQLOverFill")));
            this.cylatroListViewExWarenlagerplatzAbfuellung.SummaryControl = null;
            this.cylatroListViewExWarenlagerplatzAbfuellung.TabIndex = 0;
            this.cylatroListViewExWarenlagerplatzAbfuellung.ToggleWhiteAndGray = false;
            this.cylatroListViewExWarenlagerplatzAbfuellung.UseCompatibleStateImageBehavior = false;
            this.cylatroListViewExWarenlagerplatzAbfuellung.View = System.Windows.Forms.View.Details;
            this.cylatroListViewExWarenlagerplatzAbfuellung.VirtualMode = true;
            this.cylatroListViewExWarenlagerplatzAbfuellung.VisibleRows = 60;
            // 
            // WarenLagerPlatzUebersicht
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "WarenLagerPlatzUebersicht";
            this.Size = new System.Drawing.Size(600, 400);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.cmStripWarenlagerPlatzControl.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private talteNor.cylatroListViewEx.cylatroListViewEx cylatroListViewExWarenLagerPlatz;
        private System.Windows.Forms.GroupBox groupBox2;
        private talteNor.cylatroListViewEx.cylatroListViewEx cylatroListViewExWarenlagerplatzAbfuellung;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cylatroListViewComboBoxWarenlagerPlatzTyp;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cylatroListViewComboBoxWarenLagerPlatzStatus;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cylatroListViewExComboBoxWarenLagerPlatzWarenLaden;
        private talteNor.cylatroTextBox cylatroTextBoxVolltextSuFilter;
        private talteNor.cylatroTextBox cylatroTextBoxWarenGruppeFilter;
        private System.Windows.Forms.ContextMenuStrip cmStripWarenlagerPlatzControl;
        private System.Windows.Forms.ToolStripMenuItem umlagernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setztOLnicht2AbgenommenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setztOLnicht3FertigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setzt0LnichtToFertigToolsStripMenuItem;
        private System.Windows.Forms.Button button1;
    }
}
