namespace melveFen.Forms.Marktplatzverwaltung.LogViewer.Controls.VCSSelfInvoice;

partial class VCSSelfInvoiceLogeintragControl
{
  private System.ComponentModel.IContainer components;

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
    {
      components.Dispose();
    }
    if (disposing)
      _einträgeManager?.Dispose();
    base.Dispose(disposing);
  }

  #region designer generated code

  private void InitializeComponent()
  {
    tlpMain = new System.Windows.Forms.TableLayoutPanel();
    ctrlFilter = new VCSSelfInvoiceLogeintragFilterControl();
    lvEinträge = new CYLATRO.Common.Forms.ListView.DataListView();
    lblStatus = new System.Windows.Forms.Label();
    tlpMain.SuspendLayout();
    SuspendLayout();
    // 
    // tlpMain
    // 
    tlpMain.AutoSize = true;
    tlpMain.ColumnCount = 1;
    tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
    tlpMain.Controls.Add(ctrlFilter, 0, 0);
    tlpMain.Controls.Add(lvEinträge, 0, 1);
    tlpMain.Controls.Add(lblStatus, 0, 2);
    tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
    tlpMain.Location = new System.Drawing.Point(0, 0);
    tlpMain.Name = "tlpMain";
    tlpMain.RowCount = 3;
    tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
    tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
    tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
    tlpMain.Size = new System.Drawing.Size(1096, 530);
    tlpMain.TabIndex = 0;
    // 
    // ctrlFilter
    // 
    ctrlFilter.AutoSize = true;
    ctrlFilter.DataSource = null;
    ctrlFilter.Dock = System.Windows.Forms.DockStyle.Fill;
    ctrlFilter.Location = new System.Drawing.Point(3, 3);
    ctrlFilter.Name = "ctrlFilter";
    ctrlFilter.Size = new System.Drawing.Size(1090, 56);
    ctrlFilter.TabIndex = 0;
    // 
    // lvEinträge
    // 
    lvEinträge.AllowRearrangingDragAndDrop = false;
    lvEinträge.AutoSelectAddedItem = true;
    lvEinträge.AutoSelectFirstItem = true;
    lvEinträge.AutoSelectNextItemAfterRemoval = true;
    lvEinträge.CheckBoxes = false;
    lvEinträge.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
    lvEinträge.DataMember = "";
    lvEinträge.DataSource = null;
    lvEinträge.Dock = System.Windows.Forms.DockStyle.Fill;
    lvEinträge.EditCommand = null;
    lvEinträge.EmptyListMessage = "Keine Einträge vorhanden.";
    lvEinträge.Filter = null;
    lvEinträge.InfoText = null;
    lvEinträge.IsLoading = false;
    lvEinträge.Location = new System.Drawing.Point(3, 65);
    lvEinträge.MultiSelect = true;
    lvEinträge.Name = "lvEinträge";
    lvEinträge.RemoveCommand = null;
    lvEinträge.SelectedItem = null;
    lvEinträge.Size = new System.Drawing.Size(1090, 449);
    lvEinträge.TabIndex = 1;
    // 
    // lblStatus
    // 
    lblStatus.AutoSize = true;
    lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
    lblStatus.Location = new System.Drawing.Point(3, 517);
    lblStatus.Name = "lblStatus";
    lblStatus.Size = new System.Drawing.Size(1090, 13);
    lblStatus.TabIndex = 2;
    lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // 
    // VCSSelfInvoiceLogeintragControl
    // 
    AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    Controls.Add(tlpMain);
    Name = "VCSSelfInvoiceLogeintragControl";
    Size = new System.Drawing.Size(1096, 530);
    tlpMain.ResumeLayout(false);
    tlpMain.PerformLayout();
    ResumeLayout(false);
    PerformLayout();
  }

  #endregion

  private System.Windows.Forms.TableLayoutPanel tlpMain;
  private VCSSelfInvoiceLogeintragFilterControl ctrlFilter;
  private CYLATRO.Common.Forms.ListView.DataListView lvEinträge;
  private System.Windows.Forms.Label lblStatus;
}
