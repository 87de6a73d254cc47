/*
 * Dialog that hosts one VersandDruchAendern control between a header and a footer. The caller can
 * read the chosen value through VersandDurch. When the form is shown with ShowDialog, the OK and
 * Cancel footer buttons end it with the matching DialogResult.
 */
using System.Runtime.CompilerServices;

namespace melveFen.Forms.Amazon;

public class AmazonVersandDurchAendern : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components;

	private privaNix.cylatroDialogHeader dialogHeader;

	private privaNix.cylatroDialogFooter dialogFooter;

	private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;

	private System.Windows.Forms.GroupBox groupBoxVersandDurch;

	private System.Windows.Forms.TableLayoutPanel tableLayoutPanelVersandDurch;

	private AmazonBusiness.VersandDruchAendern versandDurchAendern;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public AmazonVersandDurchAendern()
	{
		InitializeComponent();
		// This must run after InitializeComponent, because the footer buttons are only added from
		// resources there.
		InitFooterButtons();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void InitFooterButtons()
	{
		dialogFooter.getButton(privaNix.cylatroFooterType.Ok).DialogResult = System.Windows.Forms.DialogResult.OK;
		dialogFooter.getButton(privaNix.cylatroFooterType.Cancel).DialogResult = System.Windows.Forms.DialogResult.Cancel;
	}

	public lanvaFen.Reflection.EnumValue VersandDurch
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// This reads the embedded control directly, so it returns the current pick whether the
			// dialog ended with OK or Cancel.
			return versandDurchAendern.VersandDurch;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void Dispose(bool disposing)
	{
		// InitializeComponent never assigns components, so it stays null unless set elsewhere.
		if (disposing && components != null)
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new(typeof(AmazonVersandDurchAendern));
		dialogHeader = new privaNix.cylatroDialogHeader();
		dialogFooter = new privaNix.cylatroDialogFooter();
		tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
		groupBoxVersandDurch = new System.Windows.Forms.GroupBox();
		tableLayoutPanelVersandDurch = new System.Windows.Forms.TableLayoutPanel();
		versandDurchAendern = new AmazonBusiness.VersandDruchAendern();
		tableLayoutPanelMain.SuspendLayout();
		groupBoxVersandDurch.SuspendLayout();
		tableLayoutPanelVersandDurch.SuspendLayout();
		SuspendLayout();
		dialogHeader.BackColor = System.Drawing.Color.White;
		dialogHeader.Description = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60152);
		dialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
		dialogHeader.HelpText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60152);
		dialogHeader.HelpUrl = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60152);
		dialogHeader.Location = new System.Drawing.Point(0, 0);
		dialogHeader.Margin = new System.Windows.Forms.Padding(0);
		dialogHeader.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60182);
		dialogHeader.Size = new System.Drawing.Size(577, 62);
		dialogHeader.TabIndex = 0;
		dialogHeader.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1013906);
		dialogFooter.BackColor = System.Drawing.SystemColors.Control;
		dialogFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(59964)));
		dialogFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60016)));
		dialogFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
		dialogFooter.Location = new System.Drawing.Point(0, 136);
		dialogFooter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
		dialogFooter.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(58814);
		dialogFooter.Size = new System.Drawing.Size(577, 52);
		dialogFooter.TabIndex = 1;
		dialogFooter.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(58814);
		tableLayoutPanelMain.AutoSize = true;
		tableLayoutPanelMain.ColumnCount = 2;
		tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
		tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
		tableLayoutPanelMain.Controls.Add(groupBoxVersandDurch, 0, 0);
		tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
		tableLayoutPanelMain.Location = new System.Drawing.Point(0, 62);
		tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
		tableLayoutPanelMain.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60272);
		tableLayoutPanelMain.RowCount = 2;
		tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
		tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
		tableLayoutPanelMain.Size = new System.Drawing.Size(577, 74);
		tableLayoutPanelMain.TabIndex = 2;
		groupBoxVersandDurch.AutoSize = true;
		tableLayoutPanelMain.SetColumnSpan(groupBoxVersandDurch, 2);
		groupBoxVersandDurch.Controls.Add(tableLayoutPanelVersandDurch);
		groupBoxVersandDurch.Dock = System.Windows.Forms.DockStyle.Fill;
		groupBoxVersandDurch.Location = new System.Drawing.Point(4, 4);
		groupBoxVersandDurch.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
		groupBoxVersandDurch.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1013986);
		groupBoxVersandDurch.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
		tableLayoutPanelMain.SetRowSpan(groupBoxVersandDurch, 2);
		groupBoxVersandDurch.Size = new System.Drawing.Size(569, 66);
		groupBoxVersandDurch.TabIndex = 0;
		groupBoxVersandDurch.TabStop = false;
		groupBoxVersandDurch.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1014034);
		tableLayoutPanelVersandDurch.AutoSize = true;
		tableLayoutPanelVersandDurch.ColumnCount = 2;
		tableLayoutPanelVersandDurch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
		tableLayoutPanelVersandDurch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
		tableLayoutPanelVersandDurch.Controls.Add(versandDurchAendern, 0, 0);
		tableLayoutPanelVersandDurch.Dock = System.Windows.Forms.DockStyle.Fill;
		tableLayoutPanelVersandDurch.Location = new System.Drawing.Point(4, 19);
		tableLayoutPanelVersandDurch.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
		tableLayoutPanelVersandDurch.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1014066);
		tableLayoutPanelVersandDurch.RowCount = 2;
		tableLayoutPanelVersandDurch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
		tableLayoutPanelVersandDurch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
		tableLayoutPanelVersandDurch.Size = new System.Drawing.Size(561, 43);
		tableLayoutPanelVersandDurch.TabIndex = 0;
		versandDurchAendern.AutoSize = true;
		tableLayoutPanelVersandDurch.SetColumnSpan(versandDurchAendern, 2);
		versandDurchAendern.Dock = System.Windows.Forms.DockStyle.Fill;
		versandDurchAendern.Location = new System.Drawing.Point(4, 4);
		versandDurchAendern.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
		versandDurchAendern.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1014100);
		tableLayoutPanelVersandDurch.SetRowSpan(versandDurchAendern, 2);
		versandDurchAendern.Size = new System.Drawing.Size(553, 35);
		versandDurchAendern.TabIndex = 0;
		AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(577, 188);
		Controls.Add(tableLayoutPanelMain);
		Controls.Add(dialogFooter);
		Controls.Add(dialogHeader);
		Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
		MinimumSize = new System.Drawing.Size(537, 225);
		Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1014146);
		Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1014200);
		tableLayoutPanelMain.ResumeLayout(false);
		tableLayoutPanelMain.PerformLayout();
		groupBoxVersandDurch.ResumeLayout(false);
		groupBoxVersandDurch.PerformLayout();
		tableLayoutPanelVersandDurch.ResumeLayout(false);
		tableLayoutPanelVersandDurch.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}
