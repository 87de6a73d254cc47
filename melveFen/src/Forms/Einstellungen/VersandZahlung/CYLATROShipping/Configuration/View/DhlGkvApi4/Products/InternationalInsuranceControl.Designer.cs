namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.Products
{
    partial class InternationalInsuranceControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private talteNor.CheckGroupBox cbAdditionalInsurance;
        private System.Windows.Forms.TableLayoutPanel tblAdditionalInsurancePanel;
        private System.Windows.Forms.RadioButton rbAdditionalInsuranceSelfeSelection;
        private System.Windows.Forms.RadioButton rbAdditionalInsuranceAutoCalc;
        private System.Windows.Forms.ComboBox cbAdditionalInsuranceAmount;
        private System.Windows.Forms.PictureBox imgAdditionalInsuranceInfo;
        private System.Windows.Forms.ToolTip ttInfo;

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
            components = new System.ComponentModel.Container();
            ttInfo = new System.Windows.Forms.ToolTip(components);
            cbAdditionalInsurance = new talteNor.CheckGroupBox();
            tblAdditionalInsurancePanel = new System.Windows.Forms.TableLayoutPanel();
            rbAdditionalInsuranceSelfeSelection = new System.Windows.Forms.RadioButton();
            rbAdditionalInsuranceAutoCalc = new System.Windows.Forms.RadioButton();
            cbAdditionalInsuranceAmount = new System.Windows.Forms.ComboBox();
            imgAdditionalInsuranceInfo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            cbAdditionalInsurance.SuspendLayout();
            tblAdditionalInsurancePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)imgAdditionalInsuranceInfo).BeginInit();
            SuspendLayout();
            // 
            // cbAdditionalInsurance
            // 
            cbAdditionalInsurance.Controls.Add(tblAdditionalInsurancePanel);
            cbAdditionalInsurance.Dock = System.Windows.Forms.DockStyle.Top;
            cbAdditionalInsurance.Location = new System.Drawing.Point(0, 0);
            cbAdditionalInsurance.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            cbAdditionalInsurance.Name = "cbAdditionalInsurance";
            cbAdditionalInsurance.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            cbAdditionalInsurance.Size = new System.Drawing.Size(383, 53);
            cbAdditionalInsurance.TabIndex = 6;
            cbAdditionalInsurance.TabStop = false;
            cbAdditionalInsurance.Text = "Transportversicherung";
            // 
            // tblAdditionalInsurancePanel
            // 
            tblAdditionalInsurancePanel.ColumnCount = 3;
            tblAdditionalInsurancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblAdditionalInsurancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblAdditionalInsurancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tblAdditionalInsurancePanel.Controls.Add(rbAdditionalInsuranceAutoCalc, 0, 0);
            tblAdditionalInsurancePanel.Controls.Add(rbAdditionalInsuranceSelfeSelection, 0, 1);
            tblAdditionalInsurancePanel.Controls.Add(imgAdditionalInsuranceInfo, 1, 0);
            tblAdditionalInsurancePanel.Controls.Add(cbAdditionalInsuranceAmount, 1, 1);
            tblAdditionalInsurancePanel.Dock = System.Windows.Forms.DockStyle.Top;
            tblAdditionalInsurancePanel.Location = new System.Drawing.Point(3, 17);
            tblAdditionalInsurancePanel.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            tblAdditionalInsurancePanel.Name = "tblAdditionalInsurancePanel";
            tblAdditionalInsurancePanel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            tblAdditionalInsurancePanel.RowCount = 3;
            tblAdditionalInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblAdditionalInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblAdditionalInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblAdditionalInsurancePanel.Size = new System.Drawing.Size(377, 34);
            tblAdditionalInsurancePanel.TabIndex = 1;
            // 
            // rbAdditionalInsuranceSelfeSelection
            // 
            rbAdditionalInsuranceSelfeSelection.Size = new System.Drawing.Size(300, 45);
            rbAdditionalInsuranceSelfeSelection.CheckedChanged += rbAdditionalInsurance_CheckedChanged;
            // 
            // rbAdditionalInsuranceAutoCalc
            // 
            rbAdditionalInsuranceAutoCalc.Size = new System.Drawing.Size(300, 45);
            rbAdditionalInsuranceAutoCalc.CheckedChanged += rbAdditionalInsurance_CheckedChanged;
            // 
            // cbAdditionalInsuranceAmount
            // 
            cbAdditionalInsuranceAmount.Dock = System.Windows.Forms.DockStyle.Top;
            cbAdditionalInsuranceAmount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbAdditionalInsuranceAmount.FormattingEnabled = true;
            cbAdditionalInsuranceAmount.Location = new System.Drawing.Point(69, 9);
            cbAdditionalInsuranceAmount.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            cbAdditionalInsuranceAmount.Name = "cbAdditionalInsuranceAmount";
            cbAdditionalInsuranceAmount.Size = new System.Drawing.Size(221, 24);
            cbAdditionalInsuranceAmount.TabIndex = 1;
            // 
            // imgAdditionalInsuranceInfo
            // 
            imgAdditionalInsuranceInfo.Dock = System.Windows.Forms.DockStyle.Left;
            imgAdditionalInsuranceInfo.Image = melveFen.Properties.Resources.info;
            imgAdditionalInsuranceInfo.Location = new System.Drawing.Point(306, 8);
            imgAdditionalInsuranceInfo.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            imgAdditionalInsuranceInfo.Name = "imgAdditionalInsuranceInfo";
            imgAdditionalInsuranceInfo.Size = new System.Drawing.Size(27, 33);
            imgAdditionalInsuranceInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            imgAdditionalInsuranceInfo.TabIndex = 3;
            imgAdditionalInsuranceInfo.TabStop = false;
            // 
            // InsuranceControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(cbAdditionalInsurance);
            Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            Name = "InsuranceControl";
            Size = new System.Drawing.Size(383, 53);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            cbAdditionalInsurance.ResumeLayout(false);
            cbAdditionalInsurance.PerformLayout();
            tblAdditionalInsurancePanel.ResumeLayout(false);
            tblAdditionalInsurancePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)imgAdditionalInsuranceInfo).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
