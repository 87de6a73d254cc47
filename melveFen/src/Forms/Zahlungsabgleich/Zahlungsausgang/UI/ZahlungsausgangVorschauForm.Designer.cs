#nullable disable

using CYLATRO.Common.Forms.ListView;
using privaNix;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.UI;

partial class ZahlungsausgangVorschauForm
{
    private IContainer components;
    private cylatroDialogFooter cylatroDialogFooter1;
    private melveFen.WPF.DialogHeader.DialogHeader cylatroDialogHeader1;
    private TableLayoutPanel tlpMain;
    private DataListView dataListView;
    private FlowLayoutPanel btnPanel;
    private Button btnEdit;
    private Button btnDelete;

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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ZahlungsausgangVorschauForm));
        cylatroDialogFooter1 = new cylatroDialogFooter();
        cylatroDialogHeader1 = new melveFen.WPF.DialogHeader.DialogHeader();
        tlpMain = new TableLayoutPanel();
        dataListView = new DataListView();
        btnPanel = new FlowLayoutPanel();
        btnEdit = new Button();
        btnDelete = new Button();
        tlpMain.SuspendLayout();
        btnPanel.SuspendLayout();
        SuspendLayout();
        // 
        // cylatroDialogFooter1
        // 
        cylatroDialogFooter1.BackColor = SystemColors.Control;
        resources.ApplyResources(cylatroDialogFooter1, "cylatroDialogFooter1");
        cylatroDialogFooter1.Name = "cylatroDialogFooter1";
        // 
        // cylatroDialogHeader1
        // 
        cylatroDialogHeader1.BackColor = Color.White;
        resources.ApplyResources(cylatroDialogHeader1, "cylatroDialogHeader1");
        cylatroDialogHeader1.IconImage = null;
        cylatroDialogHeader1.Name = "cylatroDialogHeader1";
        // 
        // tlpMain
        // 
        resources.ApplyResources(tlpMain, "tlpMain");
        tlpMain.Controls.Add(btnPanel, 0, 1);
        tlpMain.Controls.Add(dataListView, 0, 0);
        tlpMain.Name = "tlpMain";
        // 
        // dataListView
        // 
        dataListView.AllowRearrangingDragAndDrop = false;
        dataListView.AutoSelectAddedItem = true;
        dataListView.AutoSelectFirstItem = true;
        dataListView.AutoSelectNextItemAfterRemoval = true;
        resources.ApplyResources(dataListView, "dataListView");
        dataListView.CheckBoxes = false;
        dataListView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
        dataListView.DataMember = string.Empty;
        dataListView.DataSource = null;
        dataListView.EditCommand = null;
        dataListView.EmptyListMessage = "Keine Einträge vorhanden.";
        dataListView.Filter = null;
        dataListView.InfoText = null;
        dataListView.IsLoading = false;
        dataListView.MultiSelect = true;
        dataListView.Name = "dataListView";
        dataListView.RemoveCommand = null;
        dataListView.SelectedItem = null;
        // 
        // btnPanel
        // 
        resources.ApplyResources(btnPanel, "btnPanel");
        btnPanel.Controls.Add(btnEdit);
        btnPanel.Controls.Add(btnDelete);
        btnPanel.Name = "btnPanel";
        // 
        // btnEdit
        // 
        resources.ApplyResources(btnEdit, "btnEdit");
        btnEdit.Cursor = Cursors.Default;
        btnEdit.Name = "btnEdit";
        btnEdit.UseVisualStyleBackColor = true;
        // 
        // btnDelete
        // 
        resources.ApplyResources(btnDelete, "btnDelete");
        btnDelete.Cursor = Cursors.Default;
        btnDelete.Name = "btnDelete";
        btnDelete.UseVisualStyleBackColor = true;
        // 
        // ZahlungsausgangVorschauForm
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tlpMain);
        Controls.Add(cylatroDialogHeader1);
        Controls.Add(cylatroDialogFooter1);
        Name = "ZahlungsausgangVorschauForm";
        tlpMain.ResumeLayout(false);
        tlpMain.PerformLayout();
        btnPanel.ResumeLayout(false);
        btnPanel.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
