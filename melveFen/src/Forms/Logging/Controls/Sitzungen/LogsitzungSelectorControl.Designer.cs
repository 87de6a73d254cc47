namespace melveFen.Forms.Logging.Controls.Sitzungen
{
    partial class LogsitzungSelectorControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeNode1 = new System.Windows.Forms.TreeNode("Pos-Abgleich");
            this.treeNode2 = new System.Windows.Forms.TreeNode("Shop-Abgleich");
            this.treeNode3 = new System.Windows.Forms.TreeNode("Weitere Marktpl\u00e4tze-Abgleich");
            this.treeNode4 = new System.Windows.Forms.TreeNode("Connector-Abgleich");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogsitzungSelectorControl));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tvMain = new privaNix.MasterDetailTreeView();
            this.tvStatusIcons = new System.Windows.Forms.ImageList(this.components);
            this.ctrlFilter = new melveFen.Forms.Logging.Controls.Sitzungen.LogsitzungFilterControl();
            this.gbAktuelleSitzung = new System.Windows.Forms.GroupBox();
            this.tlpSitzungsdetails = new System.Windows.Forms.TableLayoutPanel();
            this.lblSitzungZeitraum = new System.Windows.Forms.Label();
            this.lblSitzungName = new System.Windows.Forms.Label();
            this.lblSitzungDurchgeführt = new System.Windows.Forms.Label();
            this.lblSitzungDurchgeführtAuf = new System.Windows.Forms.Label();
            this.lblSitzungErgebnis = new System.Windows.Forms.Label();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.btnEinstellungen = new System.Windows.Forms.Button();
            this.tlpMain.SuspendLayout();
            this.gbAktuelleSitzung.SuspendLayout();
            this.tlpSitzungsdetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.tvMain, 0, 1);
            this.tlpMain.Controls.Add(this.ctrlFilter, 0, 0);
            this.tlpMain.Controls.Add(this.gbAktuelleSitzung, 0, 2);
            this.tlpMain.Controls.Add(this.btnEinstellungen, 0, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(382, 656);
            this.tlpMain.TabIndex = 0;
            // 
            // tvMain
            // 
            this.tvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvMain.ImageIndex = 0;
            this.tvMain.ImageList = this.tvStatusIcons;
            this.tvMain.Location = new System.Drawing.Point(3, 63);
            this.tvMain.Name = "tvMain";
            this.treeNode1.Name = "tnPosabgleich";
            this.treeNode1.Text = "Pos-Abgleich";
            this.treeNode2.Name = "tnShopabgleich";
            this.treeNode2.Text = "Shop-Abgleich";
            this.treeNode3.Name = "tnScxabgleich";
            this.treeNode3.Text = "Marktplatz-Abgleich";
            this.treeNode4.Name = "tnConnectorabgleich";
            this.treeNode4.Text = "Connector-Abgleich";
            this.tvMain.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            this.treeNode1,
            this.treeNode2,
            this.treeNode3,
            this.treeNode4});
            this.tvMain.SelectedImageIndex = 0;
            this.tvMain.Size = new System.Drawing.Size(376, 311);
            this.tvMain.TabIndex = 0;
            this.tvMain.DetailsControlChanged += new System.EventHandler<privaNix.MasterDetailTreeViewEventArgs>(this.tvMain_DetailsControlChanged);
            // 
            // tvStatusIcons
            // 
            this.tvStatusIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ctrlFilter
            // 
            this.ctrlFilter.AutoSize = true;
            this.ctrlFilter.DataSource = null;
            this.ctrlFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlFilter.Location = new System.Drawing.Point(3, 3);
            this.ctrlFilter.Name = "ctrlFilter";
            this.ctrlFilter.Size = new System.Drawing.Size(376, 54);
            this.ctrlFilter.TabIndex = 1;
            // 
            // gbAktuelleSitzung
            // 
            this.gbAktuelleSitzung.AutoSize = true;
            this.gbAktuelleSitzung.Controls.Add(this.tlpSitzungsdetails);
            this.gbAktuelleSitzung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAktuelleSitzung.Location = new System.Drawing.Point(3, 380);
            this.gbAktuelleSitzung.Name = "gbAktuelleSitzung";
            this.gbAktuelleSitzung.Size = new System.Drawing.Size(376, 244);
            this.gbAktuelleSitzung.TabIndex = 2;
            this.gbAktuelleSitzung.TabStop = false;
            this.gbAktuelleSitzung.Text = "Gewählte Sitzung";
            // 
            // tlpSitzungsdetails
            // 
            this.tlpSitzungsdetails.ColumnCount = 1;
            this.tlpSitzungsdetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSitzungsdetails.Controls.Add(this.lblSitzungZeitraum, 0, 1);
            this.tlpSitzungsdetails.Controls.Add(this.lblSitzungName, 0, 0);
            this.tlpSitzungsdetails.Controls.Add(this.lblSitzungDurchgeführt, 0, 2);
            this.tlpSitzungsdetails.Controls.Add(this.lblSitzungDurchgeführtAuf, 0, 3);
            this.tlpSitzungsdetails.Controls.Add(this.lblSitzungErgebnis, 0, 4);
            this.tlpSitzungsdetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSitzungsdetails.Location = new System.Drawing.Point(3, 16);
            this.tlpSitzungsdetails.Name = "tlpSitzungsdetails";
            this.tlpSitzungsdetails.RowCount = 7;
            this.tlpSitzungsdetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSitzungsdetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSitzungsdetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSitzungsdetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSitzungsdetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSitzungsdetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSitzungsdetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSitzungsdetails.Size = new System.Drawing.Size(370, 225);
            this.tlpSitzungsdetails.TabIndex = 0;
            // 
            // lblSitzungZeitraum
            // 
            this.lblSitzungZeitraum.AutoSize = true;
            this.lblSitzungZeitraum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSitzungZeitraum.Location = new System.Drawing.Point(3, 31);
            this.lblSitzungZeitraum.Name = "lblSitzungZeitraum";
            this.lblSitzungZeitraum.Size = new System.Drawing.Size(364, 13);
            this.lblSitzungZeitraum.TabIndex = 0;
            this.lblSitzungZeitraum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSitzungName
            // 
            this.lblSitzungName.AutoSize = true;
            this.lblSitzungName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSitzungName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSitzungName.Location = new System.Drawing.Point(3, 12);
            this.lblSitzungName.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.lblSitzungName.Name = "lblSitzungName";
            this.lblSitzungName.Size = new System.Drawing.Size(364, 13);
            this.lblSitzungName.TabIndex = 1;
            this.lblSitzungName.Text = "Keine Sitzung gewählt";
            this.lblSitzungName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSitzungDurchgeführt
            // 
            this.lblSitzungDurchgeführt.AutoSize = true;
            this.lblSitzungDurchgeführt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSitzungDurchgeführt.Location = new System.Drawing.Point(3, 44);
            this.lblSitzungDurchgeführt.Name = "lblSitzungDurchgeführt";
            this.lblSitzungDurchgeführt.Size = new System.Drawing.Size(364, 13);
            this.lblSitzungDurchgeführt.TabIndex = 2;
            // 
            // lblSitzungDurchgeführtAuf
            // 
            this.lblSitzungDurchgeführtAuf.AutoSize = true;
            this.lblSitzungDurchgeführtAuf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSitzungDurchgeführtAuf.Location = new System.Drawing.Point(3, 57);
            this.lblSitzungDurchgeführtAuf.Name = "lblSitzungDurchgeführtAuf";
            this.lblSitzungDurchgeführtAuf.Size = new System.Drawing.Size(364, 13);
            this.lblSitzungDurchgeführtAuf.TabIndex = 3;
            this.lblSitzungDurchgeführtAuf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSitzungErgebnis
            // 
            this.lblSitzungErgebnis.AutoSize = true;
            this.lblSitzungErgebnis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSitzungErgebnis.Location = new System.Drawing.Point(3, 70);
            this.lblSitzungErgebnis.Name = "lblSitzungErgebnis";
            this.lblSitzungErgebnis.Size = new System.Drawing.Size(364, 13);
            this.lblSitzungErgebnis.TabIndex = 7;
            this.lblSitzungErgebnis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // elementHost1
            // 
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(200, 100);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Child = null;
            // 
            // btnEinstellungen
            // 
            this.btnEinstellungen.AutoSize = true;
            this.btnEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEinstellungen.Location = new System.Drawing.Point(3, 630);
            this.btnEinstellungen.Name = "btnEinstellungen";
            this.btnEinstellungen.Size = new System.Drawing.Size(376, 23);
            this.btnEinstellungen.TabIndex = 3;
            this.btnEinstellungen.Text = "Erweiterte Logging-Einstellungen...";
            this.btnEinstellungen.UseVisualStyleBackColor = true;
            // 
            // LogsitzungSelectorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "LogsitzungSelectorControl";
            this.Size = new System.Drawing.Size(382, 656);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.gbAktuelleSitzung.ResumeLayout(false);
            this.tlpSitzungsdetails.ResumeLayout(false);
            this.tlpSitzungsdetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private privaNix.MasterDetailTreeView tvMain;
        private LogsitzungFilterControl ctrlFilter;
        private System.Windows.Forms.GroupBox gbAktuelleSitzung;
        private System.Windows.Forms.TableLayoutPanel tlpSitzungsdetails;
        private System.Windows.Forms.Label lblSitzungZeitraum;
        private System.Windows.Forms.Label lblSitzungName;
        private System.Windows.Forms.Label lblSitzungDurchgeführt;
        private System.Windows.Forms.Label lblSitzungDurchgeführtAuf;
        private System.Windows.Forms.Label lblSitzungErgebnis;
        private System.Windows.Forms.ImageList tvStatusIcons;
        private System.Windows.Forms.Button btnEinstellungen;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private System.Windows.Forms.TreeNode treeNode1;
        private System.Windows.Forms.TreeNode treeNode2;
        private System.Windows.Forms.TreeNode treeNode3;
        private System.Windows.Forms.TreeNode treeNode4;
    }
}
