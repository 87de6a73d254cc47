/*
 * Windows Forms dialog for editing one account's name, description, seller id, secret key and
 * access key, each held as a text property of the view model. The designer code builds an outer
 * three-row table with a header on top, a group box of label and text box pairs in the middle that
 * takes the spare height, and a footer at the bottom whose two buttons are loaded from the form's
 * resources. InitializeBinding then ties each text box to its view model property, while
 * DataSource only stores the view model reference.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.Views
{
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Windows.Forms;

    using talteNor.Binding;

    using privaNix;
    using privaNix.Dialog;

    using melveFen.Forms.Binder;
    using melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.ViewModels;

    /// <summary>
    /// Dialog for entering one payment-provider account; its fields are bound to an
    /// AmaPayAccountViewModel.
    /// </summary>
    public class AmaPayAccountForm : BaseForm, IForm<AmaPayAccountForm, AmaPayAccountViewModel>
    {
        private AmaPayAccountViewModel viewModel;

        public AmaPayAccountForm()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because the footer control only exists once the
            // designer code has created it.
            this.cylatroDialogFooter1.AssignToForm(this);
        }

        /// <summary>
        /// Baut eine Bindung zur Entität des zugehörigen ViewModels auf
        /// </summary>
        protected override void InitializeBinding()
        {
            ObjectBinder<AmaPayAccountForm, AmaPayAccountViewModel> binder;

            // The binder comes from the base form, typed to this form and its view model, so each
            // lambda below is checked against AmaPayAccountViewModel at compile time.
            binder = this.GetBinder<AmaPayAccountForm, AmaPayAccountViewModel>();
            // Each text box is tied to the view model property named in its lambda. The control's
            // name plays no part in which property it edits.
            binder
                .Bind(x => x.Bezeichnung, this.txtBezeichnung)
                .Bind(x => x.Beschreibung, this.txtBeschreibung)
                .Bind(x => x.SecretKey, this.txtSecretKey)
                .Bind(x => x.SellerId, this.txtSellerId)
                .Bind(x => x.AWSAccessKey, this.txtKey);
        }

        /// <summary>
        /// Ruft die Entität des ViewModel ab oder legt diese fest
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AmaPayAccountViewModel DataSource
        {
            // Holds the view model as given, with no copy and no null check.
            get => this.viewModel;
            set => this.viewModel = value;
        }

        #region Windows-Formular-Designer-generierter Code

        /// <summary>
        /// Releases the designer component container when disposing is true. On the finalizer path
        /// (disposing false), only the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // Runs on both paths so the base form and its controls are always released, even when
            // there is no component container.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows inside layCredential run name (0), description (1), seller id (2), secret key (3),
        /// access key (4), with the last row taking the leftover height.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(AmaPayAccountForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.grbCredentials = new System.Windows.Forms.GroupBox();
            this.layCredential = new System.Windows.Forms.TableLayoutPanel();
            this.lblBezeichnung = new System.Windows.Forms.Label();
            this.txtBezeichnung = new System.Windows.Forms.TextBox();
            this.lblBeschreibung = new System.Windows.Forms.Label();
            this.txtBeschreibung = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblKey = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSecretKey = new System.Windows.Forms.TextBox();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.txtSellerId = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.grbCredentials.SuspendLayout();
            this.layCredential.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cylatroDialogFooter1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cylatroDialogHeader1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.grbCredentials, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(508, 254);
            this.tableLayoutPanel1.TabIndex = 0;
            //
            // cylatroDialogFooter1
            //
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons"))));
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons1"))));
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(3, 209);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(502, 42);
            this.cylatroDialogFooter1.TabIndex = 0;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            //
            // cylatroDialogHeader1
            //
            this.cylatroDialogHeader1.Description = "Description";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = null;
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(508, 50);
            this.cylatroDialogHeader1.TabIndex = 1;
            this.cylatroDialogHeader1.Text = "cylatroDialogHeader1";
            //
            // grbCredentials
            //
            this.grbCredentials.AutoSize = true;
            this.grbCredentials.Controls.Add(this.layCredential);
            this.grbCredentials.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbCredentials.Location = new System.Drawing.Point(3, 53);
            this.grbCredentials.Name = "grbCredentials";
            this.grbCredentials.Size = new System.Drawing.Size(502, 150);
            this.grbCredentials.TabIndex = 1;
            this.grbCredentials.TabStop = false;
            this.grbCredentials.Text = "Credential";
            //
            // layCredential
            //
            this.layCredential.AutoSize = true;
            this.layCredential.ColumnCount = 2;
            this.layCredential.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layCredential.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layCredential.Controls.Add(this.lblBezeichnung, 0, 0);
            this.layCredential.Controls.Add(this.txtBezeichnung, 1, 0);
            this.layCredential.Controls.Add(this.lblBeschreibung, 0, 1);
            this.layCredential.Controls.Add(this.txtBeschreibung, 1, 1);
            this.layCredential.Controls.Add(this.label1, 0, 3);
            this.layCredential.Controls.Add(this.lblKey, 0, 4);
            this.layCredential.Controls.Add(this.label3, 0, 2);
            this.layCredential.Controls.Add(this.txtSecretKey, 1, 3);
            this.layCredential.Controls.Add(this.txtKey, 1, 4);
            this.layCredential.Controls.Add(this.txtSellerId, 1, 2);
            this.layCredential.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layCredential.Location = new System.Drawing.Point(3, 16);
            this.layCredential.Name = "layCredential";
            this.layCredential.RowCount = 6;
            this.layCredential.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layCredential.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layCredential.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layCredential.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layCredential.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layCredential.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layCredential.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.layCredential.Size = new System.Drawing.Size(496, 131);
            this.layCredential.TabIndex = 0;
            //
            // lblBezeichnung
            //
            this.lblBezeichnung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBezeichnung.AutoSize = true;
            this.lblBezeichnung.Location = new System.Drawing.Point(3, 5);
            this.lblBezeichnung.Name = "lblBezeichnung";
            this.lblBezeichnung.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblBezeichnung.Size = new System.Drawing.Size(127, 16);
            this.lblBezeichnung.TabIndex = 0;
            this.lblBezeichnung.Text = "Bezeichnung";
            this.lblBezeichnung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtBezeichnung
            //
            this.txtBezeichnung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBezeichnung.Location = new System.Drawing.Point(136, 3);
            this.txtBezeichnung.Name = "txtBezeichnung";
            this.txtBezeichnung.Size = new System.Drawing.Size(357, 20);
            this.txtBezeichnung.TabIndex = 0;
            //
            // lblBeschreibung
            //
            this.lblBeschreibung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBeschreibung.AutoSize = true;
            this.lblBeschreibung.Location = new System.Drawing.Point(3, 31);
            this.lblBeschreibung.Name = "lblBeschreibung";
            this.lblBeschreibung.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblBeschreibung.Size = new System.Drawing.Size(127, 16);
            this.lblBeschreibung.TabIndex = 2;
            this.lblBeschreibung.Text = "Beschreibung";
            this.lblBeschreibung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtBeschreibung
            //
            this.txtBeschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBeschreibung.Location = new System.Drawing.Point(136, 29);
            this.txtBeschreibung.Name = "txtBeschreibung";
            this.txtBeschreibung.Size = new System.Drawing.Size(357, 20);
            this.txtBeschreibung.TabIndex = 1;
            //
            // label1
            //
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Secret key";
            //
            // lblKey
            //
            this.lblKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblKey.AutoSize = true;
            this.lblKey.Location = new System.Drawing.Point(3, 110);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(127, 13);
            this.lblKey.TabIndex = 1;
            this.lblKey.Text = "Access Key";
            //
            // label3
            //
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(127, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Seller Id";
            //
            // txtSecretKey
            //
            this.txtSecretKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSecretKey.Location = new System.Drawing.Point(136, 81);
            this.txtSecretKey.Name = "txtSecretKey";
            this.txtSecretKey.Size = new System.Drawing.Size(357, 20);
            this.txtSecretKey.TabIndex = 3;
            //
            // txtKey
            //
            this.txtKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKey.Location = new System.Drawing.Point(136, 107);
            this.txtKey.Name = "txtKey";
            this.txtKey.PasswordChar = '•';
            this.txtKey.Size = new System.Drawing.Size(357, 20);
            this.txtKey.TabIndex = 4;
            this.txtKey.UseSystemPasswordChar = true;
            //
            // txtSellerId
            //
            this.txtSellerId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSellerId.Location = new System.Drawing.Point(136, 55);
            this.txtSellerId.Name = "txtSellerId";
            this.txtSellerId.Size = new System.Drawing.Size(357, 20);
            this.txtSellerId.TabIndex = 2;
            //
            // AmaPayAccountForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(508, 254);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(440, 266);
            this.Name = "AmaPayAccountForm";
            this.Text = "Account";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grbCredentials.ResumeLayout(false);
            this.grbCredentials.PerformLayout();
            this.layCredential.ResumeLayout(false);
            this.layCredential.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Stays null unless the designer adds components, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private System.Windows.Forms.GroupBox grbCredentials;
        private System.Windows.Forms.TableLayoutPanel layCredential;
        private System.Windows.Forms.Label lblBezeichnung;
        private System.Windows.Forms.TextBox txtBezeichnung;
        private System.Windows.Forms.Label lblBeschreibung;
        private System.Windows.Forms.TextBox txtBeschreibung;
        /// <summary>
        /// Shows "Secret key" beside txtSecretKey in row 3.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblKey;
        /// <summary>
        /// Shows "Seller Id" beside txtSellerId in row 2, above label1 despite its number.
        /// </summary>
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSecretKey;
        /// <summary>
        /// Masks what is typed with the system password character, and is the box bound to the
        /// access key property.
        /// </summary>
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.TextBox txtSellerId;
        #endregion
    }
}
