namespace melveFen.Forms.Amazon.PlattformVerwaltung
{
    partial class AmazonAngebotMehrfachlistung
    {
        /// <summary>
        /// Erforderliche Designervariable.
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmazonAngebotMehrfachlistung));
            this.lblAccount = new System.Windows.Forms.Label();
            this.cbASIN = new System.Windows.Forms.ComboBox();
            this.tbASIN = new System.Windows.Forms.TextBox();
            this.lblArtNrAmazon = new System.Windows.Forms.Label();
            this.tbcSellerSKU = new System.Windows.Forms.TextBox();
            this.lblZustand = new System.Windows.Forms.Label();
            this.cbZustand = new System.Windows.Forms.ComboBox();
            this.lblPreis = new System.Windows.Forms.Label();
            this.tbPreis = new System.Windows.Forms.TextBox();
            this.lblBestand = new System.Windows.Forms.Label();
            this.tbMaxBestand = new System.Windows.Forms.TextBox();
            this.lblAsin = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnEinstellen = new System.Windows.Forms.Button();
            this.btnHilfe = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbMarktplatz = new talteNor.cylatroComboBoxAmazon();
            this.label1 = new System.Windows.Forms.Label();
            this.cbAccount = new talteNor.cylatroComboBoxAmazon();
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(23, 19);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(50, 13);
            this.lblAccount.TabIndex = 1;
            this.lblAccount.Text = "Account:";
            // 
            // cbASIN
            // 
            this.cbASIN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbASIN.FormattingEnabled = true;
            this.cbASIN.Location = new System.Drawing.Point(174, 84);
            this.cbASIN.Name = "cbASIN";
            this.cbASIN.Size = new System.Drawing.Size(232, 21);
            this.cbASIN.TabIndex = 2;
            this.cbASIN.TabStop = false;
            // 
            // tbASIN
            // 
            this.tbASIN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbASIN.Location = new System.Drawing.Point(23, 84);
            this.tbASIN.Name = "tbASIN";
            this.tbASIN.Size = new System.Drawing.Size(142, 20);
            this.tbASIN.TabIndex = 0;
            // 
            // lblArtNrAmazon
            // 
            this.lblArtNrAmazon.AutoSize = true;
            this.lblArtNrAmazon.Location = new System.Drawing.Point(23, 124);
            this.lblArtNrAmazon.Name = "lblArtNrAmazon";
            this.lblArtNrAmazon.Size = new System.Drawing.Size(134, 13);
            this.lblArtNrAmazon.TabIndex = 1;
            this.lblArtNrAmazon.Text = "Artikelnummer bei Amazon:";
            // 
            // tbcSellerSKU
            // 
            this.tbcSellerSKU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbcSellerSKU.Location = new System.Drawing.Point(174, 122);
            this.tbcSellerSKU.Name = "tbcSellerSKU";
            this.tbcSellerSKU.Size = new System.Drawing.Size(232, 20);
            this.tbcSellerSKU.TabIndex = 1;
            // 
            // lblZustand
            // 
            this.lblZustand.AutoSize = true;
            this.lblZustand.Location = new System.Drawing.Point(23, 154);
            this.lblZustand.Name = "lblZustand";
            this.lblZustand.Size = new System.Drawing.Size(49, 13);
            this.lblZustand.TabIndex = 1;
            this.lblZustand.Text = "Zustand:";
            // 
            // cbZustand
            // 
            this.cbZustand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZustand.FormattingEnabled = true;
            this.cbZustand.Location = new System.Drawing.Point(174, 151);
            this.cbZustand.Name = "cbZustand";
            this.cbZustand.Size = new System.Drawing.Size(232, 21);
            this.cbZustand.TabIndex = 2;
            this.cbZustand.TabStop = false;
            // 
            // lblPreis
            // 
            this.lblPreis.AutoSize = true;
            this.lblPreis.Location = new System.Drawing.Point(24, 184);
            this.lblPreis.Name = "lblPreis";
            this.lblPreis.Size = new System.Drawing.Size(33, 13);
            this.lblPreis.TabIndex = 1;
            this.lblPreis.Text = "Preis:";
            // 
            // tbPreis
            // 
            this.tbPreis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPreis.Location = new System.Drawing.Point(78, 182);
            this.tbPreis.Name = "tbPreis";
            this.tbPreis.Size = new System.Drawing.Size(100, 20);
            this.tbPreis.TabIndex = 2;
            this.tbPreis.TextChanged += new System.EventHandler(this.tbPreis_TextChanged);
            // 
            // lblBestand
            // 
            this.lblBestand.AutoSize = true;
            this.lblBestand.Location = new System.Drawing.Point(202, 184);
            this.lblBestand.Name = "lblBestand";
            this.lblBestand.Size = new System.Drawing.Size(72, 13);
            this.lblBestand.TabIndex = 1;
            this.lblBestand.Text = "Max Bestand:";
            // 
            // tbMaxBestand
            // 
            this.tbMaxBestand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbMaxBestand.Location = new System.Drawing.Point(306, 182);
            this.tbMaxBestand.Name = "tbMaxBestand";
            this.tbMaxBestand.Size = new System.Drawing.Size(100, 20);
            this.tbMaxBestand.TabIndex = 3;
            this.tbMaxBestand.TextChanged += new System.EventHandler(this.tbMaxBestand_TextChanged);
            // 
            // lblAsin
            // 
            this.lblAsin.AutoSize = true;
            this.lblAsin.Location = new System.Drawing.Point(23, 69);
            this.lblAsin.Name = "lblAsin";
            this.lblAsin.Size = new System.Drawing.Size(119, 13);
            this.lblAsin.TabIndex = 1;
            this.lblAsin.Text = "ASIN, EAN, ISBN, UPC";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(345, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnEinstellen
            // 
            this.btnEinstellen.Location = new System.Drawing.Point(264, 6);
            this.btnEinstellen.Name = "btnEinstellen";
            this.btnEinstellen.Size = new System.Drawing.Size(75, 23);
            this.btnEinstellen.TabIndex = 0;
            this.btnEinstellen.Text = "E&instellen";
            this.btnEinstellen.UseVisualStyleBackColor = true;
            this.btnEinstellen.Click += new System.EventHandler(this.btnEinstellen_Click);
            // 
            // btnHilfe
            // 
            this.btnHilfe.FlatAppearance.BorderSize = 0;
            this.btnHilfe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHilfe.Image = ((System.Drawing.Image)(resources.GetObject("btnHilfe.Image")));
            this.btnHilfe.Location = new System.Drawing.Point(12, 3);
            this.btnHilfe.Name = "btnHilfe";
            this.btnHilfe.Size = new System.Drawing.Size(23, 23);
            this.btnHilfe.TabIndex = 5;
            this.btnHilfe.UseVisualStyleBackColor = true;
            this.btnHilfe.Click += new System.EventHandler(this.btnHilfe_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.cbMarktplatz);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbAccount);
            this.groupBox1.Controls.Add(this.lblAccount);
            this.groupBox1.Controls.Add(this.lblAsin);
            this.groupBox1.Controls.Add(this.lblArtNrAmazon);
            this.groupBox1.Controls.Add(this.tbcSellerSKU);
            this.groupBox1.Controls.Add(this.lblZustand);
            this.groupBox1.Controls.Add(this.tbMaxBestand);
            this.groupBox1.Controls.Add(this.lblPreis);
            this.groupBox1.Controls.Add(this.tbPreis);
            this.groupBox1.Controls.Add(this.lblBestand);
            this.groupBox1.Controls.Add(this.tbASIN);
            this.groupBox1.Controls.Add(this.cbASIN);
            this.groupBox1.Controls.Add(this.cbZustand);
            this.groupBox1.Location = new System.Drawing.Point(12, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(423, 212);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dieses Angebot zusätzlich einstellen unter:";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // cbMarktplatz
            // 
            this.cbMarktplatz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMarktplatz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbMarktplatz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMarktplatz.Filter = null;
            this.cbMarktplatz.FormattingEnabled = true;
            this.cbMarktplatz.ItemHeight = 17;
            this.cbMarktplatz.Location = new System.Drawing.Point(174, 41);
            this.cbMarktplatz.Name = "cbMarktplatz";
            this.cbMarktplatz.Size = new System.Drawing.Size(232, 23);
            this.cbMarktplatz.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Marktplatz:";
            // 
            // cbAccount
            // 
            this.cbAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAccount.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccount.Filter = null;
            this.cbAccount.FormattingEnabled = true;
            this.cbAccount.ItemHeight = 17;
            this.cbAccount.Location = new System.Drawing.Point(174, 16);
            this.cbAccount.Name = "cbAccount";
            this.cbAccount.Size = new System.Drawing.Size(232, 23);
            this.cbAccount.TabIndex = 4;
            this.cbAccount.SelectedIndexChanged += new System.EventHandler(this.cbAccount_SelectedIndexChanged);
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "Mehrfachlisting für ein Amazon Angebot erstellen";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = null;
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(451, 50);
            this.cylatroDialogHeader1.TabIndex = 7;
            this.cylatroDialogHeader1.Text = "Mehrfachlisting";
            this.cylatroDialogHeader1.TextImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.TextImage")));
            this.cylatroDialogHeader1.TextResourceName = "";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnEinstellen);
            this.panel1.Controls.Add(this.btnHilfe);
            this.panel1.Location = new System.Drawing.Point(0, 274);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(451, 34);
            this.panel1.TabIndex = 8;
            // 
            // AmazonAngebotMehrfachlistung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 310);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AmazonAngebotMehrfachlistung";
            this.ShowIcon = false;
            this.Text = "Mehrfachlisting für Amazon Angebot einstellen";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmazonAngebotMehrfachlistung_KeyPress);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.ComboBox cbASIN;
        private System.Windows.Forms.TextBox tbASIN;
        private System.Windows.Forms.Label lblArtNrAmazon;
        private System.Windows.Forms.TextBox tbcSellerSKU;
        private System.Windows.Forms.Label lblZustand;
        private System.Windows.Forms.ComboBox cbZustand;
        private System.Windows.Forms.Label lblPreis;
        private System.Windows.Forms.TextBox tbPreis;
        private System.Windows.Forms.Label lblBestand;
        private System.Windows.Forms.TextBox tbMaxBestand;
        private System.Windows.Forms.Label lblAsin;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnEinstellen;
        private System.Windows.Forms.Button btnHilfe;
        private System.Windows.Forms.GroupBox groupBox1;
        private talteNor.cylatroComboBoxAmazon cbAccount;
        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private talteNor.cylatroComboBoxAmazon cbMarktplatz;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
    }
}
