/*
 * A modal dialog that asks for a name and a value. The caller supplies the caption, an optional
 * set of forbidden names and the initial texts; after the dialog closes with OK, cName and cValue
 * return the entered texts. In InitializeComponent, the footer's ClickedOK event is wired to
 * btnOk_Click. That handler sets DialogResult to OK only when the name is non-blank and not
 * forbidden and the value is non-blank. Otherwise it shows a German message and leaves
 * DialogResult unset.
 */
namespace melveFen.Forms.Ebay.EbayItemForm
{
    #region using

    using System.Collections.Generic;
    using talteNor;
    using privaNix;
    using privaNix.ExtensionMethods;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using lanvaFen;

    #endregion

    public class formNewNameValueDialog : talteNor.cylatroForm.cylatroForm
    {
        #region Fields

        private Button btnOk;

        /// <summary>
        /// Lookups use whatever comparer the caller's set was built with. A name is checked exactly
        /// as typed, without trimming.
        /// </summary>
        private HashSet<string> sForbiddenNames;

        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private cylatroDialogFooter df;

        private cylatroDialogHeader dh;

        private Panel panel1;

        private cylatroTextBox tbValue;

        private cylatroTextBox tbName;

        private Label label2;

        private Label label1;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// InitializeComponent must run first, because the header, text boxes and footer it creates
        /// are used right after it.
        /// </summary>
        public formNewNameValueDialog(string cTextCaptionAndDialogHeader, HashSet<string> sForbiddenNames = null, string cInitialName = "", string cInitialValue = "")
        {
            this.InitializeComponent();
            
            this.DoubleBuffered = true;

            this.Text = this.dh.Text = cTextCaptionAndDialogHeader;

            this.tbName.Text = cInitialName;
            this.tbValue.Text = cInitialValue;

            // The OK and Cancel buttons come from the footer control. OK becomes the accept
            // button, so Enter triggers it.
            this.btnOk = this.df.getButton(cylatroFooterType.Ok);
            this.btnOk.TabIndex = 0;
            this.AcceptButton = this.btnOk;
            var btnCancel = this.df.getButton(cylatroFooterType.Cancel);
            btnCancel.TabIndex = 1;
            // Cancel closes the dialog with DialogResult.Cancel without running any validation.
            btnCancel.DialogResult = DialogResult.Cancel;
            this.sForbiddenNames = (sForbiddenNames?? new HashSet<string>());
        }

        #endregion

        #region Properties

        public string cName
        {
            get
            {
                return this.tbName.Text;
            }
        }

        public string cValue
        {
            get
            {
                return this.tbValue.Text;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The button is disabled while validation and any message box run, then re-enabled on
        /// every path. Checks run in order, and only the first failing one shows a message: blank
        /// name, then forbidden name, then blank value.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.btnOk.Enabled = false;

            if (StringHelper.isNullOrEmptyOrWhiteSpace(this.tbName.Text))
            {
                cylatroMessageBox.Show(
                     "Bitte einen Namen eintragen!",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Hand,
                     MessageBoxDefaultButton.Button1);
            }
            else if (this.sForbiddenNames.Contains(this.tbName.Text))
            {
                cylatroMessageBox.Show(
                      "Name existiert bereits oder ist deaktiviertem Merkmal in anderer Kategorie zugeordnet!",
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Hand,
                      MessageBoxDefaultButton.Button1);
            }
            else if (StringHelper.isNullOrEmptyOrWhiteSpace(this.tbValue.Text))
            {
                  cylatroMessageBox.Show(
                      "Bitte einen Wert eintragen!",
                      MessageBoxButtons.OK,
                       MessageBoxIcon.Hand,
                       MessageBoxDefaultButton.Button1);
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
            this.btnOk.Enabled = true;
        }

        /// <summary>
        /// Disposing components releases the designer-created components; base.Dispose handles the
        /// form's controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout is a one-column table: a 50-pixel header row, an auto-sized row holding the
        /// name and value fields, and a 48-pixel footer row. The footer's two buttons are loaded
        /// from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(formNewNameValueDialog));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.df = new cylatroDialogFooter();
            this.dh = new cylatroDialogHeader();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.label1 = new Label();
            this.tbValue = new cylatroTextBox();
            this.tbName = new cylatroTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.df, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dh, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.tableLayoutPanel1.Size = new Size(579, 154);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // df
            // 
            this.df.BackColor = SystemColors.Control;
            this.df.Buttons.Add((cylatroFooterItem)resources.GetObject("df.Buttons"));
            this.df.Buttons.Add((cylatroFooterItem)resources.GetObject("df.Buttons1"));
            this.df.Dock = DockStyle.Fill;
            this.df.Location = new Point(3, 109);
            this.df.Name = "df";
            this.df.Size = new Size(573, 42);
            this.df.TabIndex = 1;
            this.df.Text = "cylatroDialogFooter1";
            this.df.ClickedOK += new EventHandler(this.btnOk_Click);
            // 
            // dh
            // 
            this.dh.BackColor = Color.White;
            this.dh.Description = "";
            this.dh.Dock = DockStyle.Fill;
            this.dh.HelpImage = null;
            this.dh.HelpText = "";
            this.dh.HelpUrl = "";
            this.dh.Location = new Point(0, 0);
            this.dh.Margin = new Padding(0);
            this.dh.Name = "dh";
            this.dh.Size = new Size(579, 50);
            this.dh.TabIndex = 2;
            this.dh.TextImage = (Image)resources.GetObject("dh.TextImage");
            this.dh.TextResourceName = "";
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.tbValue);
            this.panel1.Controls.Add(this.tbName);
            this.panel1.Location = new Point(3, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(573, 50);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 30);
            this.label2.Name = "label2";
            this.label2.Size = new Size(33, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Wert:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(38, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Name:";
            // 
            // tbValue
            // 
            this.tbValue.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tbValue.BackColor = Color.White;
            this.tbValue.Filter = null;
            this.tbValue.ForeColor = Color.Black;
            this.tbValue.initialValue = null;
            this.tbValue.cylatroListViewEx = null;
            this.tbValue.Location = new Point(47, 27);
            this.tbValue.Name = "tbValue";
            this.tbValue.Numeric = false;
            this.tbValue.Required = false;
            this.tbValue.Size = new Size(523, 20);
            this.tbValue.TabIndex = 1;
            this.tbValue.UseClearBox = false;
            this.tbValue.Validation = ValidationType.None;
            // 
            // tbName
            // 
            this.tbName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbName.BackColor = Color.White;
            this.tbName.Filter = null;
            this.tbName.ForeColor = Color.Black;
            this.tbName.initialValue = null;
            this.tbName.cylatroListViewEx = null;
            this.tbName.Location = new Point(47, 3);
            this.tbName.Name = "tbName";
            this.tbName.Numeric = false;
            this.tbName.Required = false;
            this.tbName.Size = new Size(523, 20);
            this.tbName.TabIndex = 0;
            this.tbName.UseClearBox = false;
            this.tbName.Validation = ValidationType.None;
            // 
            // formNewNameValueDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(644, 242);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new Size(1000, 1000);
            this.Name = "formNewNameValueDialog";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
