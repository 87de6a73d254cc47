/*
 * Shows a dialog where the user enters one feedback comment for a list of eBay transactions. It
 * offers the stored comment texts for the transactions' users, sorted by text. On confirm it
 * writes one outgoing feedback record per transaction. It may then show a report dialog before
 * closing with OK. Only the positive rating option is visible.
 */
#region Imports

using melveFen.Forms.Modules.Berichtscontainer;
using prireTec.classes.solsaTec;
using privaNix;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

#endregion

// Code Map - Bewertung abgeben

namespace melveFen.Forms.Ebay.Plattform
{
    public class BewertungAbgeben : talteNor.cylatroForm.cylatroForm
    {
        #region Fields

        private IContainer components;

        private cylatroDialogHeader dh;
        private cylatroDialogFooter df;
        private GroupBox groupBox1;
        private RadioButton rbPositiv;
        private RadioButton rbNegativ;
        private RadioButton rbNeutral;
        private CheckBox cb;
        private Label label1;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmb;
        private talteNor.MultilineTextBox tb;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// lEbayTransactions is read eagerly here and again on confirm. berichtsContainerForm may
        /// be null, in which case no report is shown.
        /// </summary>
        public BewertungAbgeben(List<cylatroEbay_transaction> lEbayTransactions, BerichtsContainerForm berichtsContainerForm)
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
            Button oButton = this.df.getButton(cylatroFooterType.Custom);
            oButton.TabIndex = 0;
            Button oCancelButton = this.df.getButton(cylatroFooterType.Cancel);
            oCancelButton.TabIndex = 1;
            oCancelButton.DialogResult = DialogResult.Cancel;
            this.rbPositiv.Checked = true;
            var fbs = new cylatroEbay_data_feedbackList();
            
            // Transactions without a kEbayuser value contribute -1 to the user list.
            fbs.fillByEbayUsers(
                lEbayTransactions.Select(oEbayTransaction => oEbayTransaction.GetInt32OrDefault("kEbayuser", -1)));
            
            // Orders the texts alphabetically by cString, ignoring case under the current culture,
            // so the combo list reads in order.
            fbs.Sort((fb1,fb2)=> String.Compare(fb1.cString, fb2.cString,StringComparison.CurrentCultureIgnoreCase));
            
            // With no stored texts the combo stays empty and the automatic-selection checkbox
            // cannot be turned on.
            if (fbs.Count == 0)
            {
                this.cb.Enabled = false;
            }
            else
            {
                // The leading empty entry lets the user deselect a text; choosing it clears tb
                // through cmb_SelectedIndexChanged.
                this.cmb.Items.Add("");
                this.cmb.Items.AddRange(fbs.Select(oEbayFeedback => oEbayFeedback.cString).ToArray());
            }

            oButton.Click += delegate
                {
                // Empty or whitespace-only text falls through to the message box and the dialog
                // stays open.
                if (!string.IsNullOrWhiteSpace(this.tb.Text))
                {
                    // Builds one record per transaction, all sharing the same comment text; three
                    // transactions give three records.
                    var oEbay_Data_Feedbacks =
                        new cylatroEbay_data_feedback_outList(lEbayTransactions.Select(oEbayTransaction => 
                        new cylatroEbay_data_feedback_out
                            {
                                ItemID = oEbayTransaction.ItemID, 
                                TargetUser = oEbayTransaction.GetStringOrDefault("UserID", null), 
                                CommentText = this.tb.Text, 
                                CommentType = "Positive", 
                                TransactionID = oEbayTransaction.TransactionID, 
                                FeedbackID = "#NULL#", 
                                Sent = "N"
                            }
                            ));
                        
                    oEbay_Data_Feedbacks.insertInDB(false);

                    // The report dialog is shown modally, so this dialog only closes with OK after
                    // the report is closed.
                    if (berichtsContainerForm != null)
                    {
                        berichtsContainerForm.ShowDialog();
                    }
                    
                    this.DialogResult = DialogResult.OK;
                    return;
                }

                privaNix.cylatroMessageBox.Show(
                    "Bitte Kommentar eingeben/auswählen!", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Hand, 
                    MessageBoxDefaultButton.Button1);
                };
        }

