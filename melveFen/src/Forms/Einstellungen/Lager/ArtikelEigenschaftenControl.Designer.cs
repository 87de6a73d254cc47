namespace melveFen.Forms.Einstellungen.Lager
{
    partial class ArtikelEigenschaftenControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.CheckBox cbArtNr;
        private System.Windows.Forms.CheckBox cbHAN;
        private System.Windows.Forms.CheckBox cbISBN;
        private System.Windows.Forms.CheckBox cbEAN;
        private System.Windows.Forms.CheckBox cbUPC;
        private System.Windows.Forms.CheckBox cbArtName;
        private System.Windows.Forms.CheckBox cbGebindeEAN;
        private System.Windows.Forms.CheckBox cbASIN;
        private System.Windows.Forms.CheckBox cbLiefArtNr;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.CheckBox cbGebindeUPC;
        private System.Windows.Forms.CheckBox cbFNSKU;
        private System.Windows.Forms.CheckBox cbJTLFPID;
        private System.Windows.Forms.CheckBox cbStuecklisteEanErkennung;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolTip toolTipArtikelEigenschaften;
        private System.Windows.Forms.CheckBox cbTeilmengennr;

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ArtikelEigenschaftenControl));
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            cbArtNr = new System.Windows.Forms.CheckBox();
            cbStuecklisteEanErkennung = new System.Windows.Forms.CheckBox();
            cbArtName = new System.Windows.Forms.CheckBox();
            cbEAN = new System.Windows.Forms.CheckBox();
            cbUPC = new System.Windows.Forms.CheckBox();
            cbGebindeEAN = new System.Windows.Forms.CheckBox();
            cbLiefArtNr = new System.Windows.Forms.CheckBox();
            cbHAN = new System.Windows.Forms.CheckBox();
            cbISBN = new System.Windows.Forms.CheckBox();
            cbJTLFPID = new System.Windows.Forms.CheckBox();
            cbASIN = new System.Windows.Forms.CheckBox();
            cbGebindeUPC = new System.Windows.Forms.CheckBox();
            cbFNSKU = new System.Windows.Forms.CheckBox();
            errorProvider = new System.Windows.Forms.ErrorProvider(components);
            groupBox1 = new System.Windows.Forms.GroupBox();
            toolTipArtikelEigenschaften = new System.Windows.Forms.ToolTip(components);
            cbTeilmengennr = new System.Windows.Forms.CheckBox();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(cbArtNr, 0, 0);
            tableLayoutPanel2.Controls.Add(cbArtName, 0, 1);
            tableLayoutPanel2.Controls.Add(cbEAN, 0, 2);
            tableLayoutPanel2.Controls.Add(cbUPC, 0, 3);
            tableLayoutPanel2.Controls.Add(cbGebindeEAN, 0, 4);
            tableLayoutPanel2.Controls.Add(cbLiefArtNr, 0, 5);
            tableLayoutPanel2.Controls.Add(cbHAN, 1, 0);
            tableLayoutPanel2.Controls.Add(cbISBN, 1, 1);
            tableLayoutPanel2.Controls.Add(cbJTLFPID, 1, 4);
            tableLayoutPanel2.Controls.Add(cbASIN, 1, 2);
            tableLayoutPanel2.Controls.Add(cbGebindeUPC, 1, 5);
            tableLayoutPanel2.Controls.Add(cbFNSKU, 1, 3);
            tableLayoutPanel2.Controls.Add(cbStuecklisteEanErkennung, 0, 8);
            tableLayoutPanel2.Controls.Add(cbTeilmengennr, 0, 7);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // cbArtNr
            // 
            resources.ApplyResources(cbArtNr, "cbArtNr");
            cbArtNr.Name = "cbArtNr";
            cbArtNr.UseVisualStyleBackColor = true;
            // 
            // cbStuecklisteEanErkennung
            // 
            resources.ApplyResources(cbStuecklisteEanErkennung, "cbStuecklisteEanErkennung");
            tableLayoutPanel2.SetColumnSpan(cbStuecklisteEanErkennung, 2);
            cbStuecklisteEanErkennung.Name = "cbStuecklisteEanErkennung";
            toolTipArtikelEigenschaften.SetToolTip(cbStuecklisteEanErkennung, resources.GetString("cbStuecklisteEanErkennung.ToolTip"));
            cbStuecklisteEanErkennung.UseVisualStyleBackColor = true;
            // 
            // cbArtName
            // 
            resources.ApplyResources(cbArtName, "cbArtName");
            cbArtName.Name = "cbArtName";
            cbArtName.UseVisualStyleBackColor = true;
            // 
            // cbEAN
            // 
            resources.ApplyResources(cbEAN, "cbEAN");
            cbEAN.Name = "cbEAN";
            cbEAN.UseVisualStyleBackColor = true;
            // 
            // cbUPC
            // 
            resources.ApplyResources(cbUPC, "cbUPC");
            cbUPC.Name = "cbUPC";
            cbUPC.UseVisualStyleBackColor = true;
            // 
            // cbGebindeEAN
            // 
            resources.ApplyResources(cbGebindeEAN, "cbGebindeEAN");
            cbGebindeEAN.Name = "cbGebindeEAN";
            cbGebindeEAN.UseVisualStyleBackColor = true;
            // 
            // cbLiefArtNr
            // 
            resources.ApplyResources(cbLiefArtNr, "cbLiefArtNr");
            cbLiefArtNr.Name = "cbLiefArtNr";
            cbLiefArtNr.UseVisualStyleBackColor = true;
            // 
            // cbHAN
            // 
            resources.ApplyResources(cbHAN, "cbHAN");
            cbHAN.Name = "cbHAN";
            cbHAN.UseVisualStyleBackColor = true;
            // 
            // cbISBN
            // 
            resources.ApplyResources(cbISBN, "cbISBN");
            cbISBN.Name = "cbISBN";
            cbISBN.UseVisualStyleBackColor = true;
            // 
            // cbJTLFPID
            // 
            resources.ApplyResources(cbJTLFPID, "cbJTLFPID");
            cbJTLFPID.Name = "cbJTLFPID";
            cbJTLFPID.UseVisualStyleBackColor = true;
            // 
            // cbASIN
            // 
            resources.ApplyResources(cbASIN, "cbASIN");
            cbASIN.Name = "cbASIN";
            cbASIN.UseVisualStyleBackColor = true;
            // 
            // cbGebindeUPC
            // 
            resources.ApplyResources(cbGebindeUPC, "cbGebindeUPC");
            cbGebindeUPC.Name = "cbGebindeUPC";
            cbGebindeUPC.UseVisualStyleBackColor = true;
            // 
            // cbFNSKU
            // 
            resources.ApplyResources(cbFNSKU, "cbFNSKU");
            cbFNSKU.Name = "cbFNSKU";
            cbFNSKU.UseVisualStyleBackColor = true;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(tableLayoutPanel2);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // toolTipArtikelEigenschaften
            // 
            toolTipArtikelEigenschaften.AutoPopDelay = 10000;
            toolTipArtikelEigenschaften.InitialDelay = 200;
            toolTipArtikelEigenschaften.ReshowDelay = 500;
            toolTipArtikelEigenschaften.ShowAlways = true;
            // 
            // cbTeilmengennr
            // 
            resources.ApplyResources(cbTeilmengennr, "cbTeilmengennr");
            cbTeilmengennr.Name = "cbTeilmengennr";
            cbTeilmengennr.UseVisualStyleBackColor = true;
            // 
            // ArtikelEigenschaftenControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupBox1);
            Name = "ArtikelEigenschaftenControl";
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
