namespace melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Forms
{
    partial class CylatroTrackingDetailsControl
    {
        private System.ComponentModel.IContainer components = null;

        private CYLATRO.Common.Forms.ListView.DataListView _listView;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (_dataManager != null))
            {
                _dataManager.Dispose();
                _dataManager = null;
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._listView = new CYLATRO.Common.Forms.ListView.DataListView();
            this.SuspendLayout();
            // 
            // _listView
            // 
            this._listView.AllowRearrangingDragAndDrop = false;
            this._listView.AllowSerialization = true;
            this._listView.AutoSelectAddedItem = true;
            this._listView.AutoSelectFirstItem = true;
            this._listView.AutoSelectNextItemAfterRemoval = true;
            this._listView.CheckBoxes = false;
            this._listView.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this._listView.DataMember = "";
            this._listView.DataSource = null;
            this._listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listView.EditCommand = null;
            this._listView.Filter = null;
            this._listView.InfoText = null;
            this._listView.IsLoading = false;
            this._listView.Location = new System.Drawing.Point(0, 0);
            this._listView.MultiSelect = true;
            this._listView.Name = "_listView";
            this._listView.RemoveCommand = null;
            this._listView.SelectedItem = null;
            this._listView.Size = new System.Drawing.Size(444, 264);
            this._listView.TabIndex = 0;
            // 
            // CylatroTrackingDetailsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._listView);
            this.Name = "CylatroTrackingDetailsControl";
            this.Size = new System.Drawing.Size(444, 264);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
