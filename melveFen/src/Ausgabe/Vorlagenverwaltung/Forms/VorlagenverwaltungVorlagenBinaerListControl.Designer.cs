namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

partial class VorlagenverwaltungVorlagenBinaerListControl
{
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VorlagenverwaltungVorlagenBinaerListControl));
        tlpMain = new System.Windows.Forms.TableLayoutPanel();
        flpButtons = new System.Windows.Forms.FlowLayoutPanel();
        btnAdd = new System.Windows.Forms.Button();
        btnBearbeiten = new System.Windows.Forms.Button();
        btnDelete = new System.Windows.Forms.Button();
        lvVorlagen = new CYLATRO.Common.Forms.ListView.DataListView();
        cmsLvFilter = new System.Windows.Forms.ContextMenuStrip(components);
        tsmiAdd = new System.Windows.Forms.ToolStripMenuItem();
        tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
        tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
        cmsBearbeiten = new System.Windows.Forms.ContextMenuStrip(components);
        cmsFormulare = new System.Windows.Forms.ContextMenuStrip(components);
        tlpMain.SuspendLayout();
        flpButtons.SuspendLayout();
        cmsLvFilter.SuspendLayout();
        SuspendLayout();
        // 
        // tlpMain
        // 
        resources.ApplyResources(tlpMain, "tlpMain");
        tlpMain.Controls.Add(flpButtons, 0, 1);
        tlpMain.Controls.Add(lvVorlagen, 0, 0);
        tlpMain.Name = "tlpMain";
        // 
        // flpButtons
        // 
        resources.ApplyResources(flpButtons, "flpButtons");
        flpButtons.Controls.Add(btnAdd);
        flpButtons.Controls.Add(btnBearbeiten);
        flpButtons.Controls.Add(btnDelete);
        flpButtons.Name = "flpButtons";
        // 
        // btnAdd
        // 
        resources.ApplyResources(btnAdd, "btnAdd");
        btnAdd.Name = "btnAdd";
        btnAdd.UseVisualStyleBackColor = true;
        btnAdd.Click += btnAdd_Click;
        // 
        // btnBearbeiten
        // 
        resources.ApplyResources(btnBearbeiten, "btnBearbeiten");
        btnBearbeiten.Name = "btnBearbeiten";
        btnBearbeiten.UseVisualStyleBackColor = true;
        // 
        // btnDelete
        // 
        resources.ApplyResources(btnDelete, "btnDelete");
        btnDelete.Name = "btnDelete";
        btnDelete.UseVisualStyleBackColor = true;
        // 
        // lvVorlagen
        // 
        resources.ApplyResources(lvVorlagen, "lvVorlagen");
        lvVorlagen.AllowRearrangingDragAndDrop = false;
        lvVorlagen.AutoSelectAddedItem = true;
        lvVorlagen.AutoSelectFirstItem = true;
        lvVorlagen.AutoSelectNextItemAfterRemoval = true;
        lvVorlagen.CheckBoxes = false;
        lvVorlagen.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
        tlpMain.SetColumnSpan(lvVorlagen, 2);
        lvVorlagen.ContextMenuStrip = cmsLvFilter;
        lvVorlagen.DataMember = string.Empty;
        lvVorlagen.DataSource = null;
        lvVorlagen.EditCommand = null;
        lvVorlagen.EmptyListMessage = "Keine Einträge vorhanden.";
        lvVorlagen.Filter = null;
        lvVorlagen.InfoText = null;
        lvVorlagen.IsLoading = false;
        lvVorlagen.MultiSelect = true;
        lvVorlagen.Name = "lvVorlagen";
        lvVorlagen.RemoveCommand = null;
        lvVorlagen.SelectedItem = null;
        // 
        // cmsLvFilter
        // 
        resources.ApplyResources(cmsLvFilter, "cmsLvFilter");
        cmsLvFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiAdd, tsmiEdit, tsmiDelete });
        cmsLvFilter.Name = "contextMenuStrip1";
        // 
        // tsmiAdd
        // 
        resources.ApplyResources(tsmiAdd, "tsmiAdd");
        tsmiAdd.Name = "tsmiAdd";
        // 
        // tsmiEdit
        // 
        resources.ApplyResources(tsmiEdit, "tsmiEdit");
        tsmiEdit.Name = "tsmiEdit";
        // 
        // tsmiDelete
        // 
        resources.ApplyResources(tsmiDelete, "tsmiDelete");
        tsmiDelete.Name = "tsmiDelete";
        // 
        // cmsBearbeiten
        // 
        resources.ApplyResources(cmsBearbeiten, "cmsBearbeiten");
        cmsBearbeiten.Name = "cmsBearbeiten";
        // 
        // cmsFormulare
        // 
        resources.ApplyResources(cmsFormulare, "cmsFormulare");
        cmsFormulare.Name = "cmsFormulare";
        // 
        // VorlagenverwaltungVorlagenBinaerListControl
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(tlpMain);
        Name = "VorlagenverwaltungVorlagenBinaerListControl";
        tlpMain.ResumeLayout(false);
        tlpMain.PerformLayout();
        flpButtons.ResumeLayout(false);
        flpButtons.PerformLayout();
        cmsLvFilter.ResumeLayout(false);
        ResumeLayout(false);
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
