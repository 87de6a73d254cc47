namespace melveFen.Forms.Marktplatzverwaltung.CommonForms
{
    partial class MarktplatzVerwaltungForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            splitContainer = new System.Windows.Forms.SplitContainer();
            tableLayoutPanelNavigation = new System.Windows.Forms.TableLayoutPanel();
            marktplatzKnotenControl = new MarktplatzKnotenControl();
            btnAbgleich = new System.Windows.Forms.Button();
            _logbuchAmazonEbay = new System.Windows.Forms.Button();
            _logbuchIduVcs = new System.Windows.Forms.Button();
            _logbuchOnlineshopScx = new System.Windows.Forms.Button();
            panelDetails = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            tableLayoutPanelNavigation.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer
            // 
            splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer.Location = new System.Drawing.Point(0, 0);
            splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            splitContainer.Panel1.Controls.Add(tableLayoutPanelNavigation);
            // 
            // splitContainer.Panel2
            // 
            splitContainer.Panel2.Controls.Add(panelDetails);
            splitContainer.Size = new System.Drawing.Size(1200, 700);
            splitContainer.SplitterDistance = 260;
            splitContainer.TabIndex = 0;
            // 
            // tableLayoutPanelNavigation
            // 
            tableLayoutPanelNavigation.ColumnCount = 1;
            tableLayoutPanelNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelNavigation.Controls.Add(marktplatzKnotenControl, 0, 0);
            tableLayoutPanelNavigation.Controls.Add(btnAbgleich, 0, 1);
            tableLayoutPanelNavigation.Controls.Add(_logbuchAmazonEbay, 0, 2);
            tableLayoutPanelNavigation.Controls.Add(_logbuchIduVcs, 0, 3);
            tableLayoutPanelNavigation.Controls.Add(_logbuchOnlineshopScx, 0, 4);
            tableLayoutPanelNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelNavigation.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanelNavigation.Name = "tableLayoutPanelNavigation";
            tableLayoutPanelNavigation.RowCount = 5;
            tableLayoutPanelNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelNavigation.Size = new System.Drawing.Size(260, 700);
            tableLayoutPanelNavigation.TabIndex = 0;
            // 
            // marktplatzKnotenControl
            // 
            marktplatzKnotenControl.Dock = System.Windows.Forms.DockStyle.Fill;
            marktplatzKnotenControl.Location = new System.Drawing.Point(3, 3);
            marktplatzKnotenControl.Name = "marktplatzKnotenControl";
            marktplatzKnotenControl.Size = new System.Drawing.Size(254, 574);
            marktplatzKnotenControl.TabIndex = 0;
            // 
            // btnAbgleich
            // 
            btnAbgleich.Dock = System.Windows.Forms.DockStyle.Fill;
            btnAbgleich.Location = new System.Drawing.Point(3, 583);
            btnAbgleich.Name = "btnAbgleich";
            btnAbgleich.Size = new System.Drawing.Size(254, 23);
            btnAbgleich.TabIndex = 1;
            btnAbgleich.Text = "Abgleich";
            btnAbgleich.UseVisualStyleBackColor = true;
            // 
            // _logbuchAmazonEbay
            // 
            _logbuchAmazonEbay.Dock = System.Windows.Forms.DockStyle.Fill;
            _logbuchAmazonEbay.Location = new System.Drawing.Point(3, 612);
            _logbuchAmazonEbay.Name = "_logbuchAmazonEbay";
            _logbuchAmazonEbay.Size = new System.Drawing.Size(254, 23);
            _logbuchAmazonEbay.TabIndex = 2;
            _logbuchAmazonEbay.Text = "Logbuch Amazon/eBay";
            _logbuchAmazonEbay.UseVisualStyleBackColor = true;
            // 
            // _logbuchIduVcs
            // 
            _logbuchIduVcs.Dock = System.Windows.Forms.DockStyle.Fill;
            _logbuchIduVcs.Location = new System.Drawing.Point(3, 641);
            _logbuchIduVcs.Name = "_logbuchIduVcs";
            _logbuchIduVcs.Size = new System.Drawing.Size(254, 23);
            _logbuchIduVcs.TabIndex = 3;
            _logbuchIduVcs.Text = "Logbuch IDU/VCS";
            _logbuchIduVcs.UseVisualStyleBackColor = true;
            // 
            // _logbuchOnlineshopScx
            // 
            _logbuchOnlineshopScx.Dock = System.Windows.Forms.DockStyle.Fill;
            _logbuchOnlineshopScx.Location = new System.Drawing.Point(3, 670);
            _logbuchOnlineshopScx.Name = "_logbuchOnlineshopScx";
            _logbuchOnlineshopScx.Size = new System.Drawing.Size(254, 23);
            _logbuchOnlineshopScx.TabIndex = 4;
            _logbuchOnlineshopScx.Text = "Logbuch Onlineshop/SCX";
            _logbuchOnlineshopScx.UseVisualStyleBackColor = true;
            // 
            // panelDetails
            // 
            panelDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            panelDetails.Location = new System.Drawing.Point(0, 0);
            panelDetails.Name = "panelDetails";
            panelDetails.Size = new System.Drawing.Size(936, 700);
            panelDetails.TabIndex = 0;
            // 
            // MarktplatzVerwaltungForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1200, 700);
            Controls.Add(splitContainer);
            Name = "MarktplatzVerwaltungForm";
            Text = "Marktplatzverwaltung";
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            tableLayoutPanelNavigation.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelNavigation;
        private MarktplatzKnotenControl marktplatzKnotenControl;
        private System.Windows.Forms.Button btnAbgleich;
        private System.Windows.Forms.Button _logbuchAmazonEbay;
        private System.Windows.Forms.Button _logbuchIduVcs;
        private System.Windows.Forms.Button _logbuchOnlineshopScx;
        private System.Windows.Forms.Panel panelDetails;
    }
}
