namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3
{
    partial class InsuranceControl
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
            this.components = new System.ComponentModel.Container();
            this.ttInfo = new System.Windows.Forms.ToolTip(this.components);
            this.cbAdditionalInsurance = new talteNor.CheckGroupBox();
            this.tblAdditionalInsurancePanel = new System.Windows.Forms.TableLayoutPanel();
            this.rbAdditionalInsuranceSelfeSelection = new System.Windows.Forms.RadioButton();
            this.rbAdditionalInsuranceAutoCalc = new System.Windows.Forms.RadioButton();
            this.cbAdditionalInsuranceAmount = new System.Windows.Forms.ComboBox();
            this.imgAdditionalInsuranceInfo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.cbAdditionalInsurance.SuspendLayout();
            this.tblAdditionalInsurancePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgAdditionalInsuranceInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // cbAdditionalInsurance
            // 
            this.cbAdditionalInsurance.Controls.Add(this.tblAdditionalInsurancePanel);
            this.cbAdditionalInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAdditionalInsurance.Location = new System.Drawing.Point(0, 0);
            this.cbAdditionalInsurance.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbAdditionalInsurance.Name = "cbAdditionalInsurance";
            this.cbAdditionalInsurance.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbAdditionalInsurance.Size = new System.Drawing.Size(383, 53);
            this.cbAdditionalInsurance.TabIndex = 6;
            this.cbAdditionalInsurance.TabStop = false;
            this.cbAdditionalInsurance.Text = "Transportversicherung";
            // 
            // tblAdditionalInsurancePanel
            // 
            this.tblAdditionalInsurancePanel.ColumnCount = 3;
            this.tblAdditionalInsurancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblAdditionalInsurancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAdditionalInsurancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblAdditionalInsurancePanel.Controls.Add(this.rbAdditionalInsuranceAutoCalc, 0, 0);
            this.tblAdditionalInsurancePanel.Controls.Add(this.rbAdditionalInsuranceSelfeSelection, 0, 1);
            this.tblAdditionalInsurancePanel.Controls.Add(this.imgAdditionalInsuranceInfo, 1, 0);
            this.tblAdditionalInsurancePanel.Controls.Add(this.cbAdditionalInsuranceAmount, 1, 1);
            this.tblAdditionalInsurancePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblAdditionalInsurancePanel.Location = new System.Drawing.Point(3, 17);
            this.tblAdditionalInsurancePanel.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.tblAdditionalInsurancePanel.Name = "tblAdditionalInsurancePanel";
            this.tblAdditionalInsurancePanel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tblAdditionalInsurancePanel.RowCount = 3;
            this.tblAdditionalInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAdditionalInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAdditionalInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAdditionalInsurancePanel.Size = new System.Drawing.Size(377, 34);
            this.tblAdditionalInsurancePanel.TabIndex = 1;
            // 
            // rbAdditionalInsuranceSelfeSelection
            // 
            this.rbAdditionalInsuranceSelfeSelection.Size = new System.Drawing.Size(300, 45);
            this.rbAdditionalInsuranceSelfeSelection.CheckedChanged += new System.EventHandler(this.rbAdditionalInsurance_CheckedChanged);
            // 
            // rbAdditionalInsuranceAutoCalc
            // 
            this.rbAdditionalInsuranceAutoCalc.Size = new System.Drawing.Size(300, 45);
            this.rbAdditionalInsuranceAutoCalc.CheckedChanged += new System.EventHandler(this.rbAdditionalInsurance_CheckedChanged);
            // 
            // cbAdditionalInsuranceAmount
            // 
            this.cbAdditionalInsuranceAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAdditionalInsuranceAmount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAdditionalInsuranceAmount.FormattingEnabled = true;
            this.cbAdditionalInsuranceAmount.Location = new System.Drawing.Point(69, 9);
            this.cbAdditionalInsuranceAmount.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.cbAdditionalInsuranceAmount.Name = "cbAdditionalInsuranceAmount";
            this.cbAdditionalInsuranceAmount.Size = new System.Drawing.Size(221, 24);
            this.cbAdditionalInsuranceAmount.TabIndex = 1;
            // 
            // imgAdditionalInsuranceInfo
            // 
            this.imgAdditionalInsuranceInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgAdditionalInsuranceInfo.Image = global::melveFen.Properties.Resources.info;
            this.imgAdditionalInsuranceInfo.Location = new System.Drawing.Point(306, 8);
            this.imgAdditionalInsuranceInfo.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.imgAdditionalInsuranceInfo.Name = "imgAdditionalInsuranceInfo";
            this.imgAdditionalInsuranceInfo.Size = new System.Drawing.Size(27, 33);
            this.imgAdditionalInsuranceInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgAdditionalInsuranceInfo.TabIndex = 3;
            this.imgAdditionalInsuranceInfo.TabStop = false;
            // 
            // InsuranceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbAdditionalInsurance);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "InsuranceControl";
            this.Size = new System.Drawing.Size(383, 53);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.cbAdditionalInsurance.ResumeLayout(false);
            this.cbAdditionalInsurance.PerformLayout();
            this.tblAdditionalInsurancePanel.ResumeLayout(false);
            this.tblAdditionalInsurancePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgAdditionalInsuranceInfo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private talteNor.CheckGroupBox cbAdditionalInsurance;
        private System.Windows.Forms.TableLayoutPanel tblAdditionalInsurancePanel;
        private System.Windows.Forms.RadioButton rbAdditionalInsuranceSelfeSelection;
        private System.Windows.Forms.RadioButton rbAdditionalInsuranceAutoCalc;
        private System.Windows.Forms.ComboBox cbAdditionalInsuranceAmount;
        private System.Windows.Forms.PictureBox imgAdditionalInsuranceInfo;
        private System.Windows.Forms.ToolTip ttInfo;
    }
}
