namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie.UI.Edit;

partial class MollieEditRefundForm
{
	private System.ComponentModel.IContainer components;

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
		components = new System.ComponentModel.Container();
		tlpMain = new System.Windows.Forms.TableLayoutPanel();
		grbReferencePayment = new System.Windows.Forms.GroupBox();
		tlpReferencePayment = new System.Windows.Forms.TableLayoutPanel();
		lblAmount = new System.Windows.Forms.Label();
		lblAmountRefunded = new System.Windows.Forms.Label();
		lblAmountRefundable = new System.Windows.Forms.Label();
		tbAmount = new System.Windows.Forms.TextBox();
		tbAmountRefunded = new System.Windows.Forms.TextBox();
		tbAmountRefundable = new System.Windows.Forms.TextBox();
		grbSender = new System.Windows.Forms.GroupBox();
		tbSender = new System.Windows.Forms.TextBox();
		buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
		btnLiveLookup = new System.Windows.Forms.Button();
		btnOpenDashboard = new System.Windows.Forms.Button();
		grpRefund = new System.Windows.Forms.GroupBox();
		tlpRefund = new System.Windows.Forms.TableLayoutPanel();
		txtStatus = new System.Windows.Forms.TextBox();
		lblStatus = new System.Windows.Forms.Label();
		lbAmountRefund = new System.Windows.Forms.Label();
		tbAmountRefund = new System.Windows.Forms.TextBox();
		tlpRefundComment = new System.Windows.Forms.TableLayoutPanel();
		grpComment = new System.Windows.Forms.GroupBox();
		tbComment = new System.Windows.Forms.TextBox();
		grpInternalComment = new System.Windows.Forms.GroupBox();
		tbInternalComment = new System.Windows.Forms.TextBox();
		footer = new privaNix.cylatroDialogFooter();
		header = new melveFen.WPF.DialogHeader.DialogHeader();
		toolTip = new System.Windows.Forms.ToolTip(components);
		tlpMain.SuspendLayout();
		grbReferencePayment.SuspendLayout();
		tlpReferencePayment.SuspendLayout();
		grbSender.SuspendLayout();
		buttonPanel.SuspendLayout();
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
		tlpMain.RowCount = 2;
		tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tlpMain.Size = new System.Drawing.Size(817, 331);
		tlpMain.TabIndex = 1;
		// 
		// grbReferencePayment
		// 
		grbReferencePayment.AutoSize = true;
		grbReferencePayment.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		grbReferencePayment.Controls.Add(tlpReferencePayment);
		grbReferencePayment.Dock = System.Windows.Forms.DockStyle.Fill;
		grbReferencePayment.Location = new System.Drawing.Point(3, 3);
		grbReferencePayment.Name = "grbReferencePayment";
		grbReferencePayment.Size = new System.Drawing.Size(811, 149);
		grbReferencePayment.TabIndex = 0;
		grbReferencePayment.TabStop = false;
		grbReferencePayment.Text = "Referenz: Zahlungseingang";
		// 
		// tlpReferencePayment
		// 
		tlpReferencePayment.AutoSize = true;
		tlpReferencePayment.ColumnCount = 3;
		tlpReferencePayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		tlpReferencePayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		tlpReferencePayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
		tlpReferencePayment.Controls.Add(lblAmount, 1, 0);
		tlpReferencePayment.Controls.Add(lblAmountRefunded, 1, 1);
		tlpReferencePayment.Controls.Add(lblAmountRefundable, 1, 2);
		tlpReferencePayment.Controls.Add(tbAmount, 2, 0);
		tlpReferencePayment.Controls.Add(tbAmountRefunded, 2, 1);
		tlpReferencePayment.Controls.Add(tbAmountRefundable, 2, 2);
		tlpReferencePayment.Controls.Add(grbSender, 0, 0);
		tlpReferencePayment.Controls.Add(buttonPanel, 0, 3);
		tlpReferencePayment.Dock = System.Windows.Forms.DockStyle.Fill;
		tlpReferencePayment.Location = new System.Drawing.Point(3, 19);
		tlpReferencePayment.Name = "tlpReferencePayment";
		tlpReferencePayment.RowCount = 5;
		tlpReferencePayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tlpReferencePayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tlpReferencePayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tlpReferencePayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
		tlpReferencePayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tlpReferencePayment.Size = new System.Drawing.Size(805, 127);
		tlpReferencePayment.TabIndex = 0;
		// 
		// lblAmount
		// 
		lblAmount.AutoSize = true;
		lblAmount.Dock = System.Windows.Forms.DockStyle.Fill;
		lblAmount.Location = new System.Drawing.Point(611, 0);
		lblAmount.Name = "lblAmount";
		lblAmount.Size = new System.Drawing.Size(91, 29);
		lblAmount.TabIndex = 1;
		lblAmount.Text = "Betrag:";
		lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// lblAmountRefunded
		// 
		lblAmountRefunded.AutoSize = true;
		lblAmountRefunded.Dock = System.Windows.Forms.DockStyle.Fill;
		lblAmountRefunded.Location = new System.Drawing.Point(611, 29);
		lblAmountRefunded.Name = "lblAmountRefunded";
		lblAmountRefunded.Size = new System.Drawing.Size(91, 29);
		lblAmountRefunded.TabIndex = 3;
		lblAmountRefunded.Text = "bereits erstattet:";
		lblAmountRefunded.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// lblAmountRefundable
		// 
		lblAmountRefundable.AutoSize = true;
		lblAmountRefundable.Dock = System.Windows.Forms.DockStyle.Fill;
		lblAmountRefundable.Location = new System.Drawing.Point(611, 58);
		lblAmountRefundable.Name = "lblAmountRefundable";
		lblAmountRefundable.Size = new System.Drawing.Size(91, 29);
		lblAmountRefundable.TabIndex = 5;
		lblAmountRefundable.Text = "Restbetrag:";
		lblAmountRefundable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// tbAmount
		// 
		tbAmount.Dock = System.Windows.Forms.DockStyle.Fill;
		tbAmount.Location = new System.Drawing.Point(708, 3);
		tbAmount.Name = "tbAmount";
		tbAmount.ReadOnly = true;
		tbAmount.Size = new System.Drawing.Size(94, 23);
		tbAmount.TabIndex = 2;
		tbAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		toolTip.SetToolTip(tbAmount, "Betrag der ursprünglichen Zahlung");
		// 
		// tbAmountRefunded
		// 
		tbAmountRefunded.Dock = System.Windows.Forms.DockStyle.Fill;
		tbAmountRefunded.Location = new System.Drawing.Point(708, 32);
		tbAmountRefunded.Name = "tbAmountRefunded";
		tbAmountRefunded.ReadOnly = true;
		tbAmountRefunded.Size = new System.Drawing.Size(94, 23);
		tbAmountRefunded.TabIndex = 4;
		tbAmountRefunded.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		toolTip.SetToolTip(tbAmountRefunded, "Betrag der bereits erstattet wurde");
		// 
		// tbAmountRefundable
		// 
		tbAmountRefundable.Dock = System.Windows.Forms.DockStyle.Fill;
		tbAmountRefundable.Location = new System.Drawing.Point(708, 61);
		tbAmountRefundable.Name = "tbAmountRefundable";
		tbAmountRefundable.ReadOnly = true;
		tbAmountRefundable.Size = new System.Drawing.Size(94, 23);
		tbAmountRefundable.TabIndex = 6;
		tbAmountRefundable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		toolTip.SetToolTip(tbAmountRefundable, "Betrag der noch erstattet werden kann");
		// 
		// grbSender
		// 
		grbSender.AutoSize = true;
		grbSender.Controls.Add(tbSender);
		grbSender.Dock = System.Windows.Forms.DockStyle.Fill;
		grbSender.Location = new System.Drawing.Point(3, 3);
		grbSender.Name = "grbSender";
		tlpReferencePayment.SetRowSpan(grbSender, 3);
		grbSender.Size = new System.Drawing.Size(602, 81);
		grbSender.TabIndex = 0;
		grbSender.TabStop = false;
		grbSender.Text = "Sender";
		// 
		// tbSender
		// 
		tbSender.Dock = System.Windows.Forms.DockStyle.Fill;
		tbSender.Location = new System.Drawing.Point(3, 19);
		tbSender.Multiline = true;
		tbSender.Name = "tbSender";
		tbSender.ReadOnly = true;
		tbSender.Size = new System.Drawing.Size(596, 59);
		tbSender.TabIndex = 0;
		toolTip.SetToolTip(tbSender, "Sender der ursprünglichen Zahlung");
		// 
		// buttonPanel
		// 
		buttonPanel.AutoSize = true;
		tlpReferencePayment.SetColumnSpan(buttonPanel, 3);
		buttonPanel.Controls.Add(btnLiveLookup);
		buttonPanel.Controls.Add(btnOpenDashboard);
		buttonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		buttonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
		buttonPanel.Location = new System.Drawing.Point(3, 90);
		buttonPanel.Name = "buttonPanel";
		buttonPanel.Size = new System.Drawing.Size(799, 34);
		buttonPanel.TabIndex = 7;
		// 
		// btnLiveLookup
		// 
		btnLiveLookup.AutoSize = true;
		btnLiveLookup.Cursor = System.Windows.Forms.Cursors.Default;
		btnLiveLookup.Dock = System.Windows.Forms.DockStyle.Right;
		btnLiveLookup.Location = new System.Drawing.Point(653, 3);
		btnLiveLookup.Name = "btnLiveLookup";
		btnLiveLookup.Size = new System.Drawing.Size(143, 25);
		btnLiveLookup.TabIndex = 1;
		btnLiveLookup.Text = "Live-Daten aktualisieren";
		toolTip.SetToolTip(btnLiveLookup, "Aktualisiert die Live-Daten (Restbetrag und bereits erstattete Beträge) aus dem Internet.");
		btnLiveLookup.UseVisualStyleBackColor = true;
		// 
		// btnOpenDashboard
		// 
		btnOpenDashboard.AutoSize = true;
		btnOpenDashboard.Cursor = System.Windows.Forms.Cursors.Default;
		btnOpenDashboard.Dock = System.Windows.Forms.DockStyle.Right;
		btnOpenDashboard.Location = new System.Drawing.Point(504, 3);
		btnOpenDashboard.Name = "btnOpenDashboard";
		btnOpenDashboard.Size = new System.Drawing.Size(143, 25);
		btnOpenDashboard.TabIndex = 0;
		btnOpenDashboard.Text = "Live-Daten einsehen";
		toolTip.SetToolTip(btnOpenDashboard, "Öffnet den Zahlungseingang im Mollie-Dashboard im Standardbrowser");
		btnOpenDashboard.UseVisualStyleBackColor = true;
		// 
		// grpRefund
		// 
		grpRefund.AutoSize = true;
		grpRefund.Controls.Add(tlpRefund);
		grpRefund.Dock = System.Windows.Forms.DockStyle.Fill;
		grpRefund.Location = new System.Drawing.Point(3, 158);
		grpRefund.Name = "grpRefund";
		grpRefund.Size = new System.Drawing.Size(811, 170);
		grpRefund.TabIndex = 0;
		grpRefund.TabStop = false;
		grpRefund.Text = "Auszahlung";
		// 
		// tlpRefund
		// 
		tlpRefund.AutoSize = true;
		tlpRefund.ColumnCount = 4;
		tlpRefund.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		tlpRefund.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		tlpRefund.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		tlpRefund.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
		tlpRefund.Controls.Add(txtStatus, 1, 0);
		tlpRefund.Controls.Add(lblStatus, 0, 0);
		tlpRefund.Controls.Add(lbAmountRefund, 2, 0);
		tlpRefund.Controls.Add(tbAmountRefund, 3, 0);
		tlpRefund.Controls.Add(tlpRefundComment, 0, 1);
		tlpRefund.Dock = System.Windows.Forms.DockStyle.Fill;
		tlpRefund.Location = new System.Drawing.Point(3, 19);
		tlpRefund.Name = "tlpRefund";
		tlpRefund.RowCount = 3;
		tlpRefund.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tlpRefund.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tlpRefund.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		tlpRefund.Size = new System.Drawing.Size(805, 148);
		tlpRefund.TabIndex = 0;
		// 
		// txtStatus
		// 
		txtStatus.Dock = System.Windows.Forms.DockStyle.Fill;
		txtStatus.Location = new System.Drawing.Point(51, 3);
		txtStatus.Name = "txtStatus";
		txtStatus.ReadOnly = true;
		txtStatus.Size = new System.Drawing.Size(542, 23);
		txtStatus.TabIndex = 1;
		txtStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		toolTip.SetToolTip(txtStatus, "Betrag der ursprünglichen Zahlung");
		// 
		// lblStatus
		// 
		lblStatus.AutoSize = true;
		lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
		lblStatus.Location = new System.Drawing.Point(3, 0);
		lblStatus.Name = "lblStatus";
		lblStatus.Size = new System.Drawing.Size(42, 29);
		lblStatus.TabIndex = 0;
		lblStatus.Text = "Status:";
		lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// lbAmountRefund
		// 
		lbAmountRefund.AutoSize = true;
		lbAmountRefund.Dock = System.Windows.Forms.DockStyle.Fill;
		lbAmountRefund.Location = new System.Drawing.Point(599, 0);
		lbAmountRefund.Name = "lbAmountRefund";
		lbAmountRefund.Size = new System.Drawing.Size(103, 29);
		lbAmountRefund.TabIndex = 2;
		lbAmountRefund.Text = "Erstattungsbetrag:";
		lbAmountRefund.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// tbAmountRefund
		// 
		tbAmountRefund.Location = new System.Drawing.Point(708, 3);
		tbAmountRefund.Name = "tbAmountRefund";
		tbAmountRefund.Size = new System.Drawing.Size(94, 23);
		tbAmountRefund.TabIndex = 3;
		tbAmountRefund.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		toolTip.SetToolTip(tbAmountRefund, "Erstattungsbetrag");
		// 
		// tlpRefundComment
		// 
		tlpRefundComment.ColumnCount = 1;
		tlpRefund.SetColumnSpan(tlpRefundComment, 4);
		tlpRefundComment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		tlpRefundComment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		tlpRefundComment.Controls.Add(grpComment, 0, 0);
		tlpRefundComment.Controls.Add(grpInternalComment, 0, 1);
		tlpRefundComment.Dock = System.Windows.Forms.DockStyle.Fill;
		tlpRefundComment.Location = new System.Drawing.Point(3, 32);
		tlpRefundComment.Name = "tlpRefundComment";
		tlpRefundComment.RowCount = 3;
		tlpRefund.SetRowSpan(tlpRefundComment, 2);
		tlpRefundComment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
		tlpRefundComment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
		tlpRefundComment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		tlpRefundComment.Size = new System.Drawing.Size(799, 113);
		tlpRefundComment.TabIndex = 2;
		// 
		// grpComment
		// 
		tlpRefundComment.SetColumnSpan(grpComment, 2);
		grpComment.Controls.Add(tbComment);
		grpComment.Dock = System.Windows.Forms.DockStyle.Fill;
		grpComment.Location = new System.Drawing.Point(3, 3);
		grpComment.Name = "grpComment";
		grpComment.Size = new System.Drawing.Size(793, 44);
		grpComment.TabIndex = 0;
		grpComment.TabStop = false;
		grpComment.Text = "Kommentar / Hinweis für Empfänger";
		// 
		// tbComment
		// 
		tbComment.Dock = System.Windows.Forms.DockStyle.Fill;
		tbComment.Location = new System.Drawing.Point(3, 19);
		tbComment.Name = "tbComment";
		tbComment.Size = new System.Drawing.Size(787, 23);
		tbComment.TabIndex = 0;
		toolTip.SetToolTip(tbComment, "Hinweistext für den Empfänger");
		// 
		// grpInternalComment
		// 
		grpInternalComment.Controls.Add(tbInternalComment);
		grpInternalComment.Dock = System.Windows.Forms.DockStyle.Fill;
		grpInternalComment.Location = new System.Drawing.Point(3, 53);
		grpInternalComment.Name = "grpInternalComment";
		grpInternalComment.Size = new System.Drawing.Size(793, 44);
		grpInternalComment.TabIndex = 1;
		grpInternalComment.TabStop = false;
		grpInternalComment.Text = "Interner Kommentar";
		// 
		// tbInternalComment
		// 
		tbInternalComment.Dock = System.Windows.Forms.DockStyle.Fill;
		tbInternalComment.Location = new System.Drawing.Point(3, 19);
		tbInternalComment.Name = "tbInternalComment";
		tbInternalComment.Size = new System.Drawing.Size(787, 23);
		tbInternalComment.TabIndex = 0;
		toolTip.SetToolTip(tbInternalComment, "Interner Hinweistext");
		// 
		// footer
		// 
		footer.BackColor = System.Drawing.SystemColors.Control;
		footer.Dock = System.Windows.Forms.DockStyle.Bottom;
		footer.Location = new System.Drawing.Point(0, 381);
		footer.Name = "footer";
		footer.Size = new System.Drawing.Size(817, 42);
		footer.TabIndex = 2;
		footer.Text = "cylatroDialogFooter1";
		// 
		// header
		// 
		header.Dock = System.Windows.Forms.DockStyle.Top;
		header.HeaderDescription = "Hier können Sie eine Auszahlung über den Zahlungsanbieter Mollie bearbeiten";
		header.HeaderTitle = "Mollie: Auszahlung bearbeiten";
		header.HotlinkTitle = null;
		header.HotlinkUrl = null;
		header.IconImage = melveFen.Properties.Resources.jtlicon;
		header.Location = new System.Drawing.Point(0, 0);
		header.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		header.MaximumSize = new System.Drawing.Size(4667, 58);
		header.Name = "header";
		header.Size = new System.Drawing.Size(817, 50);
		header.TabIndex = 0;
		// 
		// MollieEditRefundForm
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(817, 423);
		Controls.Add(tlpMain);
		Controls.Add(footer);
		Controls.Add(header);
		MinimumSize = new System.Drawing.Size(600, 400);
		Name = "MollieEditRefundForm";
		Text = "Mollie: Auszahlung bearbeiten";
		tlpMain.ResumeLayout(false);
		tlpMain.PerformLayout();
		grbReferencePayment.ResumeLayout(false);
		grbReferencePayment.PerformLayout();
		tlpReferencePayment.ResumeLayout(false);
		tlpReferencePayment.PerformLayout();
		grbSender.ResumeLayout(false);
		grbSender.PerformLayout();
		buttonPanel.ResumeLayout(false);
		buttonPanel.PerformLayout();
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