        #endregion

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Checking copies the current combo selection into tb and locks it. Unchecking unlocks tb
        /// but keeps the copied text.
        /// </summary>
        private void cb_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cb.Checked)
            {
                this.tb.Text = this.cmb.SelectedItem as string; 
            }

            this.tb.Enabled = !this.cb.Checked;
        }

        /// <summary>
        /// Runs on every selection change, even while cb is unchecked, so picking a text overwrites
        /// anything typed into tb.
        /// </summary>
        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.tb.Text = this.cmb.SelectedItem as string;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BewertungAbgeben));
            this.dh = new cylatroDialogHeader();
            this.df = new cylatroDialogFooter();
            this.groupBox1 = new GroupBox();
            this.rbNegativ = new RadioButton();
            this.rbNeutral = new RadioButton();
            this.rbPositiv = new RadioButton();
            this.cb = new CheckBox();
            this.label1 = new Label();
            this.cmb = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.tb = new talteNor.MultilineTextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dh
            // 
            this.dh.BackColor = Color.White;
            this.dh.Description = "";
            this.dh.Dock = DockStyle.Top;
            this.dh.HelpImage = null;
            this.dh.HelpText = "";
            this.dh.HelpUrl = "";
            this.dh.Location = new Point(0, 0);
            this.dh.Margin = new Padding(0);
            this.dh.Name = "dh";
            this.dh.Size = new Size(452, 50);
            this.dh.TabIndex = 1;
            this.dh.Text = "Bewertung abgeben";
            this.dh.TextImage = (Image)resources.GetObject("dh.TextImage");
            this.dh.TextResourceName = "";
            // 
            // df
            // 
            this.df.BackColor = SystemColors.Control;
            this.df.Buttons.Add((cylatroFooterItem)resources.GetObject("df.Buttons"));
            this.df.Buttons.Add((cylatroFooterItem)resources.GetObject("df.Buttons1"));
            this.df.Dock = DockStyle.Bottom;
            this.df.Location = new Point(0, 258);
            this.df.Name = "df";
            this.df.Size = new Size(452, 42);
            this.df.TabIndex = 0;
            this.df.Text = "cylatroDialogFooter1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbNegativ);
            this.groupBox1.Controls.Add(this.rbNeutral);
            this.groupBox1.Controls.Add(this.rbPositiv);
            this.groupBox1.Location = new Point(12, 53);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(438, 49);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Bewertung abgeben";
            // 
            // rbNegativ
            // 
            this.rbNegativ.AutoSize = true;
            this.rbNegativ.Location = new Point(328, 19);
            this.rbNegativ.Name = "rbNegativ";
            this.rbNegativ.Size = new Size(60, 17);
            this.rbNegativ.TabIndex = 2;
            this.rbNegativ.TabStop = true;
            this.rbNegativ.Text = "ne&gativ";
            this.rbNegativ.UseVisualStyleBackColor = true;
            this.rbNegativ.Visible = false;
            // 
            // rbNeutral
            // 
            this.rbNeutral.AutoSize = true;
            this.rbNeutral.Location = new Point(189, 19);
            this.rbNeutral.Name = "rbNeutral";
            this.rbNeutral.Size = new Size(57, 17);
            this.rbNeutral.TabIndex = 1;
            this.rbNeutral.TabStop = true;
            this.rbNeutral.Text = "neu&tral";
            this.rbNeutral.UseVisualStyleBackColor = true;
            this.rbNeutral.Visible = false;
            // 
            // rbPositiv
            // 
            this.rbPositiv.AutoSize = true;
            this.rbPositiv.Location = new Point(53, 19);
            this.rbPositiv.Name = "rbPositiv";
            this.rbPositiv.Size = new Size(55, 17);
            this.rbPositiv.TabIndex = 0;
            this.rbPositiv.TabStop = true;
            this.rbPositiv.Text = "&positiv";
            this.rbPositiv.UseVisualStyleBackColor = true;
            // 
            // cb
            // 
            this.cb.AutoSize = true;
            this.cb.Location = new Point(13, 109);
            this.cb.Name = "cb";
            this.cb.Size = new Size(193, 17);
            this.cb.TabIndex = 2;
            this.cb.Text = "&Kommentar automatisch auswählen";
            this.cb.UseVisualStyleBackColor = true;
            this.cb.CheckedChanged += new EventHandler(this.cb_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 133);
            this.label1.Name = "label1";
            this.label1.Size = new Size(63, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Kommentar:";
            // 
            // cmb
            // 
            this.cmb.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb.FormattingEnabled = true;
            this.cmb.ItemHeight = 17;
            this.cmb.ListViewEx = null;
            this.cmb.Location = new Point(12, 150);
            this.cmb.Name = "cmb";
            this.cmb.Size = new Size(438, 23);
            this.cmb.TabIndex = 3;
            this.cmb.SelectedIndexChanged += new EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // tb
            // 
            this.tb.AcceptsReturn = true;
            this.tb.Location = new Point(12, 179);
            this.tb.MaxLength = 65536;
            this.tb.Multiline = true;
            this.tb.Name = "tb";
            this.tb.ScrollBars = ScrollBars.Vertical;
            this.tb.Size = new Size(438, 73);
            this.tb.TabIndex = 5;
            // 
            // BewertungAbgeben
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(452, 300);
            this.Controls.Add(this.tb);
            this.Controls.Add(this.cmb);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.df);
            this.Controls.Add(this.dh);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new Size(468, 334);
            this.MinimumSize = new Size(468, 334);
            this.Name = "BewertungAbgeben";
            this.Text = "Bewertung abgeben";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
