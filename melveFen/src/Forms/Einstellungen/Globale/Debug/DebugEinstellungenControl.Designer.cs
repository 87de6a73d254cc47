namespace melveFen.Forms.Einstellungen.Globale.Debug
{
    partial class DebugEinstellungenControl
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
            this.components = new System.ComponentModel.Container();
            this.ToolTipProvider = new System.Windows.Forms.ToolTip(this.components);
            this.cbWebshopLogdateienErstellen = new System.Windows.Forms.CheckBox();
            this.DarstellungTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.gbUsageStatistics = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnConfigUsageStatistics = new System.Windows.Forms.Button();
            this.gbLogbücher = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLogWawi = new System.Windows.Forms.Label();
            this.lblLogEbay = new System.Windows.Forms.Label();
            this.lblLogAmazon = new System.Windows.Forms.Label();
            this.cmbIntervalWawi = new System.Windows.Forms.ComboBox();
            this.cmbIntervalEazyAuction = new System.Windows.Forms.ComboBox();
            this.cmbIntervalAmazon = new System.Windows.Forms.ComboBox();
            this.lblSizeWawi = new System.Windows.Forms.Label();
            this.lblSizeEazyAuction = new System.Windows.Forms.Label();
            this.lblSizeAmazon = new System.Windows.Forms.Label();
            this.lblLogWorkflow = new System.Windows.Forms.Label();
            this.cmbIntervalWorkflow = new System.Windows.Forms.ComboBox();
            this.lblSizeWorkflow = new System.Windows.Forms.Label();
            this.lblLogAuftragshistorie = new System.Windows.Forms.Label();
            this.lblSizeAuftragshistorie = new System.Windows.Forms.Label();
            this.cmbIntervalAuftragshistorie = new System.Windows.Forms.ComboBox();
            this.cbAuftragsabschluss = new System.Windows.Forms.CheckBox();
            this.lblDraderio = new System.Windows.Forms.Label();
            this.cmbIntervalCYLATRODraderio = new System.Windows.Forms.ComboBox();
            this.lblSizeCylatroDraderioLogs = new System.Windows.Forms.Label();
            this.lblRestApi = new System.Windows.Forms.Label();
            this.cmbIntervalRestApiLogs = new System.Windows.Forms.ComboBox();
            this.lblSizeRestApiLogs = new System.Windows.Forms.Label();
            this.gbLogDatei = new System.Windows.Forms.GroupBox();
            this.tlpLogDatei = new System.Windows.Forms.TableLayoutPanel();
            this.lblWebshopLogdateienErstellen = new System.Windows.Forms.Label();
            this.lblHinweis = new System.Windows.Forms.Label();
            this.fcWebshopLogdateienErstellen = new privaNix.SelectFolderControl();
            this.cbShopLogDateienBeibehalten = new System.Windows.Forms.CheckBox();
            this.gbWorkflows = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbWorkflowsDeaktivieren = new System.Windows.Forms.CheckBox();
            this.gbErrorLogs = new System.Windows.Forms.GroupBox();
            this.tlpErrorLogs = new System.Windows.Forms.TableLayoutPanel();
            this.cbAutoUploadErrorLogs = new System.Windows.Forms.CheckBox();
            this.gbAuftragshistorie = new System.Windows.Forms.GroupBox();
            this.tlpAuftragshistorie = new System.Windows.Forms.TableLayoutPanel();
            this.cbAuftragshistorie = new System.Windows.Forms.CheckBox();
            this.saveLogdateiDialog = new System.Windows.Forms.SaveFileDialog();
            this.DarstellungTableLayout.SuspendLayout();
            this.gbUsageStatistics.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbLogbücher.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbLogDatei.SuspendLayout();
            this.tlpLogDatei.SuspendLayout();
            this.gbWorkflows.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbErrorLogs.SuspendLayout();
            this.tlpErrorLogs.SuspendLayout();
            this.gbAuftragshistorie.SuspendLayout();
            this.tlpAuftragshistorie.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolTipProvider
            // 
            this.ToolTipProvider.AutoPopDelay = 5000;
            this.ToolTipProvider.InitialDelay = 200;
            this.ToolTipProvider.ReshowDelay = 100;
            this.ToolTipProvider.ShowAlways = true;
            // 
            // cbWebshopLogdateienErstellen
            // 
            this.cbWebshopLogdateienErstellen.AutoSize = true;
            this.cbWebshopLogdateienErstellen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbWebshopLogdateienErstellen.Location = new System.Drawing.Point(3, 3);
            this.cbWebshopLogdateienErstellen.Name = "cbWebshopLogdateienErstellen";
            this.cbWebshopLogdateienErstellen.Size = new System.Drawing.Size(445, 17);
            this.cbWebshopLogdateienErstellen.TabIndex = 0;
            this.cbWebshopLogdateienErstellen.Text = "Online-Shop-Abgleich Logdateien aktivieren";
            this.ToolTipProvider.SetToolTip(this.cbWebshopLogdateienErstellen, "Wenn das Häkchen gesetzt ist, werden die\r\nbeim Onlineshop-Abgleich übertragenen Dateien im unten\r\nangegebenen Verzeichnis gespeichert (CYLATRO-Shop).");
            this.cbWebshopLogdateienErstellen.UseVisualStyleBackColor = true;
            // 
            // DarstellungTableLayout
            // 
            this.DarstellungTableLayout.ColumnCount = 2;
            this.DarstellungTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.DarstellungTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.DarstellungTableLayout.Controls.Add(this.gbUsageStatistics, 1, 2);
            this.DarstellungTableLayout.Controls.Add(this.gbLogbücher, 1, 0);
            this.DarstellungTableLayout.Controls.Add(this.gbLogDatei, 0, 0);
            this.DarstellungTableLayout.Controls.Add(this.gbWorkflows, 0, 1);
            this.DarstellungTableLayout.Controls.Add(this.gbErrorLogs, 1, 1);
            this.DarstellungTableLayout.Controls.Add(this.gbAuftragshistorie, 0, 2);
            this.DarstellungTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DarstellungTableLayout.Location = new System.Drawing.Point(0, 0);
            this.DarstellungTableLayout.Name = "DarstellungTableLayout";
            this.DarstellungTableLayout.RowCount = 4;
            this.DarstellungTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DarstellungTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DarstellungTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DarstellungTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.DarstellungTableLayout.Size = new System.Drawing.Size(927, 599);
            this.DarstellungTableLayout.TabIndex = 3;
            // 
            // gbUsageStatistics
            // 
            this.gbUsageStatistics.AutoSize = true;
            this.gbUsageStatistics.Controls.Add(this.tableLayoutPanel3);
            this.gbUsageStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUsageStatistics.Location = new System.Drawing.Point(466, 274);
            this.gbUsageStatistics.Name = "gbUsageStatistics";
            this.gbUsageStatistics.Size = new System.Drawing.Size(458, 50);
            this.gbUsageStatistics.TabIndex = 15;
            this.gbUsageStatistics.TabStop = false;
            this.gbUsageStatistics.Text = "Nutzungsstatistiken";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.btnConfigUsageStatistics, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(452, 31);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // btnConfigUsageStatistics
            // 
            this.btnConfigUsageStatistics.AutoSize = true;
            this.btnConfigUsageStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnConfigUsageStatistics.Location = new System.Drawing.Point(2, 2);
            this.btnConfigUsageStatistics.Margin = new System.Windows.Forms.Padding(2);
            this.btnConfigUsageStatistics.Name = "btnConfigUsageStatistics";
            this.btnConfigUsageStatistics.Size = new System.Drawing.Size(222, 27);
            this.btnConfigUsageStatistics.TabIndex = 3;
            this.btnConfigUsageStatistics.Text = "Zustimmung anzeigen";
            this.btnConfigUsageStatistics.UseVisualStyleBackColor = true;
            // 
            // gbLogbücher
            // 
            this.gbLogbücher.AutoSize = true;
            this.gbLogbücher.Controls.Add(this.tableLayoutPanel2);
            this.gbLogbücher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLogbücher.Location = new System.Drawing.Point(466, 3);
            this.gbLogbücher.Name = "gbLogbücher";
            this.gbLogbücher.Size = new System.Drawing.Size(458, 217);
            this.gbLogbücher.TabIndex = 12;
            this.gbLogbücher.TabStop = false;
            this.gbLogbücher.Text = "Logbücher automatisch löschen";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.lblLogWawi, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblLogEbay, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblLogAmazon, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.cmbIntervalWawi, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmbIntervalEazyAuction, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.cmbIntervalAmazon, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblSizeWawi, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblSizeEazyAuction, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblSizeAmazon, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblLogWorkflow, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.cmbIntervalWorkflow, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblSizeWorkflow, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblLogAuftragshistorie, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblSizeAuftragshistorie, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.cmbIntervalAuftragshistorie, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.cbAuftragsabschluss, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.lblDraderio, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.cmbIntervalCYLATRODraderio, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.lblSizeCylatroDraderioLogs, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.lblRestApi, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.cmbIntervalRestApiLogs, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.lblSizeRestApiLogs, 2, 6);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 9;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(452, 198);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lblLogWawi
            // 
            this.lblLogWawi.AutoSize = true;
            this.lblLogWawi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLogWawi.Location = new System.Drawing.Point(3, 0);
            this.lblLogWawi.Name = "lblLogWawi";
            this.lblLogWawi.Size = new System.Drawing.Size(82, 27);
            this.lblLogWawi.TabIndex = 0;
            this.lblLogWawi.Text = "CYLATRO-Wawi:";
            this.lblLogWawi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLogEbay
            // 
            this.lblLogEbay.AutoSize = true;
            this.lblLogEbay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLogEbay.Location = new System.Drawing.Point(3, 27);
            this.lblLogEbay.Name = "lblLogEbay";
            this.lblLogEbay.Size = new System.Drawing.Size(82, 27);
            this.lblLogEbay.TabIndex = 1;
            this.lblLogEbay.Text = "eBay:";
            this.lblLogEbay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLogAmazon
            // 
            this.lblLogAmazon.AutoSize = true;
            this.lblLogAmazon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLogAmazon.Location = new System.Drawing.Point(3, 54);
            this.lblLogAmazon.Name = "lblLogAmazon";
            this.lblLogAmazon.Size = new System.Drawing.Size(82, 27);
            this.lblLogAmazon.TabIndex = 2;
            this.lblLogAmazon.Text = "Amazon:";
            this.lblLogAmazon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbIntervalWawi
            // 
            this.cmbIntervalWawi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIntervalWawi.FormattingEnabled = true;
            this.cmbIntervalWawi.Location = new System.Drawing.Point(91, 3);
            this.cmbIntervalWawi.Name = "cmbIntervalWawi";
            this.cmbIntervalWawi.Size = new System.Drawing.Size(121, 21);
            this.cmbIntervalWawi.TabIndex = 3;
            // 
            // cmbIntervalEazyAuction
            // 
            this.cmbIntervalEazyAuction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIntervalEazyAuction.FormattingEnabled = true;
            this.cmbIntervalEazyAuction.Location = new System.Drawing.Point(91, 30);
            this.cmbIntervalEazyAuction.Name = "cmbIntervalEazyAuction";
            this.cmbIntervalEazyAuction.Size = new System.Drawing.Size(121, 21);
            this.cmbIntervalEazyAuction.TabIndex = 4;
            // 
            // cmbIntervalAmazon
            // 
            this.cmbIntervalAmazon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIntervalAmazon.FormattingEnabled = true;
            this.cmbIntervalAmazon.Location = new System.Drawing.Point(91, 57);
            this.cmbIntervalAmazon.Name = "cmbIntervalAmazon";
            this.cmbIntervalAmazon.Size = new System.Drawing.Size(121, 21);
            this.cmbIntervalAmazon.TabIndex = 5;
            // 
            // lblSizeWawi
            // 
            this.lblSizeWawi.AutoSize = true;
            this.lblSizeWawi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSizeWawi.Location = new System.Drawing.Point(218, 0);
            this.lblSizeWawi.Name = "lblSizeWawi";
            this.lblSizeWawi.Size = new System.Drawing.Size(231, 27);
            this.lblSizeWawi.TabIndex = 6;
            this.lblSizeWawi.Text = "-";
            this.lblSizeWawi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSizeEazyAuction
            // 
            this.lblSizeEazyAuction.AutoSize = true;
            this.lblSizeEazyAuction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSizeEazyAuction.Location = new System.Drawing.Point(218, 27);
            this.lblSizeEazyAuction.Name = "lblSizeEazyAuction";
            this.lblSizeEazyAuction.Size = new System.Drawing.Size(231, 27);
            this.lblSizeEazyAuction.TabIndex = 7;
            this.lblSizeEazyAuction.Text = "-";
            this.lblSizeEazyAuction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSizeAmazon
            // 
            this.lblSizeAmazon.AutoSize = true;
            this.lblSizeAmazon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSizeAmazon.Location = new System.Drawing.Point(218, 54);
            this.lblSizeAmazon.Name = "lblSizeAmazon";
            this.lblSizeAmazon.Size = new System.Drawing.Size(231, 27);
            this.lblSizeAmazon.TabIndex = 8;
            this.lblSizeAmazon.Text = "-";
            this.lblSizeAmazon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLogWorkflow
            // 
            this.lblLogWorkflow.AutoSize = true;
            this.lblLogWorkflow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLogWorkflow.Location = new System.Drawing.Point(3, 94);
            this.lblLogWorkflow.Name = "lblLogWorkflow";
            this.lblLogWorkflow.Size = new System.Drawing.Size(82, 27);
            this.lblLogWorkflow.TabIndex = 9;
            this.lblLogWorkflow.Text = "Workflow:";
            this.lblLogWorkflow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbIntervalWorkflow
            // 
            this.cmbIntervalWorkflow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIntervalWorkflow.FormattingEnabled = true;
            this.cmbIntervalWorkflow.Location = new System.Drawing.Point(91, 97);
            this.cmbIntervalWorkflow.Name = "cmbIntervalWorkflow";
            this.cmbIntervalWorkflow.Size = new System.Drawing.Size(121, 21);
            this.cmbIntervalWorkflow.TabIndex = 10;
            // 
            // lblSizeWorkflow
            // 
            this.lblSizeWorkflow.AutoSize = true;
            this.lblSizeWorkflow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSizeWorkflow.Location = new System.Drawing.Point(218, 94);
            this.lblSizeWorkflow.Name = "lblSizeWorkflow";
            this.lblSizeWorkflow.Size = new System.Drawing.Size(231, 27);
            this.lblSizeWorkflow.TabIndex = 13;
            this.lblSizeWorkflow.Text = "-";
            this.lblSizeWorkflow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLogAuftragshistorie
            // 
            this.lblLogAuftragshistorie.AutoSize = true;
            this.lblLogAuftragshistorie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLogAuftragshistorie.Location = new System.Drawing.Point(3, 121);
            this.lblLogAuftragshistorie.Name = "lblLogAuftragshistorie";
            this.lblLogAuftragshistorie.Size = new System.Drawing.Size(82, 27);
            this.lblLogAuftragshistorie.TabIndex = 15;
            this.lblLogAuftragshistorie.Text = "Auftragshistorie:";
            this.lblLogAuftragshistorie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSizeAuftragshistorie
            // 
            this.lblSizeAuftragshistorie.AutoSize = true;
            this.lblSizeAuftragshistorie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSizeAuftragshistorie.Location = new System.Drawing.Point(218, 121);
            this.lblSizeAuftragshistorie.Name = "lblSizeAuftragshistorie";
            this.lblSizeAuftragshistorie.Size = new System.Drawing.Size(231, 27);
            this.lblSizeAuftragshistorie.TabIndex = 16;
            this.lblSizeAuftragshistorie.Text = "-";
            this.lblSizeAuftragshistorie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbIntervalAuftragshistorie
            // 
            this.cmbIntervalAuftragshistorie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIntervalAuftragshistorie.FormattingEnabled = true;
            this.cmbIntervalAuftragshistorie.Location = new System.Drawing.Point(91, 124);
            this.cmbIntervalAuftragshistorie.Name = "cmbIntervalAuftragshistorie";
            this.cmbIntervalAuftragshistorie.Size = new System.Drawing.Size(121, 21);
            this.cmbIntervalAuftragshistorie.TabIndex = 17;
            // 
            // cbAuftragsabschluss
            // 
            this.cbAuftragsabschluss.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.cbAuftragsabschluss, 2);
            this.cbAuftragsabschluss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAuftragsabschluss.Location = new System.Drawing.Point(91, 203);
            this.cbAuftragsabschluss.Name = "cbAuftragsabschluss";
            this.cbAuftragsabschluss.Size = new System.Drawing.Size(358, 17);
            this.cbAuftragsabschluss.TabIndex = 18;
            this.cbAuftragsabschluss.Text = "ab Auftragsabschluss (Bezahlt/Versendet)";
            this.cbAuftragsabschluss.UseVisualStyleBackColor = true;
            // 
            // lblDraderio
            // 
            this.lblDraderio.AutoSize = true;
            this.lblDraderio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDraderio.Location = new System.Drawing.Point(3, 148);
            this.lblDraderio.Name = "lblDraderio";
            this.lblDraderio.Size = new System.Drawing.Size(82, 27);
            this.lblDraderio.TabIndex = 19;
            this.lblDraderio.Text = "CYLATRO-DRADERIO:";
            this.lblDraderio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbIntervalCYLATRODraderio
            // 
            this.cmbIntervalCYLATRODraderio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbIntervalCYLATRODraderio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIntervalCYLATRODraderio.FormattingEnabled = true;
            this.cmbIntervalCYLATRODraderio.Location = new System.Drawing.Point(91, 151);
            this.cmbIntervalCYLATRODraderio.Name = "cmbIntervalCYLATRODraderio";
            this.cmbIntervalCYLATRODraderio.Size = new System.Drawing.Size(121, 21);
            this.cmbIntervalCYLATRODraderio.TabIndex = 20;
            // 
            // lblSizeCylatroDraderioLogs
            // 
            this.lblSizeCylatroDraderioLogs.AutoSize = true;
            this.lblSizeCylatroDraderioLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSizeCylatroDraderioLogs.Location = new System.Drawing.Point(218, 148);
            this.lblSizeCylatroDraderioLogs.Name = "lblSizeCylatroDraderioLogs";
            this.lblSizeCylatroDraderioLogs.Size = new System.Drawing.Size(231, 27);
            this.lblSizeCylatroDraderioLogs.TabIndex = 21;
            this.lblSizeCylatroDraderioLogs.Text = "-";
            this.lblSizeCylatroDraderioLogs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRestApi
            // 
            this.lblRestApi.AutoSize = true;
            this.lblRestApi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRestApi.Location = new System.Drawing.Point(3, 175);
            this.lblRestApi.Name = "lblRestApi";
            this.lblRestApi.Size = new System.Drawing.Size(82, 27);
            this.lblRestApi.TabIndex = 22;
            this.lblRestApi.Text = "REST-Api:";
            this.lblRestApi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbIntervalRestApiLogs
            // 
            this.cmbIntervalRestApiLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbIntervalRestApiLogs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIntervalRestApiLogs.FormattingEnabled = true;
            this.cmbIntervalRestApiLogs.Location = new System.Drawing.Point(91, 178);
            this.cmbIntervalRestApiLogs.Name = "cmbIntervalRestApiLogs";
            this.cmbIntervalRestApiLogs.Size = new System.Drawing.Size(121, 21);
            this.cmbIntervalRestApiLogs.TabIndex = 23;
            // 
            // lblSizeRestApiLogs
            // 
            this.lblSizeRestApiLogs.AutoSize = true;
            this.lblSizeRestApiLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSizeRestApiLogs.Location = new System.Drawing.Point(218, 175);
            this.lblSizeRestApiLogs.Name = "lblSizeRestApiLogs";
            this.lblSizeRestApiLogs.Size = new System.Drawing.Size(231, 27);
            this.lblSizeRestApiLogs.TabIndex = 24;
            this.lblSizeRestApiLogs.Text = "-";
            this.lblSizeRestApiLogs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbLogDatei
            // 
            this.gbLogDatei.AutoSize = true;
            this.gbLogDatei.Controls.Add(this.tlpLogDatei);
            this.gbLogDatei.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLogDatei.Location = new System.Drawing.Point(3, 3);
            this.gbLogDatei.Name = "gbLogDatei";
            this.gbLogDatei.Size = new System.Drawing.Size(457, 217);
            this.gbLogDatei.TabIndex = 8;
            this.gbLogDatei.TabStop = false;
            this.gbLogDatei.Text = "Logdateien";
            // 
            // tlpLogDatei
            // 
            this.tlpLogDatei.AutoSize = true;
            this.tlpLogDatei.ColumnCount = 1;
            this.tlpLogDatei.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLogDatei.Controls.Add(this.lblWebshopLogdateienErstellen, 0, 4);
            this.tlpLogDatei.Controls.Add(this.cbWebshopLogdateienErstellen, 0, 3);
            this.tlpLogDatei.Controls.Add(this.lblHinweis, 0, 10);
            this.tlpLogDatei.Controls.Add(this.fcWebshopLogdateienErstellen, 0, 5);
            this.tlpLogDatei.Controls.Add(this.cbShopLogDateienBeibehalten, 0, 9);
            this.tlpLogDatei.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLogDatei.Location = new System.Drawing.Point(3, 16);
            this.tlpLogDatei.Name = "tlpLogDatei";
            this.tlpLogDatei.RowCount = 12;
            this.tlpLogDatei.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLogDatei.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLogDatei.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLogDatei.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLogDatei.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLogDatei.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLogDatei.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLogDatei.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLogDatei.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLogDatei.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLogDatei.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLogDatei.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLogDatei.Size = new System.Drawing.Size(451, 198);
            this.tlpLogDatei.TabIndex = 0;
            // 
            // lblWebshopLogdateienErstellen
            // 
            this.lblWebshopLogdateienErstellen.AutoSize = true;
            this.lblWebshopLogdateienErstellen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWebshopLogdateienErstellen.Location = new System.Drawing.Point(12, 23);
            this.lblWebshopLogdateienErstellen.Margin = new System.Windows.Forms.Padding(12, 0, 3, 0);
            this.lblWebshopLogdateienErstellen.Name = "lblWebshopLogdateienErstellen";
            this.lblWebshopLogdateienErstellen.Size = new System.Drawing.Size(436, 13);
            this.lblWebshopLogdateienErstellen.TabIndex = 1;
            this.lblWebshopLogdateienErstellen.Text = "Pfad wählen:";
            this.lblWebshopLogdateienErstellen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHinweis
            // 
            this.lblHinweis.AutoSize = true;
            this.lblHinweis.Location = new System.Drawing.Point(3, 83);
            this.lblHinweis.Name = "lblHinweis";
            this.lblHinweis.Size = new System.Drawing.Size(437, 26);
            this.lblHinweis.TabIndex = 8;
            this.lblHinweis.Text = "Hinweis: Das Aktivieren von Logdateien macht das System deutlich langsamer. Nutzen Sie diese Funktion nur zur Fehlersuche und nicht im produktiven Einsatz. ";
            // 
            // fcWebshopLogdateienErstellen
            // 
            this.fcWebshopLogdateienErstellen.Description = string.Empty;
            this.fcWebshopLogdateienErstellen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fcWebshopLogdateienErstellen.Location = new System.Drawing.Point(12, 39);
            this.fcWebshopLogdateienErstellen.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.fcWebshopLogdateienErstellen.Name = "fcWebshopLogdateienErstellen";
            this.fcWebshopLogdateienErstellen.SelectedPath = string.Empty;
            this.fcWebshopLogdateienErstellen.ShowNewFolderButton = true;
            this.fcWebshopLogdateienErstellen.Size = new System.Drawing.Size(436, 20);
            this.fcWebshopLogdateienErstellen.TabIndex = 10;
            // 
            // cbShopLogDateienBeibehalten
            // 
            this.cbShopLogDateienBeibehalten.AutoSize = true;
            this.cbShopLogDateienBeibehalten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbShopLogDateienBeibehalten.Location = new System.Drawing.Point(2, 64);
            this.cbShopLogDateienBeibehalten.Margin = new System.Windows.Forms.Padding(2);
            this.cbShopLogDateienBeibehalten.Name = "cbShopLogDateienBeibehalten";
            this.cbShopLogDateienBeibehalten.Size = new System.Drawing.Size(447, 17);
            this.cbShopLogDateienBeibehalten.TabIndex = 12;
            this.cbShopLogDateienBeibehalten.Text = "Online-Shop-Abgleich Logdateien dauerhaft beibehalten";
            this.cbShopLogDateienBeibehalten.UseVisualStyleBackColor = true;
            // 
            // gbWorkflows
            // 
            this.gbWorkflows.AutoSize = true;
            this.gbWorkflows.Controls.Add(this.tableLayoutPanel1);
            this.gbWorkflows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbWorkflows.Location = new System.Drawing.Point(3, 226);
            this.gbWorkflows.Name = "gbWorkflows";
            this.gbWorkflows.Size = new System.Drawing.Size(457, 42);
            this.gbWorkflows.TabIndex = 10;
            this.gbWorkflows.TabStop = false;
            this.gbWorkflows.Text = "Workflows";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cbWorkflowsDeaktivieren, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(451, 23);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cbWorkflowsDeaktivieren
            // 
            this.cbWorkflowsDeaktivieren.AutoSize = true;
            this.cbWorkflowsDeaktivieren.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbWorkflowsDeaktivieren.Location = new System.Drawing.Point(3, 3);
            this.cbWorkflowsDeaktivieren.Name = "cbWorkflowsDeaktivieren";
            this.cbWorkflowsDeaktivieren.Size = new System.Drawing.Size(157, 17);
            this.cbWorkflowsDeaktivieren.TabIndex = 0;
            this.cbWorkflowsDeaktivieren.Text = "Alle Workflows deaktivieren";
            this.cbWorkflowsDeaktivieren.UseVisualStyleBackColor = true;
            // 
            // gbErrorLogs
            // 
            this.gbErrorLogs.AutoSize = true;
            this.gbErrorLogs.Controls.Add(this.tlpErrorLogs);
            this.gbErrorLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbErrorLogs.Location = new System.Drawing.Point(466, 226);
            this.gbErrorLogs.Name = "gbErrorLogs";
            this.gbErrorLogs.Size = new System.Drawing.Size(458, 42);
            this.gbErrorLogs.TabIndex = 13;
            this.gbErrorLogs.TabStop = false;
            this.gbErrorLogs.Text = "Fehlerberichte";
            // 
            // tlpErrorLogs
            // 
            this.tlpErrorLogs.AutoSize = true;
            this.tlpErrorLogs.ColumnCount = 2;
            this.tlpErrorLogs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpErrorLogs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpErrorLogs.Controls.Add(this.cbAutoUploadErrorLogs, 0, 0);
            this.tlpErrorLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpErrorLogs.Location = new System.Drawing.Point(3, 16);
            this.tlpErrorLogs.Name = "tlpErrorLogs";
            this.tlpErrorLogs.RowCount = 2;
            this.tlpErrorLogs.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpErrorLogs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpErrorLogs.Size = new System.Drawing.Size(452, 23);
            this.tlpErrorLogs.TabIndex = 0;
            // 
            // cbAutoUploadErrorLogs
            // 
            this.cbAutoUploadErrorLogs.AutoSize = true;
            this.cbAutoUploadErrorLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAutoUploadErrorLogs.Location = new System.Drawing.Point(3, 3);
            this.cbAutoUploadErrorLogs.Name = "cbAutoUploadErrorLogs";
            this.cbAutoUploadErrorLogs.Size = new System.Drawing.Size(227, 17);
            this.cbAutoUploadErrorLogs.TabIndex = 0;
            this.cbAutoUploadErrorLogs.Text = "Fehlerberichte automatisch an CYLATRO senden";
            this.cbAutoUploadErrorLogs.UseVisualStyleBackColor = true;
            // 
            // gbAuftragshistorie
            // 
            this.gbAuftragshistorie.AutoSize = true;
            this.gbAuftragshistorie.Controls.Add(this.tlpAuftragshistorie);
            this.gbAuftragshistorie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAuftragshistorie.Location = new System.Drawing.Point(3, 274);
            this.gbAuftragshistorie.Name = "gbAuftragshistorie";
            this.gbAuftragshistorie.Size = new System.Drawing.Size(457, 50);
            this.gbAuftragshistorie.TabIndex = 14;
            this.gbAuftragshistorie.TabStop = false;
            this.gbAuftragshistorie.Text = "Auftragshistorie";
            // 
            // tlpAuftragshistorie
            // 
            this.tlpAuftragshistorie.AutoSize = true;
            this.tlpAuftragshistorie.ColumnCount = 2;
            this.tlpAuftragshistorie.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpAuftragshistorie.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAuftragshistorie.Controls.Add(this.cbAuftragshistorie, 0, 0);
            this.tlpAuftragshistorie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAuftragshistorie.Location = new System.Drawing.Point(3, 16);
            this.tlpAuftragshistorie.Name = "tlpAuftragshistorie";
            this.tlpAuftragshistorie.RowCount = 2;
            this.tlpAuftragshistorie.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAuftragshistorie.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAuftragshistorie.Size = new System.Drawing.Size(451, 31);
            this.tlpAuftragshistorie.TabIndex = 1;
            // 
            // cbAuftragshistorie
            // 
            this.cbAuftragshistorie.AutoSize = true;
            this.cbAuftragshistorie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAuftragshistorie.Location = new System.Drawing.Point(3, 3);
            this.cbAuftragshistorie.Name = "cbAuftragshistorie";
            this.cbAuftragshistorie.Size = new System.Drawing.Size(147, 17);
            this.cbAuftragshistorie.TabIndex = 0;
            this.cbAuftragshistorie.Text = "Auftragshistorie aktivieren";
            this.cbAuftragshistorie.UseVisualStyleBackColor = true;
            // 
            // saveLogdateiDialog
            // 
            this.saveLogdateiDialog.DefaultExt = "txt";
            this.saveLogdateiDialog.Filter = "Textdateien|*.txt|Alle Dateien|*.*";
            this.saveLogdateiDialog.Title = "Logdatei auswählen";
            // 
            // DebugEinstellungenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DarstellungTableLayout);
            this.Name = "DebugEinstellungenControl";
            this.Size = new System.Drawing.Size(927, 599);
            this.DarstellungTableLayout.ResumeLayout(false);
            this.DarstellungTableLayout.PerformLayout();
            this.gbUsageStatistics.ResumeLayout(false);
            this.gbUsageStatistics.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gbLogbücher.ResumeLayout(false);
            this.gbLogbücher.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gbLogDatei.ResumeLayout(false);
            this.gbLogDatei.PerformLayout();
            this.tlpLogDatei.ResumeLayout(false);
            this.tlpLogDatei.PerformLayout();
            this.gbWorkflows.ResumeLayout(false);
            this.gbWorkflows.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbErrorLogs.ResumeLayout(false);
            this.gbErrorLogs.PerformLayout();
            this.tlpErrorLogs.ResumeLayout(false);
            this.tlpErrorLogs.PerformLayout();
            this.gbAuftragshistorie.ResumeLayout(false);
            this.gbAuftragshistorie.PerformLayout();
            this.tlpAuftragshistorie.ResumeLayout(false);
            this.tlpAuftragshistorie.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolTip ToolTipProvider;
        private System.Windows.Forms.TableLayoutPanel DarstellungTableLayout;
        private System.Windows.Forms.GroupBox gbLogDatei;
        private System.Windows.Forms.TableLayoutPanel tlpLogDatei;
        private System.Windows.Forms.CheckBox cbWebshopLogdateienErstellen;
        private System.Windows.Forms.Label lblWebshopLogdateienErstellen;
        private System.Windows.Forms.GroupBox gbWorkflows;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox cbWorkflowsDeaktivieren;
        private System.Windows.Forms.GroupBox gbLogbücher;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblLogWawi;
        private System.Windows.Forms.Label lblLogEbay;
        private System.Windows.Forms.Label lblLogAmazon;
        private System.Windows.Forms.ComboBox cmbIntervalWawi;
        private System.Windows.Forms.ComboBox cmbIntervalEazyAuction;
        private System.Windows.Forms.ComboBox cmbIntervalAmazon;
        private System.Windows.Forms.Label lblSizeWawi;
        private System.Windows.Forms.Label lblSizeEazyAuction;
        private System.Windows.Forms.Label lblSizeAmazon;
        private privaNix.SelectFolderControl fcWebshopLogdateienErstellen;
        private System.Windows.Forms.Label lblHinweis;
        private System.Windows.Forms.SaveFileDialog saveLogdateiDialog;
        private System.Windows.Forms.Label lblLogWorkflow;
        private System.Windows.Forms.ComboBox cmbIntervalWorkflow;
        private System.Windows.Forms.Label lblSizeWorkflow;
        private System.Windows.Forms.GroupBox gbErrorLogs;
        private System.Windows.Forms.TableLayoutPanel tlpErrorLogs;
        private System.Windows.Forms.CheckBox cbAutoUploadErrorLogs;
        private System.Windows.Forms.Label lblLogAuftragshistorie;
        private System.Windows.Forms.Label lblSizeAuftragshistorie;
        private System.Windows.Forms.ComboBox cmbIntervalAuftragshistorie;
        private System.Windows.Forms.CheckBox cbAuftragsabschluss;
        private System.Windows.Forms.GroupBox gbAuftragshistorie;
        private System.Windows.Forms.TableLayoutPanel tlpAuftragshistorie;
        private System.Windows.Forms.CheckBox cbAuftragshistorie;
        private System.Windows.Forms.CheckBox cbShopLogDateienBeibehalten;
        private System.Windows.Forms.Label lblDraderio;
        private System.Windows.Forms.ComboBox cmbIntervalCYLATRODraderio;
        private System.Windows.Forms.Label lblSizeCylatroDraderioLogs;
        private System.Windows.Forms.Label lblRestApi;
        private System.Windows.Forms.ComboBox cmbIntervalRestApiLogs;
        private System.Windows.Forms.Label lblSizeRestApiLogs;
        private System.Windows.Forms.GroupBox gbUsageStatistics;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button btnConfigUsageStatistics;
    }
}
