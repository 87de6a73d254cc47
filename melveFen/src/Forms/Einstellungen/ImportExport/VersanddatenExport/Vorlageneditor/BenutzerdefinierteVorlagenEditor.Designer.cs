using privaNix;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.ImportExport.VersanddatenExport.Vorlageneditor
{
	internal partial class BenutzerdefinierteVorlagenEditor
	{
		private IContainer components;

		private ContextMenuStrip cont_packageMenu;

		private ToolStripMenuItem fil_packageInformation;

		private SplitContainer spc2;

		private GroupBox grb_mailtemplate;

		private TextBox mailtemplate;

		private GroupBox grb_packagetemplate;

		private TextBox packagetemplate;

		private ContextMenuStrip cont_mailMenu;

		private ToolStripMenuItem fil_mailInformation;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.components = new Container();

            this.cont_packageMenu = new ContextMenuStrip(this.components);
            this.fil_packageInformation = new ToolStripMenuItem();

            this.spc2 = new SplitContainer();
            this.grb_packagetemplate = new GroupBox();
            this.packagetemplate = new TextBox();

            
            this.cont_mailMenu = new ContextMenuStrip(this.components);
            this.fil_mailInformation = new ToolStripMenuItem();
            
            this.grb_mailtemplate = new GroupBox();
            this.mailtemplate = new TextBox();

            this.cont_packageMenu.SuspendLayout();
            ((ISupportInitialize)this.spc2).BeginInit();
            this.spc2.Panel1.SuspendLayout();
            this.spc2.Panel2.SuspendLayout();
            this.spc2.SuspendLayout();
            this.grb_packagetemplate.SuspendLayout();
            this.cont_mailMenu.SuspendLayout();
            this.grb_mailtemplate.SuspendLayout();
            base.SuspendLayout();

            this.cont_packageMenu.Items.AddRange(new ToolStripItem[]{
									 this.fil_packageInformation});
            this.cont_packageMenu.Name = "cont_menu";
            this.cont_packageMenu.Size = new Size(147, 26);
            this.fil_packageInformation.Name = "fil_information";
            this.fil_packageInformation.Size = new Size(146, 22);
            this.fil_packageInformation.Text = "Information";

            this.cont_mailMenu.Items.AddRange(new ToolStripItem[]{
									 this.fil_mailInformation});
            this.cont_mailMenu.Name = "cont_menu";
            this.cont_mailMenu.Size = new Size(147, 26);
            this.fil_mailInformation.Name = "fil_information";
            this.fil_mailInformation.Size = new Size(146, 22);
            this.fil_mailInformation.Text = "Information";

            this.spc2.Dock = DockStyle.Fill;
            this.spc2.Location = new Point(0, 0);
            this.spc2.Name = "spc1";
            this.spc2.Orientation = Orientation.Horizontal;
            this.spc2.Panel1.Controls.Add(this.grb_packagetemplate);
            this.spc2.Panel2.Controls.Add(this.grb_mailtemplate);
            this.spc2.Size = new Size(1071, 695);
            this.spc2.SplitterDistance = 196;
            this.spc2.TabIndex = 1;

            this.grb_packagetemplate.Controls.Add(this.packagetemplate);
            this.grb_packagetemplate.Dock = DockStyle.Fill;
            this.grb_packagetemplate.Location = new Point(0, 0);
            this.grb_packagetemplate.Name = "grb2";
            this.grb_packagetemplate.Size = new Size(1071, 196);
            this.grb_packagetemplate.TabIndex = 2;
            this.grb_packagetemplate.TabStop = false;
            this.grb_packagetemplate.Text = "Paketaufkleber";
            this.packagetemplate.AcceptsReturn = true;
            this.packagetemplate.BackColor = SystemColors.Window;
            this.packagetemplate.ContextMenuStrip = this.cont_packageMenu;
            this.packagetemplate.Dock = DockStyle.Fill;
            this.packagetemplate.Location = new Point(3, 16);
            this.packagetemplate.Multiline = true;
            this.packagetemplate.Name = "txt_htmltemplate";
            this.packagetemplate.ScrollBars = ScrollBars.Both;
            this.packagetemplate.Size = new Size(1065, 177);
            this.packagetemplate.TabIndex = 2;     
            this.packagetemplate.WordWrap = false;
            
            this.grb_mailtemplate.Controls.Add(this.mailtemplate);
            this.grb_mailtemplate.Dock = DockStyle.Fill;
            this.grb_mailtemplate.Location = new Point(0, 0);
            this.grb_mailtemplate.Name = "grb1";
            this.grb_mailtemplate.Size = new Size(1071, 495);
            this.grb_mailtemplate.TabIndex = 0;
            this.grb_mailtemplate.TabStop = false;
            this.grb_mailtemplate.Text = "E-Mail";
            this.mailtemplate.AcceptsReturn = true;
            this.mailtemplate.ContextMenuStrip = this.cont_mailMenu;
            this.mailtemplate.Dock = DockStyle.Fill;
            this.mailtemplate.Location = new Point(3, 16);
            this.mailtemplate.Multiline = true;
            this.mailtemplate.Name = "txt_htmltemplate";
            this.mailtemplate.ScrollBars = ScrollBars.Both;
            this.mailtemplate.Size = new Size(1065, 476);
            this.mailtemplate.TabIndex = 0;
            
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            base.Controls.Add(this.spc2);
            base.Name = "Vorlageneditor";
            base.Size = new Size(1071, 695);
            this.cont_packageMenu.ResumeLayout(false);
            this.spc2.Panel1.ResumeLayout(false);
            this.spc2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.spc2).EndInit();
            this.spc2.ResumeLayout(false);
            this.grb_packagetemplate.ResumeLayout(false);
            this.grb_packagetemplate.PerformLayout();
            this.cont_mailMenu.ResumeLayout(false);
            this.grb_mailtemplate.ResumeLayout(false);
            this.grb_mailtemplate.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
