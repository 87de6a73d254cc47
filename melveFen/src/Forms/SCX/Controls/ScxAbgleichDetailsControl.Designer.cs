namespace melveFen.Forms.SCX.Controls;

partial class ScxAbgleichDetailsControl
{
    private System.ComponentModel.IContainer components;
    private CYLATRO.Common.Forms.ListView.DataListView dlDetail;
    private System.Windows.Forms.ErrorProvider errorProvider1;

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
        components = new System.ComponentModel.Container();
        dlDetail = new CYLATRO.Common.Forms.ListView.DataListView();
        errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
        ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
        SuspendLayout();
        // 
        // dlDetail
        // 
        dlDetail.AllowRearrangingDragAndDrop = false;
        dlDetail.AutoSelectAddedItem = true;
        dlDetail.AutoSelectFirstItem = true;
        dlDetail.AutoSelectNextItemAfterRemoval = true;
        dlDetail.AutoSize = true;
        dlDetail.CheckBoxes = false;
        dlDetail.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        dlDetail.DataMember = string.Empty;
        dlDetail.DataSource = null;
        dlDetail.Dock = System.Windows.Forms.DockStyle.Fill;
        dlDetail.EditCommand = null;
        dlDetail.EmptyListMessage = "Keine Einträge vorhanden.";
        dlDetail.Filter = null;
        dlDetail.InfoText = null;
        dlDetail.IsLoading = false;
        dlDetail.Location = new System.Drawing.Point(0, 0);
        dlDetail.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        dlDetail.MultiSelect = true;
        dlDetail.Name = "dlDetail";
        dlDetail.RemoveCommand = null;
        dlDetail.SelectedItem = null;
        dlDetail.Size = new System.Drawing.Size(300, 300);
        dlDetail.TabIndex = 0;
        // 
        // errorProvider1
        // 
        errorProvider1.ContainerControl = this;
        // 
        // ScxAbgleichDetailsControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(dlDetail);
        MinimumSize = new System.Drawing.Size(300, 300);
        Name = "OnlineshopAbgleichDetailsControl";
        Size = new System.Drawing.Size(300, 300);
        ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
