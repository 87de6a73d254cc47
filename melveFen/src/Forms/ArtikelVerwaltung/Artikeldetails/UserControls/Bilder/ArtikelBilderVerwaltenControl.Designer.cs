using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder
{
    partial class ArtikelBilderVerwaltenControl
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox GrpBilderVerwalten;
        private TableLayoutPanel tableLayoutPanel1;
        private Button buttonBildHinzufuegen;
        private CheckBox chkRabattierbar;
        private Button btnRunter;
        private Button btnRaus;
        private Button btnRauf;
        private Button BtnBildLoeschen;
        private talteNor.cylatroListViewEx.cylatroListViewEx LwArtikelBilder;
        private TableLayoutPanel tableLayoutPanel2;
        private Button BtnUploadOF;
        private Button BtnDownloadPixeltextOF;
        private Button BtnDownloadCimageOF;
        private Button BtnUploadPixeltextOF;
        private TableLayoutPanel tableLayoutPanel4;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
           
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ArtikelBilderVerwaltenControl));
            this.GrpBilderVerwalten = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.BtnBildLoeschen = new System.Windows.Forms.Button();
            this.chkRabattierbar = new System.Windows.Forms.CheckBox();
            this.LwArtikelBilder = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.buttonBildHinzufuegen = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnRauf = new System.Windows.Forms.Button();
            this.btnRaus = new System.Windows.Forms.Button();
            this.btnRunter = new System.Windows.Forms.Button();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.BtnUploadOF = new System.Windows.Forms.Button();
            this.BtnDownloadPixeltextOF = new System.Windows.Forms.Button();
            this.BtnDownloadCimageOF = new System.Windows.Forms.Button();
            this.BtnUploadPixeltextOF = new System.Windows.Forms.Button();
            this.GrpBilderVerwalten.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrpBilderVerwalten
            // 
            this.GrpBilderVerwalten.Controls.Add(this.tableLayoutPanel1);
            this.GrpBilderVerwalten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GrpBilderVerwalten.Location = new System.Drawing.Point(0, 0);
            this.GrpBilderVerwalten.Name = "GrpBilderVerwalten";
            this.GrpBilderVerwalten.Size = new System.Drawing.Size(630, 319);
            this.GrpBilderVerwalten.TabIndex = 0;
            this.GrpBilderVerwalten.TabStop = false;
            this.GrpBilderVerwalten.Text = "Bilder verwalten";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.buttonBildHinzufuegen, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkRabattierbar, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.LwArtikelBilder, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.BtnBildLoeschen, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(624, 300);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // BtnUploadOF
            // 
            this.BtnUploadOF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnUploadOF.Location = new System.Drawing.Point(3, 3);
            this.BtnUploadOF.Name = "BtnUploadOF";
            this.BtnUploadOF.Size = new System.Drawing.Size(127, 23);
            this.BtnUploadOF.TabIndex = 2;
            this.BtnUploadOF.Text = "Upload Onlineshop";
            this.BtnUploadOF.UseVisualStyleBackColor = true;
            // 
            // BtnDownloadPixeltextOF
            // 
            this.BtnDownloadPixeltextOF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnDownloadPixeltextOF.Location = new System.Drawing.Point(3, 32);
            this.BtnDownloadPixeltextOF.Name = "BtnDownloadPixeltextOF";
            this.BtnDownloadPixeltextOF.Size = new System.Drawing.Size(127, 23);
            this.BtnDownloadPixeltextOF.TabIndex = 3;
            this.BtnDownloadPixeltextOF.Text = "Download Pixeltext";
            this.BtnDownloadPixeltextOF.UseVisualStyleBackColor = true;
            // 
            // BtnDownloadCimageOF
            // 
            this.BtnDownloadCimageOF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnDownloadCimageOF.Location = new System.Drawing.Point(3, 61);
            this.BtnDownloadCimageOF.Name = "BtnDownloadCimageOF";
            this.BtnDownloadCimageOF.Size = new System.Drawing.Size(127, 23);
            this.BtnDownloadCimageOF.TabIndex = 4;
            this.BtnDownloadCimageOF.Text = "Download Cimage";
            this.BtnDownloadCimageOF.UseVisualStyleBackColor = true;
            // 
            // BtnUploadPixeltextOF
            // 
            this.BtnUploadPixeltextOF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnUploadPixeltextOF.Location = new System.Drawing.Point(3, 90);
            this.BtnUploadPixeltextOF.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
            this.BtnUploadPixeltextOF.Name = "BtnUploadPixeltextOF";
            this.BtnUploadPixeltextOF.Size = new System.Drawing.Size(127, 23);
            this.BtnUploadPixeltextOF.TabIndex = 4;
            this.BtnUploadPixeltextOF.Text = "Upload Pixeltext";
            this.BtnUploadPixeltextOF.UseVisualStyleBackColor = true;
            // 
            // chkRabattierbar
            // 
            this.chkRabattierbar.AutoSize = true;
            this.chkRabattierbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkRabattierbar.Location = new System.Drawing.Point(488, 267);
            this.chkRabattierbar.Name = "chkRabattierbar";
            this.chkRabattierbar.Size = new System.Drawing.Size(133, 30);
            this.chkRabattierbar.TabIndex = 9;
            this.chkRabattierbar.Text = "Attributbilder";
            this.chkRabattierbar.UseVisualStyleBackColor = true;
            // 
            // LwArtikelBilder
            // 
            this.LwArtikelBilder.AllowColumnReorder = true;
            this.LwArtikelBilder.AutoEvents = true;
            this.LwArtikelBilder.AutoResizeLastColumn = false;
            this.LwArtikelBilder.DataCountSummary = "";
            this.LwArtikelBilder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LwArtikelBilder.DontMoveEditControl = false;
            this.LwArtikelBilder.DontUseNotEditableRows = false;
            this.LwArtikelBilder.EditableCellColor = System.Drawing.Color.LightPink;
            this.LwArtikelBilder.FilterVerunden = true;
            this.LwArtikelBilder.FullRowSelect = true;
            this.LwArtikelBilder.GridLines = true;
            this.LwArtikelBilder.HeaderImageWidth = 16;
            this.LwArtikelBilder.HelpButton = null;
            this.LwArtikelBilder.HelpURL = "";
            this.LwArtikelBilder.HelpURLMulti = null;
            this.LwArtikelBilder.HideSelection = false;
            this.LwArtikelBilder.InitalCheckedStatus = true;
            this.LwArtikelBilder.ItemHeight = 16;
            this.LwArtikelBilder.CYLATROCheckBoxes = false;
            this.LwArtikelBilder.cylatroListViewItems = new System.Windows.Forms.ListViewItem[] {};
            this.LwArtikelBilder.cylatroObjectType = null;
            this.LwArtikelBilder.ListViewID = 0;
            this.LwArtikelBilder.Location = new System.Drawing.Point(3, 3);
            this.LwArtikelBilder.Name = "LwArtikelBilder";
            this.LwArtikelBilder.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("LwArtikelBilder.NotEditableRows")));
            this.LwArtikelBilder.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("LwArtikelBilder.OptSQL")));
            this.LwArtikelBilder.RefreshAllowed = true;
            this.tableLayoutPanel1.SetRowSpan(this.LwArtikelBilder, 5);
            this.LwArtikelBilder.SaveButton = null;
            this.LwArtikelBilder.SettingsColumnAvailable = default(mellaRel.StructsAndEnums.SettingsColumn);
            this.LwArtikelBilder.ShowEditToolTip = false;
            this.LwArtikelBilder.ShowEditToolTipDuration = 2000;
            this.LwArtikelBilder.Size = new System.Drawing.Size(441, 258);
            this.LwArtikelBilder.SQLFrame = null;
            this.LwArtikelBilder.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("LwArtikelBilder.SQLOverFill")));
            this.LwArtikelBilder.SummaryControl = null;
            this.LwArtikelBilder.TabIndex = 10;
            this.LwArtikelBilder.ToggleWhiteAndGray = false;
            this.LwArtikelBilder.UseCompatibleStateImageBehavior = false;
            this.LwArtikelBilder.View = System.Windows.Forms.View.Details;
            this.LwArtikelBilder.VirtualMode = true;
            this.LwArtikelBilder.VisibleRows = 60;
            // 
            // buttonBildHinzufuegen
            // 
            this.buttonBildHinzufuegen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonBildHinzufuegen.Location = new System.Drawing.Point(450, 3);
            this.buttonBildHinzufuegen.Name = "buttonBildHinzufuegen";
            this.buttonBildHinzufuegen.Size = new System.Drawing.Size(32, 48);
            this.buttonBildHinzufuegen.TabIndex = 0;
            this.buttonBildHinzufuegen.Text = "...";
            this.buttonBildHinzufuegen.UseVisualStyleBackColor = true;
            // 
            // BtnBildLoeschen
            // 
            this.BtnBildLoeschen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnBildLoeschen.Location = new System.Drawing.Point(450, 209);
            this.BtnBildLoeschen.Name = "BtnBildLoeschen";
            this.BtnBildLoeschen.Size = new System.Drawing.Size(32, 52);
            this.BtnBildLoeschen.TabIndex = 1;
            this.BtnBildLoeschen.Text = "Löschen";
            this.BtnBildLoeschen.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.btnRauf, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnRaus, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnRunter, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(488, 186);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel1.SetRowSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(133, 75);
            this.tableLayoutPanel2.TabIndex = 11;
            // 
            // btnRauf
            // 
            this.btnRauf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRauf.Location = new System.Drawing.Point(3, 1);
            this.btnRauf.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnRauf.Name = "btnRauf";
            this.btnRauf.Size = new System.Drawing.Size(127, 23);
            this.btnRauf.TabIndex = 6;
            this.btnRauf.Text = "Rauf";
            this.btnRauf.UseVisualStyleBackColor = true;
            // 
            // btnRaus
            // 
            this.btnRaus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRaus.Location = new System.Drawing.Point(3, 26);
            this.btnRaus.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnRaus.Name = "btnRaus";
            this.btnRaus.Size = new System.Drawing.Size(127, 23);
            this.btnRaus.TabIndex = 7;
            this.btnRaus.Text = "Raus";
            this.btnRaus.UseVisualStyleBackColor = true;
            // 
            // btnRunter
            // 
            this.btnRunter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRunter.Location = new System.Drawing.Point(3, 51);
            this.btnRunter.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnRunter.Name = "btnRunter";
            this.btnRunter.Size = new System.Drawing.Size(127, 23);
            this.btnRunter.TabIndex = 8;
            this.btnRunter.Text = "Runter";
            this.btnRunter.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.BtnUploadOF, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.BtnDownloadPixeltextOF, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.BtnDownloadCimageOF, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.BtnUploadPixeltextOF, 0, 3);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(488, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 4;
            this.tableLayoutPanel1.SetRowSpan(this.tableLayoutPanel4, 2);
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(133, 120);
            this.tableLayoutPanel4.TabIndex = 12;
            // 
            // ArtikelBilderVerwaltenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GrpBilderVerwalten);
            this.Name = "ArtikelBilderVerwaltenControl";
            this.Size = new System.Drawing.Size(630, 319);
            this.GrpBilderVerwalten.ResumeLayout(false);
            this.GrpBilderVerwalten.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
