namespace melveFen.Forms.Ebay.Plattform.MassenUpdate
{
	partial class ProduktkennzeichnungDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private privaNix.cylatroDialogFooter dialogFooter;
		private privaNix.cylatroDialogHeader cylatroDialogHeader1;
		private Modules.EbayProduktkennzeichnungControl ebayProduktkennzeichnungControl;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProduktkennzeichnungDialog));
			this.dialogFooter = new privaNix.cylatroDialogFooter();
			this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
			this.ebayProduktkennzeichnungControl = new melveFen.Forms.Ebay.Modules.EbayProduktkennzeichnungControl();
			this.SuspendLayout();
			// 
			// dialogFooter
			// 
			this.dialogFooter.BackColor = System.Drawing.SystemColors.Control;
			this.dialogFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("dialogFooter.Buttons"))));
			this.dialogFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("dialogFooter.Buttons1"))));
			this.dialogFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dialogFooter.Location = new System.Drawing.Point(0, 95);
			this.dialogFooter.Name = "dialogFooter";
			this.dialogFooter.Size = new System.Drawing.Size(344, 42);
			this.dialogFooter.TabIndex = 2;
			this.dialogFooter.Text = "cylatroDialogFooter1";
			// 
			// cylatroDialogHeader1
			// 
			this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
			this.cylatroDialogHeader1.Description = "";
			this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
			this.cylatroDialogHeader1.HelpImage = null;
			this.cylatroDialogHeader1.HelpText = "";
			this.cylatroDialogHeader1.HelpUrl = "";
			this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
			this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
			this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
			this.cylatroDialogHeader1.Size = new System.Drawing.Size(344, 50);
			this.cylatroDialogHeader1.TabIndex = 0;
			this.cylatroDialogHeader1.Text = "Produktkennzeichnungen auswählen";
			this.cylatroDialogHeader1.TextImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.TextImage")));
			this.cylatroDialogHeader1.TextResourceName = "";
			// 
			// ebayProduktkennzeichnungControl
			// 
			this.ebayProduktkennzeichnungControl.AutoSize = true;
			this.ebayProduktkennzeichnungControl.ProduktKennzeichnungsFelder = prireTec.Ebay.ProduktKennzeichnungsFelder.Keine;
			this.ebayProduktkennzeichnungControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ebayProduktkennzeichnungControl.Location = new System.Drawing.Point(0, 50);
			this.ebayProduktkennzeichnungControl.Name = "ebayProduktkennzeichnungControl";
			this.ebayProduktkennzeichnungControl.Size = new System.Drawing.Size(344, 45);
			this.ebayProduktkennzeichnungControl.TabIndex = 1;
			// 
			// ProduktkennzeichnungDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(344, 137);
			this.Controls.Add(this.ebayProduktkennzeichnungControl);
			this.Controls.Add(this.cylatroDialogHeader1);
			this.Controls.Add(this.dialogFooter);
			this.MinimumSize = new System.Drawing.Size(360, 175);
			this.Name = "ProduktkennzeichnungDialog";
			this.Text = "Produktkennzeichnungen auswählen";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
