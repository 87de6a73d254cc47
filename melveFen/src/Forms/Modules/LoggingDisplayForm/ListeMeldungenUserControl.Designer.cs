using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using talteNor.cylatroListViewEx;

namespace melveFen.Forms.Modules.LoggingDisplayForm
{
    partial class ListeMeldungenUserControl
    {
        private IContainer components;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ListeMeldungenUserControl));
            listViewMeldungen = new cylatroListViewEx();
            this.SuspendLayout();
            // 
            // listViewMeldungen
            // 
            listViewMeldungen.AllowColumnReorder = true;
            listViewMeldungen.AutoEvents = true;
            listViewMeldungen.AutoResizeLastColumn = false;
            listViewMeldungen.DataCountSummary = "";
            listViewMeldungen.Dock = DockStyle.Fill;
            listViewMeldungen.DontMoveEditControl = false;
            listViewMeldungen.DontUseNotEditableRows = false;
            listViewMeldungen.EditableCellColor = System.Drawing.Color.LightPink;
            listViewMeldungen.FilterVerunden = true;
            listViewMeldungen.FullRowSelect = true;
            listViewMeldungen.GridLines = true;
            listViewMeldungen.HeaderImageWidth = 16;
            listViewMeldungen.HelpButton = null;
            listViewMeldungen.HelpURL = "";
            listViewMeldungen.HelpURLMulti = null;
            listViewMeldungen.HideSelection = false;
            listViewMeldungen.InitalCheckedStatus = true;
            listViewMeldungen.ItemHeight = 16;
            listViewMeldungen.CYLATROCheckBoxes = false;
            listViewMeldungen.cylatroListViewItems = null;
            listViewMeldungen.cylatroObjectType = null;
            listViewMeldungen.ListViewID = 0;
            listViewMeldungen.Location = new System.Drawing.Point(0, 0);
            listViewMeldungen.Name = "listViewMeldungen";
            listViewMeldungen.NotEditableRows = (List<int>)resources.GetObject("listViewMeldungen.NotEditableRows");
            listViewMeldungen.OptSQL = (List<string>)resources.GetObject("listViewMeldungen.OptSQL");
            listViewMeldungen.RefreshAllowed = true;
            listViewMeldungen.SaveButton = null;
            listViewMeldungen.SettingsColumnAvailable = default(mellaRel.StructsAndEnums.SettingsColumn);
            listViewMeldungen.ShowEditToolTip = false;
            listViewMeldungen.ShowEditToolTipDuration = 2000;
            listViewMeldungen.Size = new System.Drawing.Size(138, 106);
            listViewMeldungen.SQLFrame = null;
            listViewMeldungen.SQLOverFill = (List<string>)resources.GetObject("listViewMeldungen.SQLOverFill");
            listViewMeldungen.SummaryControl = null;
            listViewMeldungen.TabIndex = 0;
            listViewMeldungen.ToggleWhiteAndGray = false;
            listViewMeldungen.UseCompatibleStateImageBehavior = false;
            listViewMeldungen.View = View.Details;
            listViewMeldungen.VirtualMode = true;
            listViewMeldungen.VisibleRows = 60;
            // 
            // ListeMeldungenUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(listViewMeldungen);
            this.Name = "ListeMeldungenUserControl";
            this.Size = new System.Drawing.Size(138, 106);
            this.ResumeLayout(false);
        }
    }
}
