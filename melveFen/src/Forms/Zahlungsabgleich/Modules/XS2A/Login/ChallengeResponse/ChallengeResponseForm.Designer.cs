namespace melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Login.ChallengeResponse
{
    partial class ChallengeResponseForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChallengeResponseForm));
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPasswort = new System.Windows.Forms.Label();
            this.tbPasswort = new System.Windows.Forms.TextBox();
            this.grbAuthImage = new System.Windows.Forms.GroupBox();
            this.picAuthImage = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.grbAuthImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAuthImage)).BeginInit();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            resources.ApplyResources(this.cylatroDialogHeader1, "cylatroDialogHeader1");
            this.cylatroDialogHeader1.Description = "";
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = null;
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons"))));
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons1"))));
            resources.ApplyResources(this.cylatroDialogFooter1, "cylatroDialogFooter1");
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblPasswort, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbPasswort, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.grbAuthImage, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblPasswort
            // 
            resources.ApplyResources(this.lblPasswort, "lblPasswort");
            this.lblPasswort.Name = "lblPasswort";
            // 
            // tbPasswort
            // 
            resources.ApplyResources(this.tbPasswort, "tbPasswort");
            this.tbPasswort.Name = "tbPasswort";
            this.tbPasswort.UseSystemPasswordChar = true;
            this.tbPasswort.PasswordChar = '*';
            // 
            // grbAuthImage
            // 
            resources.ApplyResources(this.grbAuthImage, "grbAuthImage");
            this.tableLayoutPanel1.SetColumnSpan(this.grbAuthImage, 3);
            this.grbAuthImage.Controls.Add(this.picAuthImage);
            this.grbAuthImage.Name = "grbAuthImage";
            this.grbAuthImage.TabStop = false;
            // 
            // picAuthImage
            // 
            resources.ApplyResources(this.picAuthImage, "picAuthImage");
            this.picAuthImage.Name = "picAuthImage";
            this.picAuthImage.TabStop = false;
            // 
            // ChallengeResponseForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Name = "ChallengeResponseForm";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grbAuthImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAuthImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblPasswort;
        private System.Windows.Forms.TextBox tbPasswort;
        private System.Windows.Forms.GroupBox grbAuthImage;
        private System.Windows.Forms.PictureBox picAuthImage;
    }
}
