using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Modules.FinTS
{
	public partial class FinTSAccountControl
	{
		private IContainer components;

		private TableLayoutPanel tlpWrapper;

		private GroupBox gbQuestions;

		private TableLayoutPanel tlpQuestions;

		private CheckBox cbReadOut;

		private GroupBox gbPassword;

		private TableLayoutPanel tlpPassword;

		private Label lbPassword;

		private TextBox tbPassword;

		private ErrorProvider errorProvider;

		private TextBox tbInfo;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			tlpWrapper = new TableLayoutPanel();
			gbQuestions = new GroupBox();
			tlpQuestions = new TableLayoutPanel();
			cbReadOut = new CheckBox();
			tbInfo = new TextBox();
			gbPassword = new GroupBox();
			tlpPassword = new TableLayoutPanel();
			lbPassword = new Label();
			tbPassword = new TextBox();
			errorProvider = new ErrorProvider(components);
			tlpWrapper.SuspendLayout();
			gbQuestions.SuspendLayout();
			tlpQuestions.SuspendLayout();
			gbPassword.SuspendLayout();
			tlpPassword.SuspendLayout();
			((ISupportInitialize)errorProvider).BeginInit();
			base.SuspendLayout();
			tlpWrapper.AutoSize = true;
			tlpWrapper.ColumnCount = 2;
			tlpWrapper.ColumnStyles.Add(new ColumnStyle());
			tlpWrapper.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tlpWrapper.Controls.Add(gbQuestions, 0, 1);
			tlpWrapper.Controls.Add(gbPassword, 0, 0);
			tlpWrapper.Dock = DockStyle.Fill;
			tlpWrapper.Location = new Point(0, 0);
			tlpWrapper.Name = "tlpWrapper";
			tlpWrapper.RowCount = 2;
			tlpWrapper.RowStyles.Add(new RowStyle());
			tlpWrapper.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			tlpWrapper.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tlpWrapper.Size = new Size(397, 223);
			tlpWrapper.TabIndex = 4;
			gbQuestions.AutoSize = true;
			tlpWrapper.SetColumnSpan(gbQuestions, 2);
			gbQuestions.Controls.Add(tlpQuestions);
			gbQuestions.Dock = DockStyle.Fill;
			gbQuestions.Location = new Point(3, 54);
			gbQuestions.Name = "gbQuestions";
			gbQuestions.Size = new Size(391, 166);
			gbQuestions.TabIndex = 1;
			gbQuestions.TabStop = false;
			gbQuestions.Text = "Fragen";
			tlpQuestions.AutoSize = true;
			tlpQuestions.ColumnCount = 2;
			tlpQuestions.ColumnStyles.Add(new ColumnStyle());
			tlpQuestions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tlpQuestions.Controls.Add(cbReadOut, 0, 0);
			tlpQuestions.Controls.Add(tbInfo, 0, 1);
			tlpQuestions.Dock = DockStyle.Fill;
			tlpQuestions.Location = new Point(3, 16);
			tlpQuestions.Name = "tlpQuestions";
			tlpQuestions.RowCount = 2;
			tlpQuestions.RowStyles.Add(new RowStyle());
			tlpQuestions.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			tlpQuestions.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tlpQuestions.Size = new Size(385, 147);
			tlpQuestions.TabIndex = 0;
			cbReadOut.AutoSize = true;
			tlpQuestions.SetColumnSpan(cbReadOut, 2);
			cbReadOut.Dock = DockStyle.Fill;
			cbReadOut.Location = new Point(3, 3);
			cbReadOut.Name = "cbReadOut";
			cbReadOut.Size = new Size(379, 17);
			cbReadOut.TabIndex = 1;
			cbReadOut.Text = "Vorgemerkte Umsätze abholen";
			cbReadOut.UseVisualStyleBackColor = true;
			tbInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tbInfo.BorderStyle = BorderStyle.None;
			tlpQuestions.SetColumnSpan(tbInfo, 2);
			tbInfo.Location = new Point(3, 26);
			tbInfo.Multiline = true;
			tbInfo.Name = "tbInfo";
			tbInfo.ReadOnly = true;
			tbInfo.Size = new Size(379, 118);
			tbInfo.TabIndex = 2;
			gbPassword.AutoSize = true;
			tlpWrapper.SetColumnSpan(gbPassword, 2);
			gbPassword.Controls.Add(tlpPassword);
			gbPassword.Dock = DockStyle.Fill;
			gbPassword.Location = new Point(3, 3);
			gbPassword.Name = "gbPassword";
			gbPassword.Size = new Size(391, 45);
			gbPassword.TabIndex = 0;
			gbPassword.TabStop = false;
			gbPassword.Text = "Passwort";
			tlpPassword.AutoSize = true;
			tlpPassword.ColumnCount = 2;
			tlpPassword.ColumnStyles.Add(new ColumnStyle());
			tlpPassword.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tlpPassword.Controls.Add(lbPassword, 0, 0);
			tlpPassword.Controls.Add(tbPassword, 1, 0);
			tlpPassword.Dock = DockStyle.Fill;
			tlpPassword.Location = new Point(3, 16);
			tlpPassword.Name = "tlpPassword";
			tlpPassword.RowCount = 2;
			tlpPassword.RowStyles.Add(new RowStyle());
			tlpPassword.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			tlpPassword.Size = new Size(385, 26);
			tlpPassword.TabIndex = 0;
			lbPassword.AutoSize = true;
			lbPassword.Dock = DockStyle.Fill;
			lbPassword.Location = new Point(3, 0);
			lbPassword.Name = "lbPassword";
			lbPassword.Size = new Size(53, 26);
			lbPassword.TabIndex = 0;
			lbPassword.Text = "Passwort";
			lbPassword.TextAlign = ContentAlignment.MiddleRight;
			tbPassword.Dock = DockStyle.Fill;
			tbPassword.Location = new Point(62, 3);
			tbPassword.Name = "tbPassword";
			tbPassword.Size = new Size(320, 20);
			tbPassword.TabIndex = 1;
			tbPassword.UseSystemPasswordChar = true;
			errorProvider.ContainerControl = this;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			base.Controls.Add(tlpWrapper);
			base.Name = "FinTSAccountControl";
			base.Size = new Size(397, 223);
			tlpWrapper.ResumeLayout(false);
			tlpWrapper.PerformLayout();
			gbQuestions.ResumeLayout(false);
			gbQuestions.PerformLayout();
			tlpQuestions.ResumeLayout(false);
			tlpQuestions.PerformLayout();
			gbPassword.ResumeLayout(false);
			gbPassword.PerformLayout();
			tlpPassword.ResumeLayout(false);
			tlpPassword.PerformLayout();
			((ISupportInitialize)errorProvider).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
