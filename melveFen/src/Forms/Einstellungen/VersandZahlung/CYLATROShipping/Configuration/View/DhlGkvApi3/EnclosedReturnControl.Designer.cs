namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3
{
    partial class EnclosedReturnControl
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
            this.cbEnclosedReturn = new talteNor.CheckGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnReference = new System.Windows.Forms.Button();
            this.lblReference = new System.Windows.Forms.Label();
            this.tbReference = new System.Windows.Forms.TextBox();
            this.cbReturnEkp = new System.Windows.Forms.ComboBox();
            this.lblRetoureEkp = new System.Windows.Forms.Label();
            this.btnInvoiceNumber = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.cbEnclosedReturn.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbEnclosedReturn
            // 
            this.cbEnclosedReturn.Controls.Add(this.tableLayoutPanel1);
            this.cbEnclosedReturn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbEnclosedReturn.Location = new System.Drawing.Point(0, 0);
            this.cbEnclosedReturn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cbEnclosedReturn.Name = "cbEnclosedReturn";
            this.cbEnclosedReturn.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cbEnclosedReturn.Size = new System.Drawing.Size(188, 43);
            this.cbEnclosedReturn.TabIndex = 12;
            this.cbEnclosedReturn.TabStop = false;
            this.cbEnclosedReturn.Text = "Nationale Beilegeretoure";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Controls.Add(this.cbReturnEkp, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblRetoureEkp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnInvoiceNumber, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnReference, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblReference, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbReference, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(184, 26);
            this.tableLayoutPanel1.TabIndex = 12;
            // 
            // btnReference
            // 
            this.btnReference.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReference.Name = "btnReference";
            this.btnReference.Size = new System.Drawing.Size(34, 20);
            this.btnReference.TabIndex = 4;
            this.btnReference.Text = "...";
            this.btnReference.UseVisualStyleBackColor = true;
            this.btnReference.Click += new System.EventHandler(this.btnReference_Click);
            // 
            // lblReference
            // 
            this.lblReference.AutoSize = true;
            this.lblReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReference.Location = new System.Drawing.Point(2, 0);
            this.lblReference.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(53, 26);
            this.lblReference.TabIndex = 0;
            this.lblReference.Text = "Referenz:";
            this.lblReference.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbReturnEkp
            // 
            this.cbReturnEkp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbReturnEkp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReturnEkp.FormattingEnabled = true;
            this.cbReturnEkp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbReturnEkp.Name = "cbReturnEkp";
            this.cbReturnEkp.Size = new System.Drawing.Size(81, 20);
            // 
            // lblRetoureEkp
            // 
            this.lblRetoureEkp.AutoSize = true;
            this.lblRetoureEkp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRetoureEkp.Location = new System.Drawing.Point(3, 64);
            this.lblRetoureEkp.Name = "lblRetoureEkp";
            this.lblRetoureEkp.Size = new System.Drawing.Size(203, 26);
            this.lblRetoureEkp.TabIndex = 3;
            this.lblRetoureEkp.Text = "Retoure-Abrechnungsnummer:";
            this.lblRetoureEkp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnInvoiceNumber
            // 
            this.btnInvoiceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnInvoiceNumber.Margin = new System.Windows.Forms.Padding(4);
            this.btnInvoiceNumber.Name = "btnInvoiceNumber";
            this.btnInvoiceNumber.Size = new System.Drawing.Size(34, 20);
            this.btnInvoiceNumber.Text = "...";
            this.btnInvoiceNumber.UseVisualStyleBackColor = true;
            this.btnInvoiceNumber.Click += new System.EventHandler(this.btnInvoiceNumber_Click);
            // 
            // tbReference
            // 
            this.tbReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbReference.Name = "tbReference";
            this.tbReference.Size = new System.Drawing.Size(81, 20);
            this.tbReference.TabIndex = 1;
            // 
            // EnclosedReturnControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbEnclosedReturn);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "EnclosedReturnControl";
            this.Size = new System.Drawing.Size(188, 43);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.cbEnclosedReturn.ResumeLayout(false);
            this.cbEnclosedReturn.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private talteNor.CheckGroupBox cbEnclosedReturn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblReference;
        private System.Windows.Forms.ComboBox cbReturnEkp;
        private System.Windows.Forms.Label lblRetoureEkp;
        private System.Windows.Forms.TextBox tbReference;
        private System.Windows.Forms.Button btnReference;
        private System.Windows.Forms.Button btnInvoiceNumber;
    }
}
