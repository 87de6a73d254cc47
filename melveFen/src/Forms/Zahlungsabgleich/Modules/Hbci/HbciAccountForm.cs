/*
 * Dialog that wraps an HbciAccountControl between a header and a footer that holds two button
 * items loaded from resources. Datasource has no storage of its own and forwards both ways to the
 * embedded control. After the designer code runs, the constructor gives the footer's OK and Cancel
 * buttons their dialog results.
 */
using System.ComponentModel;
using System.Windows.Forms;
using privaNix;
using talteNor.cylatroForm;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Hbci
{
    public class HbciAccountForm : cylatroForm
    {
        private IContainer components;

        private cylatroDialogFooter dialogFooter;

        private cylatroDialogHeader dialogHeader;

        private ErrorProvider errorProvider;

        private HbciAccountControl hbciAccountControl;

        public HbciAccountDatasource Datasource
        {
            get => hbciAccountControl.Datasource;
            set => hbciAccountControl.Datasource = value;
        }

        public HbciAccountForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates dialogFooter and adds its items.
            InitializeDialogButtons();
        }

        private void InitializeDialogButtons()
        {
            dialogFooter.getButton(cylatroFooterType.Ok).DialogResult = DialogResult.OK;
            dialogFooter.getButton(cylatroFooterType.Cancel).DialogResult = DialogResult.Cancel;
        }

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
            components = new Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(HbciAccountForm));
            dialogFooter = new cylatroDialogFooter();
            dialogHeader = new cylatroDialogHeader();
            errorProvider = new ErrorProvider(components);
            hbciAccountControl = new HbciAccountControl();
            ((ISupportInitialize)errorProvider).BeginInit();
            base.SuspendLayout();
            dialogFooter.BackColor = System.Drawing.SystemColors.Control;
            dialogFooter.Buttons.Add((cylatroFooterItem)componentResourceManager.GetObject("DjCuNZfdObc.Buttons"));
            dialogFooter.Buttons.Add((cylatroFooterItem)componentResourceManager.GetObject("DjCuNZfdObc.Buttons1"));
            dialogFooter.Dock = DockStyle.Bottom;
            dialogFooter.Location = new System.Drawing.Point(0, 376);
            dialogFooter.Name = "DjCuNZfdObc";
            dialogFooter.Size = new System.Drawing.Size(344, 42);
            dialogFooter.TabIndex = 1;
            dialogFooter.Text = "DjCuNZfdObc";
            dialogHeader.BackColor = System.Drawing.Color.White;
            dialogHeader.Description = "";
            dialogHeader.Dock = DockStyle.Top;
            dialogHeader.HelpImage = null;
            dialogHeader.HelpText = "";
            dialogHeader.HelpUrl = "";
            dialogHeader.Location = new System.Drawing.Point(0, 0);
            dialogHeader.Margin = new Padding(0);
            dialogHeader.Name = "miyuN6REyjM";
            dialogHeader.Size = new System.Drawing.Size(344, 50);
            dialogHeader.TabIndex = 2;
            dialogHeader.Text = "HBCI Konto einrichten";
            dialogHeader.TextImage = (System.Drawing.Image)componentResourceManager.GetObject("headerControl1.TextImage");
            dialogHeader.TextResourceName = "";
            errorProvider.ContainerControl = this;
            hbciAccountControl.AutoSize = true;
            hbciAccountControl.Datasource = null;
            hbciAccountControl.Dock = DockStyle.Fill;
            hbciAccountControl.Location = new System.Drawing.Point(0, 50);
            hbciAccountControl.Name = "jNbuNa5KyRQ";
            hbciAccountControl.Password = "";
            hbciAccountControl.Size = new System.Drawing.Size(344, 326);
            hbciAccountControl.TabIndex = 3;
            hbciAccountControl.VorgemerkteUmsaetzeAbholen = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(344, 418);
            base.Controls.Add(hbciAccountControl);
            base.Controls.Add(dialogHeader);
            base.Controls.Add(dialogFooter);
            MinimumSize = new System.Drawing.Size(360, 457);
            base.Name = "hbciAccountForm1";
            Text = "HBCI Konto einrichten";
            ((ISupportInitialize)errorProvider).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
