namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4
{
    public partial class PersonenbezogeneZustellvorgabenControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbIdentCheck = new talteNor.CheckGroupBox();
            this.tblMainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cbMinAge = new System.Windows.Forms.ComboBox();
            this.lblIdentCheckType = new System.Windows.Forms.Label();
            this.lblMinAge = new System.Windows.Forms.Label();
            this.cbIdentCheckType = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.cbIdentCheck.SuspendLayout();
            this.tblMainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbIdentCheck
            // 
            this.cbIdentCheck.Controls.Add(this.tblMainPanel);
            this.cbIdentCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbIdentCheck.Location = new System.Drawing.Point(0, 0);
            this.cbIdentCheck.Margin = new System.Windows.Forms.Padding(2);
            this.cbIdentCheck.MaximumSize = new System.Drawing.Size(0, 72);
            this.cbIdentCheck.MinimumSize = new System.Drawing.Size(188, 72);
            this.cbIdentCheck.Name = "cbIdentCheck";
            this.cbIdentCheck.Padding = new System.Windows.Forms.Padding(2);
            this.cbIdentCheck.Size = new System.Drawing.Size(388, 72);
            this.cbIdentCheck.TabIndex = 0;
            this.cbIdentCheck.TabStop = false;
            this.cbIdentCheck.Text = "Identitäsprüfung";
            // 
            // tblMainPanel
            // 
            this.tblMainPanel.ColumnCount = 2;
            this.tblMainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblMainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainPanel.Controls.Add(this.cbMinAge, 1, 1);
            this.tblMainPanel.Controls.Add(this.lblIdentCheckType, 0, 0);
            this.tblMainPanel.Controls.Add(this.lblMinAge, 0, 1);
            this.tblMainPanel.Controls.Add(this.cbIdentCheckType, 1, 0);
            this.tblMainPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblMainPanel.Location = new System.Drawing.Point(2, 15);
            this.tblMainPanel.Margin = new System.Windows.Forms.Padding(2);
            this.tblMainPanel.Name = "tblMainPanel";
            this.tblMainPanel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tblMainPanel.RowCount = 3;
            this.tblMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainPanel.Size = new System.Drawing.Size(384, 55);
            this.tblMainPanel.TabIndex = 1;
            // 
            // cbMinAge
            // 
            this.cbMinAge.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbMinAge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinAge.FormattingEnabled = true;
            this.cbMinAge.Location = new System.Drawing.Point(73, 29);
            this.cbMinAge.Margin = new System.Windows.Forms.Padding(2);
            this.cbMinAge.Name = "cbMinAge";
            this.cbMinAge.Size = new System.Drawing.Size(309, 21);
            this.cbMinAge.TabIndex = 3;
            // 
            // lblIdentCheckType
            // 
            this.lblIdentCheckType.AutoSize = true;
            this.lblIdentCheckType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIdentCheckType.Location = new System.Drawing.Point(2, 2);
            this.lblIdentCheckType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblIdentCheckType.Name = "lblIdentCheckType";
            this.lblIdentCheckType.Size = new System.Drawing.Size(67, 25);
            this.lblIdentCheckType.TabIndex = 0;
            this.lblIdentCheckType.Text = "Art:";
            this.lblIdentCheckType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMinAge
            // 
            this.lblMinAge.AutoSize = true;
            this.lblMinAge.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMinAge.Location = new System.Drawing.Point(2, 27);
            this.lblMinAge.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMinAge.Name = "lblMinAge";
            this.lblMinAge.Size = new System.Drawing.Size(67, 25);
            this.lblMinAge.TabIndex = 1;
            this.lblMinAge.Text = "Mindestalter:";
            this.lblMinAge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbIdentCheckType
            // 
            this.cbIdentCheckType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbIdentCheckType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIdentCheckType.FormattingEnabled = true;
            this.cbIdentCheckType.Location = new System.Drawing.Point(73, 4);
            this.cbIdentCheckType.Margin = new System.Windows.Forms.Padding(2);
            this.cbIdentCheckType.Name = "cbIdentCheckType";
            this.cbIdentCheckType.Size = new System.Drawing.Size(309, 21);
            this.cbIdentCheckType.TabIndex = 2;
            // 
            // PersonenbezogeneZustellvorgabenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbIdentCheck);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximumSize = new System.Drawing.Size(0, 72);
            this.MinimumSize = new System.Drawing.Size(0, 72);
            this.Name = "PersonenbezogeneZustellvorgabenControl";
            this.Size = new System.Drawing.Size(388, 72);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.cbIdentCheck.ResumeLayout(false);
            this.cbIdentCheck.PerformLayout();
            this.tblMainPanel.ResumeLayout(false);
            this.tblMainPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        
        #endregion

        private talteNor.CheckGroupBox cbIdentCheck;
        private System.Windows.Forms.TableLayoutPanel tblMainPanel;
        private System.Windows.Forms.ComboBox cbMinAge;
        private System.Windows.Forms.Label lblIdentCheckType;
        private System.Windows.Forms.Label lblMinAge;
        private System.Windows.Forms.ComboBox cbIdentCheckType;
    }
}
