namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.InternetmarkeV2
{
    partial class InternetmarkeV2ShippingControl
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
            this.components = new System.ComponentModel.Container();
            this.ttDropShipping = new System.Windows.Forms.ToolTip(this.components);
            this.cbDropShipping = new System.Windows.Forms.CheckBox();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbUserAccount = new System.Windows.Forms.GroupBox();
            this.selectCylatroShippingUserAccountControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.SelectCylatroShippingUserAccountControl();
            this.gbSonstiges = new System.Windows.Forms.GroupBox();
            this.tblUserdata = new System.Windows.Forms.TableLayoutPanel();
            this.cbReturnServiceEnabled = new System.Windows.Forms.CheckBox();
            this.lblPrintErrorLabel = new System.Windows.Forms.Label();
            this.tblPrintErrorLabelPanel = new System.Windows.Forms.TableLayoutPanel();
            this.imgPrintErrorLabel = new System.Windows.Forms.PictureBox();
            this.cbPrintErrorLabel = new System.Windows.Forms.CheckBox();
            this.lblDropshipping = new System.Windows.Forms.Label();
            this.lblRetoure = new System.Windows.Forms.Label();
            this.gbServiceType = new System.Windows.Forms.GroupBox();
            this.tbSelectedServiceType = new System.Windows.Forms.TextBox();
            this.tvServiceTypes = new CYLATRO.Common.Forms.ListView.DataTreeView();
            this.gbServices = new System.Windows.Forms.GroupBox();
            this.flpEinschreiben = new System.Windows.Forms.FlowLayoutPanel();
            this.cbEinschreibenNormal = new System.Windows.Forms.CheckBox();
            this.cbEinschreibenEinwurf = new System.Windows.Forms.CheckBox();
            this.cbEinschreibenRueckschein = new System.Windows.Forms.CheckBox();
            this.ttPrintErrorLabel = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tlpMain.SuspendLayout();
            this.gbUserAccount.SuspendLayout();
            this.gbSonstiges.SuspendLayout();
            this.tblUserdata.SuspendLayout();
            this.tblPrintErrorLabelPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPrintErrorLabel)).BeginInit();
            this.gbServiceType.SuspendLayout();
            this.gbServices.SuspendLayout();
            this.flpEinschreiben.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbDropShipping
            // 
            this.cbDropShipping.AutoSize = true;
            this.cbDropShipping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbDropShipping.Location = new System.Drawing.Point(171, 7);
            this.cbDropShipping.Margin = new System.Windows.Forms.Padding(4, 7, 4, 0);
            this.cbDropShipping.Name = "cbDropShipping";
            this.cbDropShipping.Size = new System.Drawing.Size(276, 20);
            this.cbDropShipping.TabIndex = 0;
            this.cbDropShipping.Text = "Rechnungsadresse als Absender";
            this.cbDropShipping.UseVisualStyleBackColor = true;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 467F));
            this.tlpMain.Controls.Add(this.gbUserAccount, 0, 0);
            this.tlpMain.Controls.Add(this.gbSonstiges, 1, 2);
            this.tlpMain.Controls.Add(this.gbServiceType, 0, 1);
            this.tlpMain.Controls.Add(this.gbServices, 1, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(4);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 6;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(1200, 800);
            this.tlpMain.TabIndex = 1;
            // 
            // gbUserAccount
            // 
            this.tlpMain.SetColumnSpan(this.gbUserAccount, 2);
            this.gbUserAccount.Controls.Add(this.selectCylatroShippingUserAccountControl);
            this.gbUserAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUserAccount.Location = new System.Drawing.Point(4, 4);
            this.gbUserAccount.Margin = new System.Windows.Forms.Padding(4);
            this.gbUserAccount.Name = "gbUserAccount";
            this.gbUserAccount.Padding = new System.Windows.Forms.Padding(4);
            this.gbUserAccount.Size = new System.Drawing.Size(1192, 59);
            this.gbUserAccount.TabIndex = 0;
            this.gbUserAccount.TabStop = false;
            this.gbUserAccount.Text = "Benutzerkonto";
            // 
            // selectCylatroShippingUserAccountControl
            // 
            this.selectCylatroShippingUserAccountControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectCylatroShippingUserAccountControl.Location = new System.Drawing.Point(4, 19);
            this.selectCylatroShippingUserAccountControl.Margin = new System.Windows.Forms.Padding(5);
            this.selectCylatroShippingUserAccountControl.Name = "selectCylatroShippingUserAccountControl";
            this.selectCylatroShippingUserAccountControl.Size = new System.Drawing.Size(1184, 36);
            this.selectCylatroShippingUserAccountControl.TabIndex = 0;
            // 
            // gbSonstiges
            // 
            this.gbSonstiges.Controls.Add(this.tblUserdata);
            this.gbSonstiges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSonstiges.Location = new System.Drawing.Point(737, 279);
            this.gbSonstiges.Margin = new System.Windows.Forms.Padding(4);
            this.gbSonstiges.Name = "gbSonstiges";
            this.gbSonstiges.Padding = new System.Windows.Forms.Padding(4);
            this.gbSonstiges.Size = new System.Drawing.Size(459, 171);
            this.gbSonstiges.TabIndex = 2;
            this.gbSonstiges.TabStop = false;
            this.gbSonstiges.Text = "Sonstiges";
            // 
            // tblUserdata
            // 
            this.tblUserdata.ColumnCount = 2;
            this.tblUserdata.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 167F));
            this.tblUserdata.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblUserdata.Controls.Add(this.cbReturnServiceEnabled, 1, 5);
            this.tblUserdata.Controls.Add(this.lblPrintErrorLabel, 0, 1);
            this.tblUserdata.Controls.Add(this.tblPrintErrorLabelPanel, 1, 1);
            this.tblUserdata.Controls.Add(this.lblDropshipping, 0, 0);
            this.tblUserdata.Controls.Add(this.cbDropShipping, 1, 0);
            this.tblUserdata.Controls.Add(this.lblRetoure, 0, 5);
            this.tblUserdata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblUserdata.Location = new System.Drawing.Point(4, 19);
            this.tblUserdata.Margin = new System.Windows.Forms.Padding(4);
            this.tblUserdata.Name = "tblUserdata";
            this.tblUserdata.RowCount = 7;
            this.tblUserdata.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblUserdata.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblUserdata.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblUserdata.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblUserdata.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblUserdata.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblUserdata.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblUserdata.Size = new System.Drawing.Size(451, 148);
            this.tblUserdata.TabIndex = 0;
            // 
            // cbReturnServiceEnabled
            // 
            this.cbReturnServiceEnabled.AutoSize = true;
            this.cbReturnServiceEnabled.Location = new System.Drawing.Point(171, 73);
            this.cbReturnServiceEnabled.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.cbReturnServiceEnabled.Name = "cbReturnServiceEnabled";
            this.cbReturnServiceEnabled.Size = new System.Drawing.Size(217, 20);
            this.cbReturnServiceEnabled.TabIndex = 4;
            this.cbReturnServiceEnabled.Text = "Für Retourenetiketten aktivieren";
            this.cbReturnServiceEnabled.UseVisualStyleBackColor = true;
            // 
            // lblPrintErrorLabel
            // 
            this.lblPrintErrorLabel.AutoSize = true;
            this.lblPrintErrorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrintErrorLabel.Location = new System.Drawing.Point(4, 27);
            this.lblPrintErrorLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrintErrorLabel.Name = "lblPrintErrorLabel";
            this.lblPrintErrorLabel.Size = new System.Drawing.Size(159, 40);
            this.lblPrintErrorLabel.TabIndex = 35;
            this.lblPrintErrorLabel.Text = "Fehleretikett drucken:";
            this.lblPrintErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblPrintErrorLabelPanel
            // 
            this.tblPrintErrorLabelPanel.ColumnCount = 2;
            this.tblPrintErrorLabelPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblPrintErrorLabelPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPrintErrorLabelPanel.Controls.Add(this.imgPrintErrorLabel, 0, 0);
            this.tblPrintErrorLabelPanel.Controls.Add(this.cbPrintErrorLabel, 0, 0);
            this.tblPrintErrorLabelPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPrintErrorLabelPanel.Location = new System.Drawing.Point(167, 31);
            this.tblPrintErrorLabelPanel.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.tblPrintErrorLabelPanel.Name = "tblPrintErrorLabelPanel";
            this.tblPrintErrorLabelPanel.RowCount = 1;
            this.tblPrintErrorLabelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPrintErrorLabelPanel.Size = new System.Drawing.Size(284, 36);
            this.tblPrintErrorLabelPanel.TabIndex = 1;
            // 
            // imgPrintErrorLabel
            // 
            this.imgPrintErrorLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgPrintErrorLabel.Image = global::melveFen.Properties.Resources.info;
            this.imgPrintErrorLabel.Location = new System.Drawing.Point(30, 4);
            this.imgPrintErrorLabel.Margin = new System.Windows.Forms.Padding(4);
            this.imgPrintErrorLabel.Name = "imgPrintErrorLabel";
            this.imgPrintErrorLabel.Size = new System.Drawing.Size(24, 28);
            this.imgPrintErrorLabel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgPrintErrorLabel.TabIndex = 19;
            this.imgPrintErrorLabel.TabStop = false;
            // 
            // cbPrintErrorLabel
            // 
            this.cbPrintErrorLabel.AutoSize = true;
            this.cbPrintErrorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPrintErrorLabel.Location = new System.Drawing.Point(4, 4);
            this.cbPrintErrorLabel.Margin = new System.Windows.Forms.Padding(4);
            this.cbPrintErrorLabel.Name = "cbPrintErrorLabel";
            this.cbPrintErrorLabel.Size = new System.Drawing.Size(18, 28);
            this.cbPrintErrorLabel.TabIndex = 0;
            this.cbPrintErrorLabel.UseVisualStyleBackColor = true;
            // 
            // lblDropshipping
            // 
            this.lblDropshipping.AutoSize = true;
            this.lblDropshipping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDropshipping.Location = new System.Drawing.Point(4, 0);
            this.lblDropshipping.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDropshipping.Name = "lblDropshipping";
            this.lblDropshipping.Size = new System.Drawing.Size(159, 27);
            this.lblDropshipping.TabIndex = 21;
            this.lblDropshipping.Text = "Dropshipping:";
            this.lblDropshipping.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRetoure
            // 
            this.lblRetoure.AutoSize = true;
            this.lblRetoure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRetoure.Location = new System.Drawing.Point(4, 67);
            this.lblRetoure.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRetoure.Name = "lblRetoure";
            this.lblRetoure.Size = new System.Drawing.Size(159, 30);
            this.lblRetoure.TabIndex = 41;
            this.lblRetoure.Text = "Retoure";
            this.lblRetoure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbServiceType
            // 
            this.gbServiceType.Controls.Add(this.tbSelectedServiceType);
            this.gbServiceType.Controls.Add(this.tvServiceTypes);
            this.gbServiceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbServiceType.Location = new System.Drawing.Point(4, 71);
            this.gbServiceType.Margin = new System.Windows.Forms.Padding(4);
            this.gbServiceType.Name = "gbServiceType";
            this.gbServiceType.Padding = new System.Windows.Forms.Padding(4);
            this.tlpMain.SetRowSpan(this.gbServiceType, 5);
            this.gbServiceType.Size = new System.Drawing.Size(725, 725);
            this.gbServiceType.TabIndex = 1;
            this.gbServiceType.TabStop = false;
            this.gbServiceType.Text = "Servicetyp";
            // 
            // tbSelectedServiceType
            // 
            this.tbSelectedServiceType.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbSelectedServiceType.Enabled = false;
            this.tbSelectedServiceType.Location = new System.Drawing.Point(4, 19);
            this.tbSelectedServiceType.Margin = new System.Windows.Forms.Padding(4);
            this.tbSelectedServiceType.Name = "tbSelectedServiceType";
            this.tbSelectedServiceType.Size = new System.Drawing.Size(717, 22);
            this.tbSelectedServiceType.TabIndex = 0;
            // 
            // tvServiceTypes
            // 
            this.tvServiceTypes.AllowRearrangingDragAndDrop = false;
            this.tvServiceTypes.AutoSelectAddedItem = true;
            this.tvServiceTypes.AutoSelectFirstItem = true;
            this.tvServiceTypes.AutoSelectNextItemAfterRemoval = true;
            this.tvServiceTypes.CheckBoxes = false;
            this.tvServiceTypes.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.tvServiceTypes.DataMember = "";
            this.tvServiceTypes.DataSource = null;
            this.tvServiceTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvServiceTypes.EditCommand = null;
            this.tvServiceTypes.EmptyListMessage = "Keine Einträge vorhanden.";
            this.tvServiceTypes.Filter = null;
            this.tvServiceTypes.InfoText = null;
            this.tvServiceTypes.IsLoading = false;
            this.tvServiceTypes.Location = new System.Drawing.Point(4, 19);
            this.tvServiceTypes.Margin = new System.Windows.Forms.Padding(5);
            this.tvServiceTypes.MultiSelect = true;
            this.tvServiceTypes.Name = "tvServiceTypes";
            this.tvServiceTypes.RemoveCommand = null;
            this.tvServiceTypes.SelectedItem = null;
            this.tvServiceTypes.Size = new System.Drawing.Size(717, 702);
            this.tvServiceTypes.TabIndex = 1;
            // 
            // gbServices
            // 
            this.gbServices.Controls.Add(this.flpEinschreiben);
            this.gbServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbServices.Location = new System.Drawing.Point(737, 71);
            this.gbServices.Margin = new System.Windows.Forms.Padding(4);
            this.gbServices.Name = "gbServices";
            this.gbServices.Padding = new System.Windows.Forms.Padding(4);
            this.gbServices.Size = new System.Drawing.Size(459, 150);
            this.gbServices.TabIndex = 2;
            this.gbServices.TabStop = false;
            this.gbServices.Text = "Services";
            // 
            // flpEinschreiben
            // 
            this.flpEinschreiben.Controls.Add(this.cbEinschreibenNormal);
            this.flpEinschreiben.Controls.Add(this.cbEinschreibenEinwurf);
            this.flpEinschreiben.Controls.Add(this.cbEinschreibenRueckschein);
            this.flpEinschreiben.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpEinschreiben.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpEinschreiben.Location = new System.Drawing.Point(4, 19);
            this.flpEinschreiben.Margin = new System.Windows.Forms.Padding(4);
            this.flpEinschreiben.Name = "flpEinschreiben";
            this.flpEinschreiben.Size = new System.Drawing.Size(451, 177);
            this.flpEinschreiben.TabIndex = 0;
            // 
            // cbEinschreibenNormal
            // 
            this.cbEinschreibenNormal.AutoSize = true;
            this.cbEinschreibenNormal.Location = new System.Drawing.Point(4, 4);
            this.cbEinschreibenNormal.Margin = new System.Windows.Forms.Padding(4);
            this.cbEinschreibenNormal.Name = "cbEinschreibenNormal";
            this.cbEinschreibenNormal.Size = new System.Drawing.Size(107, 20);
            this.cbEinschreibenNormal.TabIndex = 0;
            this.cbEinschreibenNormal.Text = "Einschreiben";
            this.cbEinschreibenNormal.UseVisualStyleBackColor = true;
            // 
            // cbEinschreibenEinwurf
            // 
            this.cbEinschreibenEinwurf.AutoSize = true;
            this.cbEinschreibenEinwurf.Location = new System.Drawing.Point(4, 32);
            this.cbEinschreibenEinwurf.Margin = new System.Windows.Forms.Padding(4);
            this.cbEinschreibenEinwurf.Name = "cbEinschreibenEinwurf";
            this.cbEinschreibenEinwurf.Size = new System.Drawing.Size(152, 20);
            this.cbEinschreibenEinwurf.TabIndex = 1;
            this.cbEinschreibenEinwurf.Text = "Einschreiben Einwurf";
            this.cbEinschreibenEinwurf.UseVisualStyleBackColor = true;
            // 
            // cbEinschreibenRueckschein
            // 
            this.cbEinschreibenRueckschein.AutoSize = true;
            this.cbEinschreibenRueckschein.Location = new System.Drawing.Point(4, 60);
            this.cbEinschreibenRueckschein.Margin = new System.Windows.Forms.Padding(4);
            this.cbEinschreibenRueckschein.Name = "cbEinschreibenRueckschein";
            this.cbEinschreibenRueckschein.Size = new System.Drawing.Size(372, 20);
            this.cbEinschreibenRueckschein.TabIndex = 2;
            this.cbEinschreibenRueckschein.Text = "Rückschein (Nur in Kombination mit Einschreiben möglich)";
            this.cbEinschreibenRueckschein.UseVisualStyleBackColor = true;
            // 
            // InternetmarkeV2ShippingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "InternetmarkeV2ShippingControl";
            this.Size = new System.Drawing.Size(1200, 800);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tlpMain.ResumeLayout(false);
            this.gbUserAccount.ResumeLayout(false);
            this.gbSonstiges.ResumeLayout(false);
            this.tblUserdata.ResumeLayout(false);
            this.tblUserdata.PerformLayout();
            this.tblPrintErrorLabelPanel.ResumeLayout(false);
            this.tblPrintErrorLabelPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPrintErrorLabel)).EndInit();
            this.gbServiceType.ResumeLayout(false);
            this.gbServiceType.PerformLayout();
            this.gbServices.ResumeLayout(false);
            this.flpEinschreiben.ResumeLayout(false);
            this.flpEinschreiben.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip ttDropShipping;
        private System.Windows.Forms.TableLayoutPanel tblUserdata;
        private System.Windows.Forms.Label lblDropshipping;
        private System.Windows.Forms.CheckBox cbDropShipping;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox gbSonstiges;
        private System.Windows.Forms.GroupBox gbServices;
        private System.Windows.Forms.GroupBox gbUserAccount;
        private melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.SelectCylatroShippingUserAccountControl selectCylatroShippingUserAccountControl;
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
