using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Properties;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.HermesHsi
{
    partial class HermesHsiGeneralControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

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
            this.tblGeneralSettingsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.weightControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.WeightControl();
            this.gbGeneralSettings = new System.Windows.Forms.GroupBox();
            this.tblGeneralSettingsSubPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btnCustomersReference = new System.Windows.Forms.Button();
            this.tbCustomersReference = new System.Windows.Forms.TextBox();
            this.lblReferenceText = new System.Windows.Forms.Label();
            this.tblCustomerDataPanel = new System.Windows.Forms.TableLayoutPanel();
            this.imgDontSendCustomerData = new System.Windows.Forms.PictureBox();
            this.cbDoNotSendCustomerData = new System.Windows.Forms.CheckBox();
            this.lblDoNotSendCustomerData = new System.Windows.Forms.Label();
            this.tblPrintErrorLabelPanel = new System.Windows.Forms.TableLayoutPanel();
            this.imgPrintErrorLabel = new System.Windows.Forms.PictureBox();
            this.cbPrintErrorLabel = new System.Windows.Forms.CheckBox();
            this.cbTexteAbschneiden = new System.Windows.Forms.CheckBox();
            this.lblPrintErrorLabel = new System.Windows.Forms.Label();
            this.lblShrinkValues = new System.Windows.Forms.Label();
            this.gbUserAccount = new System.Windows.Forms.GroupBox();
            this.selectSyriVikUserAccountControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.SelectCylatroShippingUserAccountControl();
            this.ttDoNotSendCustomerData = new System.Windows.Forms.ToolTip(this.components);
            this.ttPrintErrorLabel = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tblGeneralSettingsPanel.SuspendLayout();
            this.gbGeneralSettings.SuspendLayout();
            this.tblGeneralSettingsSubPanel.SuspendLayout();
            this.tblCustomerDataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDontSendCustomerData)).BeginInit();
            this.tblPrintErrorLabelPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPrintErrorLabel)).BeginInit();
            this.gbUserAccount.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblGeneralSettingsPanel
            // 
            this.tblGeneralSettingsPanel.ColumnCount = 1;
            this.tblGeneralSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblGeneralSettingsPanel.Controls.Add(this.weightControl, 0, 2);
            this.tblGeneralSettingsPanel.Controls.Add(this.gbGeneralSettings, 0, 1);
            this.tblGeneralSettingsPanel.Controls.Add(this.gbUserAccount, 0, 0);
            this.tblGeneralSettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblGeneralSettingsPanel.Location = new System.Drawing.Point(0, 0);
            this.tblGeneralSettingsPanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tblGeneralSettingsPanel.Name = "tblGeneralSettingsPanel";
            this.tblGeneralSettingsPanel.RowCount = 4;
            this.tblGeneralSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneralSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneralSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneralSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblGeneralSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblGeneralSettingsPanel.Size = new System.Drawing.Size(788, 336);
            this.tblGeneralSettingsPanel.TabIndex = 0;
            // 
            // weightControl
            // 
            this.weightControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.weightControl.Location = new System.Drawing.Point(5, 234);
            this.weightControl.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.weightControl.Name = "weightControl";
            this.weightControl.Size = new System.Drawing.Size(778, 90);
            this.weightControl.TabIndex = 2;
            // 
            // gbGeneralSettings
            // 
            this.gbGeneralSettings.Controls.Add(this.tblGeneralSettingsSubPanel);
            this.gbGeneralSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbGeneralSettings.Location = new System.Drawing.Point(4, 72);
            this.gbGeneralSettings.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbGeneralSettings.Name = "gbGeneralSettings";
            this.gbGeneralSettings.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbGeneralSettings.Size = new System.Drawing.Size(780, 153);
            this.gbGeneralSettings.TabIndex = 1;
            this.gbGeneralSettings.TabStop = false;
            this.gbGeneralSettings.Text = "Besonderheiten";
            // 
            // tblGeneralSettingsSubPanel
            // 
            this.tblGeneralSettingsSubPanel.ColumnCount = 3;
            this.tblGeneralSettingsSubPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblGeneralSettingsSubPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblGeneralSettingsSubPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblGeneralSettingsSubPanel.Controls.Add(this.btnCustomersReference, 2, 0);
            this.tblGeneralSettingsSubPanel.Controls.Add(this.tbCustomersReference, 1, 0);
            this.tblGeneralSettingsSubPanel.Controls.Add(this.lblReferenceText, 0, 0);
            this.tblGeneralSettingsSubPanel.Controls.Add(this.tblCustomerDataPanel, 1, 3);
            this.tblGeneralSettingsSubPanel.Controls.Add(this.lblDoNotSendCustomerData, 0, 3);
            this.tblGeneralSettingsSubPanel.Controls.Add(this.tblPrintErrorLabelPanel, 1, 2);
            this.tblGeneralSettingsSubPanel.Controls.Add(this.cbTexteAbschneiden, 1, 1);
            this.tblGeneralSettingsSubPanel.Controls.Add(this.lblPrintErrorLabel, 0, 2);
            this.tblGeneralSettingsSubPanel.Controls.Add(this.lblShrinkValues, 0, 1);
            this.tblGeneralSettingsSubPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblGeneralSettingsSubPanel.Location = new System.Drawing.Point(4, 19);
            this.tblGeneralSettingsSubPanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tblGeneralSettingsSubPanel.Name = "tblGeneralSettingsSubPanel";
            this.tblGeneralSettingsSubPanel.RowCount = 5;
            this.tblGeneralSettingsSubPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneralSettingsSubPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneralSettingsSubPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneralSettingsSubPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneralSettingsSubPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblGeneralSettingsSubPanel.Size = new System.Drawing.Size(772, 130);
            this.tblGeneralSettingsSubPanel.TabIndex = 0;
            // 
            // btnCustomersReference
            // 
            this.btnCustomersReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCustomersReference.Location = new System.Drawing.Point(729, 4);
            this.btnCustomersReference.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCustomersReference.Name = "btnCustomersReference";
            this.btnCustomersReference.Size = new System.Drawing.Size(39, 30);
            this.btnCustomersReference.TabIndex = 1;
            this.btnCustomersReference.Text = "...";
            this.btnCustomersReference.UseVisualStyleBackColor = true;
            this.btnCustomersReference.Click += new System.EventHandler(this.btnCustomersReference_Click);
            // 
            // tbCustomersReference
            // 
            this.tbCustomersReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCustomersReference.Location = new System.Drawing.Point(146, 6);
            this.tbCustomersReference.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.tbCustomersReference.Name = "tbCustomersReference";
            this.tbCustomersReference.Size = new System.Drawing.Size(575, 22);
            this.tbCustomersReference.TabIndex = 0;
            // 
            // lblReferenceText
            // 
            this.lblReferenceText.AutoSize = true;
            this.lblReferenceText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReferenceText.Location = new System.Drawing.Point(4, 0);
            this.lblReferenceText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblReferenceText.Name = "lblReferenceText";
            this.lblReferenceText.Size = new System.Drawing.Size(134, 38);
            this.lblReferenceText.TabIndex = 48;
            this.lblReferenceText.Text = "Referenz:";
            this.lblReferenceText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblCustomerDataPanel
            // 
            this.tblCustomerDataPanel.ColumnCount = 2;
            this.tblCustomerDataPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblCustomerDataPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCustomerDataPanel.Controls.Add(this.imgDontSendCustomerData, 0, 0);
            this.tblCustomerDataPanel.Controls.Add(this.cbDoNotSendCustomerData, 0, 0);
            this.tblCustomerDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCustomerDataPanel.Location = new System.Drawing.Point(142, 103);
            this.tblCustomerDataPanel.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.tblCustomerDataPanel.Name = "tblCustomerDataPanel";
            this.tblCustomerDataPanel.RowCount = 1;
            this.tblCustomerDataPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCustomerDataPanel.Size = new System.Drawing.Size(583, 26);
            this.tblCustomerDataPanel.TabIndex = 4;
            // 
            // imgDontSendCustomerData
            // 
            this.imgDontSendCustomerData.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgDontSendCustomerData.Image = global::melveFen.Properties.Resources.info;
            this.imgDontSendCustomerData.Location = new System.Drawing.Point(218, 4);
            this.imgDontSendCustomerData.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.imgDontSendCustomerData.Name = "imgDontSendCustomerData";
            this.imgDontSendCustomerData.Size = new System.Drawing.Size(24, 18);
            this.imgDontSendCustomerData.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgDontSendCustomerData.TabIndex = 19;
            this.imgDontSendCustomerData.TabStop = false;
            // 
            // cbDoNotSendCustomerData
            // 
            this.cbDoNotSendCustomerData.AutoSize = true;
            this.cbDoNotSendCustomerData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbDoNotSendCustomerData.Location = new System.Drawing.Point(4, 4);
            this.cbDoNotSendCustomerData.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbDoNotSendCustomerData.Name = "cbDoNotSendCustomerData";
            this.cbDoNotSendCustomerData.Size = new System.Drawing.Size(206, 18);
            this.cbDoNotSendCustomerData.TabIndex = 0;
            this.cbDoNotSendCustomerData.Text = "Kundendaten nicht übermitteln";
            this.cbDoNotSendCustomerData.UseVisualStyleBackColor = true;
            // 
            // lblDoNotSendCustomerData
            // 
            this.lblDoNotSendCustomerData.AutoSize = true;
            this.lblDoNotSendCustomerData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDoNotSendCustomerData.Location = new System.Drawing.Point(4, 99);
            this.lblDoNotSendCustomerData.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDoNotSendCustomerData.Name = "lblDoNotSendCustomerData";
            this.lblDoNotSendCustomerData.Size = new System.Drawing.Size(134, 30);
            this.lblDoNotSendCustomerData.TabIndex = 45;
            this.lblDoNotSendCustomerData.Text = "Kundendaten:";
            this.lblDoNotSendCustomerData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblPrintErrorLabelPanel
            // 
            this.tblPrintErrorLabelPanel.ColumnCount = 2;
            this.tblPrintErrorLabelPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblPrintErrorLabelPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPrintErrorLabelPanel.Controls.Add(this.imgPrintErrorLabel, 0, 0);
            this.tblPrintErrorLabelPanel.Controls.Add(this.cbPrintErrorLabel, 0, 0);
            this.tblPrintErrorLabelPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPrintErrorLabelPanel.Location = new System.Drawing.Point(142, 73);
            this.tblPrintErrorLabelPanel.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.tblPrintErrorLabelPanel.Name = "tblPrintErrorLabelPanel";
            this.tblPrintErrorLabelPanel.RowCount = 1;
            this.tblPrintErrorLabelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPrintErrorLabelPanel.Size = new System.Drawing.Size(583, 26);
            this.tblPrintErrorLabelPanel.TabIndex = 3;
            // 
            // imgPrintErrorLabel
            // 
            this.imgPrintErrorLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgPrintErrorLabel.Image = global::melveFen.Properties.Resources.info;
            this.imgPrintErrorLabel.Location = new System.Drawing.Point(30, 4);
            this.imgPrintErrorLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.imgPrintErrorLabel.Name = "imgPrintErrorLabel";
            this.imgPrintErrorLabel.Size = new System.Drawing.Size(24, 18);
            this.imgPrintErrorLabel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgPrintErrorLabel.TabIndex = 19;
            this.imgPrintErrorLabel.TabStop = false;
            // 
            // cbPrintErrorLabel
            // 
            this.cbPrintErrorLabel.AutoSize = true;
            this.cbPrintErrorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPrintErrorLabel.Location = new System.Drawing.Point(4, 4);
            this.cbPrintErrorLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbPrintErrorLabel.Name = "cbPrintErrorLabel";
            this.cbPrintErrorLabel.Size = new System.Drawing.Size(18, 18);
            this.cbPrintErrorLabel.TabIndex = 0;
            this.cbPrintErrorLabel.UseVisualStyleBackColor = true;
            // 
            // cbTexteAbschneiden
            // 
            this.cbTexteAbschneiden.AutoSize = true;
            this.cbTexteAbschneiden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTexteAbschneiden.Location = new System.Drawing.Point(146, 45);
            this.cbTexteAbschneiden.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
            this.cbTexteAbschneiden.Name = "cbTexteAbschneiden";
            this.cbTexteAbschneiden.Size = new System.Drawing.Size(575, 20);
            this.cbTexteAbschneiden.TabIndex = 2;
            this.cbTexteAbschneiden.Text = "Kürzt automatisch zu lange Adressfelder";
            this.cbTexteAbschneiden.UseVisualStyleBackColor = true;
            // 
            // lblPrintErrorLabel
            // 
            this.lblPrintErrorLabel.AutoSize = true;
            this.lblPrintErrorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrintErrorLabel.Location = new System.Drawing.Point(4, 69);
            this.lblPrintErrorLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrintErrorLabel.Name = "lblPrintErrorLabel";
            this.lblPrintErrorLabel.Size = new System.Drawing.Size(134, 30);
            this.lblPrintErrorLabel.TabIndex = 2;
            this.lblPrintErrorLabel.Text = "Fehleretikett drucken:";
            this.lblPrintErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShrinkValues
            // 
            this.lblShrinkValues.AutoSize = true;
            this.lblShrinkValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShrinkValues.Location = new System.Drawing.Point(4, 38);
            this.lblShrinkValues.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShrinkValues.Name = "lblShrinkValues";
            this.lblShrinkValues.Size = new System.Drawing.Size(134, 31);
            this.lblShrinkValues.TabIndex = 0;
            this.lblShrinkValues.Text = "Texte abschneiden:";
            this.lblShrinkValues.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbUserAccount
            // 
            this.gbUserAccount.Controls.Add(this.selectSyriVikUserAccountControl);
            this.gbUserAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUserAccount.Location = new System.Drawing.Point(4, 4);
            this.gbUserAccount.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbUserAccount.Name = "gbUserAccount";
            this.gbUserAccount.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbUserAccount.Size = new System.Drawing.Size(780, 60);
            this.gbUserAccount.TabIndex = 0;
            this.gbUserAccount.TabStop = false;
            this.gbUserAccount.Text = "Benutzerkonto";
            // 
            // selectSyriVikUserAccountControl
            // 
            this.selectSyriVikUserAccountControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectSyriVikUserAccountControl.Location = new System.Drawing.Point(4, 19);
            this.selectSyriVikUserAccountControl.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.selectSyriVikUserAccountControl.Name = "selectSyriVikUserAccountControl";
            this.selectSyriVikUserAccountControl.Size = new System.Drawing.Size(772, 37);
            this.selectSyriVikUserAccountControl.TabIndex = 0;
            // 
            // HermesHsiGeneralControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblGeneralSettingsPanel);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "HermesHsiGeneralControl";
            this.Size = new System.Drawing.Size(788, 336);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tblGeneralSettingsPanel.ResumeLayout(false);
            this.gbGeneralSettings.ResumeLayout(false);
            this.tblGeneralSettingsSubPanel.ResumeLayout(false);
            this.tblGeneralSettingsSubPanel.PerformLayout();
            this.tblCustomerDataPanel.ResumeLayout(false);
            this.tblCustomerDataPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDontSendCustomerData)).EndInit();
            this.tblPrintErrorLabelPanel.ResumeLayout(false);
            this.tblPrintErrorLabelPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPrintErrorLabel)).EndInit();
            this.gbUserAccount.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private TableLayoutPanel tblGeneralSettingsPanel;
        private GroupBox gbGeneralSettings;
        private GroupBox gbUserAccount;
        private SelectCylatroShippingUserAccountControl selectSyriVikUserAccountControl;
        private TableLayoutPanel tblGeneralSettingsSubPanel;
        private Label lblShrinkValues;
        private Label lblPrintErrorLabel;
        private CheckBox cbTexteAbschneiden;
        private TableLayoutPanel tblPrintErrorLabelPanel;
        private PictureBox imgPrintErrorLabel;
        private CheckBox cbPrintErrorLabel;
        private ToolTip ttDoNotSendCustomerData;
        private ToolTip ttPrintErrorLabel;
        private TableLayoutPanel tblCustomerDataPanel;
        private PictureBox imgDontSendCustomerData;
        private CheckBox cbDoNotSendCustomerData;
        private Label lblDoNotSendCustomerData;
        private Button btnCustomersReference;
        private TextBox tbCustomersReference;
        private Label lblReferenceText;
        private WeightControl weightControl;
    }
}
