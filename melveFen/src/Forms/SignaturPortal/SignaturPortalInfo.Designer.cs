namespace melveFen.Forms.SignaturPortal
{
	partial class SignaturPortalInfo
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignaturPortalInfo));
			this.labelTitel = new System.Windows.Forms.Label();
			this.labelInfo = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTitel
			// 
			this.labelTitel.AutoSize = true;
			this.labelTitel.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTitel.Location = new System.Drawing.Point(12, 9);
			this.labelTitel.Name = "labelTitel";
			this.labelTitel.Size = new System.Drawing.Size(54, 13);
			this.labelTitel.TabIndex = 0;
			this.labelTitel.Text = "Info";
			// 
			// labelInfo
			// 
			this.labelInfo.Location = new System.Drawing.Point(12, 36);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(672, 320);
			this.labelInfo.TabIndex = 1;
			this.labelInfo.Text = resources.GetString("labelInfo.Text");
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(609, 371);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "OK";
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.UseVisualStyleBackColor = true;
			// 
			// SignaturPortalInfo
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(696, 406);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.labelTitel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.Name = "SignaturPortalInfo";
			this.Text = "SignaturPortal Info";
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SignaturPortalInfo_KeyPress);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label labelTitel;
		private System.Windows.Forms.Label labelInfo;
		private System.Windows.Forms.Button buttonOk;
	}
}
