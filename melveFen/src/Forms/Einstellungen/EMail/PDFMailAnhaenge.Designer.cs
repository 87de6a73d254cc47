namespace melveFen.Forms.Einstellungen.EMail
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    
    using privaNix;
    using talteNor;
    using prireTec.classes.solsaTec;
    using talteNor.cylatroListViewEx;

    public partial class PDFMailAnhaenge
    {
        private System.ComponentModel.IContainer components;

        private prireTec.classes.solsaTec.cylatroMailtexte.cylatroMailtexteTypes Type { get; set; }
        private int Sprache { get; set; }
        private string SprachName { get; set; }

        private prireTec.classes.solsaTec.cylatroMailtexteanhangList anhangList;
        private prireTec.classes.solsaTec.cylatroMailtexteanhangList anhangDeleteList;

        private TableLayoutPanel tableLayoutPanel1;
        private cylatroDialogFooter cylatroDialogFooter1;
        private cylatroDialogHeader cylatroDialogHeader1;
        private cylatroGroupBox cylatroGroupBox1;
        private Button buttonEdit;
        private Button buttonAdd;
        private cylatroListViewEx cylatroListViewEx1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDFMailAnhaenge));
            tableLayoutPanel1 = new TableLayoutPanel();
            cylatroDialogFooter1 = new cylatroDialogFooter();
            cylatroDialogHeader1 = new cylatroDialogHeader();
            cylatroGroupBox1 = new cylatroGroupBox();
            buttonEdit = new Button();
            buttonAdd = new Button();
            cylatroListViewEx1 = new cylatroListViewEx();
            tableLayoutPanel1.SuspendLayout();
            cylatroGroupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(cylatroDialogFooter1, 0, 2);
            tableLayoutPanel1.Controls.Add(cylatroDialogHeader1, 0, 0);
            tableLayoutPanel1.Controls.Add(cylatroGroupBox1, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 42F));
            tableLayoutPanel1.Size = new System.Drawing.Size(460, 415);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // cylatroDialogFooter1
            // 
            cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            cylatroDialogFooter1.Buttons.Add((cylatroFooterItem)resources.GetObject("cylatroDialogFooter1.Buttons"));
            cylatroDialogFooter1.Buttons.Add((cylatroFooterItem)resources.GetObject("cylatroDialogFooter1.Buttons1"));
            cylatroDialogFooter1.Dock = DockStyle.Bottom;
            cylatroDialogFooter1.Location = new System.Drawing.Point(0, 375);
            cylatroDialogFooter1.Margin = new Padding(0);
            cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            cylatroDialogFooter1.Size = new System.Drawing.Size(460, 40);
            cylatroDialogFooter1.TabIndex = 0;
            cylatroDialogFooter1.Text = "DialogFooter1";
            cylatroDialogFooter1.ClickedOK += cylatroDialogFooter1_ClickedOK;
            cylatroDialogFooter1.ClickedCancel += cylatroDialogFooter1_ClickedCancel;
            // 
            // cylatroDialogHeader1
            // 
            cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            cylatroDialogHeader1.Description = "Description";
            cylatroDialogHeader1.Dock = DockStyle.Top;
            cylatroDialogHeader1.HelpImage = null;
            cylatroDialogHeader1.HelpText = "";
            cylatroDialogHeader1.HelpUrl = "";
            cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            cylatroDialogHeader1.Margin = new Padding(0);
            cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            cylatroDialogHeader1.Size = new System.Drawing.Size(460, 50);
            cylatroDialogHeader1.TabIndex = 1;
            cylatroDialogHeader1.Text = "cylatroDialogHeader1";
            cylatroDialogHeader1.TextImage = (System.Drawing.Image)resources.GetObject("cylatroDialogHeader1.TextImage");
            cylatroDialogHeader1.TextResourceName = "";
            // 
            // cylatroGroupBox1
            // 
            cylatroGroupBox1.Controls.Add(buttonEdit);
            cylatroGroupBox1.Controls.Add(buttonAdd);
            cylatroGroupBox1.Controls.Add(cylatroListViewEx1);
            cylatroGroupBox1.Dock = DockStyle.Fill;
            cylatroGroupBox1.Location = new System.Drawing.Point(3, 53);
            cylatroGroupBox1.Name = "cylatroGroupBox1";
            cylatroGroupBox1.OverlayBackColor = System.Drawing.Color.Black;
            cylatroGroupBox1.OverlayOpacity = 50;
            cylatroGroupBox1.OverlayVisible = false;
            cylatroGroupBox1.Size = new System.Drawing.Size(454, 317);
            cylatroGroupBox1.TabIndex = 2;
            cylatroGroupBox1.TabStop = false;
            cylatroGroupBox1.Text = "Bilder";
            // 
            // buttonEdit
            // 
            buttonEdit.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            buttonEdit.Location = new System.Drawing.Point(91, 288);
            buttonEdit.Name = "buttonEdit";
            buttonEdit.Size = new System.Drawing.Size(75, 23);
            buttonEdit.TabIndex = 3;
            buttonEdit.Text = "Entfernen";
            buttonEdit.UseVisualStyleBackColor = true;
            buttonEdit.Click += buttonEdit_Click;
            // 
            // buttonAdd
            // 
            buttonAdd.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            buttonAdd.Location = new System.Drawing.Point(10, 288);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new System.Drawing.Size(75, 23);
            buttonAdd.TabIndex = 2;
            buttonAdd.Text = "Hinzufügen";
            buttonAdd.UseVisualStyleBackColor = true;
            buttonAdd.Click += buttonAdd_Click;
            // 
            // cylatroListViewEx1
            // 
            cylatroListViewEx1.AllowColumnReorder = true;
            cylatroListViewEx1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            cylatroListViewEx1.AutoEvents = true;
            cylatroListViewEx1.AutoResizeLastColumn = false;
            cylatroListViewEx1.DataCountSummary = "";
            cylatroListViewEx1.DontMoveEditControl = false;
            cylatroListViewEx1.DontUseNotEditableRows = false;
            cylatroListViewEx1.EditableCellColor = System.Drawing.Color.LightPink;
            cylatroListViewEx1.FilterVerunden = true;
            cylatroListViewEx1.FullRowSelect = true;
            cylatroListViewEx1.GridLines = true;
            cylatroListViewEx1.HeaderImageWidth = 16;
            cylatroListViewEx1.HelpButton = null;
            cylatroListViewEx1.HelpURL = "";
            cylatroListViewEx1.HelpURLMulti = null;
            cylatroListViewEx1.HideSelection = false;
            cylatroListViewEx1.InitalCheckedStatus = true;
            cylatroListViewEx1.ItemHeight = 16;
            cylatroListViewEx1.CYLATROCheckBoxes = false;
            cylatroListViewEx1.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            cylatroListViewEx1.cylatroObjectType = null;
            cylatroListViewEx1.ListViewID = 0;
            cylatroListViewEx1.Location = new System.Drawing.Point(9, 19);
            cylatroListViewEx1.Name = "cylatroListViewEx1";
            cylatroListViewEx1.NotEditableRows = (List<int>)resources.GetObject("cylatroListViewEx1.NotEditableRows");
            cylatroListViewEx1.OptSQL = (List<string>)resources.GetObject("cylatroListViewEx1.OptSQL");
            cylatroListViewEx1.RefreshAllowed = true;
            cylatroListViewEx1.SaveButton = null;
            cylatroListViewEx1.SettingsColumnAvailable = (mellaRel.StructsAndEnums.SettingsColumn)0;
            cylatroListViewEx1.ShowEditToolTip = false;
            cylatroListViewEx1.ShowEditToolTipDuration = 2000;
            cylatroListViewEx1.Size = new System.Drawing.Size(439, 263);
            cylatroListViewEx1.SQLFrame = null;
            cylatroListViewEx1.SQLOverFill = (List<string>)resources.GetObject("cylatroListViewEx1.SQLOverFill");
            cylatroListViewEx1.SummaryControl = null;
            cylatroListViewEx1.TabIndex = 1;
            cylatroListViewEx1.ToggleWhiteAndGray = false;
            cylatroListViewEx1.UseCompatibleStateImageBehavior = false;
            cylatroListViewEx1.View = View.Details;
            cylatroListViewEx1.VirtualMode = true;
            cylatroListViewEx1.VisibleRows = 60;
            cylatroListViewEx1.cylatroKeysPressedEvent += cylatroListViewEx1_cylatroKeysPressedEvent;
            // 
            // PDFMailAnhaenge
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(460, 415);
            Controls.Add(tableLayoutPanel1);
            MinimumSize = new System.Drawing.Size(476, 453);
            Name = "PDFMailAnhaenge";
            Text = "Mailanhänge für PDFs";
            tableLayoutPanel1.ResumeLayout(false);
            cylatroGroupBox1.ResumeLayout(false);
            ResumeLayout(false);

        }
    }
}
