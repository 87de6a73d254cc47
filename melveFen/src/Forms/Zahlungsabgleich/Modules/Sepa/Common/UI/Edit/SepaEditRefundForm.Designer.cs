namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common.UI.Edit;

partial class SepaEditRefundForm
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
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SepaEditRefundForm));
        this.header = new melveFen.WPF.DialogHeader.DialogHeader();
        this.footer = new privaNix.cylatroDialogFooter();
        this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
        this.grpPayment = new System.Windows.Forms.GroupBox();
        this.tlpPayment = new System.Windows.Forms.TableLayoutPanel();
        this.gbRecipient = new System.Windows.Forms.GroupBox();
        this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        this.lbName = new System.Windows.Forms.Label();
        this.btnSelectRecipient = new System.Windows.Forms.Button();
        this.lbIBAN = new System.Windows.Forms.Label();
        this.tbIBAN = new System.Windows.Forms.TextBox();
        this.lbBIC = new System.Windows.Forms.Label();
        this.tbBIC = new System.Windows.Forms.TextBox();
        this.tbName = new System.Windows.Forms.TextBox();
        this.lblReceipt = new System.Windows.Forms.Label();
        this.tlpReceipt = new System.Windows.Forms.TableLayoutPanel();
        this.btnOpenReceipt = new System.Windows.Forms.Button();
        this.tbReceipt = new System.Windows.Forms.TextBox();
        this.tbDatum = new System.Windows.Forms.TextBox();
        this.lblDatum = new System.Windows.Forms.Label();
        this.grpInternalComment = new System.Windows.Forms.GroupBox();
        this.tbInternalComment = new System.Windows.Forms.TextBox();
        this.grpComment = new System.Windows.Forms.GroupBox();
        this.tbVerwendungszweck = new System.Windows.Forms.TextBox();
        this.txtStatus = new System.Windows.Forms.TextBox();
        this.lbDisplayStatus = new System.Windows.Forms.Label();
        this.lblAmount = new System.Windows.Forms.Label();
        this.tbAmount = new System.Windows.Forms.TextBox();
        this.grpReferencePayment = new System.Windows.Forms.GroupBox();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.tbReferenceDate = new System.Windows.Forms.TextBox();
        this.lblDate = new System.Windows.Forms.Label();
        this.tbReferenceTransactionId = new System.Windows.Forms.TextBox();
        this.lblTransactionId = new System.Windows.Forms.Label();
        this.tbRefundableAmount = new System.Windows.Forms.TextBox();
        this.lblRefundableAmount = new System.Windows.Forms.Label();
        this.gbReferenceComment = new System.Windows.Forms.GroupBox();
        this.tbReferenceComment = new System.Windows.Forms.TextBox();
        this.grpReferenceSubject = new System.Windows.Forms.GroupBox();
        this.tbReferenceSubject = new System.Windows.Forms.TextBox();
        this.lblReferenceAccount = new System.Windows.Forms.Label();
        this.lblReferenceAccountEx = new System.Windows.Forms.Label();
        this.lblReferenceName = new System.Windows.Forms.Label();
        this.lblReferenceAmount = new System.Windows.Forms.Label();
        this.tbReferenceAccount = new System.Windows.Forms.TextBox();
        this.tbReferenceAmount = new System.Windows.Forms.TextBox();
        this.tbReferenceName = new System.Windows.Forms.TextBox();
        this.tbReferenceAccountEx = new System.Windows.Forms.TextBox();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
        this.tlpMain.SuspendLayout();
        this.grpPayment.SuspendLayout();
        this.tlpPayment.SuspendLayout();
        this.gbRecipient.SuspendLayout();
        this.tableLayoutPanel2.SuspendLayout();
        this.tlpReceipt.SuspendLayout();
        this.grpInternalComment.SuspendLayout();
        this.grpComment.SuspendLayout();
        this.grpReferencePayment.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.gbReferenceComment.SuspendLayout();
        this.grpReferenceSubject.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
        this.SuspendLayout();
        // 
        // header
        // 
        this.header.Dock = System.Windows.Forms.DockStyle.Top;
        this.header.HeaderDescription = "Hier können Sie eine Auszahlung über der Zahlungsanbieter SEPA bearbeiten";
        this.header.HeaderTitle = "SepaEditRefundForm";
        this.header.HotlinkTitle = null;
        this.header.HotlinkUrl = null;
        this.header.IconImage = global::melveFen.Properties.Resources.jtlicon;
        this.header.Location = new System.Drawing.Point(0, 0);
        this.header.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
        this.header.MaximumSize = new System.Drawing.Size(5445, 67);
        this.header.Name = "header";
        this.header.Size = new System.Drawing.Size(954, 58);
        this.header.TabIndex = 0;
        // 
        // footer
        // 
        this.footer.BackColor = System.Drawing.SystemColors.Control;
        this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.footer.Location = new System.Drawing.Point(0, 623);
        this.footer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.footer.Name = "footer";
        this.footer.Size = new System.Drawing.Size(954, 48);
        this.footer.TabIndex = 2;
        this.footer.Text = "cylatroDialogFooter1";
        // 
        // tlpMain
        // 
        this.tlpMain.ColumnCount = 1;
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpMain.Controls.Add(this.grpPayment, 0, 1);
        this.tlpMain.Controls.Add(this.grpReferencePayment, 0, 0);
        this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpMain.Location = new System.Drawing.Point(0, 58);
        this.tlpMain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.tlpMain.Name = "tlpMain";
        this.tlpMain.RowCount = 3;
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.Size = new System.Drawing.Size(954, 565);
        this.tlpMain.TabIndex = 1;
        // 
        // grpPayment
        // 
        this.grpPayment.AutoSize = true;
        this.grpPayment.Controls.Add(this.tlpPayment);
        this.grpPayment.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grpPayment.Location = new System.Drawing.Point(3, 232);
        this.grpPayment.Name = "grpPayment";
        this.grpPayment.Size = new System.Drawing.Size(948, 319);
        this.grpPayment.TabIndex = 1;
        this.grpPayment.TabStop = false;
        this.grpPayment.Text = "Auszahlung";
        // 
        // tlpPayment
        // 
        this.tlpPayment.AutoSize = true;
        this.tlpPayment.ColumnCount = 6;
        this.tlpPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlpPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlpPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpPayment.Controls.Add(this.gbRecipient, 0, 2);
        this.tlpPayment.Controls.Add(this.lblReceipt, 0, 1);
        this.tlpPayment.Controls.Add(this.tlpReceipt, 1, 1);
        this.tlpPayment.Controls.Add(this.tbDatum, 3, 0);
        this.tlpPayment.Controls.Add(this.lblDatum, 2, 0);
        this.tlpPayment.Controls.Add(this.grpInternalComment, 0, 6);
        this.tlpPayment.Controls.Add(this.grpComment, 0, 5);
        this.tlpPayment.Controls.Add(this.txtStatus, 1, 0);
        this.tlpPayment.Controls.Add(this.lbDisplayStatus, 0, 0);
        this.tlpPayment.Controls.Add(this.lblAmount, 4, 1);
        this.tlpPayment.Controls.Add(this.tbAmount, 5, 1);
        this.tlpPayment.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpPayment.Location = new System.Drawing.Point(3, 19);
        this.tlpPayment.Name = "tlpPayment";
        this.tlpPayment.RowCount = 9;
        this.tlpPayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpPayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpPayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpPayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpPayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpPayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpPayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpPayment.Size = new System.Drawing.Size(942, 297);
        this.tlpPayment.TabIndex = 0;
        // 
        // gbRecipient
        // 
        this.gbRecipient.AutoSize = true;
        this.tlpPayment.SetColumnSpan(this.gbRecipient, 6);
        this.gbRecipient.Controls.Add(this.tableLayoutPanel2);
        this.gbRecipient.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbRecipient.Location = new System.Drawing.Point(3, 63);
        this.gbRecipient.Name = "gbRecipient";
        this.gbRecipient.Size = new System.Drawing.Size(936, 111);
        this.gbRecipient.TabIndex = 8;
        this.gbRecipient.TabStop = false;
        this.gbRecipient.Text = "Empfänger";
        // 
        // tableLayoutPanel2
        // 
        this.tableLayoutPanel2.AutoSize = true;
        this.tableLayoutPanel2.ColumnCount = 4;
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel2.Controls.Add(this.lbName, 0, 0);
        this.tableLayoutPanel2.Controls.Add(this.btnSelectRecipient, 3, 2);
        this.tableLayoutPanel2.Controls.Add(this.lbIBAN, 0, 1);
        this.tableLayoutPanel2.Controls.Add(this.tbIBAN, 1, 1);
        this.tableLayoutPanel2.Controls.Add(this.lbBIC, 2, 1);
        this.tableLayoutPanel2.Controls.Add(this.tbBIC, 3, 1);
        this.tableLayoutPanel2.Controls.Add(this.tbName, 1, 0);
        this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 19);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        this.tableLayoutPanel2.RowCount = 4;
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel2.Size = new System.Drawing.Size(930, 89);
        this.tableLayoutPanel2.TabIndex = 0;
        // 
        // lbName
        // 
        this.lbName.AutoSize = true;
        this.lbName.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lbName.Location = new System.Drawing.Point(3, 0);
        this.lbName.Name = "lbName";
        this.lbName.Size = new System.Drawing.Size(68, 29);
        this.lbName.TabIndex = 1;
        this.lbName.Text = "Empfänger:";
        this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // btnSelectRecipient
        // 
        this.btnSelectRecipient.AutoSize = true;
        this.btnSelectRecipient.Cursor = System.Windows.Forms.Cursors.Default;
        this.btnSelectRecipient.Dock = System.Windows.Forms.DockStyle.Right;
        this.btnSelectRecipient.Location = new System.Drawing.Point(784, 61);
        this.btnSelectRecipient.Name = "btnSelectRecipient";
        this.btnSelectRecipient.Size = new System.Drawing.Size(143, 25);
        this.btnSelectRecipient.TabIndex = 0;
        this.btnSelectRecipient.Text = "Empfänger wählen...";
        this.toolTip.SetToolTip(this.btnSelectRecipient, "Auswahl des Empfängers und der Bankverbindung");
        this.btnSelectRecipient.UseVisualStyleBackColor = true;
        // 
        // lbIBAN
        // 
        this.lbIBAN.AutoSize = true;
        this.lbIBAN.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lbIBAN.Location = new System.Drawing.Point(3, 29);
        this.lbIBAN.Name = "lbIBAN";
        this.lbIBAN.Size = new System.Drawing.Size(68, 29);
        this.lbIBAN.TabIndex = 3;
        this.lbIBAN.Text = "IBAN:";
        this.lbIBAN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbIBAN
        // 
        this.tbIBAN.Dock = System.Windows.Forms.DockStyle.Fill;
        this.errorProvider.SetIconPadding(this.tbIBAN, -20);
        this.tbIBAN.Location = new System.Drawing.Point(77, 32);
        this.tbIBAN.Name = "tbIBAN";
        this.tbIBAN.Size = new System.Drawing.Size(405, 23);
        this.tbIBAN.TabIndex = 4;
        this.tbIBAN.Validating += new System.ComponentModel.CancelEventHandler(this.tbIBAN_Validating);
        // 
        // lbBIC
        // 
        this.lbBIC.AutoSize = true;
        this.lbBIC.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lbBIC.Location = new System.Drawing.Point(488, 29);
        this.lbBIC.Name = "lbBIC";
        this.lbBIC.Size = new System.Drawing.Size(28, 29);
        this.lbBIC.TabIndex = 5;
        this.lbBIC.Text = "BIC:";
        this.lbBIC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.toolTip.SetToolTip(this.lbBIC, "BIC");
        // 
        // tbBIC
        // 
        this.tbBIC.Dock = System.Windows.Forms.DockStyle.Fill;
        this.errorProvider.SetIconPadding(this.tbBIC, -20);
        this.tbBIC.Location = new System.Drawing.Point(522, 32);
        this.tbBIC.Name = "tbBIC";
        this.tbBIC.Size = new System.Drawing.Size(405, 23);
        this.tbBIC.TabIndex = 6;
        this.toolTip.SetToolTip(this.tbBIC, "Kontonummer / IBAN");
        this.tbBIC.Validating += new System.ComponentModel.CancelEventHandler(this.tbBIC_Validating);
        // 
        // tbName
        // 
        this.tableLayoutPanel2.SetColumnSpan(this.tbName, 3);
        this.tbName.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbName.Location = new System.Drawing.Point(77, 3);
        this.tbName.Name = "tbName";
        this.tbName.Size = new System.Drawing.Size(850, 23);
        this.tbName.TabIndex = 2;
        this.toolTip.SetToolTip(this.tbName, "Name des Empfängers");
        // 
        // lblReceipt
        // 
        this.lblReceipt.AutoSize = true;
        this.lblReceipt.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblReceipt.Location = new System.Drawing.Point(3, 29);
        this.lblReceipt.Name = "lblReceipt";
        this.lblReceipt.Size = new System.Drawing.Size(54, 31);
        this.lblReceipt.TabIndex = 4;
        this.lblReceipt.Text = "Vorgang:";
        this.lblReceipt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tlpReceipt
        // 
        this.tlpReceipt.AutoSize = true;
        this.tlpReceipt.ColumnCount = 2;
        this.tlpPayment.SetColumnSpan(this.tlpReceipt, 3);
        this.tlpReceipt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpReceipt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpReceipt.Controls.Add(this.btnOpenReceipt, 1, 0);
        this.tlpReceipt.Controls.Add(this.tbReceipt, 0, 0);
        this.tlpReceipt.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpReceipt.Location = new System.Drawing.Point(60, 29);
        this.tlpReceipt.Margin = new System.Windows.Forms.Padding(0);
        this.tlpReceipt.Name = "tlpReceipt";
        this.tlpReceipt.RowCount = 1;
        this.tlpReceipt.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpReceipt.Size = new System.Drawing.Size(728, 31);
        this.tlpReceipt.TabIndex = 5;
        // 
        // btnOpenReceipt
        // 
        this.btnOpenReceipt.AutoSize = true;
        this.btnOpenReceipt.Cursor = System.Windows.Forms.Cursors.Default;
        this.btnOpenReceipt.Dock = System.Windows.Forms.DockStyle.Right;
        this.btnOpenReceipt.Location = new System.Drawing.Point(582, 3);
        this.btnOpenReceipt.Name = "btnOpenReceipt";
        this.btnOpenReceipt.Size = new System.Drawing.Size(143, 25);
        this.btnOpenReceipt.TabIndex = 1;
        this.btnOpenReceipt.Text = "Vorgang öffnen...";
        this.toolTip.SetToolTip(this.btnOpenReceipt, "Anzeige des verknüpften Vorgangs.");
        this.btnOpenReceipt.UseVisualStyleBackColor = true;
        // 
        // tbReceipt
        // 
        this.tbReceipt.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbReceipt.Location = new System.Drawing.Point(3, 3);
        this.tbReceipt.Name = "tbReceipt";
        this.tbReceipt.ReadOnly = true;
        this.tbReceipt.Size = new System.Drawing.Size(573, 23);
        this.tbReceipt.TabIndex = 0;
        this.toolTip.SetToolTip(this.tbReceipt, "Der mit der Auszahlung verknüpfte Vorgang.");
        // 
        // tbDatum
        // 
        this.tbDatum.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbDatum.Location = new System.Drawing.Point(843, 3);
        this.tbDatum.Name = "tbDatum";
        this.tbDatum.ReadOnly = true;
        this.tbDatum.Size = new System.Drawing.Size(96, 23);
        this.tbDatum.TabIndex = 3;
        this.tbDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.toolTip.SetToolTip(this.tbDatum, "Auszahlungsbetrag");
        // 
        // lblDatum
        // 
        this.lblDatum.AutoSize = true;
        this.lblDatum.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblDatum.Location = new System.Drawing.Point(791, 0);
        this.lblDatum.Name = "lblDatum";
        this.lblDatum.Size = new System.Drawing.Size(46, 29);
        this.lblDatum.TabIndex = 2;
        this.lblDatum.Text = "Datum:";
        this.lblDatum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // grpInternalComment
        // 
        this.tlpPayment.SetColumnSpan(this.grpInternalComment, 6);
        this.grpInternalComment.Controls.Add(this.tbInternalComment);
        this.grpInternalComment.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grpInternalComment.Location = new System.Drawing.Point(3, 230);
        this.grpInternalComment.Name = "grpInternalComment";
        this.grpInternalComment.Size = new System.Drawing.Size(936, 44);
        this.grpInternalComment.TabIndex = 10;
        this.grpInternalComment.TabStop = false;
        this.grpInternalComment.Text = "Interner Kommentar";
        // 
        // tbInternalComment
        // 
        this.tbInternalComment.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbInternalComment.Location = new System.Drawing.Point(3, 19);
        this.tbInternalComment.Name = "tbInternalComment";
        this.tbInternalComment.Size = new System.Drawing.Size(930, 23);
        this.tbInternalComment.TabIndex = 0;
        this.toolTip.SetToolTip(this.tbInternalComment, "Interner Kommentar");
        // 
        // grpComment
        // 
        this.tlpPayment.SetColumnSpan(this.grpComment, 6);
        this.grpComment.Controls.Add(this.tbVerwendungszweck);
        this.grpComment.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grpComment.Location = new System.Drawing.Point(3, 180);
        this.grpComment.Name = "grpComment";
        this.grpComment.Size = new System.Drawing.Size(936, 44);
        this.grpComment.TabIndex = 9;
        this.grpComment.TabStop = false;
        this.grpComment.Text = "Verwendungszweck";
        // 
        // tbVerwendungszweck
        // 
        this.tbVerwendungszweck.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbVerwendungszweck.Location = new System.Drawing.Point(3, 19);
        this.tbVerwendungszweck.Name = "tbVerwendungszweck";
        this.tbVerwendungszweck.Size = new System.Drawing.Size(930, 23);
        this.tbVerwendungszweck.TabIndex = 0;
        this.toolTip.SetToolTip(this.tbVerwendungszweck, "Verwendungszweck der Überweisung");
        // 
        // txtStatus
        // 
        this.tlpPayment.SetColumnSpan(this.txtStatus, 3);
        this.txtStatus.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtStatus.Location = new System.Drawing.Point(63, 3);
        this.txtStatus.Name = "txtStatus";
        this.txtStatus.ReadOnly = true;
        this.txtStatus.Size = new System.Drawing.Size(722, 23);
        this.txtStatus.TabIndex = 1;
        // 
        // lbDisplayStatus
        // 
        this.lbDisplayStatus.AutoSize = true;
        this.lbDisplayStatus.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lbDisplayStatus.Location = new System.Drawing.Point(3, 0);
        this.lbDisplayStatus.Name = "lbDisplayStatus";
        this.lbDisplayStatus.Size = new System.Drawing.Size(54, 29);
        this.lbDisplayStatus.TabIndex = 0;
        this.lbDisplayStatus.Text = "Status: ";
        this.lbDisplayStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblAmount
        // 
        this.lblAmount.AutoSize = true;
        this.lblAmount.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblAmount.Location = new System.Drawing.Point(791, 29);
        this.lblAmount.Name = "lblAmount";
        this.lblAmount.Size = new System.Drawing.Size(46, 31);
        this.lblAmount.TabIndex = 6;
        this.lblAmount.Text = "Betrag:";
        this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbAmount
        // 
        this.tbAmount.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbAmount.Location = new System.Drawing.Point(843, 32);
        this.tbAmount.Name = "tbAmount";
        this.tbAmount.ReadOnly = true;
        this.tbAmount.Size = new System.Drawing.Size(96, 23);
        this.tbAmount.TabIndex = 7;
        this.tbAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.toolTip.SetToolTip(this.tbAmount, "Auszahlungsbetrag");
        // 
        // grpReferencePayment
        // 
        this.grpReferencePayment.AutoSize = true;
        this.grpReferencePayment.Controls.Add(this.tableLayoutPanel1);
        this.grpReferencePayment.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grpReferencePayment.Location = new System.Drawing.Point(4, 3);
        this.grpReferencePayment.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.grpReferencePayment.Name = "grpReferencePayment";
        this.grpReferencePayment.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.grpReferencePayment.Size = new System.Drawing.Size(946, 223);
        this.grpReferencePayment.TabIndex = 0;
        this.grpReferencePayment.TabStop = false;
        this.grpReferencePayment.Text = "Referenz: Zahlungseingang";
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.AutoSize = true;
        this.tableLayoutPanel1.ColumnCount = 6;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.Controls.Add(this.tbReferenceDate, 5, 0);
        this.tableLayoutPanel1.Controls.Add(this.lblDate, 4, 0);
        this.tableLayoutPanel1.Controls.Add(this.tbReferenceTransactionId, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.lblTransactionId, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.tbRefundableAmount, 5, 2);
        this.tableLayoutPanel1.Controls.Add(this.lblRefundableAmount, 4, 2);
        this.tableLayoutPanel1.Controls.Add(this.gbReferenceComment, 0, 5);
        this.tableLayoutPanel1.Controls.Add(this.grpReferenceSubject, 0, 4);
        this.tableLayoutPanel1.Controls.Add(this.lblReferenceAccount, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.lblReferenceAccountEx, 2, 2);
        this.tableLayoutPanel1.Controls.Add(this.lblReferenceName, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.lblReferenceAmount, 4, 1);
        this.tableLayoutPanel1.Controls.Add(this.tbReferenceAccount, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.tbReferenceAmount, 5, 1);
        this.tableLayoutPanel1.Controls.Add(this.tbReferenceName, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.tbReferenceAccountEx, 3, 2);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 19);
        this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 7;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(938, 201);
        this.tableLayoutPanel1.TabIndex = 0;
        // 
        // tbReferenceDate
        // 
        this.tbReferenceDate.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbReferenceDate.Location = new System.Drawing.Point(817, 3);
        this.tbReferenceDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.tbReferenceDate.Name = "tbReferenceDate";
        this.tbReferenceDate.ReadOnly = true;
        this.tbReferenceDate.Size = new System.Drawing.Size(117, 23);
        this.tbReferenceDate.TabIndex = 3;
        this.tbReferenceDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.toolTip.SetToolTip(this.tbReferenceDate, "Betrag des Referenz-Zahlungseingangs");
        // 
        // lblDate
        // 
        this.lblDate.AutoSize = true;
        this.lblDate.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblDate.Location = new System.Drawing.Point(702, 0);
        this.lblDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.lblDate.Name = "lblDate";
        this.lblDate.Size = new System.Drawing.Size(107, 29);
        this.lblDate.TabIndex = 2;
        this.lblDate.Text = "Datum:";
        this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbReferenceTransactionId
        // 
        this.tbReferenceTransactionId.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbReferenceTransactionId.Location = new System.Drawing.Point(102, 3);
        this.tbReferenceTransactionId.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.tbReferenceTransactionId.Name = "tbReferenceTransactionId";
        this.tbReferenceTransactionId.ReadOnly = true;
        this.tbReferenceTransactionId.Size = new System.Drawing.Size(251, 23);
        this.tbReferenceTransactionId.TabIndex = 1;
        this.toolTip.SetToolTip(this.tbReferenceTransactionId, "Sender des Referenz-Zahlungseingangs");
        // 
        // lblTransactionId
        // 
        this.lblTransactionId.AutoSize = true;
        this.lblTransactionId.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblTransactionId.Location = new System.Drawing.Point(4, 0);
        this.lblTransactionId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.lblTransactionId.Name = "lblTransactionId";
        this.lblTransactionId.Size = new System.Drawing.Size(90, 29);
        this.lblTransactionId.TabIndex = 0;
        this.lblTransactionId.Text = "Transaktions-Id:";
        this.lblTransactionId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbRefundableAmount
        // 
        this.tbRefundableAmount.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbRefundableAmount.Location = new System.Drawing.Point(817, 61);
        this.tbRefundableAmount.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.tbRefundableAmount.Name = "tbRefundableAmount";
        this.tbRefundableAmount.ReadOnly = true;
        this.tbRefundableAmount.Size = new System.Drawing.Size(117, 23);
        this.tbRefundableAmount.TabIndex = 13;
        this.tbRefundableAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.toolTip.SetToolTip(this.tbRefundableAmount, "Betrag der Referenz-Zahlungseingangs der noch nicht über CYLATRO-Wawi erstattet wurde.");
        // 
        // lblRefundableAmount
        // 
        this.lblRefundableAmount.AutoSize = true;
        this.lblRefundableAmount.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblRefundableAmount.Location = new System.Drawing.Point(702, 58);
        this.lblRefundableAmount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.lblRefundableAmount.Name = "lblRefundableAmount";
        this.lblRefundableAmount.Size = new System.Drawing.Size(107, 29);
        this.lblRefundableAmount.TabIndex = 12;
        this.lblRefundableAmount.Text = "Erstattbarer Betrag:";
        this.lblRefundableAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // gbReferenceComment
        // 
        this.tableLayoutPanel1.SetColumnSpan(this.gbReferenceComment, 6);
        this.gbReferenceComment.Controls.Add(this.tbReferenceComment);
        this.gbReferenceComment.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbReferenceComment.Location = new System.Drawing.Point(4, 147);
        this.gbReferenceComment.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.gbReferenceComment.Name = "gbReferenceComment";
        this.gbReferenceComment.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.gbReferenceComment.Size = new System.Drawing.Size(930, 51);
        this.gbReferenceComment.TabIndex = 15;
        this.gbReferenceComment.TabStop = false;
        this.gbReferenceComment.Text = "Interner Kommentar";
        this.toolTip.SetToolTip(this.gbReferenceComment, "Internet Kommentar des Referenz-Zahlungseingangs");
        // 
        // tbReferenceComment
        // 
        this.tbReferenceComment.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbReferenceComment.Location = new System.Drawing.Point(4, 19);
        this.tbReferenceComment.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.tbReferenceComment.Name = "tbReferenceComment";
        this.tbReferenceComment.ReadOnly = true;
        this.tbReferenceComment.Size = new System.Drawing.Size(922, 23);
        this.tbReferenceComment.TabIndex = 0;
        // 
        // grpReferenceSubject
        // 
        this.tableLayoutPanel1.SetColumnSpan(this.grpReferenceSubject, 6);
        this.grpReferenceSubject.Controls.Add(this.tbReferenceSubject);
        this.grpReferenceSubject.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grpReferenceSubject.Location = new System.Drawing.Point(4, 90);
        this.grpReferenceSubject.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.grpReferenceSubject.Name = "grpReferenceSubject";
        this.grpReferenceSubject.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.grpReferenceSubject.Size = new System.Drawing.Size(930, 51);
        this.grpReferenceSubject.TabIndex = 14;
        this.grpReferenceSubject.TabStop = false;
        this.grpReferenceSubject.Text = "Verwendungszweck";
        // 
        // tbReferenceSubject
        // 
        this.tbReferenceSubject.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbReferenceSubject.Location = new System.Drawing.Point(4, 19);
        this.tbReferenceSubject.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.tbReferenceSubject.Name = "tbReferenceSubject";
        this.tbReferenceSubject.ReadOnly = true;
        this.tbReferenceSubject.Size = new System.Drawing.Size(922, 23);
        this.tbReferenceSubject.TabIndex = 0;
        this.toolTip.SetToolTip(this.tbReferenceSubject, "Verwendungszweck des Referenz-Zahlungseingangs");
        // 
        // lblReferenceAccount
        // 
        this.lblReferenceAccount.AutoSize = true;
        this.lblReferenceAccount.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblReferenceAccount.Location = new System.Drawing.Point(4, 58);
        this.lblReferenceAccount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.lblReferenceAccount.Name = "lblReferenceAccount";
        this.lblReferenceAccount.Size = new System.Drawing.Size(90, 29);
        this.lblReferenceAccount.TabIndex = 8;
        this.lblReferenceAccount.Text = "Konto:";
        this.lblReferenceAccount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblReferenceAccountEx
        // 
        this.lblReferenceAccountEx.AutoSize = true;
        this.lblReferenceAccountEx.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblReferenceAccountEx.Location = new System.Drawing.Point(361, 58);
        this.lblReferenceAccountEx.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.lblReferenceAccountEx.Name = "lblReferenceAccountEx";
        this.lblReferenceAccountEx.Size = new System.Drawing.Size(74, 29);
        this.lblReferenceAccountEx.TabIndex = 10;
        this.lblReferenceAccountEx.Text = "Kontozusatz:";
        this.lblReferenceAccountEx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblReferenceName
        // 
        this.lblReferenceName.AutoSize = true;
        this.lblReferenceName.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblReferenceName.Location = new System.Drawing.Point(4, 29);
        this.lblReferenceName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.lblReferenceName.Name = "lblReferenceName";
        this.lblReferenceName.Size = new System.Drawing.Size(90, 29);
        this.lblReferenceName.TabIndex = 4;
        this.lblReferenceName.Text = "Sender:";
        this.lblReferenceName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblReferenceAmount
        // 
        this.lblReferenceAmount.AutoSize = true;
        this.lblReferenceAmount.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblReferenceAmount.Location = new System.Drawing.Point(702, 29);
        this.lblReferenceAmount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.lblReferenceAmount.Name = "lblReferenceAmount";
        this.lblReferenceAmount.Size = new System.Drawing.Size(107, 29);
        this.lblReferenceAmount.TabIndex = 6;
        this.lblReferenceAmount.Text = "Betrag:";
        this.lblReferenceAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbReferenceAccount
        // 
        this.tbReferenceAccount.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbReferenceAccount.Location = new System.Drawing.Point(102, 61);
        this.tbReferenceAccount.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.tbReferenceAccount.Name = "tbReferenceAccount";
        this.tbReferenceAccount.ReadOnly = true;
        this.tbReferenceAccount.Size = new System.Drawing.Size(251, 23);
        this.tbReferenceAccount.TabIndex = 9;
        this.toolTip.SetToolTip(this.tbReferenceAccount, "Konto des Referenz-Zahlungseingangs");
        // 
        // tbReferenceAmount
        // 
        this.tbReferenceAmount.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbReferenceAmount.Location = new System.Drawing.Point(817, 32);
        this.tbReferenceAmount.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.tbReferenceAmount.Name = "tbReferenceAmount";
        this.tbReferenceAmount.ReadOnly = true;
        this.tbReferenceAmount.Size = new System.Drawing.Size(117, 23);
        this.tbReferenceAmount.TabIndex = 7;
        this.tbReferenceAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.toolTip.SetToolTip(this.tbReferenceAmount, "Betrag des Referenz-Zahlungseingangs");
        // 
        // tbReferenceName
        // 
        this.tableLayoutPanel1.SetColumnSpan(this.tbReferenceName, 3);
        this.tbReferenceName.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbReferenceName.Location = new System.Drawing.Point(102, 32);
        this.tbReferenceName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.tbReferenceName.Name = "tbReferenceName";
        this.tbReferenceName.ReadOnly = true;
        this.tbReferenceName.Size = new System.Drawing.Size(592, 23);
        this.tbReferenceName.TabIndex = 5;
        this.toolTip.SetToolTip(this.tbReferenceName, "Sender des Referenz-Zahlungseingangs");
        // 
        // tbReferenceAccountEx
        // 
        this.tbReferenceAccountEx.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbReferenceAccountEx.Location = new System.Drawing.Point(443, 61);
        this.tbReferenceAccountEx.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.tbReferenceAccountEx.Name = "tbReferenceAccountEx";
        this.tbReferenceAccountEx.ReadOnly = true;
        this.tbReferenceAccountEx.Size = new System.Drawing.Size(251, 23);
        this.tbReferenceAccountEx.TabIndex = 11;
        this.toolTip.SetToolTip(this.tbReferenceAccountEx, "Kontozusatz des Referenz-Zahlungseingangs");
        // 
        // errorProvider
        // 
        this.errorProvider.ContainerControl = this;
        // 
        // SepaEditRefundForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(954, 671);
        this.Controls.Add(this.tlpMain);
        this.Controls.Add(this.footer);
        this.Controls.Add(this.header);
        this.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
        this.Name = "SepaEditRefundForm";
        this.Text = "SepaEditRefundForm";
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        this.grpPayment.ResumeLayout(false);
        this.grpPayment.PerformLayout();
        this.tlpPayment.ResumeLayout(false);
        this.tlpPayment.PerformLayout();
        this.gbRecipient.ResumeLayout(false);
        this.gbRecipient.PerformLayout();
        this.tableLayoutPanel2.ResumeLayout(false);
        this.tableLayoutPanel2.PerformLayout();
        this.tlpReceipt.ResumeLayout(false);
        this.tlpReceipt.PerformLayout();
        this.grpInternalComment.ResumeLayout(false);
        this.grpInternalComment.PerformLayout();
        this.grpComment.ResumeLayout(false);
        this.grpComment.PerformLayout();
        this.grpReferencePayment.ResumeLayout(false);
        this.grpReferencePayment.PerformLayout();
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.gbReferenceComment.ResumeLayout(false);
        this.gbReferenceComment.PerformLayout();
        this.grpReferenceSubject.ResumeLayout(false);
        this.grpReferenceSubject.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion

    private melveFen.WPF.DialogHeader.DialogHeader header;
    private privaNix.cylatroDialogFooter footer;
    private System.Windows.Forms.TableLayoutPanel tlpMain;
    private System.Windows.Forms.GroupBox grpReferencePayment;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.GroupBox gbReferenceComment;
    private System.Windows.Forms.TextBox tbReferenceComment;
    private System.Windows.Forms.GroupBox grpReferenceSubject;
    private System.Windows.Forms.TextBox tbReferenceSubject;
    private System.Windows.Forms.Label lblReferenceAccount;
    private System.Windows.Forms.Label lblReferenceAccountEx;
    private System.Windows.Forms.Label lblReferenceName;
    private System.Windows.Forms.Label lblReferenceAmount;
    private System.Windows.Forms.TextBox tbReferenceAccount;
    private System.Windows.Forms.TextBox tbReferenceAmount;
    private System.Windows.Forms.TextBox tbReferenceName;
    private System.Windows.Forms.TextBox tbReferenceAccountEx;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.GroupBox grpPayment;
    private System.Windows.Forms.TableLayoutPanel tlpPayment;
    private System.Windows.Forms.GroupBox gbRecipient;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.Label lbName;
    private System.Windows.Forms.Button btnSelectRecipient;
    private System.Windows.Forms.Label lbIBAN;
    private System.Windows.Forms.TextBox tbIBAN;
    private System.Windows.Forms.Label lbBIC;
    private System.Windows.Forms.TextBox tbBIC;
    private System.Windows.Forms.TextBox tbName;
    private System.Windows.Forms.Label lblReceipt;
    private System.Windows.Forms.TableLayoutPanel tlpReceipt;
    private System.Windows.Forms.Button btnOpenReceipt;
    private System.Windows.Forms.TextBox tbReceipt;
    private System.Windows.Forms.TextBox tbDatum;
    private System.Windows.Forms.Label lblDatum;
    private System.Windows.Forms.GroupBox grpInternalComment;
    private System.Windows.Forms.TextBox tbInternalComment;
    private System.Windows.Forms.GroupBox grpComment;
    private System.Windows.Forms.TextBox tbVerwendungszweck;
    private System.Windows.Forms.TextBox txtStatus;
    private System.Windows.Forms.Label lbDisplayStatus;
    private System.Windows.Forms.Label lblAmount;
    private System.Windows.Forms.TextBox tbAmount;
    private System.Windows.Forms.Label lblRefundableAmount;
    private System.Windows.Forms.TextBox tbRefundableAmount;
    private System.Windows.Forms.ErrorProvider errorProvider;
    private System.Windows.Forms.TextBox tbReferenceDate;
    private System.Windows.Forms.Label lblDate;
    private System.Windows.Forms.TextBox tbReferenceTransactionId;
    private System.Windows.Forms.Label lblTransactionId;
}
