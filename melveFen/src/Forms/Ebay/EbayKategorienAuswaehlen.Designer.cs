namespace melveFen.Forms.Ebay
{
    partial class EbayKategorienAuswaehlen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EbayKategorienAuswaehlen));
            this._Kopf = new privaNix.cylatroDialogHeader();
            this._Fuss = new privaNix.cylatroDialogFooter();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // _Kopf
            // 
            this._Kopf.BackColor = System.Drawing.Color.White;
            this._Kopf.Description = "Description";
            this._Kopf.Dock = System.Windows.Forms.DockStyle.Top;
            this._Kopf.HelpImage = null;
            this._Kopf.HelpText = "";
            this._Kopf.HelpUrl = "";
            this._Kopf.Location = new System.Drawing.Point(0, 0);
            this._Kopf.Margin = new System.Windows.Forms.Padding(0);
            this._Kopf.Name = "_Kopf";
            this._Kopf.Size = new System.Drawing.Size(641, 50);
            this._Kopf.TabIndex = 2;
            this._Kopf.Text = "Header Text";
            this._Kopf.TextImage = ((System.Drawing.Image)(resources.GetObject("_Kopf.TextImage")));
            this._Kopf.TextResourceName = "";
            // 
            // _Fuss
            // 
            this._Fuss.BackColor = System.Drawing.SystemColors.Control;
            this._Fuss.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("_Fuss.Buttons"))));
            this._Fuss.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("_Fuss.Buttons1"))));
            this._Fuss.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._Fuss.Location = new System.Drawing.Point(0, 577);
            this._Fuss.Name = "_Fuss";
            this._Fuss.Size = new System.Drawing.Size(641, 42);
            this._Fuss.TabIndex = 0;
            this._Fuss.Text = "Footer";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 50);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(641, 527);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // EbayKategorienAuswaehlen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(641, 619);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this._Fuss);
            this.Controls.Add(this._Kopf);
            this.MinimumSize = new System.Drawing.Size(657, 657);
            this.Name = "EbayKategorienAuswaehlen";
            this.Text = "Ebay Kategorien";
            this.ResumeLayout(false);

        }

        #endregion

        private privaNix.cylatroDialogHeader _Kopf;
        private privaNix.cylatroDialogFooter _Fuss;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
