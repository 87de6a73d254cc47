namespace melveFen.Forms.Einstellungen.Globale
{
    partial class GlobaleMaileinstellungenControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.shopVersandmailAusWawi = new System.Windows.Forms.CheckBox();
            this.ebayVersandmailAusWawi = new System.Windows.Forms.CheckBox();
            this.shopZahlungsmailAusWawi = new System.Windows.Forms.CheckBox();
            this.ebayZahlungsmailAusWawi = new System.Windows.Forms.CheckBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(463, 113);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Optionen";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.shopVersandmailAusWawi, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ebayVersandmailAusWawi, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.shopZahlungsmailAusWawi, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ebayZahlungsmailAusWawi, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(457, 94);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // shopVersandmailAusWawi
            // 
            this.shopVersandmailAusWawi.AutoSize = true;
            this.shopVersandmailAusWawi.Location = new System.Drawing.Point(3, 3);
            this.shopVersandmailAusWawi.Name = "shopVersandmailAusWawi";
            this.shopVersandmailAusWawi.Size = new System.Drawing.Size(300, 17);
            this.shopVersandmailAusWawi.TabIndex = 0;
            this.shopVersandmailAusWawi.Text = "Versandmails bei Shop-Bestellungen aus der Wawi verschicken";
            this.shopVersandmailAusWawi.UseVisualStyleBackColor = true;
            // 
            // ebayVersandmailAusWawi
            // 
            this.ebayVersandmailAusWawi.AutoSize = true;
            this.ebayVersandmailAusWawi.Location = new System.Drawing.Point(3, 26);
            this.ebayVersandmailAusWawi.Name = "ebayVersandmailAusWawi";
            this.ebayVersandmailAusWawi.Size = new System.Drawing.Size(303, 17);
            this.ebayVersandmailAusWawi.TabIndex = 1;
            this.ebayVersandmailAusWawi.Text = "Versandmails bei eBay-Bestellungen aus der Wawi verschicken";
            this.ebayVersandmailAusWawi.UseVisualStyleBackColor = true;
            // 
            // shopZahlungsmailAusWawi
            // 
            this.shopZahlungsmailAusWawi.AutoSize = true;
            this.shopZahlungsmailAusWawi.Location = new System.Drawing.Point(3, 49);
            this.shopZahlungsmailAusWawi.Name = "shopZahlungsmailAusWawi";
            this.shopZahlungsmailAusWawi.Size = new System.Drawing.Size(305, 17);
            this.shopZahlungsmailAusWawi.TabIndex = 2;
            this.shopZahlungsmailAusWawi.Text = "Zahlungsmails bei Shop-Bestellungen aus der Wawi verschicken";
            this.shopZahlungsmailAusWawi.UseVisualStyleBackColor = true;
            // 
            // ebayZahlungsmailAusWawi
            // 
            this.ebayZahlungsmailAusWawi.AutoSize = true;
            this.ebayZahlungsmailAusWawi.Location = new System.Drawing.Point(3, 72);
            this.ebayZahlungsmailAusWawi.Name = "ebayZahlungsmailAusWawi";
            this.ebayZahlungsmailAusWawi.Size = new System.Drawing.Size(308, 17);
            this.ebayZahlungsmailAusWawi.TabIndex = 3;
            this.ebayZahlungsmailAusWawi.Text = "Zahlungsmails bei eBay-Bestellungen aus der Wawi verschicken";
            this.ebayZahlungsmailAusWawi.UseVisualStyleBackColor = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // GlobaleMaileinstellungenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "GlobaleMaileinstellungenControl";
            this.Size = new System.Drawing.Size(463, 113);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox shopVersandmailAusWawi;
        private System.Windows.Forms.CheckBox ebayVersandmailAusWawi;
        private System.Windows.Forms.CheckBox shopZahlungsmailAusWawi;
        private System.Windows.Forms.CheckBox ebayZahlungsmailAusWawi;
        private System.Windows.Forms.ErrorProvider errorProvider1;

    }
}
