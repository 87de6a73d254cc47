using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung.SyriVik.ShipperManagement.View.UPS3
{
    partial class UPSGeneralDataControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox statusIcon;
        private System.Windows.Forms.TableLayoutPanel tblGeneralData;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.TextBox tbUsername;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbConfigname;
        private System.Windows.Forms.ComboBox cbVersanddienstleister;
        private System.Windows.Forms.Label lblProvider;
        private System.Windows.Forms.ComboBox cbAccountType;
        private System.Windows.Forms.Label lblAccountType;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.ToolTip ttMandantData;
        private System.Windows.Forms.TableLayoutPanel tlpUsername;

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
            statusIcon = new PictureBox();
            tblGeneralData = new TableLayoutPanel();
            cbAccountType = new ComboBox();
            tbUsername = new TextBox();
            tlpUsername = new TableLayoutPanel();
            lblUsername = new Label();
            lblName = new Label();
            tbConfigname = new TextBox();
            cbVersanddienstleister = new ComboBox();
            lblProvider = new Label();
            lblAccountType = new Label();
            btnLogin = new Button();
            ttMandantData = new ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)statusIcon).BeginInit();
            tblGeneralData.SuspendLayout();
            tlpUsername.SuspendLayout();
            SuspendLayout();
            // 
            // statusIcon
            // 
            statusIcon.BackgroundImageLayout = ImageLayout.Center;
            statusIcon.Dock = DockStyle.Right;
            statusIcon.Location = new System.Drawing.Point(142, 133);
            statusIcon.Margin = new Padding(4);
            statusIcon.Name = "statusIcon";
            statusIcon.Size = new System.Drawing.Size(21, 32);
            statusIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            statusIcon.TabIndex = 11;
            statusIcon.TabStop = false;
            // 
            // tblGeneralData
            // 
            tblGeneralData.ColumnCount = 2;
            tblGeneralData.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 167F));
            tblGeneralData.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblGeneralData.Controls.Add(cbAccountType, 1, 3);
            tblGeneralData.Controls.Add(tbUsername, 1, 2);
            tblGeneralData.Controls.Add(tlpUsername, 0, 2);
            tblGeneralData.Controls.Add(lblName, 0, 0);
            tblGeneralData.Controls.Add(tbConfigname, 1, 0);
            tblGeneralData.Controls.Add(cbVersanddienstleister, 1, 1);
            tblGeneralData.Controls.Add(lblProvider, 0, 1);
            tblGeneralData.Controls.Add(lblAccountType, 0, 3);
            tblGeneralData.Controls.Add(btnLogin, 1, 4);
            tblGeneralData.Controls.Add(statusIcon, 0, 4);
            tblGeneralData.Dock = DockStyle.Fill;
            tblGeneralData.Location = new System.Drawing.Point(0, 0);
            tblGeneralData.Margin = new Padding(0);
            tblGeneralData.MinimumSize = new System.Drawing.Size(337, 166);
            tblGeneralData.Name = "tblGeneralData";
            tblGeneralData.RowCount = 6;
            tblGeneralData.RowStyles.Add(new RowStyle());
            tblGeneralData.RowStyles.Add(new RowStyle());
            tblGeneralData.RowStyles.Add(new RowStyle());
            tblGeneralData.RowStyles.Add(new RowStyle());
            tblGeneralData.RowStyles.Add(new RowStyle());
            tblGeneralData.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblGeneralData.Size = new System.Drawing.Size(471, 166);
            tblGeneralData.TabIndex = 0;
            // 
            // cbAccountType
            // 
            cbAccountType.Dock = DockStyle.Fill;
            cbAccountType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAccountType.FormattingEnabled = true;
            cbAccountType.Location = new System.Drawing.Point(171, 101);
            cbAccountType.Margin = new Padding(4);
            cbAccountType.Name = "cbAccountType";
            cbAccountType.Size = new System.Drawing.Size(296, 24);
            cbAccountType.TabIndex = 4;
            cbAccountType.SelectedIndexChanged += cbAccountType_SelectedIndexChanged;
            // 
            // tbUsername
            // 
            tbUsername.Dock = DockStyle.Fill;
            tbUsername.Location = new System.Drawing.Point(171, 66);
            tbUsername.Margin = new Padding(4);
            tbUsername.Name = "tbUsername";
            tbUsername.Size = new System.Drawing.Size(296, 22);
            tbUsername.TabIndex = 3;
            // 
            // tlpUsername
            // 
            tlpUsername.ColumnCount = 2;
            tlpUsername.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpUsername.ColumnStyles.Add(new ColumnStyle());
            tlpUsername.Controls.Add(lblUsername, 0, 0);
            tlpUsername.Dock = DockStyle.Fill;
            tlpUsername.Location = new System.Drawing.Point(0, 66);
            tlpUsername.Margin = new Padding(0, 4, 0, 0);
            tlpUsername.Name = "tlpUsername";
            tlpUsername.RowCount = 1;
            tlpUsername.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpUsername.RowStyles.Add(new RowStyle());
            tlpUsername.Size = new System.Drawing.Size(167, 31);
            tlpUsername.TabIndex = 5;
            // 
            // lblUsername
            // 
            lblUsername.AutoSize = true;
            lblUsername.Dock = DockStyle.Right;
            lblUsername.Location = new System.Drawing.Point(60, 0);
            lblUsername.Margin = new Padding(4, 0, 4, 0);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new System.Drawing.Size(103, 31);
            lblUsername.TabIndex = 1;
            lblUsername.Text = "Kundennummer:";
            lblUsername.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Dock = DockStyle.Fill;
            lblName.Location = new System.Drawing.Point(4, 0);
            lblName.Margin = new Padding(4, 0, 4, 0);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(159, 30);
            lblName.TabIndex = 4;
            lblName.Text = "Name:";
            lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbConfigname
            // 
            tbConfigname.Dock = DockStyle.Fill;
            tbConfigname.Location = new System.Drawing.Point(171, 4);
            tbConfigname.Margin = new Padding(4);
            tbConfigname.Name = "tbConfigname";
            tbConfigname.Size = new System.Drawing.Size(296, 22);
            tbConfigname.TabIndex = 1;
            // 
            // cbVersanddienstleister
            // 
            cbVersanddienstleister.Dock = DockStyle.Fill;
            cbVersanddienstleister.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVersanddienstleister.FormattingEnabled = true;
            cbVersanddienstleister.Location = new System.Drawing.Point(171, 34);
            cbVersanddienstleister.Margin = new Padding(4);
            cbVersanddienstleister.Name = "cbVersanddienstleister";
            cbVersanddienstleister.Size = new System.Drawing.Size(296, 24);
            cbVersanddienstleister.TabIndex = 2;
            cbVersanddienstleister.SelectedIndexChanged += cbConfigType_SelectedIndexChanged;
            // 
            // lblProvider
            // 
            lblProvider.AutoSize = true;
            lblProvider.Dock = DockStyle.Fill;
            lblProvider.Location = new System.Drawing.Point(4, 30);
            lblProvider.Margin = new Padding(4, 0, 4, 0);
            lblProvider.Name = "lblProvider";
            lblProvider.Size = new System.Drawing.Size(159, 32);
            lblProvider.TabIndex = 7;
            lblProvider.Text = "Versandschnittstelle:";
            lblProvider.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAccountType
            // 
            lblAccountType.AutoSize = true;
            lblAccountType.Dock = DockStyle.Fill;
            lblAccountType.Location = new System.Drawing.Point(4, 97);
            lblAccountType.Margin = new Padding(4, 0, 4, 0);
            lblAccountType.Name = "lblAccountType";
            lblAccountType.Size = new System.Drawing.Size(159, 32);
            lblAccountType.TabIndex = 9;
            lblAccountType.Text = "Genutzt für:";
            lblAccountType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnLogin
            // 
            btnLogin.AutoSize = true;
            btnLogin.Location = new System.Drawing.Point(171, 133);
            btnLogin.Margin = new Padding(4);
            btnLogin.Name = "btnLogin";
            btnLogin.Size = new System.Drawing.Size(167, 32);
            btnLogin.TabIndex = 10;
            btnLogin.Text = "Login";
            btnLogin.Click += BtnLoginOnClick;
            // 
            // UPSGeneralDataControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tblGeneralData);
            Margin = new Padding(0);
            Name = "UPSGeneralDataControl";
            Size = new System.Drawing.Size(471, 166);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            ((System.ComponentModel.ISupportInitialize)statusIcon).EndInit();
            tblGeneralData.ResumeLayout(false);
            tblGeneralData.PerformLayout();
            tlpUsername.ResumeLayout(false);
            tlpUsername.PerformLayout();
            ResumeLayout(false);

        }

        #endregion
    }
}
