namespace melveFen.ControllerClasses.Abgleich
{
    partial class PlattformAbgleichForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlattformAbgleichForm));
            this.cylatroDialogFooter = new privaNix.cylatroDialogFooter();
            this.cylatroDialogHeader = new privaNix.cylatroDialogHeader();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAmazonAbgleich = new System.Windows.Forms.Button();
            this.btnEbayAbgleich = new System.Windows.Forms.Button();
            this.btnConnectorAbgleich = new System.Windows.Forms.Button();
            this.btnShopAbgleich = new System.Windows.Forms.Button();
            this.btnScxAbgleich = new System.Windows.Forms.Button();
            this.cbSchließenNachAbgleich = new System.Windows.Forms.CheckBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // cylatroDialogFooter
            // 
            this.cylatroDialogFooter.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter.Location = new System.Drawing.Point(0, 141);
            this.cylatroDialogFooter.Margin = new System.Windows.Forms.Padding(2);
            this.cylatroDialogFooter.Name = "cylatroDialogFooter";
            this.cylatroDialogFooter.Size = new System.Drawing.Size(404, 34);
            this.cylatroDialogFooter.TabIndex = 6;
            this.cylatroDialogFooter.Text = "cylatroDialogFooter1";
            // 
            // cylatroDialogHeader
            // 
            this.cylatroDialogHeader.Description = "-Description-";
            this.cylatroDialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader.HelpText = "Dokumentation";
            this.cylatroDialogHeader.HelpUrl = null;
            this.cylatroDialogHeader.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader.Name = "cylatroDialogHeader";
            this.cylatroDialogHeader.Size = new System.Drawing.Size(404, 41);
            this.cylatroDialogHeader.TabIndex = 1;
            this.cylatroDialogHeader.Text = "Abgleich";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.btnScxAbgleich, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnShopAbgleich, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnConnectorAbgleich, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnEbayAbgleich, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAmazonAbgleich, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 41);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(404, 100);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnAmazonAbgleich
            // 
            this.btnAmazonAbgleich.AutoSize = true;
            this.btnAmazonAbgleich.BackgroundImage = global::melveFen.Properties.Resources.abgleich_amazon;
            this.btnAmazonAbgleich.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAmazonAbgleich.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAmazonAbgleich.Location = new System.Drawing.Point(2, 2);
            this.btnAmazonAbgleich.Margin = new System.Windows.Forms.Padding(2);
            this.btnAmazonAbgleich.MaximumSize = new System.Drawing.Size(76, 96);
            this.btnAmazonAbgleich.MinimumSize = new System.Drawing.Size(76, 96);
            this.btnAmazonAbgleich.Name = "btnAmazonAbgleich";
            this.btnAmazonAbgleich.Size = new System.Drawing.Size(76, 96);
            this.btnAmazonAbgleich.TabIndex = 0;
            this.btnAmazonAbgleich.UseVisualStyleBackColor = true;
            // 
            // btnEbayAbgleich
            // 
            this.btnEbayAbgleich.AutoSize = true;
            this.btnEbayAbgleich.BackgroundImage = global::melveFen.Properties.Resources.abgleich_ebay;
            this.btnEbayAbgleich.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEbayAbgleich.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEbayAbgleich.Location = new System.Drawing.Point(82, 2);
            this.btnEbayAbgleich.Margin = new System.Windows.Forms.Padding(2);
            this.btnEbayAbgleich.MaximumSize = new System.Drawing.Size(76, 96);
            this.btnEbayAbgleich.MinimumSize = new System.Drawing.Size(76, 96);
            this.btnEbayAbgleich.Name = "btnEbayAbgleich";
            this.btnEbayAbgleich.Size = new System.Drawing.Size(76, 96);
            this.btnEbayAbgleich.TabIndex = 1;
            this.btnEbayAbgleich.UseVisualStyleBackColor = true;
            // 
            // btnConnectorAbgleich
            // 
            this.btnConnectorAbgleich.AutoSize = true;
            this.btnConnectorAbgleich.BackgroundImage = global::melveFen.Properties.Resources.abgleich_connector;
            this.btnConnectorAbgleich.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnConnectorAbgleich.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnConnectorAbgleich.Location = new System.Drawing.Point(162, 2);
            this.btnConnectorAbgleich.Margin = new System.Windows.Forms.Padding(2);
            this.btnConnectorAbgleich.MaximumSize = new System.Drawing.Size(76, 96);
            this.btnConnectorAbgleich.MinimumSize = new System.Drawing.Size(76, 96);
            this.btnConnectorAbgleich.Name = "btnConnectorAbgleich";
            this.btnConnectorAbgleich.Size = new System.Drawing.Size(76, 96);
            this.btnConnectorAbgleich.TabIndex = 2;
            this.btnConnectorAbgleich.UseVisualStyleBackColor = true;
            // 
            // btnShopAbgleich
            // 
            this.btnShopAbgleich.AutoSize = true;
            this.btnShopAbgleich.BackgroundImage = global::melveFen.Properties.Resources.abgleich_shop;
            this.btnShopAbgleich.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnShopAbgleich.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnShopAbgleich.Location = new System.Drawing.Point(242, 2);
            this.btnShopAbgleich.Margin = new System.Windows.Forms.Padding(2);
            this.btnShopAbgleich.MaximumSize = new System.Drawing.Size(76, 96);
            this.btnShopAbgleich.MinimumSize = new System.Drawing.Size(76, 96);
            this.btnShopAbgleich.Name = "btnShopAbgleich";
            this.btnShopAbgleich.Size = new System.Drawing.Size(76, 96);
            this.btnShopAbgleich.TabIndex = 3;
            this.btnShopAbgleich.UseVisualStyleBackColor = true;
            // 
            // btnScxAbgleich
            // 
            this.btnScxAbgleich.AutoSize = true;
            this.btnScxAbgleich.BackgroundImage = global::melveFen.Properties.Resources.abgleich_verkaufskanaele;
            this.btnScxAbgleich.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnScxAbgleich.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnScxAbgleich.Location = new System.Drawing.Point(322, 2);
            this.btnScxAbgleich.Margin = new System.Windows.Forms.Padding(2);
            this.btnScxAbgleich.MaximumSize = new System.Drawing.Size(76, 96);
            this.btnScxAbgleich.MinimumSize = new System.Drawing.Size(76, 96);
            this.btnScxAbgleich.Name = "btnScxAbgleich";
            this.btnScxAbgleich.Size = new System.Drawing.Size(76, 96);
            this.btnScxAbgleich.TabIndex = 4;
            this.btnScxAbgleich.UseVisualStyleBackColor = true;
            // 
            // cbSchließenNachAbgleich
            // 
            this.cbSchließenNachAbgleich.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbSchließenNachAbgleich.AutoSize = true;
            this.cbSchließenNachAbgleich.Location = new System.Drawing.Point(4, 150);
            this.cbSchließenNachAbgleich.Name = "cbSchließenNachAbgleich";
            this.cbSchließenNachAbgleich.Size = new System.Drawing.Size(298, 17);
            this.cbSchließenNachAbgleich.TabIndex = 5;
            this.cbSchließenNachAbgleich.Text = "Dieses Fenster nach dem Abgleich automatisch schließen";
            this.cbSchließenNachAbgleich.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.cbSchließenNachAbgleich.UseVisualStyleBackColor = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // PlattformAbgleichForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 175);
            this.Controls.Add(this.cbSchließenNachAbgleich);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.cylatroDialogHeader);
            this.Controls.Add(this.cylatroDialogFooter);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(420, 214);
            this.Name = "PlattformAbgleichForm";
            this.Text = "Abgleich";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private privaNix.cylatroDialogFooter cylatroDialogFooter;
        private privaNix.cylatroDialogHeader cylatroDialogHeader;
        private System.Windows.Forms.Button btnAmazonAbgleich;
        private System.Windows.Forms.Button btnEbayAbgleich;
        private System.Windows.Forms.Button btnConnectorAbgleich;
        private System.Windows.Forms.Button btnShopAbgleich;
        private System.Windows.Forms.Button btnScxAbgleich;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox cbSchließenNachAbgleich;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
