namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.UI.Edit
{
    partial class FinTsEditRefundForm
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinTsEditRefundForm));
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            grbReferencePayment = new System.Windows.Forms.GroupBox();
            tlpReferencePayment = new System.Windows.Forms.TableLayoutPanel();
            lbStatus = new System.Windows.Forms.TextBox();
            lbDisplayStatus = new System.Windows.Forms.Label();
            lbIBAN = new System.Windows.Forms.Label();
            lbBIC = new System.Windows.Forms.Label();
            lbName = new System.Windows.Forms.Label();
            lblAmount = new System.Windows.Forms.Label();
            lblAmountRefunded = new System.Windows.Forms.Label();
            tbIBAN = new System.Windows.Forms.TextBox();
            lblAmountRefundable = new System.Windows.Forms.Label();
            tbAmount = new System.Windows.Forms.TextBox();
            tbName = new System.Windows.Forms.TextBox();
            tbAmountRefunded = new System.Windows.Forms.TextBox();
            tbAmountRefundable = new System.Windows.Forms.TextBox();
            tbBIC = new System.Windows.Forms.TextBox();
            grpRefund = new System.Windows.Forms.GroupBox();
            tlpRefund = new System.Windows.Forms.TableLayoutPanel();
            lbAmountRefund = new System.Windows.Forms.Label();
            tbAmountRefund = new System.Windows.Forms.TextBox();
            tlpRefundComment = new System.Windows.Forms.TableLayoutPanel();
            grpComment = new System.Windows.Forms.GroupBox();
            tbVerwendungszweck = new System.Windows.Forms.TextBox();
            grpInternalComment = new System.Windows.Forms.GroupBox();
            tbInternalComment = new System.Windows.Forms.TextBox();
            footer = new privaNix.cylatroDialogFooter();
            header = new WPF.DialogHeader.DialogHeader();
            tlpMain.SuspendLayout();
            grbReferencePayment.SuspendLayout();
            tlpReferencePayment.SuspendLayout();
            grpRefund.SuspendLayout();
            tlpRefund.SuspendLayout();
            tlpRefundComment.SuspendLayout();
            grpComment.SuspendLayout();
            grpInternalComment.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.Controls.Add(grbReferencePayment, 0, 0);
            tlpMain.Controls.Add(grpRefund, 0, 1);
            tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 50);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 3;
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpMain.Size = new System.Drawing.Size(806, 321);
            tlpMain.TabIndex = 3;
            // 
            // grbReferencePayment
            // 
            grbReferencePayment.AutoSize = true;
            grbReferencePayment.Controls.Add(tlpReferencePayment);
            grbReferencePayment.Dock = System.Windows.Forms.DockStyle.Fill;
            grbReferencePayment.Location = new System.Drawing.Point(3, 3);
            grbReferencePayment.Name = "grbReferencePayment";
            grbReferencePayment.Size = new System.Drawing.Size(800, 138);
            grbReferencePayment.TabIndex = 0;
            grbReferencePayment.TabStop = false;
            grbReferencePayment.Text = "Referenz: Zahlungseingang";
            // 
            // tlpReferencePayment
            // 
            tlpReferencePayment.AutoSize = true;
            tlpReferencePayment.ColumnCount = 4;
            tlpReferencePayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpReferencePayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpReferencePayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpReferencePayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpReferencePayment.Controls.Add(lbStatus, 0, 0);
            tlpReferencePayment.Controls.Add(lbDisplayStatus, 0, 0);
            tlpReferencePayment.Controls.Add(lbIBAN, 0, 2);
            tlpReferencePayment.Controls.Add(lbBIC, 0, 3);
            tlpReferencePayment.Controls.Add(lbName, 0, 1);
            tlpReferencePayment.Controls.Add(lblAmount, 2, 0);
            tlpReferencePayment.Controls.Add(lblAmountRefunded, 2, 1);
            tlpReferencePayment.Controls.Add(tbIBAN, 1, 2);
            tlpReferencePayment.Controls.Add(lblAmountRefundable, 2, 2);
            tlpReferencePayment.Controls.Add(tbAmount, 3, 0);
            tlpReferencePayment.Controls.Add(tbName, 1, 1);
            tlpReferencePayment.Controls.Add(tbAmountRefunded, 3, 1);
            tlpReferencePayment.Controls.Add(tbAmountRefundable, 3, 2);
            tlpReferencePayment.Controls.Add(tbBIC, 1, 3);
            tlpReferencePayment.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpReferencePayment.Location = new System.Drawing.Point(3, 19);
            tlpReferencePayment.Name = "tlpReferencePayment";
            tlpReferencePayment.RowCount = 4;
            tlpReferencePayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpReferencePayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpReferencePayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpReferencePayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpReferencePayment.Size = new System.Drawing.Size(794, 116);
            tlpReferencePayment.TabIndex = 0;
            // 
            // lbStatus
            // 
            lbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            lbStatus.Location = new System.Drawing.Point(54, 3);
            lbStatus.Name = "lbStatus";
            lbStatus.ReadOnly = true;
            lbStatus.Size = new System.Drawing.Size(498, 23);
            lbStatus.TabIndex = 12;
            lbStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbDisplayStatus
            // 
            lbDisplayStatus.AutoSize = true;
            lbDisplayStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            lbDisplayStatus.Location = new System.Drawing.Point(3, 0);
            lbDisplayStatus.Name = "lbDisplayStatus";
            lbDisplayStatus.Size = new System.Drawing.Size(45, 29);
            lbDisplayStatus.TabIndex = 11;
            lbDisplayStatus.Text = "Status: ";
            lbDisplayStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbIBAN
            // 
            lbIBAN.AutoSize = true;
            lbIBAN.Dock = System.Windows.Forms.DockStyle.Fill;
            lbIBAN.Location = new System.Drawing.Point(3, 58);
            lbIBAN.Name = "lbIBAN";
            lbIBAN.Size = new System.Drawing.Size(45, 29);
            lbIBAN.TabIndex = 10;
            lbIBAN.Text = "IBAN:";
            lbIBAN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbBIC
            // 
            lbBIC.AutoSize = true;
            lbBIC.Dock = System.Windows.Forms.DockStyle.Fill;
            lbBIC.Location = new System.Drawing.Point(3, 87);
            lbBIC.Name = "lbBIC";
            lbBIC.Size = new System.Drawing.Size(45, 29);
            lbBIC.TabIndex = 9;
            lbBIC.Text = "BIC:";
            lbBIC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName
            // 
            lbName.AutoSize = true;
            lbName.Dock = System.Windows.Forms.DockStyle.Fill;
            lbName.Location = new System.Drawing.Point(3, 29);
            lbName.Name = "lbName";
            lbName.Size = new System.Drawing.Size(45, 29);
            lbName.TabIndex = 8;
            lbName.Text = "Name:";
            lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAmount
            // 
            lblAmount.AutoSize = true;
            lblAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            lblAmount.Location = new System.Drawing.Point(558, 0);
            lblAmount.Name = "lblAmount";
            lblAmount.Size = new System.Drawing.Size(91, 29);
            lblAmount.TabIndex = 0;
            lblAmount.Text = "Betrag:";
            lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAmountRefunded
            // 
            lblAmountRefunded.AutoSize = true;
            lblAmountRefunded.Dock = System.Windows.Forms.DockStyle.Fill;
            lblAmountRefunded.Location = new System.Drawing.Point(558, 29);
            lblAmountRefunded.Name = "lblAmountRefunded";
            lblAmountRefunded.Size = new System.Drawing.Size(91, 29);
            lblAmountRefunded.TabIndex = 1;
            lblAmountRefunded.Text = "bereits erstattet:";
            lblAmountRefunded.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbIBAN
            // 
            tbIBAN.Location = new System.Drawing.Point(54, 61);
            tbIBAN.Name = "tbIBAN";
            tbIBAN.Size = new System.Drawing.Size(496, 23);
            tbIBAN.TabIndex = 4;
            tbIBAN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAmountRefundable
            // 
            lblAmountRefundable.AutoSize = true;
            lblAmountRefundable.Dock = System.Windows.Forms.DockStyle.Fill;
            lblAmountRefundable.Location = new System.Drawing.Point(558, 58);
            lblAmountRefundable.Name = "lblAmountRefundable";
            lblAmountRefundable.Size = new System.Drawing.Size(91, 29);
            lblAmountRefundable.TabIndex = 2;
            lblAmountRefundable.Text = "Restbetrag:";
            lblAmountRefundable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAmount
            // 
            tbAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            tbAmount.Location = new System.Drawing.Point(655, 3);
            tbAmount.Name = "tbAmount";
            tbAmount.ReadOnly = true;
            tbAmount.Size = new System.Drawing.Size(190, 23);
            tbAmount.TabIndex = 3;
            tbAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbName
            // 
            tbName.Location = new System.Drawing.Point(54, 32);
            tbName.Name = "tbName";
            tbName.Size = new System.Drawing.Size(496, 23);
            tbName.TabIndex = 2;
            tbName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbAmountRefunded
            // 
            tbAmountRefunded.Dock = System.Windows.Forms.DockStyle.Fill;
            tbAmountRefunded.Location = new System.Drawing.Point(655, 32);
            tbAmountRefunded.Name = "tbAmountRefunded";
            tbAmountRefunded.ReadOnly = true;
            tbAmountRefunded.Size = new System.Drawing.Size(190, 23);
            tbAmountRefunded.TabIndex = 4;
            tbAmountRefunded.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbAmountRefundable
            // 
            tbAmountRefundable.Dock = System.Windows.Forms.DockStyle.Fill;
            tbAmountRefundable.Location = new System.Drawing.Point(655, 61);
            tbAmountRefundable.Name = "tbAmountRefundable";
            tbAmountRefundable.ReadOnly = true;
            tbAmountRefundable.Size = new System.Drawing.Size(190, 23);
            tbAmountRefundable.TabIndex = 5;
            tbAmountRefundable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbBIC
            // 
            tbBIC.Location = new System.Drawing.Point(54, 90);
            tbBIC.Name = "tbBIC";
            tbBIC.Size = new System.Drawing.Size(498, 23);
            tbBIC.TabIndex = 7;
            tbBIC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpRefund
            // 
            grpRefund.AutoSize = true;
            grpRefund.Controls.Add(tlpRefund);
            grpRefund.Dock = System.Windows.Forms.DockStyle.Fill;
            grpRefund.Location = new System.Drawing.Point(3, 147);
            grpRefund.Name = "grpRefund";
            grpRefund.Size = new System.Drawing.Size(800, 128);
            grpRefund.TabIndex = 1;
            grpRefund.TabStop = false;
            grpRefund.Text = "Zahlungsausgang";
            // 
            // tlpRefund
            // 
            tlpRefund.AutoSize = true;
            tlpRefund.ColumnCount = 3;
            tlpRefund.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpRefund.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpRefund.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            tlpRefund.Controls.Add(lbAmountRefund, 1, 0);
            tlpRefund.Controls.Add(tbAmountRefund, 2, 0);
            tlpRefund.Controls.Add(tlpRefundComment, 0, 0);
            tlpRefund.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpRefund.Location = new System.Drawing.Point(3, 19);
            tlpRefund.Name = "tlpRefund";
            tlpRefund.RowCount = 2;
            tlpRefund.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpRefund.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpRefund.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpRefund.Size = new System.Drawing.Size(794, 106);
            tlpRefund.TabIndex = 0;
            // 
            // lbAmountRefund
            // 
            lbAmountRefund.AutoSize = true;
            lbAmountRefund.Dock = System.Windows.Forms.DockStyle.Fill;
            lbAmountRefund.Location = new System.Drawing.Point(600, 0);
            lbAmountRefund.Name = "lbAmountRefund";
            lbAmountRefund.Size = new System.Drawing.Size(103, 29);
            lbAmountRefund.TabIndex = 0;
            lbAmountRefund.Text = "Erstattungsbetrag:";
            lbAmountRefund.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAmountRefund
            // 
            tbAmountRefund.Location = new System.Drawing.Point(709, 3);
            tbAmountRefund.Name = "tbAmountRefund";
            tbAmountRefund.Size = new System.Drawing.Size(82, 23);
            tbAmountRefund.TabIndex = 1;
            tbAmountRefund.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tlpRefundComment
            // 
            tlpRefundComment.AutoSize = true;
            tlpRefundComment.ColumnCount = 1;
            tlpRefundComment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpRefundComment.Controls.Add(grpComment, 0, 0);
            tlpRefundComment.Controls.Add(grpInternalComment, 0, 1);
            tlpRefundComment.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpRefundComment.Location = new System.Drawing.Point(3, 3);
            tlpRefundComment.Name = "tlpRefundComment";
            tlpRefundComment.RowCount = 3;
            tlpRefund.SetRowSpan(tlpRefundComment, 2);
            tlpRefundComment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tlpRefundComment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tlpRefundComment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpRefundComment.Size = new System.Drawing.Size(591, 100);
            tlpRefundComment.TabIndex = 2;
            // 
            // grpComment
            // 
            grpComment.Controls.Add(tbVerwendungszweck);
            grpComment.Dock = System.Windows.Forms.DockStyle.Fill;
            grpComment.Location = new System.Drawing.Point(3, 3);
            grpComment.Name = "grpComment";
            grpComment.Size = new System.Drawing.Size(585, 44);
            grpComment.TabIndex = 0;
            grpComment.TabStop = false;
            grpComment.Text = "Verwendungszweck";
            // 
            // tbVerwendungszweck
            // 
            tbVerwendungszweck.Dock = System.Windows.Forms.DockStyle.Fill;
            tbVerwendungszweck.Location = new System.Drawing.Point(3, 19);
            tbVerwendungszweck.Name = "tbVerwendungszweck";
            tbVerwendungszweck.Size = new System.Drawing.Size(579, 23);
            tbVerwendungszweck.TabIndex = 0;
            // 
            // grpInternalComment
            // 
            grpInternalComment.Controls.Add(tbInternalComment);
            grpInternalComment.Dock = System.Windows.Forms.DockStyle.Fill;
            grpInternalComment.Location = new System.Drawing.Point(3, 53);
            grpInternalComment.Name = "grpInternalComment";
            grpInternalComment.Size = new System.Drawing.Size(585, 44);
            grpInternalComment.TabIndex = 1;
            grpInternalComment.TabStop = false;
            grpInternalComment.Text = "Interner Kommentar";
            // 
            // tbInternalComment
            // 
            tbInternalComment.Dock = System.Windows.Forms.DockStyle.Fill;
            tbInternalComment.Location = new System.Drawing.Point(3, 19);
            tbInternalComment.Name = "tbInternalComment";
            tbInternalComment.Size = new System.Drawing.Size(579, 23);
            tbInternalComment.TabIndex = 0;
            // 
            // footer
            // 
            footer.BackColor = System.Drawing.SystemColors.Control;
            footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            footer.Location = new System.Drawing.Point(0, 371);
            footer.Name = "footer";
            footer.Size = new System.Drawing.Size(806, 42);
            footer.TabIndex = 1;
            footer.Text = "cylatroDialogFooter1";
            // 
            // header
            // 
            header.Dock = System.Windows.Forms.DockStyle.Top;
            header.HeaderDescription = "Hier können Sie eine Rückzahlung über den Zahlungsanbieter EBICS bearbeiten";
            header.HeaderTitle = "FinTS: Rückzahlung bearbeiten";
            header.HotlinkTitle = null;
            header.HotlinkUrl = null;
            header.IconImage = Properties.Resources.jtlicon;
            header.Location = new System.Drawing.Point(0, 0);
            header.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            header.MaximumSize = new System.Drawing.Size(4667, 58);
            header.Name = "header";
            header.Size = new System.Drawing.Size(806, 50);
            header.TabIndex = 0;
            // 
            // FinTsEditRefundForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(806, 413);
            Controls.Add(tlpMain);
            Controls.Add(footer);
            Controls.Add(header);
            MinimumSize = new System.Drawing.Size(600, 400);
            Name = "FinTsEditRefundForm";
            Text = "FinTS: Zahlungsausgang bearbeiten";
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            grbReferencePayment.ResumeLayout(false);
            grbReferencePayment.PerformLayout();
            tlpReferencePayment.ResumeLayout(false);
            tlpReferencePayment.PerformLayout();
            grpRefund.ResumeLayout(false);
            grpRefund.PerformLayout();
            tlpRefund.ResumeLayout(false);
            tlpRefund.PerformLayout();
            tlpRefundComment.ResumeLayout(false);
            grpComment.ResumeLayout(false);
            grpComment.PerformLayout();
            grpInternalComment.ResumeLayout(false);
            grpInternalComment.PerformLayout();
            ResumeLayout(false);
        }





        #endregion
        private WPF.DialogHeader.DialogHeader header;
        private privaNix.cylatroDialogFooter footer;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox grbReferencePayment;
        private System.Windows.Forms.TableLayoutPanel tlpReferencePayment;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lblAmountRefunded;
        private System.Windows.Forms.TextBox tbAmount;
        private System.Windows.Forms.TextBox tbAmountRefunded;
        private System.Windows.Forms.GroupBox grpRefund;
        private System.Windows.Forms.TableLayoutPanel tlpRefund;
        private System.Windows.Forms.Label lbAmountRefund;
        private System.Windows.Forms.TextBox tbAmountRefund;
        private System.Windows.Forms.TableLayoutPanel tlpRefundComment;
        private System.Windows.Forms.GroupBox grpComment;
        private System.Windows.Forms.TextBox tbVerwendungszweck;
        private System.Windows.Forms.GroupBox grpInternalComment;
        private System.Windows.Forms.TextBox tbInternalComment;
        private System.Windows.Forms.TextBox tbIBAN;
        private System.Windows.Forms.Label lblAmountRefundable;
        private System.Windows.Forms.TextBox tbAmountRefundable;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.TextBox tbBIC;
        private System.Windows.Forms.Label lbBIC;
        private System.Windows.Forms.Label lbIBAN;
        private System.Windows.Forms.Label lbDisplayStatus;
        private System.Windows.Forms.TextBox lbStatus;
    }
}
