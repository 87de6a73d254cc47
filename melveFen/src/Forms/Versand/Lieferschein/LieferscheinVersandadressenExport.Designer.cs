using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroForm;
using privaNix;
using melveFen;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Versand.Lieferschein
{
	public partial class LieferscheinVersandadressenExport : cylatroForm
	{
		private IContainer components;

		private cylatroDialogHeader cylatroDialogHeaderSubPage;

		private cylatroTextBox ctlPath;

		private Label label1;

		private cylatroComboBoxAmazon cmbVorlage;

		private Label label2;

		private CheckBox chkStandard;

		private System.Windows.Forms.Button btnPath;

		private cylatroDialogFooter cylatroDialogFooter;

		private GroupBox groupBox1;

		private GroupBox groupBox2;

		private Label label5;

		private Label label3;

		private TextBox ctlFilename;

		private CheckBox ctlOverride;

		private ToolTip toolTip;

		private cylatroAdressexportvorlage selected;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(LieferscheinVersandadressenExport));
			ctlPath = new cylatroTextBox();
			chkStandard = new CheckBox();
			cmbVorlage = new cylatroComboBoxAmazon();
			label2 = new Label();
			label1 = new Label();
			cylatroDialogHeaderSubPage = new cylatroDialogHeader();
			btnPath = new System.Windows.Forms.Button();
			cylatroDialogFooter = new cylatroDialogFooter();
			groupBox1 = new GroupBox();
			ctlOverride = new CheckBox();
			groupBox2 = new GroupBox();
			label5 = new Label();
			label3 = new Label();
			ctlFilename = new TextBox();
			toolTip = new ToolTip(components);
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			SuspendLayout();

			ctlPath.Anchor = (AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top);
			ctlPath.BackColor = Color.White;
			ctlPath.ExecuteSQLOnEmptyEnter = false;
			ctlPath.Filter = null;
			ctlPath.ForeColor = Color.Gray;
			ctlPath.initialValue = "DownloadOrdner";
			ctlPath.cylatroListViewEx = null;
			ctlPath.Location = new Point(64, 54);
			ctlPath.Name = "ctlPath";
			ctlPath.Numeric = false;
			ctlPath.OnlyThrowBeforeClicked = false;
			ctlPath.Required = false;
			ctlPath.Size = new Size(375, 20);
			ctlPath.TabIndex = 6;
			ctlPath.Text = "DownloadOrdner";
			ctlPath.UseClearBox = false;
			ctlPath.ValidateOnBlur = false;
			ctlPath.Validation = privaNix.ValidationType.None;
			ctlPath.TextChanged += new EventHandler(this.ctlPath_TextChanged);

			chkStandard.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
			chkStandard.AutoSize = true;
			chkStandard.Location = new Point(64, 80);
			chkStandard.Name = "chkStandard";
			chkStandard.Size = new Size(159, 17);
			chkStandard.TabIndex = 5;
			chkStandard.Text = "Standard";
			chkStandard.UseVisualStyleBackColor = true;
			
			cmbVorlage.Anchor = (AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top);
			cmbVorlage.DrawMode = DrawMode.OwnerDrawFixed;
			cmbVorlage.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbVorlage.Filter = null;
			cmbVorlage.FormattingEnabled = true;
			cmbVorlage.ItemHeight = 17;
			cmbVorlage.Location = new Point(64, 19);
			cmbVorlage.Name = "cmbVorlage";
			cmbVorlage.Size = new Size(375, 23);
			cmbVorlage.TabIndex = 2;
			cmbVorlage.SelectedIndexChanged += new EventHandler(this.cmbVorlage_SelectedIndexChanged);
			
			label2.AutoSize = true;
			label2.Location = new Point(26, 57);
			label2.Name = "label2";
			label2.Size = new Size(32, 13);
			label2.TabIndex = 1;
			label2.Text = "Pfad";
			
			label1.AutoSize = true;
			label1.Location = new Point(12, 22);
			label1.Name = "label1";
			label1.Size = new Size(46, 13);
			label1.TabIndex = 1;
			label1.Text = "Vorlage";

			cylatroDialogHeaderSubPage.BackColor = Color.White;
			cylatroDialogHeaderSubPage.Description = "Vorlage";
			cylatroDialogHeaderSubPage.Dock = DockStyle.Top;
			cylatroDialogHeaderSubPage.HelpImage = null;
			cylatroDialogHeaderSubPage.HelpText = "HelpErsatzvorlageText";
			cylatroDialogHeaderSubPage.HelpUrl = "";
			cylatroDialogHeaderSubPage.Location = new Point(0, 0);
			cylatroDialogHeaderSubPage.Margin = new System.Windows.Forms.Padding(0);
			cylatroDialogHeaderSubPage.Name = "cylatroDialogHeaderSubPage";
			cylatroDialogHeaderSubPage.Size = new Size(517, 50);
			cylatroDialogHeaderSubPage.TabIndex = 0;
			cylatroDialogHeaderSubPage.Text = "Vorlage";
			cylatroDialogHeaderSubPage.TextImage = (Image)componentResourceManager.GetObject("cylatroDialogHeaderSubPage.TextImage");
			cylatroDialogHeaderSubPage.TextResourceName = "";

			btnPath.Anchor = (AnchorStyles.Right | AnchorStyles.Top);
			btnPath.Location = new Point(445, 52);
			btnPath.Name = "btnPath";
			btnPath.Size = new Size(38, 23);
			btnPath.TabIndex = 7;
			btnPath.Text = "...";
			btnPath.UseVisualStyleBackColor = true;
			btnPath.Click += new EventHandler(this.btnPath_Click);
			
			cylatroDialogFooter.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left);
			cylatroDialogFooter.BackColor = SystemColors.Control;
			cylatroDialogFooter.Buttons.Add((cylatroFooterItem)componentResourceManager.GetObject("cylatroDialogFooter.Buttons"));
			cylatroDialogFooter.Buttons.Add((cylatroFooterItem)componentResourceManager.GetObject("cylatroDialogFooter.Buttons1"));
			cylatroDialogFooter.Location = new Point(0, 416);
			cylatroDialogFooter.Name = "cylatroDialogFooter";
			cylatroDialogFooter.Size = new Size(517, 42);
			cylatroDialogFooter.TabIndex = 8;
			cylatroDialogFooter.Text = "cylatroDialogFooter";
			cylatroDialogFooter.ClickedOK += new EventHandler(this.cylatroDialogFooter_ClickedOK);
			cylatroDialogFooter.ClickedCancel += new EventHandler(this.cylatroDialogFooter_ClickedCancel);
			cylatroDialogFooter.Click += new EventHandler(this.cylatroDialogFooter_Click);

			groupBox1.Anchor = (AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top);
			groupBox1.Controls.Add((Control)ctlOverride);
			groupBox1.Controls.Add((Control)cmbVorlage);
			groupBox1.Controls.Add((Control)label1);
			groupBox1.Controls.Add((Control)btnPath);
			groupBox1.Controls.Add((Control)label2);
			groupBox1.Controls.Add((Control)ctlPath);
			groupBox1.Controls.Add((Control)chkStandard);
			groupBox1.Location = new Point(12, 53);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(493, 116);
			groupBox1.TabIndex = 9;
			groupBox1.TabStop = false;
			groupBox1.Text = "Vorlage";
			
			ctlOverride.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
			ctlOverride.AutoSize = true;
			ctlOverride.Checked = true;
			ctlOverride.CheckState = CheckState.Checked;
			ctlOverride.Location = new Point(230, 80);
			ctlOverride.Name = "ctlOverride";
			ctlOverride.Size = new Size(121, 17);
			ctlOverride.TabIndex = 8;
			ctlOverride.Text = "Ueberschreibung";
			toolTip.SetToolTip(ctlOverride, "HelpAEEDateiUeberschreiben");
			ctlOverride.UseVisualStyleBackColor = true;
			ctlOverride.CheckedChanged += new EventHandler(this.ctlOverride_CheckedChanged);

			groupBox2.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Top);
			groupBox2.Controls.Add((Control)label5);
			groupBox2.Controls.Add((Control)label3);
			groupBox2.Controls.Add((Control)ctlFilename);
			groupBox2.Location = new Point(12, 190);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new Size(493, 214);
			groupBox2.TabIndex = 10;
			groupBox2.TabStop = false;
			groupBox2.Text = "Dateiname";

			label5.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
			label5.AutoSize = true;
			label5.Location = new Point(6, 182);
			label5.Name = "label5";
			label5.Size = new Size(61, 13);
			label5.TabIndex = 4;
			label5.Text = "Dateiname";
			
			label3.AutoSize = true;
			label3.Location = new Point(12, 16);
			label3.Name = "label3";
			label3.Size = new Size(400, 143);
			label3.TabIndex = 3;
			label3.Text = componentResourceManager.GetString("label3.Text");
			
			ctlFilename.Anchor = (AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Bottom);
			ctlFilename.Location = new Point(64, 179);
			ctlFilename.Name = "ctlFilename";
			ctlFilename.Size = new Size(375, 20);
			ctlFilename.TabIndex = 2;
			
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(517, 455);
			base.ControlBox = false;
			base.Controls.Add((Control)groupBox2);
			base.Controls.Add((Control)groupBox1);
			base.Controls.Add((Control)cylatroDialogFooter);
			base.Controls.Add((Control)cylatroDialogHeaderSubPage);
			MaximumSize = new Size(533, 493);
			MinimumSize = new Size(533, 493);
			base.Name = "LieferscheinVersandadressenExport";
			Text = "Vorlage";
			base.KeyPress += new KeyPressEventHandler(this.LieferscheinVersandadressenExport_KeyPress);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			ResumeLayout(false);
		}
	}
}