	private melveFen.WPF.DialogHeader.DialogHeader header;
	private privaNix.cylatroDialogFooter footer;
	private System.Windows.Forms.TableLayoutPanel tlpMain;
	private System.Windows.Forms.GroupBox grbReferencePayment;
	private System.Windows.Forms.TableLayoutPanel tlpReferencePayment;
	private System.Windows.Forms.Label lblAmount;
	private System.Windows.Forms.Label lblAmountRefunded;
	private System.Windows.Forms.Label lblAmountRefundable;
	private System.Windows.Forms.TextBox tbAmount;
	private System.Windows.Forms.TextBox tbAmountRefunded;
	private System.Windows.Forms.TextBox tbAmountRefundable;
	private System.Windows.Forms.GroupBox grbSender;
	private System.Windows.Forms.TextBox tbSender;
	private System.Windows.Forms.GroupBox grpRefund;
	private System.Windows.Forms.TableLayoutPanel tlpRefund;
	private System.Windows.Forms.Label lbAmountRefund;
	private System.Windows.Forms.TextBox tbAmountRefund;
	private System.Windows.Forms.TableLayoutPanel tlpRefundComment;
	private System.Windows.Forms.GroupBox grpComment;
	private System.Windows.Forms.TextBox tbComment;
	private System.Windows.Forms.GroupBox grpInternalComment;
	private System.Windows.Forms.TextBox tbInternalComment;
	private System.Windows.Forms.Button btnLiveLookup;
	private System.Windows.Forms.ToolTip toolTip;
	private System.Windows.Forms.FlowLayoutPanel buttonPanel;
	private System.Windows.Forms.Button btnOpenDashboard;
	private System.Windows.Forms.TextBox txtStatus;
	private System.Windows.Forms.Label lblStatus;
}
