using System.Windows.Forms;

namespace melveFen.Forms.Versand.Auslieferungsprozess.PositionsDetails
{
    partial class AuslieferungsprozessEditPositionLagerForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuslieferungsprozessEditPositionLagerForm));
            this.groupBox = new GroupBox();
            this.cylatroListView = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.btnClose = new Button();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.groupBox.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel.SetColumnSpan(this.groupBox, 2);
            this.groupBox.Controls.Add(this.cylatroListView);
            resources.ApplyResources(this.groupBox, "groupBox");
            this.groupBox.Name = "groupBox";
            this.groupBox.TabStop = false;

            this.cylatroListView.AllowColumnReorder = true;
            this.cylatroListView.AutoEvents = true;
            this.cylatroListView.AutoResizeLastColumn = false;
            this.cylatroListView.DataCountSummary = "";
            resources.ApplyResources(this.cylatroListView, "cylatroListView");
            this.cylatroListView.DontMoveEditControl = false;
            this.cylatroListView.DontUseNotEditableRows = false;
            this.cylatroListView.EditableCellColor = System.Drawing.Color.LightPink;
            this.cylatroListView.FilterVerunden = true;
            this.cylatroListView.FullRowSelect = true;
            this.cylatroListView.GridLines = true;
            this.cylatroListView.HeaderImageWidth = 16;
            this.cylatroListView.HelpButton = null;
            this.cylatroListView.HelpURL = "https://help.example/auslieferungsprozess";
            this.cylatroListView.HelpURLMulti = null;
            this.cylatroListView.HideSelection = false;
            this.cylatroListView.InitalCheckedStatus = true;
            this.cylatroListView.ItemHeight = 16;
            this.cylatroListView.CYLATROCheckBoxes = false;
            this.cylatroListView.cylatroListViewItems = new ListViewItem[0];
            this.cylatroListView.cylatroObjectType = null;
            this.cylatroListView.ListViewID = 0;
            this.cylatroListView.Name = "cylatroListView";
            this.cylatroListView.NotEditableRows = (System.Collections.Generic.List<int>)resources.GetObject("cylatroListView.NotEditableRows");
            this.cylatroListView.OptSQL = (System.Collections.Generic.List<string>)resources.GetObject("cylatroListView.OptSQL");
            this.cylatroListView.RefreshAllowed = true;
            this.cylatroListView.SaveButton = null;
            this.cylatroListView.SettingsColumnAvailable = default(mellaRel.StructsAndEnums.SettingsColumn);
            this.cylatroListView.ShowEditToolTip = false;
            this.cylatroListView.ShowEditToolTipDuration = 2000;
            this.cylatroListView.SQLFrame = null;
            this.cylatroListView.SQLOverFill = (System.Collections.Generic.List<string>)resources.GetObject("cylatroListView.SQLOverFill");
            this.cylatroListView.SummaryControl = null;
            this.cylatroListView.ToggleWhiteAndGray = false;
            this.cylatroListView.UseCompatibleStateImageBehavior = false;
            this.cylatroListView.View = View.Details;
            this.cylatroListView.VirtualMode = true;
            this.cylatroListView.VisibleRows = 60;

            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.btnClose, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.groupBox, 0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel);
            this.KeyPreview = true;
            this.Name = "AuslieferungsprozessEditPositionLagerForm";
            this.ShowInTaskbar = false;
            this.KeyPress += new KeyPressEventHandler(this.AuslieferungsprozessEditPositionLagerForm_KeyPress);
            this.groupBox.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private GroupBox groupBox;
        private Button btnClose;
        private TableLayoutPanel tableLayoutPanel;
        private talteNor.cylatroListViewEx.cylatroListViewEx cylatroListView;
    }
}
