namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.Transaction
{
    partial class AmazonPayTransactionForm
    {
        /// <summary>
        /// Benötigte Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Designerunterstützung. Pflegen Sie den Inhalt nicht mit dem Code-Editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmazonPayTransactionForm));
            this.header = new WPF.DialogHeader.DialogHeader();
            this.footer = new privaNix.cylatroDialogFooter();
            this.tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.tc_main = new System.Windows.Forms.TabControl();
            this.tc_results = new System.Windows.Forms.TabPage();
            this.tc_rawData = new System.Windows.Forms.TabPage();
            this.tbx_rawData = new CYLATRO.Wawi.Style.Controls.DotLiquidTextControl.PlainTemplateControl();
            this.btn_abrufen = new System.Windows.Forms.Button();
            this.tbx_transaktion = new System.Windows.Forms.TextBox();
            this.lbl_transaktion = new System.Windows.Forms.Label();
            this.tlp_main.SuspendLayout();
            this.tc_main.SuspendLayout();
            this.tc_rawData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_rawData)).BeginInit();
            this.SuspendLayout();
            // 
            // header
            // 
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.HeaderDescription = "Hier können Sie Amazon Pay Transaktionen abrufen und einsehen.";
            this.header.HeaderTitle = "Amazon Pay  - Transaktion einsehen";
            this.header.HotlinkTitle = null;
            this.header.HotlinkUrl = null;
            this.header.IconImage = null;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.MaximumSize = new System.Drawing.Size(4000, 50);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1552, 50);
            this.header.TabIndex = 0;
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.SystemColors.Control;
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 569);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(1552, 42);
            this.footer.TabIndex = 2;
            this.footer.Text = "cylatroDialogFooter1";
            // 
            // tlp_main
            // 
            this.tlp_main.AutoSize = true;
            this.tlp_main.ColumnCount = 4;
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlp_main.Controls.Add(this.tc_main, 0, 1);
            this.tlp_main.Controls.Add(this.btn_abrufen, 3, 0);
            this.tlp_main.Controls.Add(this.tbx_transaktion, 2, 0);
            this.tlp_main.Controls.Add(this.lbl_transaktion, 1, 0);
            this.tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_main.Location = new System.Drawing.Point(0, 50);
            this.tlp_main.Name = "tlpMain";
            this.tlp_main.RowCount = 2;
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_main.Size = new System.Drawing.Size(1552, 519);
            this.tlp_main.TabIndex = 1;
            // 
            // tc_main
            // 
            this.tlp_main.SetColumnSpan(this.tc_main, 4);
            this.tc_main.Controls.Add(this.tc_results);
            this.tc_main.Controls.Add(this.tc_rawData);
            this.tc_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_main.Location = new System.Drawing.Point(3, 34);
            this.tc_main.Name = "tcMain";
            this.tc_main.SelectedIndex = 0;
            this.tc_main.Size = new System.Drawing.Size(1546, 482);
            this.tc_main.TabIndex = 3;
            // 
            // tc_results
            // 
            this.tc_results.Location = new System.Drawing.Point(4, 24);
            this.tc_results.Name = "tcResults";
            this.tc_results.Padding = new System.Windows.Forms.Padding(3);
            this.tc_results.Size = new System.Drawing.Size(1538, 454);
            this.tc_results.TabIndex = 0;
            this.tc_results.Text = "Ergebnisse";
            this.tc_results.UseVisualStyleBackColor = true;
            // 
            // tc_rawData
            // 
            this.tc_rawData.Controls.Add(this.tbx_rawData);
            this.tc_rawData.Location = new System.Drawing.Point(4, 24);
            this.tc_rawData.Name = "tcRawData";
            this.tc_rawData.Padding = new System.Windows.Forms.Padding(3);
            this.tc_rawData.Size = new System.Drawing.Size(1538, 454);
            this.tc_rawData.TabIndex = 1;
            this.tc_rawData.Text = "Rohdaten";
            this.tc_rawData.UseVisualStyleBackColor = true;
            // 
            // tbx_rawData
            // 
            this.tbx_rawData.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbx_rawData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbx_rawData.Location = new System.Drawing.Point(3, 3);
            this.tbx_rawData.Name = "fcTextBox";
            this.tbx_rawData.Size = new System.Drawing.Size(1532, 448);
            this.tbx_rawData.TabIndex = 0;
            // 
            // btn_abrufen
            // 
            this.btn_abrufen.AutoSize = true;
            this.btn_abrufen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_abrufen.Location = new System.Drawing.Point(1457, 3);
            this.btn_abrufen.Name = "btnAbrufen";
            this.btn_abrufen.Size = new System.Drawing.Size(92, 25);
            this.btn_abrufen.TabIndex = 2;
            this.btn_abrufen.Text = "Daten abrufen";
            this.btn_abrufen.UseVisualStyleBackColor = true;
            // 
            // tbx_transaktion
            // 
            this.tbx_transaktion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbx_transaktion.Location = new System.Drawing.Point(1207, 3);
            this.tbx_transaktion.Name = "tbTransaktion";
            this.tbx_transaktion.Size = new System.Drawing.Size(244, 23);
            this.tbx_transaktion.TabIndex = 1;
            // 
            // lbl_transaktion
            // 
            this.lbl_transaktion.AutoSize = true;
            this.lbl_transaktion.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_transaktion.Location = new System.Drawing.Point(1115, 0);
            this.lbl_transaktion.Name = "lblTransaktion";
            this.lbl_transaktion.Size = new System.Drawing.Size(86, 31);
            this.lbl_transaktion.TabIndex = 0;
            this.lbl_transaktion.Text = "Transaktion-ID:";
            this.lbl_transaktion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AmazonPayTransactionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1552, 611);
            this.Controls.Add(this.tlp_main);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.header);
            this.Name = "AmazonPayTransactionForm";
            this.Text = "Amazon Pay  - Transaktion einsehen";
            this.tlp_main.ResumeLayout(false);
            this.tlp_main.PerformLayout();
            this.tc_main.ResumeLayout(false);
            this.tc_rawData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbx_rawData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlp_main;
        private System.Windows.Forms.TabControl tc_main;
        private System.Windows.Forms.TabPage tc_results;
        private System.Windows.Forms.TabPage tc_rawData;
        private System.Windows.Forms.Button btn_abrufen;
        private System.Windows.Forms.TextBox tbx_transaktion;
        private System.Windows.Forms.Label lbl_transaktion;
        private CYLATRO.Wawi.Style.Controls.DotLiquidTextControl.PlainTemplateControl tbx_rawData;
        private WPF.DialogHeader.DialogHeader header;
        private privaNix.cylatroDialogFooter footer;
    }
}
