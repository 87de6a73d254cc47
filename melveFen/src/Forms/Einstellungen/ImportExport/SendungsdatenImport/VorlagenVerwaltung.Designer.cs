using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec.classes.solsaTec;
using mellaRel;

namespace melveFen.Forms.Einstellungen.ImportExport.SendungsdatenImport
{
    internal partial class VorlagenVerwaltung
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor bearbeitet werden.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(VorlagenVerwaltung));
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Panel1_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ButtonErstellen = new System.Windows.Forms.Button();
            this.ButtonLöschen = new System.Windows.Forms.Button();
            this.Vorlagen = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.ctxMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxMenuErstellen = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenuLöschen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.vorlagenDetails1 = new melveFen.Forms.Einstellungen.ImportExport.SendungsdatenImport.VorlagenDetails();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.Panel1_TableLayoutPanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.ctxMenu.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "Sendungsdatenimport-Vorlagen";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = null;
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(684, 50);
            this.cylatroDialogHeader1.TabIndex = 2;
            this.cylatroDialogHeader1.Text = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.TextImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.TextImage")));
            this.cylatroDialogHeader1.TextResourceName = "";
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons"))));
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons1"))));
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 520);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(684, 42);
            this.cylatroDialogFooter1.TabIndex = 1;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Size = new System.Drawing.Size(684, 470);
            this.splitContainer1.SplitterDistance = 226;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.Panel1_TableLayoutPanel);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(226, 470);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Verfügbare Vorlagen:";
            // 
            // Panel1_TableLayoutPanel
            // 
            this.Panel1_TableLayoutPanel.AutoSize = true;
            this.Panel1_TableLayoutPanel.ColumnCount = 1;
            this.Panel1_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Panel1_TableLayoutPanel.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.Panel1_TableLayoutPanel.Controls.Add(this.Vorlagen, 0, 0);
            this.Panel1_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1_TableLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.Panel1_TableLayoutPanel.Name = "Panel1_TableLayoutPanel";
            this.Panel1_TableLayoutPanel.RowCount = 2;
            this.Panel1_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Panel1_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Panel1_TableLayoutPanel.Size = new System.Drawing.Size(220, 451);
            this.Panel1_TableLayoutPanel.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.ButtonErstellen);
            this.flowLayoutPanel1.Controls.Add(this.ButtonLöschen);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 419);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(214, 29);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // ButtonErstellen
            // 
            this.ButtonErstellen.Location = new System.Drawing.Point(3, 3);
            this.ButtonErstellen.Name = "ButtonErstellen";
            this.ButtonErstellen.Size = new System.Drawing.Size(75, 23);
            this.ButtonErstellen.TabIndex = 0;
            this.ButtonErstellen.Text = "Erstellen";
            this.ButtonErstellen.UseVisualStyleBackColor = true;
            // 
            // ButtonLöschen
            // 
            this.ButtonLöschen.Location = new System.Drawing.Point(84, 3);
            this.ButtonLöschen.Name = "ButtonLöschen";
            this.ButtonLöschen.Size = new System.Drawing.Size(75, 23);
            this.ButtonLöschen.TabIndex = 1;
            this.ButtonLöschen.Text = "Löschen";
            this.ButtonLöschen.UseVisualStyleBackColor = true;
            // 
            // Vorlagen
            // 
            this.Vorlagen.AllowColumnReorder = true;
            this.Vorlagen.AutoEvents = true;
            this.Vorlagen.AutoResizeLastColumn = false;
            this.Vorlagen.ContextMenuStrip = this.ctxMenu;
            this.Vorlagen.DataCountSummary = "";
            this.Vorlagen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Vorlagen.DontMoveEditControl = false;
            this.Vorlagen.DontUseNotEditableRows = false;
            this.Vorlagen.EditableCellColor = System.Drawing.Color.LightPink;
            this.Vorlagen.FilterVerunden = true;
            this.Vorlagen.FullRowSelect = true;
            this.Vorlagen.GridLines = true;
            this.Vorlagen.HeaderImageWidth = 16;
            this.Vorlagen.HelpButton = null;
            this.Vorlagen.HelpURL = "";
            this.Vorlagen.HelpURLMulti = null;
            this.Vorlagen.HideSelection = false;
            this.Vorlagen.InitalCheckedStatus = true;
            this.Vorlagen.ItemHeight = 16;
            this.Vorlagen.CYLATROCheckBoxes = false;
            this.Vorlagen.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.Vorlagen.cylatroObjectType = null;
            this.Vorlagen.ListViewID = 0;
            this.Vorlagen.Location = new System.Drawing.Point(3, 3);
            this.Vorlagen.Name = "Vorlagen";
            this.Vorlagen.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("Vorlagen.NotEditableRows")));
            this.Vorlagen.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("Vorlagen.OptSQL")));
            this.Vorlagen.RefreshAllowed = true;
            this.Vorlagen.SaveButton = null;
            this.Vorlagen.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(0));
            this.Vorlagen.ShowEditToolTip = false;
            this.Vorlagen.ShowEditToolTipDuration = 2000;
            this.Vorlagen.Size = new System.Drawing.Size(214, 410);
            this.Vorlagen.SQLFrame = null;
            this.Vorlagen.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("Vorlagen.SQLOverFill")));
            this.Vorlagen.SummaryControl = null;
            this.Vorlagen.TabIndex = 0;
            this.Vorlagen.ToggleWhiteAndGray = false;
            this.Vorlagen.UseCompatibleStateImageBehavior = false;
            this.Vorlagen.View = System.Windows.Forms.View.Details;
            this.Vorlagen.VirtualMode = true;
            this.Vorlagen.VisibleRows = 60;
            this.Vorlagen.SelectedIndexChanged += new System.EventHandler(this.Vorlagen_SelectedIndexChanged);
            // 
            // ctxMenu
            // 
            this.ctxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxMenuErstellen,
            this.ctxMenuLöschen,
            this.toolStripSeparator1});
            this.ctxMenu.Name = "ctxMenu";
            this.ctxMenu.Size = new System.Drawing.Size(137, 54);
            // 
            // ctxMenuErstellen
            // 
            this.ctxMenuErstellen.Name = "ctxMenuErstellen";
            this.ctxMenuErstellen.Size = new System.Drawing.Size(136, 22);
            this.ctxMenuErstellen.Text = "Erstellen...";
            // 
            // ctxMenuLöschen
            // 
            this.ctxMenuLöschen.Name = "ctxMenuLöschen";
            this.ctxMenuLöschen.Size = new System.Drawing.Size(136, 22);
            this.ctxMenuLöschen.Text = "Löschen";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.vorlagenDetails1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(454, 470);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Details der ausgewählten Vorlage";
            // 
            // vorlagenDetails1
            // 
            this.vorlagenDetails1.DataSource = null;
            this.vorlagenDetails1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vorlagenDetails1.Enabled = false;
            this.vorlagenDetails1.Location = new System.Drawing.Point(3, 16);
            this.vorlagenDetails1.Name = "vorlagenDetails1";
            this.vorlagenDetails1.Size = new System.Drawing.Size(448, 451);
            this.vorlagenDetails1.TabIndex = 0;
            // 
            // VorlagenVerwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 562);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.MinimumSize = new System.Drawing.Size(700, 600);
            this.Name = "VorlagenVerwaltung";
            this.Text = "Sendungsdatenimport-Vorlagen verwalten";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.Panel1_TableLayoutPanel.ResumeLayout(false);
            this.Panel1_TableLayoutPanel.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ctxMenu.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private cylatroDialogHeader cylatroDialogHeader1;
        private cylatroDialogFooter cylatroDialogFooter1;
        private SplitContainer splitContainer1;
        private GroupBox groupBox1;
        private TableLayoutPanel Panel1_TableLayoutPanel;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button ButtonErstellen;
        private Button ButtonLöschen;
        private cylatroListViewEx Vorlagen;
        private GroupBox groupBox2;
        private ContextMenuStrip ctxMenu;
        private ToolStripMenuItem ctxMenuErstellen;
        private ToolStripMenuItem ctxMenuLöschen;
        private VorlagenDetails vorlagenDetails1;
        private ToolStripSeparator toolStripSeparator1;

        #region Binder

        private readonly Forms.Binder.cylatroListViewExBinder<cylatroSendungsdatenimportvorlage> DataBinder;

        #region BindAction

        public readonly talteNor.Actions.cylatroAction<cylatroSendungsdatenimportvorlage> ActionAdd;
        public readonly talteNor.Actions.cylatroAction<cylatroSendungsdatenimportvorlage> ActionDelete;

        #endregion

        public BindingList<cylatroSendungsdatenimportvorlage> DataSource
        {
            get { return DataBinder.DataSource; }
            set { DataBinder.DataSource = value; }
        }

        #endregion
    }
}
