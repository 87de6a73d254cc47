using System.ComponentModel;
using System.Windows.Forms;
using privaNix;

using mellaRel.StructsAndEnums;

namespace melveFen.Forms.Einstellungen.ImportExport.VersanddatenExport
{
    partial class NutzerVariablenBearbeiten
    {
        private IContainer components;
        private cylatroDialogHeader cylatroDialogHeader1;
        private cylatroDialogFooter cylatroDialogFooter1;
        private TableLayoutPanel tableLayoutPanel1;
        private talteNor.cylatroListViewEx.cylatroListViewEx cylatroListViewEx1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btn_VariableHinzufuegen;
        private Button btn_VariableEntfernen;
        private SplitContainer splitContainer1;
        private ContextMenuStrip cmsVariable;
        private ToolStripMenuItem miVariableHinzufuegen;
        private ToolStripMenuItem cmsVariableEntfernen;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private ContextMenuStrip cmsWert;
        private ToolStripMenuItem miWertHinzufuegen;
        private NutzerVariablenWertePanel ucNutzerVariablenWerte;

        private readonly melveFen.Forms.Binder.cylatroListViewExBinder<prireTec.classes.solsaTec.cylatroExportnutzervariable> _dataSource;

        public readonly talteNor.Actions.cylatroAction<prireTec.classes.solsaTec.cylatroExportnutzervariable> ActionAddVariable;
        public readonly talteNor.Actions.cylatroAction<prireTec.classes.solsaTec.cylatroExportnutzervariable> ActionDelVariable;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NutzerVariablenBearbeiten));
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.cylatroDialogFooter1 = new cylatroDialogFooter();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroListViewEx1 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.cmsVariable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miVariableHinzufuegen = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsVariableEntfernen = new System.Windows.Forms.ToolStripMenuItem();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_VariableHinzufuegen = new System.Windows.Forms.Button();
            this.btn_VariableEntfernen = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmsWert = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miWertHinzufuegen = new System.Windows.Forms.ToolStripMenuItem();
            this.ucNutzerVariablenWerte = new NutzerVariablenWertePanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.cmsVariable.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.cmsWert.SuspendLayout();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "Description";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = null;
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(591, 50);
            this.cylatroDialogHeader1.TabIndex = 2;
            this.cylatroDialogHeader1.Text = "Version";
            this.cylatroDialogHeader1.TextImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.TextImage")));
            this.cylatroDialogHeader1.TextResourceName = "";
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons"))));
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons1"))));
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 331);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(591, 42);
            this.cylatroDialogFooter1.TabIndex = 1;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.cylatroListViewEx1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(171, 262);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cylatroListViewEx1
            // 
            this.cylatroListViewEx1.AllowColumnReorder = true;
            this.cylatroListViewEx1.AutoEvents = true;
            this.cylatroListViewEx1.AutoResizeLastColumn = false;
            this.cylatroListViewEx1.ContextMenuStrip = this.cmsVariable;
            this.cylatroListViewEx1.DataCountSummary = "";
            this.cylatroListViewEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroListViewEx1.DontMoveEditControl = false;
            this.cylatroListViewEx1.DontUseNotEditableRows = false;
            this.cylatroListViewEx1.EditableCellColor = System.Drawing.Color.LightPink;
            this.cylatroListViewEx1.FilterVerunden = true;
            this.cylatroListViewEx1.FullRowSelect = true;
            this.cylatroListViewEx1.GridLines = true;
            this.cylatroListViewEx1.HeaderImageWidth = 16;
            this.cylatroListViewEx1.HelpButton = null;
            this.cylatroListViewEx1.HelpURL = "https://help.example/docs/core";
            this.cylatroListViewEx1.HelpURLMulti = ((System.Collections.Generic.Dictionary<System.Windows.Forms.TabPage, string>)(null));
            this.cylatroListViewEx1.HideSelection = false;
            this.cylatroListViewEx1.InitalCheckedStatus = true;
            this.cylatroListViewEx1.ItemHeight = 16;
            this.cylatroListViewEx1.CYLATROCheckBoxes = false;
            this.cylatroListViewEx1.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.cylatroListViewEx1.cylatroObjectType = ((System.Type)(null));
            this.cylatroListViewEx1.ListViewID = 0;
            this.cylatroListViewEx1.Location = new System.Drawing.Point(3, 3);
            this.cylatroListViewEx1.Name = "cylatroListViewEx1";
            this.cylatroListViewEx1.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListViewEx1.NotEditableRows")));
            this.cylatroListViewEx1.OptSQL = ((System.Collections.Generic.List<string>)(null));
            this.cylatroListViewEx1.RefreshAllowed = true;
            this.cylatroListViewEx1.SaveButton = null;
            this.cylatroListViewEx1.SettingsColumnAvailable = default(SettingsColumn);
            this.cylatroListViewEx1.ShowEditToolTip = false;
            this.cylatroListViewEx1.ShowEditToolTipDuration = 2000;
            this.cylatroListViewEx1.Size = new System.Drawing.Size(165, 221);
            this.cylatroListViewEx1.SQLFrame = null;
            this.cylatroListViewEx1.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx1.SQLOverFill")));
            this.cylatroListViewEx1.SummaryControl = null;
            this.cylatroListViewEx1.TabIndex = 0;
            this.cylatroListViewEx1.ToggleWhiteAndGray = false;
            this.cylatroListViewEx1.UseCompatibleStateImageBehavior = false;
            this.cylatroListViewEx1.View = System.Windows.Forms.View.Details;
            this.cylatroListViewEx1.VirtualMode = true;
            this.cylatroListViewEx1.VisibleRows = 60;
            this.cylatroListViewEx1.SelectedIndexChanged += new System.EventHandler(this.cylatroListViewEx1_SelectedIndexChanged);
            // 
            // cmsVariable
            // 
            this.cmsVariable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miVariableHinzufuegen,
            this.cmsVariableEntfernen});
            this.cmsVariable.Name = "contextMenuStrip1";
            this.cmsVariable.Size = new System.Drawing.Size(137, 48);
            // 
            // miVariableHinzufuegen
            // 
            this.miVariableHinzufuegen.Name = "miVariableHinzufuegen";
            this.miVariableHinzufuegen.Size = new System.Drawing.Size(136, 22);
            this.miVariableHinzufuegen.Text = "Hinzufügen";
            // 
            // cmsVariableEntfernen
            // 
            this.cmsVariableEntfernen.Name = "cmsVariableEntfernen";
            this.cmsVariableEntfernen.Size = new System.Drawing.Size(136, 22);
            this.cmsVariableEntfernen.Text = "Entfernen";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.btn_VariableHinzufuegen);
            this.flowLayoutPanel1.Controls.Add(this.btn_VariableEntfernen);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 230);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(165, 29);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // btn_VariableHinzufuegen
            // 
            this.btn_VariableHinzufuegen.Location = new System.Drawing.Point(3, 3);
            this.btn_VariableHinzufuegen.Name = "btn_VariableHinzufuegen";
            this.btn_VariableHinzufuegen.Size = new System.Drawing.Size(75, 23);
            this.btn_VariableHinzufuegen.TabIndex = 0;
            this.btn_VariableHinzufuegen.Text = "Hinzufügen";
            this.btn_VariableHinzufuegen.UseVisualStyleBackColor = true;
            // 
            // btn_VariableEntfernen
            // 
            this.btn_VariableEntfernen.Location = new System.Drawing.Point(84, 3);
            this.btn_VariableEntfernen.Name = "btn_VariableEntfernen";
            this.btn_VariableEntfernen.Size = new System.Drawing.Size(75, 23);
            this.btn_VariableEntfernen.TabIndex = 1;
            this.btn_VariableEntfernen.Text = "Entfernen";
            this.btn_VariableEntfernen.UseVisualStyleBackColor = true;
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
            this.splitContainer1.Size = new System.Drawing.Size(591, 281);
            this.splitContainer1.SplitterDistance = 177;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(177, 281);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Variable";
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.Controls.Add(this.ucNutzerVariablenWerte);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(410, 281);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Werte";
            // 
            // cmsWert
            // 
            this.cmsWert.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miWertHinzufuegen});
            this.cmsWert.Name = "cmsWert";
            this.cmsWert.Size = new System.Drawing.Size(242, 26);
            // 
            // miWertHinzufuegen
            // 
            this.miWertHinzufuegen.Name = "miWertHinzufuegen";
            this.miWertHinzufuegen.Size = new System.Drawing.Size(241, 22);
            this.miWertHinzufuegen.Text = "Neue Zeile im FirmenMapping";
            // 
            // ucNutzerVariablenWerte
            // 
            this.ucNutzerVariablenWerte.AktiveFirmen = null;
            this.ucNutzerVariablenWerte.DataSource = null;
            this.ucNutzerVariablenWerte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucNutzerVariablenWerte.Location = new System.Drawing.Point(3, 16);
            this.ucNutzerVariablenWerte.Name = "ucNutzerVariablenWerte";
            this.ucNutzerVariablenWerte.Size = new System.Drawing.Size(404, 262);
            this.ucNutzerVariablenWerte.TabIndex = 0;
            // 
            // NutzerVariablenBearbeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 373);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.MinimumSize = new System.Drawing.Size(607, 411);
            this.Name = "NutzerVariablenBearbeiten";
            this.Text = "Nutzervariablen Erweiterte Einstellungen";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.cmsVariable.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.cmsWert.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Die aktiven Firmen
        /// </summary>
        public System.Collections.Generic.IList<prireTec.classes.solsaTec.cylatroFirma> AktiveFirmen
        {
            get {
				return ucNutzerVariablenWerte.AktiveFirmen;
			}
            set
            {
				ucNutzerVariablenWerte.AktiveFirmen = value;
			}
        }

        public System.ComponentModel.BindingList<prireTec.classes.solsaTec.cylatroExportnutzervariable> DataSource {
            get { return _dataSource.DataSource; }
            set {
				_dataSource.DataSource = value;
			}
        }
	}
}
