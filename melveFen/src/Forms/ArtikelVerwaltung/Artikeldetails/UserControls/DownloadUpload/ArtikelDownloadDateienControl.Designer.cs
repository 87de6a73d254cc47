namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.DownloadUpload
{
    partial class ArtikelDownloadDateienControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArtikelDownloadDateienControl));
            this.gbxDownload = new System.Windows.Forms.GroupBox();
            this.tlpDetails = new System.Windows.Forms.TableLayoutPanel();
            this.btnLoeschen = new System.Windows.Forms.Button();
            this.btnHochladen = new System.Windows.Forms.Button();
            this.btnDateiOeffnen = new System.Windows.Forms.Button();
            this.lstDateien = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.btnDatenEinlesen = new System.Windows.Forms.Button();
            this.gbxDownload.SuspendLayout();
            this.tlpDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxDownload
            // 
            this.gbxDownload.AutoSize = true;
            this.gbxDownload.Controls.Add(this.tlpDetails);
            this.gbxDownload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxDownload.Location = new System.Drawing.Point(0, 0);
            this.gbxDownload.Name = "gbxDownload";
            this.gbxDownload.Size = new System.Drawing.Size(843, 490);
            this.gbxDownload.TabIndex = 0;
            this.gbxDownload.TabStop = false;
            this.gbxDownload.Text = "Download Dateien";
            // 
            // tlpDetails
            // 
            this.tlpDetails.AutoSize = true;
            this.tlpDetails.ColumnCount = 2;
            this.tlpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpDetails.Controls.Add(this.btnLoeschen, 1, 0);
            this.tlpDetails.Controls.Add(this.btnHochladen, 1, 2);
            this.tlpDetails.Controls.Add(this.btnDateiOeffnen, 1, 3);
            this.tlpDetails.Controls.Add(this.lstDateien, 0, 0);
            this.tlpDetails.Controls.Add(this.btnDatenEinlesen, 1, 1);
            this.tlpDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDetails.Location = new System.Drawing.Point(3, 16);
            this.tlpDetails.Name = "tlpDetails";
            this.tlpDetails.RowCount = 5;
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDetails.Size = new System.Drawing.Size(837, 471);
            this.tlpDetails.TabIndex = 0;
            // 
            // btnLoeschen
            // 
            this.btnLoeschen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLoeschen.Location = new System.Drawing.Point(714, 3);
            this.btnLoeschen.Name = "btnLoeschen";
            this.btnLoeschen.Size = new System.Drawing.Size(120, 23);
            this.btnLoeschen.TabIndex = 2;
            this.btnLoeschen.Text = "Löschen";
            this.btnLoeschen.UseVisualStyleBackColor = true;
            // 
            // btnHochladen
            // 
            this.btnHochladen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHochladen.Location = new System.Drawing.Point(714, 61);
            this.btnHochladen.Name = "btnHochladen";
            this.btnHochladen.Size = new System.Drawing.Size(120, 23);
            this.btnHochladen.TabIndex = 4;
            this.btnHochladen.Text = "Hochladen/Zuweisen";
            this.btnHochladen.UseVisualStyleBackColor = true;
            // 
            // btnDateiOeffnen
            // 
            this.btnDateiOeffnen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDateiOeffnen.Location = new System.Drawing.Point(714, 90);
            this.btnDateiOeffnen.Name = "btnDateiOeffnen";
            this.btnDateiOeffnen.Size = new System.Drawing.Size(120, 23);
            this.btnDateiOeffnen.TabIndex = 5;
            this.btnDateiOeffnen.Text = "Öffnen";
            this.btnDateiOeffnen.UseVisualStyleBackColor = true;
            // 
            // lstDateien
            // 
            this.lstDateien.AllowColumnReorder = true;
            this.lstDateien.AutoEvents = true;
            this.lstDateien.AutoResizeLastColumn = false;
            this.lstDateien.DataCountSummary = "";
            this.lstDateien.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstDateien.DontMoveEditControl = false;
            this.lstDateien.DontUseNotEditableRows = false;
            this.lstDateien.EditableCellColor = System.Drawing.Color.LightPink;
            this.lstDateien.FilterVerunden = true;
            this.lstDateien.FullRowSelect = true;
            this.lstDateien.GridLines = true;
            this.lstDateien.HeaderImageWidth = 16;
            this.lstDateien.HelpButton = null;
            this.lstDateien.HelpURL = "";
            this.lstDateien.HelpURLMulti = null;
            this.lstDateien.HideSelection = false;
            this.lstDateien.InitalCheckedStatus = true;
            this.lstDateien.ItemHeight = 16;
            this.lstDateien.CYLATROCheckBoxes = false;
            this.lstDateien.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lstDateien.cylatroObjectType = null;
            this.lstDateien.ListViewID = 0;
            this.lstDateien.Location = new System.Drawing.Point(3, 3);
            this.lstDateien.Name = "lstDateien";
            this.lstDateien.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lstDateien.NotEditableRows")));
            this.lstDateien.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lstDateien.OptSQL")));
            this.lstDateien.RefreshAllowed = true;
            this.tlpDetails.SetRowSpan(this.lstDateien, 5);
            this.lstDateien.SaveButton = null;
            this.lstDateien.SettingsColumnAvailable = default(mellaRel.StructsAndEnums.SettingsColumn);
            this.lstDateien.ShowEditToolTip = false;
            this.lstDateien.ShowEditToolTipDuration = 2000;
            this.lstDateien.Size = new System.Drawing.Size(705, 465);
            this.lstDateien.SQLFrame = null;
            this.lstDateien.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lstDateien.SQLOverFill")));
            this.lstDateien.SummaryControl = null;
            this.lstDateien.TabIndex = 1;
            this.lstDateien.ToggleWhiteAndGray = false;
            this.lstDateien.UseCompatibleStateImageBehavior = false;
            this.lstDateien.View = System.Windows.Forms.View.Details;
            this.lstDateien.VirtualMode = true;
            this.lstDateien.VisibleRows = 60;
            // 
            // btnDatenEinlesen
            // 
            this.btnDatenEinlesen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDatenEinlesen.Location = new System.Drawing.Point(714, 32);
            this.btnDatenEinlesen.Name = "btnDatenEinlesen";
            this.btnDatenEinlesen.Size = new System.Drawing.Size(120, 23);
            this.btnDatenEinlesen.TabIndex = 3;
            this.btnDatenEinlesen.Text = "Daten einlesen";
            this.btnDatenEinlesen.UseVisualStyleBackColor = true;
            // 
            // ArtikelDownloadDateienControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbxDownload);
            this.Name = "ArtikelDownloadDateienControl";
            this.Size = new System.Drawing.Size(843, 490);
            this.gbxDownload.ResumeLayout(false);
            this.gbxDownload.PerformLayout();
            this.tlpDetails.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox gbxDownload;
        private System.Windows.Forms.TableLayoutPanel tlpDetails;
        private System.Windows.Forms.Button btnLoeschen;
        private System.Windows.Forms.Button btnHochladen;
        private System.Windows.Forms.Button btnDateiOeffnen;
        private talteNor.cylatroListViewEx.cylatroListViewEx lstDateien;
        private System.Windows.Forms.Button btnDatenEinlesen;

    }
}
