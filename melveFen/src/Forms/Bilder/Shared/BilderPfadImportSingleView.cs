/*
 * Shows a dialog where a single picture path is typed in, then confirmed or cancelled through
 * footer buttons that carry DialogResult values. Each edit of the text box refreshes the OK
 * button's enabled state and copies the text into Pfad, which the caller reads once the dialog
 * returns OK.
 */
namespace melveFen.Forms.Bilder.Shared
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using melveFen.WPF.DialogHeader;

	using talteNor;
	using talteNor.cylatroForm;

	using privaNix;


	/// <summary>
	/// Dialog for one typed picture path, confirmed with OK or dismissed with Cancel.
	/// </summary>
	public class BilderPfadImportSingleView : cylatroForm
	{
		#region Fields

		private IContainer components = null;
		private cylatroDialogHeader cylatroHeader;
		private TableLayoutPanel tableLayoutPanel;
		private cylatroDialogFooter cylatroFooter;
		private TextBox tbPfade;

		#endregion

		#region Constructors and Destructors

		public BilderPfadImportSingleView()
		{
			InitializeComponent();

			// The footer buttons can only be added after InitializeComponent has created the
			// footer and text box.
			InitializeFooter( );
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Properties

		private string  pfad;

		/// <summary>
		/// Stays null until the first text change, and setting it from outside does not update the
		/// text box.
		/// </summary>
		public string Pfad
		{
			get
			{
				return pfad;
			}

			set
			{
				pfad = value;
			}
		}

		#endregion

		#region Method

		private void InitializeFooter( )
		{
			// Both buttons are added first because the lookups below ask the footer for them by
			// type.
			cylatroFooter.Buttons.Add( new cylatroFooterItem( ) {Type=cylatroFooterType.OK,Name= "&Ok" });
			cylatroFooter.Buttons.Add( new cylatroFooterItem( ) {Type=cylatroFooterType.Cancel});
			
			Button ok = cylatroFooter.getButton( cylatroFooterType.OK );
			ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			// OK stays disabled until some text is entered.
			ok.Enabled = tbPfade.Text != string.Empty;

			Button cancel = cylatroFooter.getButton( cylatroFooterType.Cancel );
			cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;

		}

		/// <summary>
		/// Whitespace counts as text, so typing a single space already enables OK.
		/// </summary>
		protected void tbPfade_TextChanged(object sender, EventArgs e)
		{
			cylatroFooter.getButton( cylatroFooterType.OK)
				.Enabled = tbPfade.Text != string.Empty;

			// Pfad mirrors the box on every change, so callers read it after OK.
			Pfad = tbPfade.Text;
		}
		#endregion

		#region Designer

		/// <summary>
		/// Row 0 takes all remaining height for the text box, while row 1 keeps the footer at a
		/// fixed 42 pixels.
		/// </summary>
		private void InitializeComponent()
		{
			cylatroHeader = new cylatroDialogHeader();
			tableLayoutPanel = new TableLayoutPanel();
			cylatroFooter = new cylatroDialogFooter();
			tbPfade = new TextBox();
			tableLayoutPanel.SuspendLayout();
			SuspendLayout();

			cylatroHeader.BackColor = Color.White;
			cylatroHeader.Description = "Geben Sie den Pfad zum Bild an.";
			cylatroHeader.Dock = DockStyle.Top;
			cylatroHeader.HelpText = "Hilfe";
			cylatroHeader.HelpUrl = "";
			cylatroHeader.Location = new Point(0, 0);
			cylatroHeader.Margin = new Padding(0);
			cylatroHeader.Name = "cylatroHeader";
			cylatroHeader.Size = new Size(464, 50);
			cylatroHeader.TabIndex = 0;
			cylatroHeader.Text = "Bildpfad importieren";

			tableLayoutPanel.ColumnCount = 1;
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel.Controls.Add(cylatroFooter, 0, 1);
			tableLayoutPanel.Controls.Add(tbPfade, 0, 0);
			tableLayoutPanel.Dock = DockStyle.Fill;
			tableLayoutPanel.Location = new Point(0, 50);
			tableLayoutPanel.Name = "tableLayoutPanel";
			tableLayoutPanel.RowCount = 2;
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 42F));
			tableLayoutPanel.Size = new Size(464, 67);
			tableLayoutPanel.TabIndex = 1;

			cylatroFooter.BackColor = SystemColors.Control;
			cylatroFooter.Dock = DockStyle.Fill;
			cylatroFooter.Location = new Point(3, 28);
			cylatroFooter.Name = "cylatroFooter";
			cylatroFooter.Size = new Size(458, 36);
			cylatroFooter.TabIndex = 0;
			cylatroFooter.Text = "cylatroFooter";

			tbPfade.Dock = DockStyle.Fill;
			tbPfade.Location = new Point(3, 3);
			tbPfade.Name = "tbPfade";
			tbPfade.Size = new Size(458, 20);
			tbPfade.TabIndex = 1;
			tbPfade.TextChanged += new EventHandler(tbPfade_TextChanged);

			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(464, 117);
			Controls.Add(tableLayoutPanel);
			Controls.Add(cylatroHeader);
			MinimumSize = new Size(480, 155);
			Name = "BilderPfadImportSingleView";
			Text = "Bildpfad importieren";
			tableLayoutPanel.ResumeLayout(false);
			tableLayoutPanel.PerformLayout();
			ResumeLayout(false);
		}

		#endregion
	}
}
