namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms
{
    partial class VorlagenverwaltungVorlagenBausteineListControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VorlagenverwaltungVorlagenBausteineListControl));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnBearbeiten = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lvVorlagen = new CYLATRO.Common.Forms.ListView.DataListView();
            this.cmsLvFilter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsBearbeiten = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsFormulare = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tlpMain.SuspendLayout();
            this.flpButtons.SuspendLayout();
            this.cmsLvFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.flpButtons, 0, 1);
            this.tlpMain.Controls.Add(this.lvVorlagen, 0, 0);
            this.tlpMain.Name = "tlpMain";
            // 
            // flpButtons
            // 
            resources.ApplyResources(this.flpButtons, "flpButtons");
            this.flpButtons.Controls.Add(this.btnAdd);
            this.flpButtons.Controls.Add(this.btnBearbeiten);
            this.flpButtons.Controls.Add(this.btnDelete);
            this.flpButtons.Name = "flpButtons";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnBearbeiten
            // 
            resources.ApplyResources(this.btnBearbeiten, "btnBearbeiten");
            this.btnBearbeiten.Name = "btnBearbeiten";
            this.btnBearbeiten.UseVisualStyleBackColor = true;
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // lvVorlagen
            // 
            resources.ApplyResources(this.lvVorlagen, "lvVorlagen");
            this.lvVorlagen.AllowRearrangingDragAndDrop = false;
            this.lvVorlagen.AutoSelectAddedItem = true;
            this.lvVorlagen.AutoSelectFirstItem = true;
            this.lvVorlagen.AutoSelectNextItemAfterRemoval = true;
            this.lvVorlagen.CheckBoxes = false;
            this.lvVorlagen.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.tlpMain.SetColumnSpan(this.lvVorlagen, 2);
            this.lvVorlagen.ContextMenuStrip = this.cmsLvFilter;
            this.lvVorlagen.DataMember = string.Empty;
            this.lvVorlagen.DataSource = null;
            this.lvVorlagen.EditCommand = null;
            this.lvVorlagen.EmptyListMessage = "Keine Einträge vorhanden.";
            this.lvVorlagen.Filter = null;
            this.lvVorlagen.InfoText = null;
            this.lvVorlagen.IsLoading = false;
            this.lvVorlagen.MultiSelect = true;
            this.lvVorlagen.Name = "lvVorlagen";
            this.lvVorlagen.RemoveCommand = null;
            this.lvVorlagen.SelectedItem = null;
            // 
            // cmsLvFilter
            // 
            resources.ApplyResources(this.cmsLvFilter, "cmsLvFilter");
            this.cmsLvFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAdd,
            this.tsmiEdit,
            this.tsmiDelete});
            this.cmsLvFilter.Name = "contextMenuStrip1";
            // 
            // tsmiAdd
            // 
            resources.ApplyResources(this.tsmiAdd, "tsmiAdd");
            this.tsmiAdd.Name = "tsmiAdd";
            // 
            // tsmiEdit
            // 
            resources.ApplyResources(this.tsmiEdit, "tsmiEdit");
            this.tsmiEdit.Name = "tsmiEdit";
            // 
            // tsmiDelete
            // 
            resources.ApplyResources(this.tsmiDelete, "tsmiDelete");
            this.tsmiDelete.Name = "tsmiDelete";
            // 
            // cmsBearbeiten
            // 
            resources.ApplyResources(this.cmsBearbeiten, "cmsBearbeiten");
            this.cmsBearbeiten.Name = "cmsBearbeiten";
            // 
            // cmsFormulare
            // 
            resources.ApplyResources(this.cmsFormulare, "cmsFormulare");
            this.cmsFormulare.Name = "cmsFormulare";
            // 
            // VorlagenverwaltungVorlagenBausteineListControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "VorlagenverwaltungVorlagenBausteineListControl";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.flpButtons.ResumeLayout(false);
            this.flpButtons.PerformLayout();
            this.cmsLvFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.FlowLayoutPanel flpButtons;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ContextMenuStrip cmsLvFilter;
        private System.Windows.Forms.ToolStripMenuItem tsmiAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ContextMenuStrip cmsFormulare;
        private System.Windows.Forms.ContextMenuStrip cmsBearbeiten;
        private CYLATRO.Common.Forms.ListView.DataListView lvVorlagen;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnBearbeiten;
    }
}
