namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht
{
    partial class MessageControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            _tlpMain = new System.Windows.Forms.TableLayoutPanel();
            _dataListViewWarning = new CYLATRO.Common.Forms.ListView.DataListView();
            _textBox = new System.Windows.Forms.TextBox();
            _tlpMain.SuspendLayout();
            SuspendLayout();
            // 
            // _tlpMain
            // 
            _tlpMain.AutoSize = true;
            _tlpMain.ColumnCount = 2;
            _tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _tlpMain.Controls.Add(_dataListViewWarning, 0, 0);
            _tlpMain.Controls.Add(_textBox, 0, 1);
            _tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            _tlpMain.Location = new System.Drawing.Point(0, 0);
            _tlpMain.Name = "tlpMain";
            _tlpMain.RowCount = 3;
            _tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            _tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            _tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _tlpMain.Size = new System.Drawing.Size(836, 448);
            _tlpMain.TabIndex = 0;
            // 
            // _dataListViewWarning
            // 
            _dataListViewWarning.AllowRearrangingDragAndDrop = false;
            _dataListViewWarning.AllowSerialization = true;
            _dataListViewWarning.AutoSelectAddedItem = true;
            _dataListViewWarning.AutoSelectFirstItem = true;
            _dataListViewWarning.AutoSelectNextItemAfterRemoval = true;
            _dataListViewWarning.AutoSize = true;
            _dataListViewWarning.CheckBoxes = false;
            _dataListViewWarning.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            _dataListViewWarning.DataMember = "";
            _dataListViewWarning.DataSource = null;
            _dataListViewWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            _dataListViewWarning.EditCommand = null;
            _dataListViewWarning.EmptyListMessage = "Keine Einträge vorhanden.";
            _dataListViewWarning.Filter = null;
            _dataListViewWarning.InfoText = null;
            _dataListViewWarning.IsLoading = false;
            _dataListViewWarning.Location = new System.Drawing.Point(3, 3);
            _dataListViewWarning.MultiSelect = true;
            _dataListViewWarning.Name = "dataListViewWarning";
            _dataListViewWarning.RemoveCommand = null;
            _dataListViewWarning.SelectedItem = null;
            _dataListViewWarning.Size = new System.Drawing.Size(830, 218);
            _dataListViewWarning.TabIndex = 0;
            // 
            // _textBox
            // 
            _textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            _textBox.Location = new System.Drawing.Point(3, 227);
            _textBox.Multiline = true;
            _textBox.Name = "textBox";
            _textBox.ReadOnly = true;
            _textBox.Size = new System.Drawing.Size(830, 218);
            _textBox.TabIndex = 1;
            // 
            // MessageControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_tlpMain);
            Name = "MessageControl";
            Size = new System.Drawing.Size(836, 448);
            _tlpMain.ResumeLayout(false);
            _tlpMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel _tlpMain;
        private CYLATRO.Common.Forms.ListView.DataListView _dataListViewWarning;
        private System.Windows.Forms.TextBox _textBox;
    }
}
