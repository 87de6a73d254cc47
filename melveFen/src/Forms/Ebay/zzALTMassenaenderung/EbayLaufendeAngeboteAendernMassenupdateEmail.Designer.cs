namespace melveFen.Forms.Ebay.zzALTMassenaenderung
{
    partial class EbayLaufendeAngeboteAendernMassenupdateEmail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EbayLaufendeAngeboteAendernMassenupdateEmail));
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.tbPayPalEmail = new System.Windows.Forms.TextBox();
            this.lHint = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons"))));
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons1"))));
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 124);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(433, 45);
            this.cylatroDialogFooter1.TabIndex = 0;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.ClickedOK += new System.EventHandler(this.cylatroDialogFooter1_ClickedOK);
            this.cylatroDialogFooter1.ClickedCancel += new System.EventHandler(this.cylatroDialogFooter1_ClickedCancel);
            // 
            // tbPayPalEmail
            // 
            this.tbPayPalEmail.Location = new System.Drawing.Point(124, 93);
            this.tbPayPalEmail.Name = "tbPayPalEmail";
            this.tbPayPalEmail.Size = new System.Drawing.Size(297, 20);
            this.tbPayPalEmail.TabIndex = 1;
            // 
            // lHint
            // 
            this.lHint.AutoSize = true;
            this.lHint.ForeColor = System.Drawing.Color.OrangeRed;
            this.lHint.Location = new System.Drawing.Point(12, 9);
            this.lHint.Name = "lHint";
            this.lHint.Size = new System.Drawing.Size(50, 13);
            this.lHint.TabIndex = 2;
            this.lHint.Text = "Hinweis: ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "PayPalEmailAdresse";
            // 
            // EbayLaufendeAngeboteAendernMassenupdateEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 169);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lHint);
            this.Controls.Add(this.tbPayPalEmail);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EbayLaufendeAngeboteAendernMassenupdateEmail";
            this.ShowInTaskbar = false;
            this.Text = "PayPalEmail Adresse eingeben...";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private System.Windows.Forms.TextBox tbPayPalEmail;
        private System.Windows.Forms.Label lHint;
        private System.Windows.Forms.Label label2;
    }
}
