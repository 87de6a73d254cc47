using System.Windows.Forms;
using talteNor.cylatroListViewEx;

namespace melveFen.Forms.Beschaffung.Eingangsrechnung
{
    partial class ZusatzkostenVerwaltung
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private TableLayoutPanel tlpTableLayoutPanel;

        private privaNix.cylatroDialogHeader dhHeader;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private Panel pnPanelMain;
        private cylatroListViewEx lvZusatzkosten;
        private Button btnDelete;
        private Button btnAdd;
        private prireTec.classes.solsaTec.cylatroEingangsrechnungzusatzkostenList lZusatzkosten = new prireTec.classes.solsaTec.cylatroEingangsrechnungzusatzkostenList();
        private prireTec.classes.solsaTec.cylatroEingangsrechnungzusatzkostenList lZusatzkostenDelete = new prireTec.classes.solsaTec.cylatroEingangsrechnungzusatzkostenList();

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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ZusatzkostenVerwaltung));
            tlpTableLayoutPanel = new TableLayoutPanel();
            dhHeader = new privaNix.cylatroDialogHeader();
            cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            pnPanelMain = new Panel();
            btnDelete = new Button();
            btnAdd = new Button();
            lvZusatzkosten = new cylatroListViewEx();
            tlpTableLayoutPanel.SuspendLayout();
            pnPanelMain.SuspendLayout();
            SuspendLayout();
            // 
            // tlpTableLayoutPanel
            // 
            tlpTableLayoutPanel.ColumnCount = 1;
            tlpTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlpTableLayoutPanel.Controls.Add(dhHeader, 0, 0);
            tlpTableLayoutPanel.Controls.Add(cylatroDialogFooter1, 0, 2);
            tlpTableLayoutPanel.Controls.Add(pnPanelMain, 0, 1);
            tlpTableLayoutPanel.Dock = DockStyle.Fill;
            tlpTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            tlpTableLayoutPanel.Name = "tlpTableLayoutPanel";
            tlpTableLayoutPanel.RowCount = 3;
            tlpTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tlpTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 42F));
            tlpTableLayoutPanel.Size = new System.Drawing.Size(529, 434);
            tlpTableLayoutPanel.TabIndex = 0;
            // 
            // dhHeader
            // 
            dhHeader.BackColor = System.Drawing.Color.White;
            dhHeader.Description = "Hier können Sie Ihre Zusatzkosten verwalten";
            dhHeader.Dock = DockStyle.Fill;
            dhHeader.HelpText = "Dokumentation";
            dhHeader.HelpUrl = "";
            dhHeader.Location = new System.Drawing.Point(0, 0);
            dhHeader.Margin = new Padding(0);
            dhHeader.Name = "dhHeader";
            dhHeader.Size = new System.Drawing.Size(529, 50);
            dhHeader.TabIndex = 0;
            dhHeader.Text = "Zusatzkosten";
            // 
            // cylatroDialogFooter1
            // 
            cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            cylatroDialogFooter1.Dock = DockStyle.Fill;
            cylatroDialogFooter1.Location = new System.Drawing.Point(3, 395);
            cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            cylatroDialogFooter1.Size = new System.Drawing.Size(523, 36);
            cylatroDialogFooter1.TabIndex = 1;
            cylatroDialogFooter1.Text = "dfFooter";
            cylatroDialogFooter1.ClickedOK += cylatroDialogFooter1_ClickedOK;
            cylatroDialogFooter1.ClickedCancel += cylatroDialogFooter1_ClickedCancel;
            // 
            // pnPanelMain
            // 
            pnPanelMain.Controls.Add(btnDelete);
            pnPanelMain.Controls.Add(btnAdd);
            pnPanelMain.Controls.Add(lvZusatzkosten);
            pnPanelMain.Dock = DockStyle.Fill;
            pnPanelMain.Location = new System.Drawing.Point(3, 53);
            pnPanelMain.Name = "pnPanelMain";
            pnPanelMain.Size = new System.Drawing.Size(523, 336);
            pnPanelMain.TabIndex = 2;
            // 
            // btnDelete
            // 
            btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnDelete.Location = new System.Drawing.Point(84, 312);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(75, 23);
            btnDelete.TabIndex = 2;
            btnDelete.Text = "Löschen";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // 
            // btnAdd
            // 
            btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnAdd.Location = new System.Drawing.Point(3, 312);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(75, 23);
            btnAdd.TabIndex = 1;
            btnAdd.Text = "Hinzufügen";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += btnAdd_Click;
            // 
            // lvZusatzkosten
            // 
            lvZusatzkosten.AllowColumnReorder = true;
            lvZusatzkosten.Anchor =  ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right));
            lvZusatzkosten.AutoEvents = true;
            lvZusatzkosten.AutoResizeLastColumn = false;
            lvZusatzkosten.DataCountSummary = "";
            lvZusatzkosten.DontMoveEditControl = false;
            lvZusatzkosten.DontUseNotEditableRows = false;
            lvZusatzkosten.EditableCellColor = System.Drawing.Color.LightPink;
            lvZusatzkosten.FilterVerunden = true;
            lvZusatzkosten.FullRowSelect = true;
            lvZusatzkosten.GridLines = true;
            lvZusatzkosten.HeaderImageWidth = 16;
            lvZusatzkosten.HelpButton = null;
            lvZusatzkosten.HelpURL = "http://wiki.example/";
            lvZusatzkosten.HelpURLMulti = null;
            lvZusatzkosten.HideSelection = false;
            lvZusatzkosten.ItemHeight = 16;
            lvZusatzkosten.CYLATROCheckBoxes = false;
            lvZusatzkosten.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            lvZusatzkosten.cylatroObjectType = null;
            lvZusatzkosten.ListViewID = 0;
            lvZusatzkosten.Location = new System.Drawing.Point(3, 3);
            lvZusatzkosten.Name = "lvZusatzkosten";
            lvZusatzkosten.RefreshAllowed = true;
            lvZusatzkosten.SaveButton = null;
            lvZusatzkosten.SettingsColumnAvailable = default(mellaRel.StructsAndEnums.SettingsColumn);
            lvZusatzkosten.ShowEditToolTip = false;
            lvZusatzkosten.ShowEditToolTipDuration = 2000;
            lvZusatzkosten.Size = new System.Drawing.Size(517, 303);
            lvZusatzkosten.SQLFrame = null;
            lvZusatzkosten.SummaryControl = null;
            lvZusatzkosten.TabIndex = 0;
            lvZusatzkosten.ToggleWhiteAndGray = false;
            lvZusatzkosten.UseCompatibleStateImageBehavior = false;
            lvZusatzkosten.View = View.Details;
            lvZusatzkosten.VirtualMode = true;
            lvZusatzkosten.VisibleRows = 60;
            lvZusatzkosten.cylatroKeysPressedEvent += lvZusatzkosten_cylatroKeysPressedEvent;
            lvZusatzkosten.SubItemEndEditing += lvZusatzkosten_SubItemEndEditing;
            // 
            // ZusatzkostenVerwaltung
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(529, 434);
            Controls.Add(tlpTableLayoutPanel);
            MinimumSize = new System.Drawing.Size(545, 472);
            Name = "ZusatzkostenVerwaltung";
            Text = "Zusatzkostenverwaltung";
            tlpTableLayoutPanel.ResumeLayout(false);
            pnPanelMain.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
