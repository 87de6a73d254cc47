namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.DHL;

partial class DhlEkpManagementControl
{
  /// <summary>
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.IContainer components = null;

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
      tblMainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      dlvEKPList = new CYLATRO.Common.Forms.ListView.DataListView();
      btnAdd = new System.Windows.Forms.Button();
      btnRemove = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)this.errorProvider1).BeginInit();
      tblMainLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // tblMainLayoutPanel
      // 
      tblMainLayoutPanel.AutoSize = true;
      tblMainLayoutPanel.ColumnCount = 3;
      tblMainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      tblMainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      tblMainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      tblMainLayoutPanel.Controls.Add(dlvEKPList, 0, 0);
      tblMainLayoutPanel.Controls.Add(btnAdd, 0, 1);
      tblMainLayoutPanel.Controls.Add(btnRemove, 1, 1);
      tblMainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      tblMainLayoutPanel.Location = new System.Drawing.Point(0, 0);
      tblMainLayoutPanel.Name = "tblMainLayoutPanel";
      tblMainLayoutPanel.RowCount = 3;
      tblMainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      tblMainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      tblMainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
      tblMainLayoutPanel.Size = new System.Drawing.Size(553, 314);
      tblMainLayoutPanel.TabIndex = 0;
      // 
      // dlvEKPList
      // 
      dlvEKPList.AllowRearrangingDragAndDrop = false;
      dlvEKPList.AutoSelectAddedItem = true;
      dlvEKPList.AutoSelectFirstItem = true;
      dlvEKPList.AutoSelectNextItemAfterRemoval = true;
      dlvEKPList.CheckBoxes = false;
      dlvEKPList.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
      tblMainLayoutPanel.SetColumnSpan(dlvEKPList, 3);
      dlvEKPList.DataMember = "";
      dlvEKPList.DataSource = null;
      dlvEKPList.Dock = System.Windows.Forms.DockStyle.Fill;
      dlvEKPList.EditCommand = null;
      dlvEKPList.EmptyListMessage = "Keine Einträge vorhanden.";
      dlvEKPList.Filter = null;
      dlvEKPList.InfoText = null;
      dlvEKPList.IsLoading = false;
      dlvEKPList.Location = new System.Drawing.Point(4, 4);
      dlvEKPList.Margin = new System.Windows.Forms.Padding(4);
      dlvEKPList.MultiSelect = true;
      dlvEKPList.Name = "dlvEKPList";
      dlvEKPList.RemoveCommand = null;
      dlvEKPList.SelectedItem = null;
      dlvEKPList.Size = new System.Drawing.Size(545, 271);
      dlvEKPList.TabIndex = 0;
      // 
      // btnAdd
      // 
      btnAdd.Location = new System.Drawing.Point(2, 281);
      btnAdd.Margin = new System.Windows.Forms.Padding(2);
      btnAdd.Name = "btnAdd";
      btnAdd.Size = new System.Drawing.Size(98, 23);
      btnAdd.TabIndex = 1;
      btnAdd.Text = "&Anlegen";
      btnAdd.UseVisualStyleBackColor = true;
      // 
      // btnRemove
      // 
      btnRemove.Location = new System.Drawing.Point(104, 281);
      btnRemove.Margin = new System.Windows.Forms.Padding(2);
      btnRemove.Name = "btnRemove";
      btnRemove.Size = new System.Drawing.Size(76, 23);
      btnRemove.TabIndex = 2;
      btnRemove.Text = "&Löschen";
      btnRemove.UseVisualStyleBackColor = true;
      // 
      // DhlEkpManagementControl
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(tblMainLayoutPanel);
      Name = "DhlEkpManagementControl";
      Size = new System.Drawing.Size(553, 314);
      ((System.ComponentModel.ISupportInitialize)this.errorProvider1).EndInit();
      tblMainLayoutPanel.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
  }

  #endregion

  private System.Windows.Forms.TableLayoutPanel tblMainLayoutPanel;
  private CYLATRO.Common.Forms.ListView.DataListView dlvEKPList;
  private System.Windows.Forms.Button btnAdd;
  private System.Windows.Forms.Button btnRemove;
}
