using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using privaNix;

namespace melveFen.Forms.Ebay.Plattform.MassenAenderung
{
    public partial class PaypalEmailEingeben
    {
        private IContainer components;

        private cylatroDialogHeader header;

        private cylatroDialogFooter footer;

        private Label lblBeschreibung;

        private TextBox txtPaypalEmail;

        private Label lblEmail;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PaypalEmailEingeben));
            this.header = new cylatroDialogHeader();
            this.footer = new cylatroDialogFooter();
            this.lblBeschreibung = new Label();
            this.txtPaypalEmail = new TextBox();
            this.lblEmail = new Label();
            this.SuspendLayout();

            this.header.BackColor = Color.White;
            this.header.Description = "";
            this.header.Dock = DockStyle.Top;
            this.header.HelpImage = null;
            this.header.HelpText = "";
            this.header.HelpUrl = "";
            this.header.Location = new Point(0, 0);
            this.header.Margin = new Padding(0);
            this.header.Name = "header";
            this.header.Size = new Size(427, 50);
            this.header.TabIndex = 0;
            this.header.Text = "Paypal-Emailadresse";
            this.header.TextImage = (Image)resources.GetObject("header.TextImage");
            this.header.TextResourceName = "";

            this.footer.BackColor = SystemColors.Control;
            this.footer.Buttons.Add((cylatroFooterItem)resources.GetObject("footer.Buttons"));
            this.footer.Dock = DockStyle.Bottom;
            this.footer.Location = new Point(0, 135);
            this.footer.Name = "footer";
            this.footer.Size = new Size(427, 42);
            this.footer.TabIndex = 1;
            this.footer.Text = "footer";
            this.footer.ClickedOK += new EventHandler(this.footer_ClickedOK);

            this.lblBeschreibung.Location = new Point(12, 50);
            this.lblBeschreibung.Name = "lblBeschreibung";
            this.lblBeschreibung.Size = new Size(403, 57);
            this.lblBeschreibung.TabIndex = 2;
            this.lblBeschreibung.Text = resources.GetString("lblBeschreibung.Text");

            this.txtPaypalEmail.Location = new Point(88, 110);
            this.txtPaypalEmail.Name = "txtPaypalEmail";
            this.txtPaypalEmail.Size = new Size(327, 20);
            this.txtPaypalEmail.TabIndex = 0;

            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new Point(12, 113);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(70, 13);
            this.lblEmail.TabIndex = 4;
            this.lblEmail.Text = "Paypal-Email:";

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 177);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtPaypalEmail);
            this.Controls.Add(this.lblBeschreibung);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.header);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new Size(433, 201);
            this.MinimumSize = new Size(433, 201);
            this.Name = "PaypalEmailEingeben";
            this.Text = "Paypal-Emailadresse";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
