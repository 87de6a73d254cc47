/*
 * Collects file paths in a dialog: the user drags files onto a multiline text box, and each
 * dropped path is appended as its own line. While the box is empty it shows gray hint text, which
 * is cleared on the first drop or key press and restored when focus leaves an empty box. Every
 * text change copies the box into Pfade and sets whether OK is enabled.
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

	public class BilderPfadImportView : cylatroForm
	{
		/// <summary>
		/// Placeholder text; exact equality with the box's text marks the box as still showing the
		/// hint.
		/// </summary>
		public readonly string EmptyText;

		#region Fields

		private IContainer components = null;
		private TableLayoutPanel tableLayoutPanel;
		private cylatroDialogFooter cylatroFooter;
		private MultilineTextBox tbPfade;
		private melveFen.WPF.DialogHeader.DialogHeader dialogHeader;

		#endregion

		#region Constructors and Destructors

		public BilderPfadImportView()
		{
			InitializeComponent();
			EmptyText = string.Format(
				"Die Bilder auf dieses Feld ziehen.{0}Nur gepackte Ordner werden unterstützt. (*.zip, *.7z)",
				Environment.NewLine);
			// Puts focus in the box with the caret at the start and nothing selected, so the hint
			// is not highlighted.
			Load += (a,b) =>
						{
							ActiveControl = tbPfade;
							tbPfade.SelectionStart = 0;
							tbPfade.SelectionLength = 0;
						};

			// The footer buttons must exist before SetEmptyAppearance changes the text, since that
			// fires tbPfade_TextChanged, which looks up the OK button.
			InitializeFooter( );
			SetEmptyAppearance();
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

		private string pfade;

		public string Pfade
		{
			get
			{
				return pfade;
			}

			set
			{
				pfade = value;
			}
		}
		#endregion

		#region Method

		private void InitializeFooter( )
		{
			cylatroFooter.Buttons.Add( new cylatroFooterItem( ) {Type=cylatroFooterType.OK,Name= "&Ok" });
			cylatroFooter.Buttons.Add( new cylatroFooterItem( ) {Type=cylatroFooterType.Cancel});
			
			Button ok = cylatroFooter.getButton( cylatroFooterType.OK );
			ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			ok.Enabled = tbPfade.Text != string.Empty;

			Button cancel = cylatroFooter.getButton( cylatroFooterType.Cancel );
			cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;

		}

		protected void tbPfade_TextChanged(object sender, EventArgs e)
		{
			cylatroFooter.getButton( cylatroFooterType.OK)
				.Enabled = tbPfade.Text != string.Empty;

			Pfade = tbPfade.Text;
		}

		/// <summary>
		/// Restores the hint only when the user left the box truly empty.
		/// </summary>
		protected void tbPfade_Leave(object sender, EventArgs e)
		{
			if(tbPfade.Text == "")
			{
				SetEmptyAppearance();
			}
		}

		private void SetEmptyAppearance()
		{
			tbPfade.ForeColor = Color.LightGray;
			tbPfade.Text = EmptyText;
		}

		private void SetEdittingAppearance()
		{
			tbPfade.ForeColor = Color.Black;
			tbPfade.Text = string.Empty;
		}

		/// <summary>
		/// Accepts only file drops, and as a copy; any other data gets None and is refused.
		/// </summary>
		protected void tbPfade_DragEnter(object sender, DragEventArgs e)
		{
			OnDragEnter( e);
			e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		protected void tbPfade_DragDrop(object sender, DragEventArgs e)
		{
			OnDragDrop( e);
			if(!e.Data.GetDataPresent(DataFormats.FileDrop))
				return;


			// Clears the hint only when at least one path arrived, so an empty drop keeps it.
			string[] data = (string[])e.Data.GetData(DataFormats.FileDrop);
			if(data.Length > 0)
			{
				if(tbPfade.Text == EmptyText)
				{
					SetEdittingAppearance();
				}
			}

			// Each append fires TextChanged; dropping a.zip and b.7z yields "a.zip", newline,
			// "b.7z", newline.
			foreach (var item in data)
			{
				tbPfade.Text += item + Environment.NewLine;
			}



		}

		/// <summary>
		/// Clears the hint before the pressed character reaches the box.
		/// </summary>
		protected void tbPfade_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(tbPfade.Text == EmptyText)
			{
				SetEdittingAppearance();
			}
		}
		#endregion

		#region Designer

		private void InitializeComponent()
		{
			tableLayoutPanel = new TableLayoutPanel();
			cylatroFooter = new cylatroDialogFooter();
			tbPfade = new MultilineTextBox();
			dialogHeader = new melveFen.WPF.DialogHeader.DialogHeader();
			tableLayoutPanel.SuspendLayout();
			SuspendLayout();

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
			tableLayoutPanel.Size = new Size(521, 225);
			tableLayoutPanel.TabIndex = 1;

			cylatroFooter.BackColor = SystemColors.Control;
			cylatroFooter.Dock = DockStyle.Fill;
			cylatroFooter.Location = new Point(3, 186);
			cylatroFooter.Name = "cylatroFooter";
			cylatroFooter.Size = new Size(515, 36);
			cylatroFooter.TabIndex = 0;
			cylatroFooter.Text = "cylatroFooter";

			tbPfade.AllowDrop = true;
			tbPfade.Dock = DockStyle.Fill;
			tbPfade.Location = new Point(3, 3);
			tbPfade.MaxLength = 65536;
			tbPfade.Multiline = true;
			tbPfade.Name = "tbPfade";
			tbPfade.ScrollBars = ScrollBars.Both;
			tbPfade.Size = new Size(515, 177);
			tbPfade.TabIndex = 1;
			tbPfade.TextChanged += new EventHandler(tbPfade_TextChanged);
			tbPfade.DragDrop += new DragEventHandler(tbPfade_DragDrop);
			tbPfade.DragEnter += new DragEventHandler(tbPfade_DragEnter);
			tbPfade.KeyPress += new KeyPressEventHandler(tbPfade_KeyPress);
			tbPfade.Leave += new EventHandler(tbPfade_Leave);

			dialogHeader.Dock = DockStyle.Top;
			dialogHeader.HeaderDescription = "Ziehen Sie die gepackten Bilderordner in das Feld.";
			dialogHeader.HeaderTitle = "Bilderpfade importieren";
			dialogHeader.HotlinkTitle = "Hilfe";
			dialogHeader.HotlinkUrl = "https://guide.example/bilder-import";
			dialogHeader.IconImage = melveFen.Properties.Resources.jtlicon;
			dialogHeader.Location = new Point(0, 0);
			dialogHeader.MaximumSize = new Size(4000, 50);
			dialogHeader.Name = "dialogHeader";
			dialogHeader.Size = new Size(521, 50);
			dialogHeader.TabIndex = 2;

			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(521, 275);
			Controls.Add(tableLayoutPanel);
			Controls.Add(dialogHeader);
			MinimumSize = new Size(400, 300);
			Name = "BilderPfadImportView";
			Text = "Bilder importieren";
			tableLayoutPanel.ResumeLayout(false);
			tableLayoutPanel.PerformLayout();
			ResumeLayout(false);
		}

		#endregion
	}
}
