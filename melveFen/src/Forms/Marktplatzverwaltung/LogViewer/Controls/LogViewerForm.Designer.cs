namespace melveFen.Forms.Marktplatzverwaltung.LogViewer.Controls;
partial class LogViewerForm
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

  #region designer generated code

  private void InitializeComponent()
  {
    components = new System.ComponentModel.Container();
    var resources = new System.ComponentModel.ComponentResourceManager(typeof(melveFen.Forms.Marktplatzverwaltung.LogViewer.Controls.LogViewerForm));
    tlpMain = new System.Windows.Forms.TableLayoutPanel();
    ctrlHeader = new privaNix.cylatroDialogHeader();
    ctrlFooter = new privaNix.cylatroDialogFooter();
    splitContainer1 = new System.Windows.Forms.SplitContainer();
    ctrlSitzungen = new melveFen.Forms.Marktplatzverwaltung.LogViewer.Controls.Sitzungen.LogsitzungSelectorControl();
    ilIcons = new System.Windows.Forms.ImageList(components);
    tlpMain.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
    splitContainer1.Panel1.SuspendLayout();
    splitContainer1.SuspendLayout();
    SuspendLayout();
    // 
    // tlpMain
    // 
    tlpMain.AutoSize = true;
    tlpMain.ColumnCount = 1;
    tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
    tlpMain.Controls.Add(ctrlHeader, 0, 0);
    tlpMain.Controls.Add(ctrlFooter, 0, 2);
    tlpMain.Controls.Add(splitContainer1, 0, 1);
    tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
    tlpMain.Location = new System.Drawing.Point(0, 0);
    tlpMain.Margin = new System.Windows.Forms.Padding(0);
    tlpMain.Name = "tlpMain";
    tlpMain.RowCount = 3;
    tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
    tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
    tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
    tlpMain.Size = new System.Drawing.Size(1234, 761);
    tlpMain.TabIndex = 0;
    // 
    // ctrlHeader
    // 
    ctrlHeader.BackColor = System.Drawing.Color.White;
    ctrlHeader.Description = "Hier können Sie Einträge aus dem Logbuch des Amazon-Abgleich einsehen...";
    ctrlHeader.Dock = System.Windows.Forms.DockStyle.Top;
    ctrlHeader.HelpText = "Dokumentation";
    ctrlHeader.HelpUrl = string.Empty;
    ctrlHeader.Location = new System.Drawing.Point(0, 0);
    ctrlHeader.Margin = new System.Windows.Forms.Padding(0);
    ctrlHeader.Name = "ctrlHeader";
    ctrlHeader.Size = new System.Drawing.Size(1234, 40);
    ctrlHeader.TabIndex = 0;
    ctrlHeader.Text = "Logeinträge einsehen";
    // 
    // ctrlFooter
    // 
    ctrlFooter.BackColor = System.Drawing.SystemColors.Control;
    ctrlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
    ctrlFooter.Location = new System.Drawing.Point(3, 716);
    ctrlFooter.Name = "ctrlFooter";
    ctrlFooter.Size = new System.Drawing.Size(1228, 42);
    ctrlFooter.TabIndex = 1;
    ctrlFooter.Text = "cylatroDialogFooter1";
    // 
    // splitContainer1
    // 
    splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
    splitContainer1.Location = new System.Drawing.Point(0, 40);
    splitContainer1.Margin = new System.Windows.Forms.Padding(0);
    splitContainer1.Name = "splitContainer1";
    // 
    // splitContainer1.Panel1
    // 
    splitContainer1.Panel1.Controls.Add(ctrlSitzungen);
    splitContainer1.Size = new System.Drawing.Size(1234, 673);
    splitContainer1.SplitterDistance = 305;
    splitContainer1.TabIndex = 2;
    // 
    // ctrlSitzungen
    // 
    ctrlSitzungen.DataSource = null;
    ctrlSitzungen.Dock = System.Windows.Forms.DockStyle.Fill;
    ctrlSitzungen.Location = new System.Drawing.Point(0, 0);
    ctrlSitzungen.Name = "ctrlSitzungen";
    ctrlSitzungen.Size = new System.Drawing.Size(305, 673);
    ctrlSitzungen.TabIndex = 0;
    ctrlSitzungen.DetailsControlChanged += ctrlSitzungen_DetailsControlChanged;
    // 
    // ilIcons
    // 
    ilIcons.TransparentColor = System.Drawing.Color.Transparent;
    // 
    // LogViewerForm
    // 
    AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
    AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    ClientSize = new System.Drawing.Size(1234, 761);
    Controls.Add(tlpMain);
    Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
    Name = "LogViewerForm";
    Text = "Logeinträge ansehen";
    tlpMain.ResumeLayout(false);
    splitContainer1.Panel1.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(splitContainer1)).EndInit();
    splitContainer1.ResumeLayout(false);
    ResumeLayout(false);
    PerformLayout();
  }

  #endregion

  private System.Windows.Forms.TableLayoutPanel tlpMain;
  private privaNix.cylatroDialogHeader ctrlHeader;
  private privaNix.cylatroDialogFooter ctrlFooter;
  private System.Windows.Forms.SplitContainer splitContainer1;
  private System.Windows.Forms.ImageList ilIcons;
  private melveFen.Forms.Marktplatzverwaltung.LogViewer.Controls.Sitzungen.LogsitzungSelectorControl ctrlSitzungen;
}
