/*
 * Shows a fixed-size dialog for global eBay settings with two user controls side by side. The
 * caller reads and writes a settings record through DataSource, and OK or Cancel in the footer
 * closes the dialog with the matching DialogResult. Button clicks on the sync-lock control are
 * passed on through the form's own event, so callers subscribe to the form rather than to the
 * inner control.
 */
using System;
using System.Windows.Forms;
using talteNor.cylatroForm;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Ebay.GlobaleEinstellungen
{
    public class EbayGlobaleEinstellungenForm : cylatroForm
    {
        private cylatroEbay_einstellungen _dataSource;
        /// <summary>
        /// Forwarded from the sync-lock control's ButtonClick with that event's sender and
        /// arguments; with no subscribers a click does nothing.
        /// </summary>
        public event EventHandler ButtonSynchroSperreLoeschenClicked;

        private System.ComponentModel.IContainer components;
        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private privaNix.cylatroDialogFooter dialogFooter;
        private TableLayoutPanel tableLayoutPanel1;
        private EbayGlobaleEinstellungenAuftragErstellenUserControl _ebayGlobaleEinstellungenAuftragErstellenUserControl;
        private EbayGlobaleEinstellungenSynchroSperreUserControl _ebayGlobaleEinstellungenSynchroSperreUserControl;

        public EbayGlobaleEinstellungenForm()
        {
            InitializeComponent();
            
            // Giving the footer buttons a DialogResult lets ShowDialog return OK or Cancel when
            // they are clicked, and AcceptButton also maps Enter to OK.
            var okButton = dialogFooter.getButton(privaNix.cylatroFooterType.OKButton);
            okButton.DialogResult = DialogResult.OK;
            AcceptButton = okButton;
            dialogFooter.getButton(privaNix.cylatroFooterType.CancelButton).DialogResult = DialogResult.Cancel;

            _ebayGlobaleEinstellungenSynchroSperreUserControl.ButtonClick += (sender, args) => { ButtonSynchroSperreLoeschenClicked?.Invoke(sender, args); };

        }

        public cylatroEbay_einstellungen DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                // Only the order-creation control receives the record; the sync-lock control is
                // never bound to it.
                _ebayGlobaleEinstellungenAuftragErstellenUserControl.DataSource = value;
            }
        }

        protected void OnButtonSynchroSperreLoeschenClicked(EventArgs e)
        {
            ButtonSynchroSperreLoeschenClicked?.Invoke(_ebayGlobaleEinstellungenSynchroSperreUserControl, e);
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(EbayGlobaleEinstellungenForm));
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.dialogFooter = new privaNix.cylatroDialogFooter();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._ebayGlobaleEinstellungenAuftragErstellenUserControl = new EbayGlobaleEinstellungenAuftragErstellenUserControl();
            this._ebayGlobaleEinstellungenSynchroSperreUserControl = new EbayGlobaleEinstellungenSynchroSperreUserControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = null;
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(510, 50);
            this.cylatroDialogHeader1.TabIndex = 2;
            this.cylatroDialogHeader1.Text = "Globale eBay-Einstellungen";
            this.cylatroDialogHeader1.TextImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.TextImage")));
            this.cylatroDialogHeader1.TextResourceName = "";
            // 
            // dialogFooter
            // 
            this.dialogFooter.BackColor = System.Drawing.SystemColors.Control;
            this.dialogFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("dialogFooter.Buttons"))));
            this.dialogFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("dialogFooter.Buttons1"))));
            this.dialogFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogFooter.Location = new System.Drawing.Point(0, 142);
            this.dialogFooter.Name = "dialogFooter";
            this.dialogFooter.Size = new System.Drawing.Size(510, 42);
            this.dialogFooter.TabIndex = 1;
            this.dialogFooter.Text = "cylatroDialogFooter1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this._ebayGlobaleEinstellungenAuftragErstellenUserControl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._ebayGlobaleEinstellungenSynchroSperreUserControl, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 50);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(510, 92);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // _ebayGlobaleEinstellungenAuftragErstellenUserControl
            // 
            this._ebayGlobaleEinstellungenAuftragErstellenUserControl.DataSource = null;
            this._ebayGlobaleEinstellungenAuftragErstellenUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ebayGlobaleEinstellungenAuftragErstellenUserControl.Location = new System.Drawing.Point(3, 3);
            this._ebayGlobaleEinstellungenAuftragErstellenUserControl.Name = "_ebayGlobaleEinstellungenAuftragErstellenUserControl";
            this._ebayGlobaleEinstellungenAuftragErstellenUserControl.Size = new System.Drawing.Size(249, 86);
            this._ebayGlobaleEinstellungenAuftragErstellenUserControl.TabIndex = 1;
            // 
            // _ebayGlobaleEinstellungenSynchroSperreUserControl
            // 
            this._ebayGlobaleEinstellungenSynchroSperreUserControl.AutoSize = true;
            this._ebayGlobaleEinstellungenSynchroSperreUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ebayGlobaleEinstellungenSynchroSperreUserControl.Location = new System.Drawing.Point(258, 3);
            this._ebayGlobaleEinstellungenSynchroSperreUserControl.Name = "_ebayGlobaleEinstellungenSynchroSperreUserControl";
            this._ebayGlobaleEinstellungenSynchroSperreUserControl.Size = new System.Drawing.Size(249, 86);
            this._ebayGlobaleEinstellungenSynchroSperreUserControl.TabIndex = 2;
            // 
            // EbayGlobaleEinstellungenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(510, 184);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogFooter);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(526, 222);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(526, 222);
            this.Name = "EbayGlobaleEinstellungenForm";
            this.Text = "Globale eBay-Einstellungen";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
