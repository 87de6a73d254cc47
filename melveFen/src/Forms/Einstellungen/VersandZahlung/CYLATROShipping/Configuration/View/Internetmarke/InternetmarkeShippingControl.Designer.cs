namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Internetmarke
{
    partial class InternetmarkeShippingControl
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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ttDropShipping = new System.Windows.Forms.ToolTip(components);
            cbDropShipping = new System.Windows.Forms.CheckBox();
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            gbUserAccount = new System.Windows.Forms.GroupBox();
            selectCylatroShippingUserAccountControl = new SharedControls.SelectCylatroShippingUserAccountControl();
            gbSonstiges = new System.Windows.Forms.GroupBox();
            tblUserdata = new System.Windows.Forms.TableLayoutPanel();
            cbReturnServiceEnabled = new System.Windows.Forms.CheckBox();
            lblPrintErrorLabel = new System.Windows.Forms.Label();
            tblPrintErrorLabelPanel = new System.Windows.Forms.TableLayoutPanel();
            imgPrintErrorLabel = new System.Windows.Forms.PictureBox();
            cbPrintErrorLabel = new System.Windows.Forms.CheckBox();
            lblDropshipping = new System.Windows.Forms.Label();
            lblRetoure = new System.Windows.Forms.Label();
            gbServiceType = new System.Windows.Forms.GroupBox();
            tbSelectedServiceType = new System.Windows.Forms.TextBox();
            tvServiceTypes = new CYLATRO.Common.Forms.ListView.DataTreeView();
            gbServices = new System.Windows.Forms.GroupBox();
            flpEinschreiben = new System.Windows.Forms.FlowLayoutPanel();
            cbEinschreibenNormal = new System.Windows.Forms.CheckBox();
            cbEinschreibenEinwurf = new System.Windows.Forms.CheckBox();
            cbEinschreibenRueckschein = new System.Windows.Forms.CheckBox();
            ttPrintErrorLabel = new System.Windows.Forms.ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            tlpMain.SuspendLayout();
            gbUserAccount.SuspendLayout();
            gbSonstiges.SuspendLayout();
            tblUserdata.SuspendLayout();
            tblPrintErrorLabelPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)imgPrintErrorLabel).BeginInit();
            gbServiceType.SuspendLayout();
            gbServices.SuspendLayout();
            flpEinschreiben.SuspendLayout();
            SuspendLayout();
            // 
            // cbDropShipping
            // 
            cbDropShipping.AutoSize = true;
            cbDropShipping.Dock = System.Windows.Forms.DockStyle.Fill;
            cbDropShipping.Location = new System.Drawing.Point(171, 7);
            cbDropShipping.Margin = new System.Windows.Forms.Padding(4, 7, 4, 0);
            cbDropShipping.Name = "cbDropShipping";
            cbDropShipping.Size = new System.Drawing.Size(276, 20);
            cbDropShipping.TabIndex = 0;
            cbDropShipping.Text = "Rechnungsadresse als Absender";
            cbDropShipping.UseVisualStyleBackColor = true;
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 467F));
            tlpMain.Controls.Add(gbUserAccount, 0, 0);
            tlpMain.Controls.Add(gbSonstiges, 1, 2);
            tlpMain.Controls.Add(gbServiceType, 0, 1);
            tlpMain.Controls.Add(gbServices, 1, 1);
            tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 0);
            tlpMain.Margin = new System.Windows.Forms.Padding(4);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 6;
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.Size = new System.Drawing.Size(1200, 800);
            tlpMain.TabIndex = 1;
            // 
            // gbUserAccount
            // 
            gbUserAccount.Controls.Add(selectCylatroShippingUserAccountControl);
            gbUserAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            gbUserAccount.Location = new System.Drawing.Point(4, 4);
            gbUserAccount.Margin = new System.Windows.Forms.Padding(4);
            gbUserAccount.Name = "gbUserAccount";
            tlpMain.SetColumnSpan(gbUserAccount, 2);
            gbUserAccount.Padding = new System.Windows.Forms.Padding(4);
            gbUserAccount.Size = new System.Drawing.Size(1192, 59);
            gbUserAccount.TabIndex = 0;
            gbUserAccount.TabStop = false;
            gbUserAccount.Text = "Benutzerkonto";
            // 
            // selectCylatroShippingUserAccountControl
            // 
            selectCylatroShippingUserAccountControl.Dock = System.Windows.Forms.DockStyle.Fill;
            selectCylatroShippingUserAccountControl.Location = new System.Drawing.Point(4, 19);
            selectCylatroShippingUserAccountControl.Margin = new System.Windows.Forms.Padding(5);
            selectCylatroShippingUserAccountControl.Name = "selectCylatroShippingUserAccountControl";
            selectCylatroShippingUserAccountControl.Size = new System.Drawing.Size(1184, 36);
            selectCylatroShippingUserAccountControl.TabIndex = 0;
            // 
            // gbSonstiges
            // 
            gbSonstiges.Controls.Add(tblUserdata);
            gbSonstiges.Dock = System.Windows.Forms.DockStyle.Fill;
            gbSonstiges.Location = new System.Drawing.Point(737, 279);
            gbSonstiges.Margin = new System.Windows.Forms.Padding(4);
            gbSonstiges.Name = "gbSonstiges";
            gbSonstiges.Padding = new System.Windows.Forms.Padding(4);
            gbSonstiges.Size = new System.Drawing.Size(459, 171);
            gbSonstiges.TabIndex = 2;
            gbSonstiges.TabStop = false;
            gbSonstiges.Text = "Sonstiges";
            // 
            // tblUserdata
            // 
            tblUserdata.ColumnCount = 2;
            tblUserdata.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 167F));
            tblUserdata.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblUserdata.Controls.Add(cbReturnServiceEnabled, 1, 5);
            tblUserdata.Controls.Add(lblPrintErrorLabel, 0, 1);
            tblUserdata.Controls.Add(tblPrintErrorLabelPanel, 1, 1);
            tblUserdata.Controls.Add(lblDropshipping, 0, 0);
            tblUserdata.Controls.Add(cbDropShipping, 1, 0);
            tblUserdata.Controls.Add(lblRetoure, 0, 5);
            tblUserdata.Dock = System.Windows.Forms.DockStyle.Fill;
            tblUserdata.Location = new System.Drawing.Point(4, 19);
            tblUserdata.Margin = new System.Windows.Forms.Padding(4);
            tblUserdata.Name = "tblUserdata";
            tblUserdata.RowCount = 7;
            tblUserdata.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblUserdata.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblUserdata.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblUserdata.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblUserdata.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblUserdata.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblUserdata.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblUserdata.Size = new System.Drawing.Size(451, 148);
            tblUserdata.TabIndex = 0;
            // 
            // cbReturnServiceEnabled
            // 
            cbReturnServiceEnabled.AutoSize = true;
            cbReturnServiceEnabled.Location = new System.Drawing.Point(171, 73);
            cbReturnServiceEnabled.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            cbReturnServiceEnabled.Name = "cbReturnServiceEnabled";
            cbReturnServiceEnabled.Size = new System.Drawing.Size(217, 20);
            cbReturnServiceEnabled.TabIndex = 4;
            cbReturnServiceEnabled.Text = "Für Retourenetiketten aktivieren";
            cbReturnServiceEnabled.UseVisualStyleBackColor = true;
            // 
            // lblPrintErrorLabel
            // 
            lblPrintErrorLabel.AutoSize = true;
            lblPrintErrorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            lblPrintErrorLabel.Location = new System.Drawing.Point(4, 27);
            lblPrintErrorLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblPrintErrorLabel.Name = "lblPrintErrorLabel";
            lblPrintErrorLabel.Size = new System.Drawing.Size(159, 40);
            lblPrintErrorLabel.TabIndex = 35;
            lblPrintErrorLabel.Text = "Fehleretikett drucken:";
            lblPrintErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblPrintErrorLabelPanel
            // 
            tblPrintErrorLabelPanel.ColumnCount = 2;
            tblPrintErrorLabelPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblPrintErrorLabelPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblPrintErrorLabelPanel.Controls.Add(imgPrintErrorLabel, 0, 0);
            tblPrintErrorLabelPanel.Controls.Add(cbPrintErrorLabel, 0, 0);
            tblPrintErrorLabelPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tblPrintErrorLabelPanel.Location = new System.Drawing.Point(167, 31);
            tblPrintErrorLabelPanel.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            tblPrintErrorLabelPanel.Name = "tblPrintErrorLabelPanel";
            tblPrintErrorLabelPanel.RowCount = 1;
            tblPrintErrorLabelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblPrintErrorLabelPanel.Size = new System.Drawing.Size(284, 36);
            tblPrintErrorLabelPanel.TabIndex = 1;
            // 
            // imgPrintErrorLabel
            // 
            imgPrintErrorLabel.Dock = System.Windows.Forms.DockStyle.Left;
            imgPrintErrorLabel.Image = Properties.Resources.info;
            imgPrintErrorLabel.Location = new System.Drawing.Point(30, 4);
            imgPrintErrorLabel.Margin = new System.Windows.Forms.Padding(4);
            imgPrintErrorLabel.Name = "imgPrintErrorLabel";
            imgPrintErrorLabel.Size = new System.Drawing.Size(24, 28);
            imgPrintErrorLabel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            imgPrintErrorLabel.TabIndex = 19;
            imgPrintErrorLabel.TabStop = false;
            // 
            // cbPrintErrorLabel
            // 
            cbPrintErrorLabel.AutoSize = true;
            cbPrintErrorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            cbPrintErrorLabel.Location = new System.Drawing.Point(4, 4);
            cbPrintErrorLabel.Margin = new System.Windows.Forms.Padding(4);
            cbPrintErrorLabel.Name = "cbPrintErrorLabel";
            cbPrintErrorLabel.Size = new System.Drawing.Size(18, 28);
            cbPrintErrorLabel.TabIndex = 0;
            cbPrintErrorLabel.UseVisualStyleBackColor = true;
            // 
            // lblDropshipping
            // 
            lblDropshipping.AutoSize = true;
            lblDropshipping.Dock = System.Windows.Forms.DockStyle.Fill;
            lblDropshipping.Location = new System.Drawing.Point(4, 0);
            lblDropshipping.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDropshipping.Name = "lblDropshipping";
            lblDropshipping.Size = new System.Drawing.Size(159, 27);
            lblDropshipping.TabIndex = 21;
            lblDropshipping.Text = "Dropshipping:";
            lblDropshipping.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRetoure
            // 
            lblRetoure.AutoSize = true;
            lblRetoure.Dock = System.Windows.Forms.DockStyle.Fill;
            lblRetoure.Location = new System.Drawing.Point(4, 67);
            lblRetoure.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblRetoure.Name = "lblRetoure";
            lblRetoure.Size = new System.Drawing.Size(159, 30);
            lblRetoure.TabIndex = 41;
            lblRetoure.Text = "Retoure";
            lblRetoure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbServiceType
            // 
            gbServiceType.Controls.Add(tbSelectedServiceType);
            gbServiceType.Controls.Add(tvServiceTypes);
            gbServiceType.Dock = System.Windows.Forms.DockStyle.Fill;
            gbServiceType.Location = new System.Drawing.Point(4, 71);
            gbServiceType.Margin = new System.Windows.Forms.Padding(4);
            gbServiceType.Name = "gbServiceType";
            gbServiceType.Padding = new System.Windows.Forms.Padding(4);
            tlpMain.SetRowSpan(gbServiceType, 5);
            gbServiceType.Size = new System.Drawing.Size(725, 725);
            gbServiceType.TabIndex = 1;
            gbServiceType.TabStop = false;
            gbServiceType.Text = "Servicetyp";
            // 
            // tbSelectedServiceType
            // 
            tbSelectedServiceType.Dock = System.Windows.Forms.DockStyle.Top;
            tbSelectedServiceType.Enabled = false;
            tbSelectedServiceType.Location = new System.Drawing.Point(4, 19);
            tbSelectedServiceType.Margin = new System.Windows.Forms.Padding(4);
            tbSelectedServiceType.Name = "tbSelectedServiceType";
            tbSelectedServiceType.Size = new System.Drawing.Size(717, 22);
            tbSelectedServiceType.TabIndex = 0;
            // 
            // tvServiceTypes
            // 
            tvServiceTypes.AllowRearrangingDragAndDrop = false;
            tvServiceTypes.AutoSelectAddedItem = true;
            tvServiceTypes.AutoSelectFirstItem = true;
            tvServiceTypes.AutoSelectNextItemAfterRemoval = true;
            tvServiceTypes.CheckBoxes = false;
            tvServiceTypes.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            tvServiceTypes.DataMember = "";
            tvServiceTypes.DataSource = null;
            tvServiceTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            tvServiceTypes.EditCommand = null;
            tvServiceTypes.EmptyListMessage = "Keine Einträge vorhanden.";
            tvServiceTypes.Filter = null;
            tvServiceTypes.InfoText = null;
            tvServiceTypes.IsLoading = false;
            tvServiceTypes.Location = new System.Drawing.Point(4, 19);
            tvServiceTypes.Margin = new System.Windows.Forms.Padding(5);
            tvServiceTypes.MultiSelect = true;
            tvServiceTypes.Name = "tvServiceTypes";
            tvServiceTypes.RemoveCommand = null;
            tvServiceTypes.SelectedItem = null;
            tvServiceTypes.Size = new System.Drawing.Size(717, 702);
            tvServiceTypes.TabIndex = 1;
            // 
            // gbServices
            // 
            gbServices.Controls.Add(flpEinschreiben);
            gbServices.Dock = System.Windows.Forms.DockStyle.Fill;
            gbServices.Location = new System.Drawing.Point(737, 71);
            gbServices.Margin = new System.Windows.Forms.Padding(4);
            gbServices.Name = "gbServices";
            gbServices.Padding = new System.Windows.Forms.Padding(4);
            gbServices.Size = new System.Drawing.Size(459, 150);
            gbServices.TabIndex = 2;
            gbServices.TabStop = false;
            gbServices.Text = "Services";
            // 
            // flpEinschreiben
            // 
            flpEinschreiben.Controls.Add(cbEinschreibenNormal);
            flpEinschreiben.Controls.Add(cbEinschreibenEinwurf);
            flpEinschreiben.Controls.Add(cbEinschreibenRueckschein);
            flpEinschreiben.Dock = System.Windows.Forms.DockStyle.Fill;
            flpEinschreiben.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flpEinschreiben.Location = new System.Drawing.Point(4, 19);
            flpEinschreiben.Margin = new System.Windows.Forms.Padding(4);
            flpEinschreiben.Name = "flpEinschreiben";
            flpEinschreiben.Size = new System.Drawing.Size(451, 177);
            flpEinschreiben.TabIndex = 0;
            // 
            // cbEinschreibenNormal
            // 
            cbEinschreibenNormal.AutoSize = true;
            cbEinschreibenNormal.Location = new System.Drawing.Point(4, 4);
            cbEinschreibenNormal.Margin = new System.Windows.Forms.Padding(4);
            cbEinschreibenNormal.Name = "cbEinschreibenNormal";
            cbEinschreibenNormal.Size = new System.Drawing.Size(107, 20);
            cbEinschreibenNormal.TabIndex = 0;
            cbEinschreibenNormal.Text = "Einschreiben";
            cbEinschreibenNormal.UseVisualStyleBackColor = true;
            // 
            // cbEinschreibenEinwurf
            // 
            cbEinschreibenEinwurf.AutoSize = true;
            cbEinschreibenEinwurf.Location = new System.Drawing.Point(4, 32);
            cbEinschreibenEinwurf.Margin = new System.Windows.Forms.Padding(4);
            cbEinschreibenEinwurf.Name = "cbEinschreibenEinwurf";
            cbEinschreibenEinwurf.Size = new System.Drawing.Size(152, 20);
            cbEinschreibenEinwurf.TabIndex = 1;
            cbEinschreibenEinwurf.Text = "Einschreiben Einwurf";
            cbEinschreibenEinwurf.UseVisualStyleBackColor = true;
            // 
            // cbEinschreibenRueckschein
            // 
            cbEinschreibenRueckschein.AutoSize = true;
            cbEinschreibenRueckschein.Location = new System.Drawing.Point(4, 60);
            cbEinschreibenRueckschein.Margin = new System.Windows.Forms.Padding(4);
            cbEinschreibenRueckschein.Name = "cbEinschreibenRueckschein";
            cbEinschreibenRueckschein.Size = new System.Drawing.Size(372, 20);
            cbEinschreibenRueckschein.TabIndex = 2;
            cbEinschreibenRueckschein.Text = "Rückschein (Nur in Kombination mit Einschreiben möglich)";
            cbEinschreibenRueckschein.UseVisualStyleBackColor = true;
            // 
            // InternetmarkeShippingControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tlpMain);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "InternetmarkeShippingControl";
            Size = new System.Drawing.Size(1200, 800);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            tlpMain.ResumeLayout(false);
            gbUserAccount.ResumeLayout(false);
            gbSonstiges.ResumeLayout(false);
            tblUserdata.ResumeLayout(false);
            tblUserdata.PerformLayout();
            tblPrintErrorLabelPanel.ResumeLayout(false);
            tblPrintErrorLabelPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)imgPrintErrorLabel).EndInit();
            gbServiceType.ResumeLayout(false);
            gbServiceType.PerformLayout();
            gbServices.ResumeLayout(false);
            flpEinschreiben.ResumeLayout(false);
            flpEinschreiben.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblUserdata;
        private System.Windows.Forms.Label lblDropshipping;
        private System.Windows.Forms.CheckBox cbDropShipping;
        private System.Windows.Forms.ToolTip ttDropShipping;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox gbSonstiges;
        private System.Windows.Forms.GroupBox gbServices;
        private System.Windows.Forms.GroupBox gbUserAccount;
        private SharedControls.SelectCylatroShippingUserAccountControl selectCylatroShippingUserAccountControl;
        private System.Windows.Forms.CheckBox cbReturnServiceEnabled;
        private System.Windows.Forms.TableLayoutPanel tblPrintErrorLabelPanel;
        private System.Windows.Forms.PictureBox imgPrintErrorLabel;
        private System.Windows.Forms.CheckBox cbPrintErrorLabel;
        private System.Windows.Forms.Label lblPrintErrorLabel;
        private System.Windows.Forms.ToolTip ttPrintErrorLabel;
        private System.Windows.Forms.FlowLayoutPanel flpEinschreiben;
        private System.Windows.Forms.CheckBox cbEinschreibenNormal;
        private System.Windows.Forms.CheckBox cbEinschreibenEinwurf;
        private System.Windows.Forms.CheckBox cbEinschreibenRueckschein;
        private System.Windows.Forms.Label lblRetoure;
        private System.Windows.Forms.GroupBox gbServiceType;
        private CYLATRO.Common.Forms.ListView.DataTreeView tvServiceTypes;
        private System.Windows.Forms.TextBox tbSelectedServiceType;
    }
}
