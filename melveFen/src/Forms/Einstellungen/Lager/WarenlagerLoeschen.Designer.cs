namespace melveFen.Forms.Einstellungen.Lager
{
    partial class WarenlagerLoeschen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarenlagerLoeschen));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.dhHeader = new privaNix.cylatroDialogHeader();
            this.pnMain = new System.Windows.Forms.Panel();
            this.gbInfo = new privaNix.cylatroGroupBox();
            this.lblInfo = new privaNix.cylatroLabel();
            this.gbBuchen = new privaNix.cylatroGroupBox();
            this.cmbZiellager = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.lblZiellager = new privaNix.cylatroLabel();
            this.rbUmbuchen = new privaNix.cylatroRadioButton();
            this.rbAusbuchen = new privaNix.cylatroRadioButton();
            this.lblHinweis = new System.Windows.Forms.Label();
            this.pnFooter = new System.Windows.Forms.Panel();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.ttpToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tlpMain.SuspendLayout();
            this.pnMain.SuspendLayout();
            this.gbInfo.SuspendLayout();
            this.gbBuchen.SuspendLayout();
            this.pnFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.dhHeader, 0, 0);
            this.tlpMain.Controls.Add(this.pnMain, 0, 1);
            this.tlpMain.Controls.Add(this.pnFooter, 0, 2);
            this.tlpMain.Name = "tlpMain";
            this.ttpToolTip.SetToolTip(this.tlpMain, resources.GetString("tlpMain.ToolTip"));
            // 
            // dhHeader
            // 
            resources.ApplyResources(this.dhHeader, "dhHeader");
            this.dhHeader.BackColor = System.Drawing.Color.White;
            this.dhHeader.Description = "Hier können Sie die Artikel des Lagers aus- oder umbuchen";
            this.dhHeader.HelpText = "Dokumentation";
            this.dhHeader.HelpUrl = string.Empty;
            this.dhHeader.Name = "dhHeader";
            this.ttpToolTip.SetToolTip(this.dhHeader, resources.GetString("dhHeader.ToolTip"));
            // 
            // pnMain
            // 
            resources.ApplyResources(this.pnMain, "pnMain");
            this.pnMain.Controls.Add(this.gbInfo);
            this.pnMain.Controls.Add(this.gbBuchen);
            this.pnMain.Name = "pnMain";
            this.ttpToolTip.SetToolTip(this.pnMain, resources.GetString("pnMain.ToolTip"));
            // 
            // gbInfo
            // 
            resources.ApplyResources(this.gbInfo, "gbInfo");
            this.gbInfo.Controls.Add(this.lblInfo);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.OverlayBackColor = System.Drawing.Color.Black;
            this.gbInfo.OverlayOpacity = 50;
            this.gbInfo.OverlayVisible = false;
            this.gbInfo.TabStop = false;
            this.ttpToolTip.SetToolTip(this.gbInfo, resources.GetString("gbInfo.ToolTip"));
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.BorderColor = System.Drawing.Color.Transparent;
            this.lblInfo.BorderWidth = 0;
            this.lblInfo.FromColor = System.Drawing.Color.Transparent;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.OrangeBox = false;
            this.lblInfo.ToColor = System.Drawing.Color.Transparent;
            this.ttpToolTip.SetToolTip(this.lblInfo, resources.GetString("lblInfo.ToolTip"));
            // 
            // gbBuchen
            // 
            resources.ApplyResources(this.gbBuchen, "gbBuchen");
            this.gbBuchen.Controls.Add(this.cmbZiellager);
            this.gbBuchen.Controls.Add(this.lblZiellager);
            this.gbBuchen.Controls.Add(this.rbUmbuchen);
            this.gbBuchen.Controls.Add(this.rbAusbuchen);
            this.gbBuchen.Controls.Add(this.lblHinweis);
            this.gbBuchen.Name = "gbBuchen";
            this.gbBuchen.OverlayBackColor = System.Drawing.Color.Black;
            this.gbBuchen.OverlayOpacity = 50;
            this.gbBuchen.OverlayVisible = false;
            this.gbBuchen.TabStop = false;
            this.ttpToolTip.SetToolTip(this.gbBuchen, resources.GetString("gbBuchen.ToolTip"));
            // 
            // cmbZiellager
            // 
            resources.ApplyResources(this.cmbZiellager, "cmbZiellager");
            this.cmbZiellager.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbZiellager.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZiellager.FormattingEnabled = true;
            this.cmbZiellager.ListViewEx = null;
            this.cmbZiellager.Name = "cmbZiellager";
            this.ttpToolTip.SetToolTip(this.cmbZiellager, resources.GetString("cmbZiellager.ToolTip"));
            // 
            // lblZiellager
            // 
            resources.ApplyResources(this.lblZiellager, "lblZiellager");
            this.lblZiellager.BorderColor = System.Drawing.Color.Transparent;
            this.lblZiellager.BorderWidth = 0;
            this.lblZiellager.FromColor = System.Drawing.Color.Transparent;
            this.lblZiellager.Name = "lblZiellager";
            this.lblZiellager.OrangeBox = false;
            this.lblZiellager.ToColor = System.Drawing.Color.Transparent;
            this.ttpToolTip.SetToolTip(this.lblZiellager, resources.GetString("lblZiellager.ToolTip"));
            // 
            // rbUmbuchen
            // 
            resources.ApplyResources(this.rbUmbuchen, "rbUmbuchen");
            this.rbUmbuchen.Name = "rbUmbuchen";
            this.rbUmbuchen.SaveStatus = privaNix.cylatroRadioButtonSaveTarget.None;
            this.rbUmbuchen.TabStop = true;
            this.ttpToolTip.SetToolTip(this.rbUmbuchen, resources.GetString("rbUmbuchen.ToolTip"));
            this.rbUmbuchen.UseVisualStyleBackColor = true;
            this.rbUmbuchen.CheckedChanged += new System.EventHandler(this.rbUmbuchen_CheckedChanged);
            // 
            // rbAusbuchen
            // 
            resources.ApplyResources(this.rbAusbuchen, "rbAusbuchen");
            this.rbAusbuchen.Name = "rbAusbuchen";
            this.rbAusbuchen.SaveStatus = privaNix.cylatroRadioButtonSaveTarget.None;
            this.rbAusbuchen.TabStop = true;
            this.ttpToolTip.SetToolTip(this.rbAusbuchen, resources.GetString("rbAusbuchen.ToolTip"));
            this.rbAusbuchen.UseVisualStyleBackColor = true;
            this.rbAusbuchen.CheckedChanged += new System.EventHandler(this.rbAusbuchen_CheckedChanged);
            // 
            // lblHinweis
            // 
            resources.ApplyResources(this.lblHinweis, "lblHinweis");
            this.lblHinweis.Name = "lblHinweis";
            this.ttpToolTip.SetToolTip(this.lblHinweis, resources.GetString("lblHinweis.ToolTip"));
            // 
            // pnFooter
            // 
            resources.ApplyResources(this.pnFooter, "pnFooter");
            this.pnFooter.Controls.Add(this.pbProgress);
            this.pnFooter.Controls.Add(this.cylatroDialogFooter1);
            this.pnFooter.Name = "pnFooter";
            this.ttpToolTip.SetToolTip(this.pnFooter, resources.GetString("pnFooter.ToolTip"));
            // 
            // pbProgress
            // 
            resources.ApplyResources(this.pbProgress, "pbProgress");
            this.pbProgress.Name = "pbProgress";
            this.ttpToolTip.SetToolTip(this.pbProgress, resources.GetString("pbProgress.ToolTip"));
            // 
            // cylatroDialogFooter1
            // 
            resources.ApplyResources(this.cylatroDialogFooter1, "cylatroDialogFooter1");
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.ttpToolTip.SetToolTip(this.cylatroDialogFooter1, resources.GetString("cylatroDialogFooter1.ToolTip"));
            this.cylatroDialogFooter1.ClickedOK += new System.EventHandler(this.cylatroDialogFooter1_ClickedOK);
            this.cylatroDialogFooter1.ClickedCancel += new System.EventHandler(this.cylatroDialogFooter1_ClickedCancel);
            // 
            // WarenlagerLoeschen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "WarenlagerLoeschen";
            this.ttpToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.tlpMain.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            this.gbBuchen.ResumeLayout(false);
            this.gbBuchen.PerformLayout();
            this.pnFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private privaNix.cylatroDialogHeader dhHeader;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private System.Windows.Forms.Panel pnMain;
        private privaNix.cylatroGroupBox gbBuchen;
        private System.Windows.Forms.Label lblHinweis;
        private privaNix.cylatroGroupBox gbInfo;
        private privaNix.cylatroRadioButton rbUmbuchen;
        private privaNix.cylatroRadioButton rbAusbuchen;
        private privaNix.cylatroLabel lblInfo;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbZiellager;
        private privaNix.cylatroLabel lblZiellager;
        private System.Windows.Forms.Panel pnFooter;
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.ToolTip ttpToolTip;
    }
}
