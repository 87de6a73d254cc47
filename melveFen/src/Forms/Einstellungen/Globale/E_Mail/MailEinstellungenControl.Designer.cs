namespace melveFen.Forms.Einstellungen.Globale.E_Mail
{
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class MailEinstellungenControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Aktuell verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailEinstellungenControl));
            this.components = new System.ComponentModel.Container();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            tableLayoutPanel0 = new System.Windows.Forms.TableLayoutPanel();
            tabellengruppen_GroupBoxAll = new System.Windows.Forms.GroupBox();
            tabellengruppen_GroupBox = new System.Windows.Forms.GroupBox();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            cbVersandmailSendenDrameTor = new System.Windows.Forms.CheckBox();
            lbVersand = new System.Windows.Forms.Label();
            cbVersandmailSendenEBay = new System.Windows.Forms.CheckBox();
            cbVersandmailSendenFremdshop = new System.Windows.Forms.CheckBox();
            cbVersandmailSendenAmazon = new System.Windows.Forms.CheckBox();
            lbBezahlt = new System.Windows.Forms.Label();
            cbZahlungsmailSendenAmazon = new CheckBox();
            cbZahlungsmailSendenFremdshop = new System.Windows.Forms.CheckBox();
            cbZahlungsmailSendenEBay = new System.Windows.Forms.CheckBox();
            cbTeilzahlungsmailSenden = new System.Windows.Forms.CheckBox();
            cbZahlungsbestaetigungSenden = new System.Windows.Forms.CheckBox();
            cbZahlungsmailSendenDrameTor = new System.Windows.Forms.CheckBox();
            tableLayoutPanel28 = new TableLayoutPanel();
            tableLayoutPanel0.SuspendLayout();
            tabellengruppen_GroupBoxAll.SuspendLayout();
            tabellengruppen_GroupBox.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel28.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolTip
            // 
            this.ToolTip.AutoPopDelay = 5000;
            this.ToolTip.InitialDelay = 200;
            this.ToolTip.ReshowDelay = 100;
            this.ToolTip.ShowAlways = true;

            // 
            // tableLayoutPanel0
            // 
            tableLayoutPanel0.ColumnCount = 2;
            tableLayoutPanel0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel0.Controls.Add(tabellengruppen_GroupBoxAll, 0, 0);
            tableLayoutPanel0.Controls.Add(tabellengruppen_GroupBox, 1, 0);
            tableLayoutPanel0.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel0.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel0.Name = "tableLayoutPanel0";
            tableLayoutPanel0.RowCount = 2;
            tableLayoutPanel0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel0.Size = new System.Drawing.Size(1153, 624);
            tableLayoutPanel0.TabIndex = 4;
            // 
            // tabellengruppen_GroupBoxAll
            // 
            resources.ApplyResources(tabellengruppen_GroupBoxAll, "tabellengruppen_GroupBoxAll");
            this.tabellengruppen_GroupBoxAll.AutoSize = true;
            this.tabellengruppen_GroupBoxAll.Controls.Add(this.tableLayoutPanel3);
            this.tabellengruppen_GroupBoxAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabellengruppen_GroupBoxAll.Location = new System.Drawing.Point(3, 3);
            this.tabellengruppen_GroupBoxAll.Name = "tabellengruppen_GroupBoxAll";
            this.tabellengruppen_GroupBoxAll.Size = new System.Drawing.Size(570, 276);
            this.tabellengruppen_GroupBoxAll.TabIndex = 0;
            this.tabellengruppen_GroupBoxAll.TabStop = false;
            //
            // tabellengruppen_GroupBox
            //
            resources.ApplyResources(tabellengruppen_GroupBox, "GroupBox_1");
            this.tabellengruppen_GroupBox.AutoSize = true;
            this.tabellengruppen_GroupBox.Controls.Add(this.tableLayoutPanel28);
            this.tabellengruppen_GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabellengruppen_GroupBox.Location = new System.Drawing.Point(3, 3);
            this.tabellengruppen_GroupBox.Name = "tabellengruppen_GroupBox";
            this.tabellengruppen_GroupBox.Size = new System.Drawing.Size(570, 276);
            this.tabellengruppen_GroupBox.TabIndex = 0;
            this.tabellengruppen_GroupBox.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.cbVersandmailSendenDrameTor, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lbVersand, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.cbVersandmailSendenEBay, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.cbVersandmailSendenFremdshop, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.cbVersandmailSendenAmazon, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.lbBezahlt, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.cbZahlungsmailSendenAmazon, 0, 11);
            this.tableLayoutPanel3.Controls.Add(this.cbZahlungsmailSendenFremdshop, 0, 8);
            this.tableLayoutPanel3.Controls.Add(this.cbZahlungsmailSendenEBay, 0, 10);
            this.tableLayoutPanel3.Controls.Add(this.cbTeilzahlungsmailSenden, 0, 12);
            this.tableLayoutPanel3.Controls.Add(this.cbZahlungsmailSendenDrameTor, 0, 7);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 14;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(564, 257);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // cbVersandmailSendenDrameTor
            // 
            resources.ApplyResources(cbVersandmailSendenDrameTor, "cbVersandmailSendenDrameTor");
            this.cbVersandmailSendenDrameTor.AutoSize = true;
            this.cbVersandmailSendenDrameTor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbVersandmailSendenDrameTor.Location = new System.Drawing.Point(20, 28);
            this.cbVersandmailSendenDrameTor.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.cbVersandmailSendenDrameTor.Name = "cbVersandmailSendenDrameTor";
            this.cbVersandmailSendenDrameTor.Size = new System.Drawing.Size(541, 17);
            this.cbVersandmailSendenDrameTor.TabIndex = 1;
            this.cbVersandmailSendenDrameTor.UseVisualStyleBackColor = true;
            // 
            // lbVersand
            // 
            resources.ApplyResources(lbVersand, "lbVersand");
            this.lbVersand.AutoSize = true;
            this.lbVersand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbVersand.Location = new System.Drawing.Point(3, 12);
            this.lbVersand.Margin = new System.Windows.Forms.Padding(3, 12, 3, 0);
            this.lbVersand.Name = "lbVersand";
            this.lbVersand.Size = new System.Drawing.Size(558, 13);
            this.lbVersand.TabIndex = 0;
            this.lbVersand.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbVersandmailSendenEBay
            // 
            resources.ApplyResources(cbVersandmailSendenEBay, "cbVersandmailSendenEBay");
            this.cbVersandmailSendenEBay.AutoSize = true;
            this.cbVersandmailSendenEBay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbVersandmailSendenEBay.Location = new System.Drawing.Point(20, 74);
            this.cbVersandmailSendenEBay.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.cbVersandmailSendenEBay.Name = "cbVersandmailSendenEBay";
            this.cbVersandmailSendenEBay.Size = new System.Drawing.Size(541, 17);
            this.cbVersandmailSendenEBay.TabIndex = 3;
            this.cbVersandmailSendenEBay.UseVisualStyleBackColor = true;
            // 
            // cbVersandmailSendenFremdshop
            // 
            resources.ApplyResources(cbVersandmailSendenFremdshop, "cbVersandmailSendenFremdshop");
            this.cbVersandmailSendenFremdshop.AutoSize = true;
            this.cbVersandmailSendenFremdshop.Location = new System.Drawing.Point(20, 51);
            this.cbVersandmailSendenFremdshop.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.cbVersandmailSendenFremdshop.Name = "cbVersandmailSendenFremdshop";
            this.cbVersandmailSendenFremdshop.Size = new System.Drawing.Size(541, 17);
            this.cbVersandmailSendenFremdshop.TabIndex = 2;
            this.cbVersandmailSendenFremdshop.UseVisualStyleBackColor = true;
            this.cbVersandmailSendenFremdshop.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // cbVersandmailSendenAmazon
            // 
            resources.ApplyResources(cbVersandmailSendenAmazon, "cbVersandmailSendenAmazon");
            this.cbVersandmailSendenAmazon.AutoSize = true;
            this.cbVersandmailSendenAmazon.Location = new System.Drawing.Point(20, 97);
            this.cbVersandmailSendenAmazon.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.cbVersandmailSendenAmazon.Name = "cbVersandmailSendenAmazon";
            this.cbVersandmailSendenAmazon.Size = new System.Drawing.Size(541, 17);
            this.cbVersandmailSendenAmazon.TabIndex = 4;
            this.cbVersandmailSendenAmazon.UseVisualStyleBackColor = true;
            this.cbVersandmailSendenAmazon.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lbBezahlt
            // 
            resources.ApplyResources(lbBezahlt, "lbBezahlt");
            this.lbBezahlt.AutoSize = true;
            this.lbBezahlt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbBezahlt.Location = new System.Drawing.Point(3, 129);
            this.lbBezahlt.Margin = new System.Windows.Forms.Padding(3, 12, 3, 0);
            this.lbBezahlt.Name = "lbBezahlt";
            this.lbBezahlt.Size = new System.Drawing.Size(558, 13);
            this.lbBezahlt.TabIndex = 5;
            // 
            // cbZahlungsmailSendenAmazon
            // 
            resources.ApplyResources(cbZahlungsmailSendenAmazon, "cbZahlungsmailSendenAmazon");
            this.cbZahlungsmailSendenAmazon.AutoSize = true;
            this.cbZahlungsmailSendenAmazon.Location = new System.Drawing.Point(20, 214);
            this.cbZahlungsmailSendenAmazon.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.cbZahlungsmailSendenAmazon.Name = "cbZahlungsmailSendenAmazon";
            this.cbZahlungsmailSendenAmazon.Size = new System.Drawing.Size(541, 17);
            this.cbZahlungsmailSendenAmazon.TabIndex = 9;
            this.cbZahlungsmailSendenAmazon.UseVisualStyleBackColor = true;
            this.cbZahlungsmailSendenAmazon.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // cbZahlungsmailSendenFremdshop
            // 
            resources.ApplyResources(cbZahlungsmailSendenFremdshop, "cbZahlungsmailSendenFremdshop");
            this.cbZahlungsmailSendenFremdshop.AutoSize = true;
            this.cbZahlungsmailSendenFremdshop.Location = new System.Drawing.Point(20, 168);
            this.cbZahlungsmailSendenFremdshop.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.cbZahlungsmailSendenFremdshop.Name = "cbZahlungsmailSendenFremdshop";
            this.cbZahlungsmailSendenFremdshop.Size = new System.Drawing.Size(541, 17);
            this.cbZahlungsmailSendenFremdshop.TabIndex = 7;
            this.cbZahlungsmailSendenFremdshop.UseVisualStyleBackColor = true;
            this.cbZahlungsmailSendenFremdshop.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // cbZahlungsmailSendenEBay
            // 
            resources.ApplyResources(cbZahlungsmailSendenEBay, "cbZahlungsmailSendenEBay");
            this.cbZahlungsmailSendenEBay.AutoSize = true;
            this.cbZahlungsmailSendenEBay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbZahlungsmailSendenEBay.Location = new System.Drawing.Point(20, 191);
            this.cbZahlungsmailSendenEBay.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.cbZahlungsmailSendenEBay.Name = "cbZahlungsmailSendenEBay";
            this.cbZahlungsmailSendenEBay.Size = new System.Drawing.Size(541, 17);
            this.cbZahlungsmailSendenEBay.TabIndex = 8;
            this.cbZahlungsmailSendenEBay.UseVisualStyleBackColor = true;
            // 
            // cbTeilzahlungsmailSenden
            // 
            resources.ApplyResources(cbTeilzahlungsmailSenden, "cbTeilzahlungsmailSenden");
            this.cbTeilzahlungsmailSenden.AutoSize = true;
            this.cbTeilzahlungsmailSenden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTeilzahlungsmailSenden.Location = new System.Drawing.Point(20, 237);
            this.cbTeilzahlungsmailSenden.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.cbTeilzahlungsmailSenden.Name = "cbTeilzahlungsmailSenden";
            this.cbTeilzahlungsmailSenden.Size = new System.Drawing.Size(541, 17);
            this.cbTeilzahlungsmailSenden.TabIndex = 10;
            this.cbTeilzahlungsmailSenden.UseVisualStyleBackColor = true;
            // 
            // cbZahlungsbestaetigungSenden
            // 
            resources.ApplyResources(cbZahlungsbestaetigungSenden, "cbZahlungsbestaetigungSenden");
            this.cbZahlungsbestaetigungSenden.AutoSize = true;
            this.cbZahlungsbestaetigungSenden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbZahlungsbestaetigungSenden.Location = new System.Drawing.Point(20, 214);
            this.cbZahlungsbestaetigungSenden.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.cbZahlungsbestaetigungSenden.Name = "cbZahlungsbestaetigungSenden";
            this.cbZahlungsbestaetigungSenden.Size = new System.Drawing.Size(541, 17);
            this.cbZahlungsbestaetigungSenden.TabIndex = 9;
            this.cbZahlungsbestaetigungSenden.UseVisualStyleBackColor = true;
            // 
            // cbZahlungsmailSendenDrameTor
            // 
            resources.ApplyResources(cbZahlungsmailSendenDrameTor, "cbZahlungsmailSendenDrameTor");
            this.cbZahlungsmailSendenDrameTor.AutoSize = true;
            this.cbZahlungsmailSendenDrameTor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbZahlungsmailSendenDrameTor.Location = new System.Drawing.Point(20, 145);
            this.cbZahlungsmailSendenDrameTor.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.cbZahlungsmailSendenDrameTor.Name = "cbZahlungsmailSendenDrameTor";
            this.cbZahlungsmailSendenDrameTor.Size = new System.Drawing.Size(541, 17);
            this.cbZahlungsmailSendenDrameTor.TabIndex = 6;
            this.cbZahlungsmailSendenDrameTor.UseVisualStyleBackColor = true;
            //
            // tableLayoutPanel28
            //
            this.tableLayoutPanel28.AutoSize = true;
            this.tableLayoutPanel28.ColumnCount = 1;
            this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel28.Controls.Add(this.cbZahlungsbestaetigungSenden, 0, 0);
            this.tableLayoutPanel28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel28.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel28.Name = "tableLayoutPanel28";
            this.tableLayoutPanel28.RowCount = 2;
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel28.Size = new System.Drawing.Size(564, 257);
            this.tableLayoutPanel28.TabIndex = 0;
            // 
            // UserControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(tableLayoutPanel0);
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(1153, 624);
            tableLayoutPanel0.ResumeLayout(false);
            tableLayoutPanel0.PerformLayout();
            this.tabellengruppen_GroupBoxAll.ResumeLayout(false);
            this.tabellengruppen_GroupBoxAll.PerformLayout();
            this.tabellengruppen_GroupBox.ResumeLayout(false);
            this.tabellengruppen_GroupBox.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel28.ResumeLayout(false);
            this.tableLayoutPanel28.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.ToolTip ToolTip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel0;
        private System.Windows.Forms.GroupBox tabellengruppen_GroupBoxAll;
        private System.Windows.Forms.GroupBox tabellengruppen_GroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.CheckBox cbZahlungsmailSendenDrameTor;
        private System.Windows.Forms.CheckBox cbVersandmailSendenDrameTor;
        private System.Windows.Forms.Label lbVersand;
        private System.Windows.Forms.CheckBox cbVersandmailSendenEBay;
        private System.Windows.Forms.CheckBox cbVersandmailSendenFremdshop;
        private System.Windows.Forms.CheckBox cbVersandmailSendenAmazon;
        private System.Windows.Forms.Label lbBezahlt;
        private System.Windows.Forms.CheckBox cbZahlungsmailSendenAmazon;
        private System.Windows.Forms.CheckBox cbZahlungsmailSendenFremdshop;
        private System.Windows.Forms.CheckBox cbZahlungsmailSendenEBay;
        private System.Windows.Forms.CheckBox cbTeilzahlungsmailSenden;
        private System.Windows.Forms.CheckBox cbZahlungsbestaetigungSenden;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel28;
        #endregion
    }
}
