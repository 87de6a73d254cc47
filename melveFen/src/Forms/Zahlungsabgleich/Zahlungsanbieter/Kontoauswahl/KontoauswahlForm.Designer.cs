namespace melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter.Kontoauswahl;

#nullable disable

partial class KontoauswahlForm
{
    private System.ComponentModel.IContainer components;
    private privaNix.cylatroDialogFooter cylatroDialogFooter1;
    private melveFen.WPF.DialogHeader.DialogHeader cylatroDialogHeader1;
    private System.Windows.Forms.GroupBox gbAccounts;
    private System.Windows.Forms.TableLayoutPanel tlpAccounts;
    private CYLATRO.Common.Forms.ListView.DataListView dlvAccounts;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KontoauswahlForm));
        this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
        this.cylatroDialogHeader1 = new melveFen.WPF.DialogHeader.DialogHeader();
        this.gbAccounts = new System.Windows.Forms.GroupBox();
        this.tlpAccounts = new System.Windows.Forms.TableLayoutPanel();
        this.dlvAccounts = new CYLATRO.Common.Forms.ListView.DataListView();
        this.gbAccounts.SuspendLayout();
        this.tlpAccounts.SuspendLayout();
        this.SuspendLayout();
        // 
        // cylatroDialogFooter1
        // 
        this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.cylatroDialogFooter1, "cylatroDialogFooter1");
        this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
        // 
        // cylatroDialogHeader1
        // 
        this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
        resources.ApplyResources(this.cylatroDialogHeader1, "cylatroDialogHeader1");
        this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
        // 
        // gbAccounts
        // 
        this.gbAccounts.Controls.Add(this.tlpAccounts);
        resources.ApplyResources(this.gbAccounts, "gbAccounts");
        this.gbAccounts.Name = "gbAccounts";
        this.gbAccounts.TabStop = false;
        // 
        // tlpAccounts
        // 
        resources.ApplyResources(this.tlpAccounts, "tlpAccounts");
        this.tlpAccounts.Controls.Add(this.dlvAccounts, 0, 0);
        this.tlpAccounts.Name = "tlpAccounts";
        // 
        // dlvAccounts
        // 
        this.dlvAccounts.AllowRearrangingDragAndDrop = false;
        this.dlvAccounts.AllowSerialization = true;
        this.dlvAccounts.AutoSelectAddedItem = true;
        this.dlvAccounts.AutoSelectFirstItem = false;
        this.dlvAccounts.AutoSelectNextItemAfterRemoval = true;
        this.dlvAccounts.CheckBoxes = false;
        this.dlvAccounts.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
        this.dlvAccounts.DataMember = "";
        this.dlvAccounts.DataSource = null;
        resources.ApplyResources(this.dlvAccounts, "dlvAccounts");
        this.dlvAccounts.EditCommand = null;
        this.dlvAccounts.EmptyListMessage = "Keine Einträge vorhanden.";
        this.dlvAccounts.Filter = null;
        this.dlvAccounts.InfoText = null;
        this.dlvAccounts.IsLoading = false;
        this.dlvAccounts.MultiSelect = false;
        this.dlvAccounts.Name = "dlvAccounts";
        this.dlvAccounts.RemoveCommand = null;
        this.dlvAccounts.SelectedItem = null;
        // 
        // KontoauswahlForm
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.gbAccounts);
        this.Controls.Add(this.cylatroDialogHeader1);
        this.Controls.Add(this.cylatroDialogFooter1);
        this.Name = "KontoauswahlForm";
        this.gbAccounts.ResumeLayout(false);
        this.tlpAccounts.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion
}
