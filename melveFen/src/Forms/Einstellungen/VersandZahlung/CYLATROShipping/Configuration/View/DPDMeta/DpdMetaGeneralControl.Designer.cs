namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta {
    partial class DpdMetaGeneralControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tblMainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlWeightAndSize = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta.DpdMetaWeightAndSizeControl();
            this.gbAccount = new System.Windows.Forms.GroupBox();
            this.selectCylatroShippingUserAccountControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.SelectCylatroShippingUserAccountControl();
            this.gbGeneralSettings = new System.Windows.Forms.GroupBox();
            this.tblGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.lblReference1 = new System.Windows.Forms.Label();
            this.tbReference1 = new System.Windows.Forms.TextBox();
            this.btnReference1 = new System.Windows.Forms.Button();
            this.lblReference2 = new System.Windows.Forms.Label();
            this.tbReference2 = new System.Windows.Forms.TextBox();
            this.btnReference2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tblMainLayout.SuspendLayout();
            this.gbAccount.SuspendLayout();
            this.gbGeneralSettings.SuspendLayout();
            this.tblGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMainLayout
            // 
            this.tblMainLayout.ColumnCount = 1;
            this.tblMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainLayout.Controls.Add(this.gbAccount, 0, 0);
            this.tblMainLayout.Controls.Add(this.gbGeneralSettings, 0, 1);
            this.tblMainLayout.Controls.Add(this.ctrlWeightAndSize, 0, 3);
            this.tblMainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMainLayout.Location = new System.Drawing.Point(0, 0);
            this.tblMainLayout.Name = "tblMainLayout";
            this.tblMainLayout.RowCount = 5;
            this.tblMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tblMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tblMainLayout.Size = new System.Drawing.Size(786, 522);
            this.tblMainLayout.TabIndex = 2;
            // 
            // ctrlWeightAndSize
            // 
            this.ctrlWeightAndSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlWeightAndSize.Location = new System.Drawing.Point(4, 293);
            this.ctrlWeightAndSize.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ctrlWeightAndSize.Name = "ctrlWeightAndSize";
            this.ctrlWeightAndSize.Size = new System.Drawing.Size(778, 211);
            this.ctrlWeightAndSize.TabIndex = 3;
            // 
            // gbAccount
            // 
            this.gbAccount.Controls.Add(this.selectCylatroShippingUserAccountControl);
            this.gbAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAccount.Location = new System.Drawing.Point(3, 3);
            this.gbAccount.Name = "gbAccount";
            this.gbAccount.Size = new System.Drawing.Size(780, 50);
            this.gbAccount.TabIndex = 0;
            this.gbAccount.TabStop = false;
            this.gbAccount.Text = "Anmeldung";
            // 
            // selectCylatroShippingUserAccountControl
            // 
            this.selectCylatroShippingUserAccountControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectCylatroShippingUserAccountControl.Location = new System.Drawing.Point(3, 16);
            this.selectCylatroShippingUserAccountControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.selectCylatroShippingUserAccountControl.Name = "selectCylatroShippingUserAccountControl";
            this.selectCylatroShippingUserAccountControl.Size = new System.Drawing.Size(774, 31);
            this.selectCylatroShippingUserAccountControl.TabIndex = 0;
            // 
            // gbGeneralSettings
            // 
            this.gbGeneralSettings.Controls.Add(this.tblGeneral);
            this.gbGeneralSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbGeneralSettings.Location = new System.Drawing.Point(3, 59);
            this.gbGeneralSettings.Name = "gbGeneralSettings";
            this.gbGeneralSettings.Size = new System.Drawing.Size(780, 100);
            this.gbGeneralSettings.TabIndex = 1;
            this.gbGeneralSettings.TabStop = false;
            this.gbGeneralSettings.Text = "Allgemeine Einstellungen";
            // 
            // tblGeneral
            // 
            this.tblGeneral.ColumnCount = 3;
            this.tblGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tblGeneral.Controls.Add(this.lblReference1, 0, 0);
            this.tblGeneral.Controls.Add(this.tbReference1, 1, 0);
            this.tblGeneral.Controls.Add(this.btnReference1, 2, 0);
            this.tblGeneral.Controls.Add(this.lblReference2, 0, 1);
            this.tblGeneral.Controls.Add(this.tbReference2, 1, 1);
            this.tblGeneral.Controls.Add(this.btnReference2, 2, 1);
            this.tblGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblGeneral.Location = new System.Drawing.Point(3, 16);
            this.tblGeneral.Name = "tblGeneral";
            this.tblGeneral.RowCount = 6;
            this.tblGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblGeneral.Size = new System.Drawing.Size(774, 131);
            this.tblGeneral.TabIndex = 0;
            // 
            // lblReference1
            // 
            this.lblReference1.AutoSize = true;
            this.lblReference1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReference1.Location = new System.Drawing.Point(3, 0);
            this.lblReference1.Name = "lblReference1";
            this.lblReference1.Size = new System.Drawing.Size(155, 28);
            this.lblReference1.TabIndex = 0;
            this.lblReference1.Text = "Referenz 1:";
            this.lblReference1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbReference1
            // 
            this.tbReference1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbReference1.Location = new System.Drawing.Point(164, 3);
            this.tbReference1.Name = "tbReference1";
            this.tbReference1.Size = new System.Drawing.Size(571, 20);
            this.tbReference1.TabIndex = 0;
            // 
            // btnReference1
            // 
            this.btnReference1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnReference1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReference1.Location = new System.Drawing.Point(741, 3);
            this.btnReference1.Name = "btnReference1";
            this.btnReference1.Size = new System.Drawing.Size(30, 22);
            this.btnReference1.TabIndex = 1;
            this.btnReference1.Text = "...";
            this.btnReference1.UseVisualStyleBackColor = true;
            this.btnReference1.Click += new System.EventHandler(this.btnReference1_Click);
            // 
            // lblReference2
            // 
            this.lblReference2.AutoSize = true;
            this.lblReference2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReference2.Location = new System.Drawing.Point(3, 0);
            this.lblReference2.Name = "lblReference1";
            this.lblReference2.Size = new System.Drawing.Size(155, 28);
            this.lblReference2.TabIndex = 0;
            this.lblReference2.Text = "Referenz 2:";
            this.lblReference2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbReference2
            // 
            this.tbReference2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbReference2.Location = new System.Drawing.Point(164, 3);
            this.tbReference2.Name = "tbReference2";
            this.tbReference2.Size = new System.Drawing.Size(571, 20);
            this.tbReference2.TabIndex = 0;
            // 
            // btnReference2
            // 
            this.btnReference2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnReference2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReference2.Location = new System.Drawing.Point(741, 3);
            this.btnReference2.Name = "btnReference2";
            this.btnReference2.Size = new System.Drawing.Size(30, 22);
            this.btnReference2.TabIndex = 1;
            this.btnReference2.Text = "...";
            this.btnReference2.UseVisualStyleBackColor = true;
            this.btnReference2.Click += new System.EventHandler(this.btnReference2_Click);
            // 
            // GeneralControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMainLayout);
            this.Name = "GeneralControl";
            this.Size = new System.Drawing.Size(786, 522);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tblMainLayout.ResumeLayout(false);
            this.gbAccount.ResumeLayout(false);
            this.gbGeneralSettings.ResumeLayout(false);
            this.tblGeneral.ResumeLayout(false);
            this.tblGeneral.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMainLayout;
        private System.Windows.Forms.GroupBox gbAccount;
        private CYLATROShipping.Configuration.View.SharedControls.SelectCylatroShippingUserAccountControl selectCylatroShippingUserAccountControl;
        private System.Windows.Forms.GroupBox gbGeneralSettings;
        private System.Windows.Forms.TableLayoutPanel tblGeneral;
        private System.Windows.Forms.Label lblReference1;
        private System.Windows.Forms.TextBox tbReference1;
        private System.Windows.Forms.Button btnReference1;
        private System.Windows.Forms.Label lblReference2;
        private System.Windows.Forms.TextBox tbReference2;
        private System.Windows.Forms.Button btnReference2;
        private DpdMetaWeightAndSizeControl ctrlWeightAndSize;
    }
}
