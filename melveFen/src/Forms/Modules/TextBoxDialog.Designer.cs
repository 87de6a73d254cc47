using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using lanvaFen.Validation;
using melveFen.Classes.Marktplatzverwaltung.Ebay;

namespace melveFen.Forms.Modules
{
    public class TextBoxDialog : talteNor.cylatroForm.cylatroForm
    {

        public SchwellenValidierung oSchwellenValidierung;
        public ValidationCombiner oValidationCombiner;
        public HashSet<string> sForbiddenValues;
        public string cErrorMessageForbiddenValues;

        public TextBoxDialog(string cTextCaption = null, string cTextDialogHeader = null, string cTextInitial = null, privaNix.ValidationType oCylatroTextBoxValidationType = privaNix.ValidationType.text)
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            this.Text = cTextCaption;
            dh.Text = cTextDialogHeader;
            tb.Text = cTextInitial;
            tb.Required = true;
            tb.Validation = oCylatroTextBoxValidationType;

            Button btnOk = df.getButton(cylatroFooterType.OK);
            btnOk.TabIndex = 0;
            AcceptButton = btnOk;
            btnOk.Click += (sender, e) =>
            {
                btnOk.Enabled = false;
                string cError = null;
                bool bValueAccepted = !string.IsNullOrWhiteSpace(tb.Text)
                    && (new[] { privaNix.ValidationType.none, privaNix.ValidationType.text }.Contains(tb.Validation) || tb.ValidationSuccessful);
                if (!bValueAccepted)
                {
                    cError = "Bitte zulässigen Wert eingeben!";
                }
                else if (oSchwellenValidierung != null)
                {
                    oSchwellenValidierung.dZuValidieren = tb.dParsedValue;
                    if (!oSchwellenValidierung.Validate())
                        cError = oSchwellenValidierung.ErrorMessage;
                }
                else if (oValidationCombiner != null)
                {
                    if (!oValidationCombiner.validate())
                        cError = oValidationCombiner.getErrorMessage();
                }
                if (bValueAccepted && string.IsNullOrEmpty(cError) && sForbiddenValues != null && sForbiddenValues.Contains(tb.Text))
                {
                    cError = cErrorMessageForbiddenValues;
                }

                if (!string.IsNullOrEmpty(cError))
                    cylatroMessageBox.Show(cError, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                else
                    DialogResult = DialogResult.OK;
                btnOk.Enabled = true;
            };

            Button btnCancel = df.getButton(cylatroFooterType.Cancel);
            btnCancel.TabIndex = 1;
            btnCancel.DialogResult = DialogResult.Cancel;
            if (!string.IsNullOrEmpty(tb.Text))
                tb.validate();
        }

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextBoxDialog));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.df = new privaNix.cylatroDialogFooter();
            this.dh = new privaNix.cylatroDialogHeader();
            this.tb = new talteNor.cylatroTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.df, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dh, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Absolute, 48F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(579, 124);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // df
            // 
            this.df.BackColor = System.Drawing.SystemColors.Control;
            this.df.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("df.Buttons"))));
            this.df.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("df.Buttons1"))));
            this.df.Dock = System.Windows.Forms.DockStyle.Fill;
            this.df.Location = new System.Drawing.Point(3, 79);
            this.df.Name = "df";
            this.df.Size = new System.Drawing.Size(573, 42);
            this.df.TabIndex = 1;
            this.df.Text = "cylatroDialogFooter1";
            // 
            // dh
            // 
            this.dh.BackColor = System.Drawing.Color.White;
            this.dh.Description = "";
            this.dh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dh.HelpImage = null;
            this.dh.HelpText = "";
            this.dh.HelpUrl = "";
            this.dh.Location = new System.Drawing.Point(0, 0);
            this.dh.Margin = new System.Windows.Forms.Padding(0);
            this.dh.Name = "dh";
            this.dh.Size = new System.Drawing.Size(579, 50);
            this.dh.TabIndex = 2;
            this.dh.TextImage = ((System.Drawing.Image)(resources.GetObject("dh.TextImage")));
            this.dh.TextResourceName = "";
            // 
            // tb
            // 
            this.tb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb.BackColor = System.Drawing.Color.White;
            this.tb.Filter = null;
            this.tb.ForeColor = System.Drawing.Color.Black;
            this.tb.initialValue = null;
            this.tb.cylatroListViewEx = null;
            this.tb.Location = new System.Drawing.Point(3, 53);
            this.tb.Name = "tb";
            this.tb.Numeric = false;
            this.tb.Required = false;
            this.tb.Size = new System.Drawing.Size(573, 20);
            this.tb.TabIndex = 0;
            this.tb.UseClearBox = false;
            this.tb.Validation = privaNix.ValidationType.none;
            // 
            // formNewValueDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(644, 176);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(1000, 1000);
            this.Name = "formNewValueDialog";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        private talteNor.cylatroTextBox tb;
        public string cValue { get { return tb.Text; } }
        public double dParsedValue { get { return tb.dParsedValue; } }
        private privaNix.cylatroDialogFooter df;
        private privaNix.cylatroDialogHeader dh;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
