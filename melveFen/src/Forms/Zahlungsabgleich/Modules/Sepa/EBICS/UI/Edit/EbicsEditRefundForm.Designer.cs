namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.UI.Edit
{
    partial class EbicsEditRefundForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EbicsEditRefundForm));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.grbReferencePayment = new System.Windows.Forms.GroupBox();
            this.tlpReferencePayment = new System.Windows.Forms.TableLayoutPanel();
            this.lbStatus = new System.Windows.Forms.TextBox();
            this.lbDisplayStatus = new System.Windows.Forms.Label();
            this.lbIBAN = new System.Windows.Forms.Label();
            this.lbBIC = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblAmountRefunded = new System.Windows.Forms.Label();
            this.tbIBAN = new System.Windows.Forms.TextBox();
            this.lblAmountRefundable = new System.Windows.Forms.Label();
            this.tbAmount = new System.Windows.Forms.TextBox();
            this.tbName = new System.Windows.Forms.TextBox();
            this.tbAmountRefunded = new System.Windows.Forms.TextBox();
            this.tbAmountRefundable = new System.Windows.Forms.TextBox();
            this.tbBIC = new System.Windows.Forms.TextBox();
            this.grpRefund = new System.Windows.Forms.GroupBox();
            this.tlpRefund = new System.Windows.Forms.TableLayoutPanel();
            this.lbAmountRefund = new System.Windows.Forms.Label();
            this.tbAmountRefund = new System.Windows.Forms.TextBox();
            this.tlpRefundComment = new System.Windows.Forms.TableLayoutPanel();
            this.grpComment = new System.Windows.Forms.GroupBox();
            this.tbVerwendungszweck = new System.Windows.Forms.TextBox();
            this.grpInternalComment = new System.Windows.Forms.GroupBox();
            this.tbInternalComment = new System.Windows.Forms.TextBox();
            this.footer = new privaNix.cylatroDialogFooter();
            this.header = new melveFen.WPF.DialogHeader.DialogHeader();
            this.tlpMain.SuspendLayout();
            this.grbReferencePayment.SuspendLayout();
            this.tlpReferencePayment.SuspendLayout();
            this.grpRefund.SuspendLayout();
            this.tlpRefund.SuspendLayout();
            this.tlpRefundComment.SuspendLayout();
            this.grpComment.SuspendLayout();
            this.grpInternalComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.grbReferencePayment, 0, 0);
            this.tlpMain.Controls.Add(this.grpRefund, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 50);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(813, 303);
            this.tlpMain.TabIndex = 3;
            // 
            // grbReferencePayment
            // 
            this.grbReferencePayment.AutoSize = true;
            this.grbReferencePayment.Controls.Add(this.tlpReferencePayment);
            this.grbReferencePayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbReferencePayment.Location = new System.Drawing.Point(3, 3);
            this.grbReferencePayment.Name = "grbReferencePayment";
            this.grbReferencePayment.Size = new System.Drawing.Size(807, 138);
            this.grbReferencePayment.TabIndex = 0;
            this.grbReferencePayment.TabStop = false;
            this.grbReferencePayment.Text = "Referenz: Zahlungseingang";
            // 
            // tlpReferencePayment
            // 
            this.tlpReferencePayment.AutoSize = true;
            this.tlpReferencePayment.ColumnCount = 4;
            this.tlpReferencePayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpReferencePayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpReferencePayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpReferencePayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpReferencePayment.Controls.Add(this.lbStatus, 0, 0);
            this.tlpReferencePayment.Controls.Add(this.lbDisplayStatus, 0, 0);
            this.tlpReferencePayment.Controls.Add(this.lbIBAN, 0, 2);
            this.tlpReferencePayment.Controls.Add(this.lbBIC, 0, 3);
            this.tlpReferencePayment.Controls.Add(this.lbName, 0, 1);
            this.tlpReferencePayment.Controls.Add(this.lblAmount, 2, 0);
            this.tlpReferencePayment.Controls.Add(this.lblAmountRefunded, 2, 1);
            this.tlpReferencePayment.Controls.Add(this.tbIBAN, 1, 2);
            this.tlpReferencePayment.Controls.Add(this.lblAmountRefundable, 2, 2);
            this.tlpReferencePayment.Controls.Add(this.tbAmount, 3, 0);
            this.tlpReferencePayment.Controls.Add(this.tbName, 1, 1);
            this.tlpReferencePayment.Controls.Add(this.tbAmountRefunded, 3, 1);
            this.tlpReferencePayment.Controls.Add(this.tbAmountRefundable, 3, 2);
            this.tlpReferencePayment.Controls.Add(this.tbBIC, 1, 3);
            this.tlpReferencePayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpReferencePayment.Location = new System.Drawing.Point(3, 19);
            this.tlpReferencePayment.Name = "tlpReferencePayment";
            this.tlpReferencePayment.RowCount = 4;
            this.tlpReferencePayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReferencePayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReferencePayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReferencePayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReferencePayment.Size = new System.Drawing.Size(801, 116);
            this.tlpReferencePayment.TabIndex = 0;
            // 
            // lbStatus
            // 
            this.lbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbStatus.Location = new System.Drawing.Point(54, 3);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.ReadOnly = true;
            this.lbStatus.Size = new System.Drawing.Size(498, 23);
            this.lbStatus.TabIndex = 12;
            this.lbStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbDisplayStatus
            // 
            this.lbDisplayStatus.AutoSize = true;
            this.lbDisplayStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDisplayStatus.Location = new System.Drawing.Point(3, 0);
            this.lbDisplayStatus.Name = "lbDisplayStatus";
            this.lbDisplayStatus.Size = new System.Drawing.Size(45, 29);
            this.lbDisplayStatus.TabIndex = 11;
            this.lbDisplayStatus.Text = "Status: ";
            this.lbDisplayStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbIBAN
            // 
            this.lbIBAN.AutoSize = true;
            this.lbIBAN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbIBAN.Location = new System.Drawing.Point(3, 58);
            this.lbIBAN.Name = "lbIBAN";
            this.lbIBAN.Size = new System.Drawing.Size(45, 29);
            this.lbIBAN.TabIndex = 10;
            this.lbIBAN.Text = "IBAN:";
            this.lbIBAN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbBIC
            // 
            this.lbBIC.AutoSize = true;
            this.lbBIC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbBIC.Location = new System.Drawing.Point(3, 87);
            this.lbBIC.Name = "lbBIC";
            this.lbBIC.Size = new System.Drawing.Size(45, 29);
            this.lbBIC.TabIndex = 9;
            this.lbBIC.Text = "BIC:";
            this.lbBIC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbName.Location = new System.Drawing.Point(3, 29);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(45, 29);
            this.lbName.TabIndex = 8;
            this.lbName.Text = "Name:";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmount.Location = new System.Drawing.Point(558, 0);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(91, 29);
            this.lblAmount.TabIndex = 0;
            this.lblAmount.Text = "Betrag:";
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAmountRefunded
            // 
            this.lblAmountRefunded.AutoSize = true;
            this.lblAmountRefunded.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmountRefunded.Location = new System.Drawing.Point(558, 29);
            this.lblAmountRefunded.Name = "lblAmountRefunded";
            this.lblAmountRefunded.Size = new System.Drawing.Size(91, 29);
            this.lblAmountRefunded.TabIndex = 1;
            this.lblAmountRefunded.Text = "bereits erstattet:";
            this.lblAmountRefunded.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbIBAN
            // 
            this.tbIBAN.Location = new System.Drawing.Point(54, 61);
            this.tbIBAN.Name = "tbIBAN";
            this.tbIBAN.Size = new System.Drawing.Size(496, 23);
            this.tbIBAN.TabIndex = 4;
            this.tbIBAN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAmountRefundable
            // 
            this.lblAmountRefundable.AutoSize = true;
            this.lblAmountRefundable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmountRefundable.Location = new System.Drawing.Point(558, 58);
            this.lblAmountRefundable.Name = "lblAmountRefundable";
            this.lblAmountRefundable.Size = new System.Drawing.Size(91, 29);
            this.lblAmountRefundable.TabIndex = 2;
            this.lblAmountRefundable.Text = "Restbetrag:";
            this.lblAmountRefundable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAmount
            // 
            this.tbAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbAmount.Location = new System.Drawing.Point(655, 3);
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.ReadOnly = true;
            this.tbAmount.Size = new System.Drawing.Size(190, 23);
            this.tbAmount.TabIndex = 3;
            this.tbAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(54, 32);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(496, 23);
            this.tbName.TabIndex = 2;
            this.tbName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbAmountRefunded
            // 
            this.tbAmountRefunded.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbAmountRefunded.Location = new System.Drawing.Point(655, 32);
            this.tbAmountRefunded.Name = "tbAmountRefunded";
            this.tbAmountRefunded.ReadOnly = true;
            this.tbAmountRefunded.Size = new System.Drawing.Size(190, 23);
            this.tbAmountRefunded.TabIndex = 4;
            this.tbAmountRefunded.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbAmountRefundable
            // 
            this.tbAmountRefundable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbAmountRefundable.Location = new System.Drawing.Point(655, 61);
            this.tbAmountRefundable.Name = "tbAmountRefundable";
            this.tbAmountRefundable.ReadOnly = true;
            this.tbAmountRefundable.Size = new System.Drawing.Size(190, 23);
            this.tbAmountRefundable.TabIndex = 5;
            this.tbAmountRefundable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbBIC
            // 
            this.tbBIC.Location = new System.Drawing.Point(54, 90);
            this.tbBIC.Name = "tbBIC";
            this.tbBIC.Size = new System.Drawing.Size(498, 23);
            this.tbBIC.TabIndex = 7;
            this.tbBIC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpRefund
            // 
            this.grpRefund.AutoSize = true;
            this.grpRefund.Controls.Add(this.tlpRefund);
            this.grpRefund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRefund.Location = new System.Drawing.Point(3, 147);
            this.grpRefund.Name = "grpRefund";
            this.grpRefund.Size = new System.Drawing.Size(807, 128);
            this.grpRefund.TabIndex = 1;
            this.grpRefund.TabStop = false;
            this.grpRefund.Text = "Zahlungsausgang";
            // 
            // tlpRefund
            // 
            this.tlpRefund.AutoSize = true;
            this.tlpRefund.ColumnCount = 3;
            this.tlpRefund.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRefund.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpRefund.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tlpRefund.Controls.Add(this.lbAmountRefund, 1, 0);
            this.tlpRefund.Controls.Add(this.tbAmountRefund, 2, 0);
            this.tlpRefund.Controls.Add(this.tlpRefundComment, 0, 0);
            this.tlpRefund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRefund.Location = new System.Drawing.Point(3, 19);
            this.tlpRefund.Name = "tlpRefund";
            this.tlpRefund.RowCount = 2;
            this.tlpRefund.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRefund.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRefund.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRefund.Size = new System.Drawing.Size(801, 106);
            this.tlpRefund.TabIndex = 0;
            // 
            // lbAmountRefund
            // 
            this.lbAmountRefund.AutoSize = true;
            this.lbAmountRefund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAmountRefund.Location = new System.Drawing.Point(607, 0);
            this.lbAmountRefund.Name = "lbAmountRefund";
            this.lbAmountRefund.Size = new System.Drawing.Size(103, 29);
            this.lbAmountRefund.TabIndex = 0;
            this.lbAmountRefund.Text = "Erstattungsbetrag:";
            this.lbAmountRefund.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAmountRefund
            // 
            this.tbAmountRefund.Location = new System.Drawing.Point(716, 3);
            this.tbAmountRefund.Name = "tbAmountRefund";
            this.tbAmountRefund.Size = new System.Drawing.Size(82, 23);
            this.tbAmountRefund.TabIndex = 1;
            this.tbAmountRefund.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tlpRefundComment
            // 
            this.tlpRefundComment.AutoSize = true;
            this.tlpRefundComment.ColumnCount = 1;
            this.tlpRefundComment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRefundComment.Controls.Add(this.grpComment, 0, 0);
            this.tlpRefundComment.Controls.Add(this.grpInternalComment, 0, 1);
            this.tlpRefundComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRefundComment.Location = new System.Drawing.Point(3, 3);
            this.tlpRefundComment.Name = "tlpRefundComment";
            this.tlpRefundComment.RowCount = 3;
            this.tlpRefund.SetRowSpan(this.tlpRefundComment, 2);
            this.tlpRefundComment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpRefundComment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpRefundComment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRefundComment.Size = new System.Drawing.Size(598, 100);
            this.tlpRefundComment.TabIndex = 2;
            // 
            // grpComment
            // 
            this.grpComment.Controls.Add(this.tbVerwendungszweck);
            this.grpComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpComment.Location = new System.Drawing.Point(3, 3);
            this.grpComment.Name = "grpComment";
            this.grpComment.Size = new System.Drawing.Size(592, 44);
            this.grpComment.TabIndex = 0;
            this.grpComment.TabStop = false;
            this.grpComment.Text = "Verwendungszweck";
            // 
            // tbVerwendungszweck
            // 
            this.tbVerwendungszweck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbVerwendungszweck.Location = new System.Drawing.Point(3, 19);
            this.tbVerwendungszweck.Name = "tbVerwendungszweck";
            this.tbVerwendungszweck.Size = new System.Drawing.Size(586, 23);
            this.tbVerwendungszweck.TabIndex = 0;
            // 
            // grpInternalComment
            // 
            this.grpInternalComment.Controls.Add(this.tbInternalComment);
            this.grpInternalComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInternalComment.Location = new System.Drawing.Point(3, 53);
            this.grpInternalComment.Name = "grpInternalComment";
            this.grpInternalComment.Size = new System.Drawing.Size(592, 44);
            this.grpInternalComment.TabIndex = 1;
            this.grpInternalComment.TabStop = false;
            this.grpInternalComment.Text = "Interner Kommentar";
            // 
            // tbInternalComment
            // 
            this.tbInternalComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbInternalComment.Location = new System.Drawing.Point(3, 19);
            this.tbInternalComment.Name = "tbInternalComment";
            this.tbInternalComment.Size = new System.Drawing.Size(586, 23);
            this.tbInternalComment.TabIndex = 0;
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.SystemColors.Control;
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 353);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(813, 42);
            this.footer.TabIndex = 1;
            this.footer.Text = "cylatroDialogFooter1";
            // 
            // header
            // 
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.HeaderDescription = "Hier können Sie eine Rückzahlung über den Zahlungsanbieter EBICS bearbeiten";
            this.header.HeaderTitle = "EBICS: Rückzahlung bearbeiten";
            this.header.HotlinkTitle = null;
            this.header.HotlinkUrl = null;
            this.header.IconImage = melveFen.Properties.Resources.jtlicon;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.header.MaximumSize = new System.Drawing.Size(4667, 58);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(813, 50);
            this.header.TabIndex = 0;
            // 
            // EbicsEditRefundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(813, 395);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.header);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "EbicsEditRefundForm";
            this.Text = "EBICS: Zahlungsausgang bearbeiten";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.grbReferencePayment.ResumeLayout(false);
            this.grbReferencePayment.PerformLayout();
            this.tlpReferencePayment.ResumeLayout(false);
            this.tlpReferencePayment.PerformLayout();
            this.grpRefund.ResumeLayout(false);
            this.grpRefund.PerformLayout();
            this.tlpRefund.ResumeLayout(false);
            this.tlpRefund.PerformLayout();
            this.tlpRefundComment.ResumeLayout(false);
            this.grpComment.ResumeLayout(false);
            this.grpComment.PerformLayout();
            this.grpInternalComment.ResumeLayout(false);
            this.grpInternalComment.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private melveFen.WPF.DialogHeader.DialogHeader header;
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
