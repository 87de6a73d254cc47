namespace melveFen.Forms.Einstellungen.Einheiten
{
    partial class EinheitenDetails
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EinheitenDetails));
            this.grpEinheit = new System.Windows.Forms.GroupBox();
            this.cylatroListView = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpEinheit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // grpEinheit
            // 
            this.grpEinheit.AutoSize = true;
            this.grpEinheit.Controls.Add(this.cylatroListView);
            this.grpEinheit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpEinheit.Location = new System.Drawing.Point(0, 0);
            this.grpEinheit.Name = "grpEinheit";
            this.grpEinheit.Size = new System.Drawing.Size(484, 278);
            this.grpEinheit.TabIndex = 0;
            this.grpEinheit.TabStop = false;
            this.grpEinheit.Text = "Einheit";
            // 
            // cylatroListView
            // 
            this.cylatroListView.AllowColumnReorder = true;
            this.cylatroListView.AutoEvents = true;
            this.cylatroListView.AutoResizeLastColumn = false;
            this.cylatroListView.DataCountSummary = "";
            this.cylatroListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroListView.DontMoveEditControl = false;
            this.cylatroListView.DontUseNotEditableRows = false;
            this.cylatroListView.EditableCellColor = System.Drawing.Color.LightPink;
            this.cylatroListView.FilterVerunden = true;
            this.cylatroListView.FullRowSelect = true;
            this.cylatroListView.GridLines = true;
            this.cylatroListView.HeaderImageWidth = 16;
            this.cylatroListView.HelpButton = null;
            this.cylatroListView.HelpURL = "";
            this.cylatroListView.HelpURLMulti = null;
            this.cylatroListView.HideSelection = false;
            this.cylatroListView.InitalCheckedStatus = true;
            this.cylatroListView.ItemHeight = 16;
            this.cylatroListView.CYLATROCheckBoxes = false;
            this.cylatroListView.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.cylatroListView.cylatroObjectType = null;
            this.cylatroListView.ListViewID = 0;
            this.cylatroListView.Location = new System.Drawing.Point(3, 16);
            this.cylatroListView.Name = "cylatroListView";
            this.cylatroListView.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListView.NotEditableRows")));
            this.cylatroListView.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListView.OptSQL")));
            this.cylatroListView.RefreshAllowed = true;
            this.cylatroListView.SaveButton = null;
            this.cylatroListView.SettingsColumnAvailable = 0;
            this.cylatroListView.ShowEditToolTip = false;
            this.cylatroListView.ShowEditToolTipDuration = 2000;
            this.cylatroListView.Size = new System.Drawing.Size(478, 259);
            this.cylatroListView.SQLFrame = null;
            this.cylatroListView.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListView.SQLOverFill")));
            this.cylatroListView.SummaryControl = null;
            this.cylatroListView.TabIndex = 0;
            this.cylatroListView.ToggleWhiteAndGray = false;
            this.cylatroListView.UseCompatibleStateImageBehavior = false;
            this.cylatroListView.View = System.Windows.Forms.View.Details;
            this.cylatroListView.VirtualMode = true;
            this.cylatroListView.VisibleRows = 60;
            // 
            // ErrorProvider
            // 
            this.ErrorProvider.ContainerControl = this;
            // 
            // EinheitenDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpEinheit);
            this.Name = "EinheitenDetails";
            this.Size = new System.Drawing.Size(484, 278);
            this.grpEinheit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpEinheit;
        private talteNor.cylatroListViewEx.cylatroListViewEx cylatroListView;
        private System.Windows.Forms.ErrorProvider ErrorProvider;
    }
}
