/*
 * Windows Forms dialog that gathers a second-chance recipient, an offer duration in days and a
 * message, and passes them to the caller's SendAction when Send is clicked. Callers fill
 * ListingTitle, EbaySecondChanceRecipients and Durations before showing it. The Send button is
 * enabled only while a recipient is selected, and both footer buttons close the dialog through
 * their DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Classes.Ebay.SecondChance;

namespace melveFen.Forms.Ebay.Plattform.SecondChance
{
	/// <summary>
	/// Dialog zum Versenden von Second-Chance-Angeboten.
	/// </summary>
	internal class SecondChanceDialog : talteNor.cylatroForm.cylatroForm
	{
		private IContainer components;
		private privaNix.cylatroDialogFooter dialogFooter;
		private privaNix.cylatroDialogHeader dialogHeader;
		private TableLayoutPanel tableLayoutPanel1;
		private EbaySecondChanceRecipientListControl ebaySecondChanceRecipientListControl;
		private Label label1;
		private Label label2;
		private ComboBox comboBoxDuration;
		private talteNor.MultilineTextBox textBoxMessage;
		private Label label3;

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public SecondChanceDialog()
		{
			InitializeComponent();

			var buttonSenden = this.dialogFooter.getButton(privaNix.cylatroFooterType.Send);
			// With OK as its DialogResult, a modal dialog closes with OK once this Click handler
			// has finished.
			buttonSenden.DialogResult = DialogResult.OK;
			buttonSenden.Click += (sender, e) =>
									{
										// The property is read once into a local, so the null
										// check and the call use the same delegate. If no
										// SendAction is set, the dialog still closes with OK but
										// nothing is sent.
										Action<EbaySecondChanceRecipient, Int32, String> sendAction = this.SendAction;
										if (sendAction != null)
										{
											this.Cursor = Cursors.WaitCursor;
											// The cast unboxes SelectedItem, so Durations must
											// have supplied at least one Int32 entry.
											sendAction(this.ebaySecondChanceRecipientListControl.SelectedEbaySecondChanceRecipient, (Int32)this.comboBoxDuration.SelectedItem, this.textBoxMessage.Text);
											this.Cursor = Cursors.Default;
										}
									};
			this.dialogFooter.getButton(privaNix.cylatroFooterType.Cancel).DialogResult = DialogResult.Cancel;

			// Sending needs a selected recipient, so the button follows the selection.
			Action setButtonSendenEnabled = () => buttonSenden.Enabled = this.ebaySecondChanceRecipientListControl.SelectedEbaySecondChanceRecipient != null;
			this.ebaySecondChanceRecipientListControl.SelectedIndexChanged += (sender, e) => setButtonSendenEnabled();
			// Runs once now so the button starts disabled when the list has no selection.
			setButtonSendenEnabled();
		}

		/// <summary>
		/// Aktion beim Versenden von Second-Chance-Angeboten.
		/// </summary>
		public Action<EbaySecondChanceRecipient, Int32, String> SendAction { get; set; }

		/// <summary>
		/// Titel des Artikels.
		/// </summary>
		public String ListingTitle { set { ((Control)dialogHeader).Text = String.Format("Second-Chance-Angebot für \"{0}\"", value); } }

		/// <summary>
		/// Einkäufer als Möglichkeiten.
		/// </summary>
		public BindingList<EbaySecondChanceRecipient> EbaySecondChanceRecipients { get { return this.ebaySecondChanceRecipientListControl.DataSource; } set { this.ebaySecondChanceRecipientListControl.DataSource = value; } }

		/// <summary>
		/// Auswählbare Gültigkeitsdauern in Tagen.
		/// </summary>
		public List<Int32> Durations { set { this.comboBoxDuration.DataSource = value; } }

		/// <summary>
		/// Gibt die verwendeten Ressourcen frei.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components field is only disposed when it was created.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SecondChanceDialog));
			this.dialogFooter = new privaNix.cylatroDialogFooter();
			this.dialogHeader = new privaNix.cylatroDialogHeader();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.ebaySecondChanceRecipientListControl = new EbaySecondChanceRecipientListControl();
			this.label1 = new Label();
			this.textBoxMessage = new talteNor.MultilineTextBox();
			this.label3 = new Label();
			this.label2 = new Label();
			this.comboBoxDuration = new ComboBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			//
			// dialogFooter
			//
			this.dialogFooter.BackColor = SystemColors.Control;
			this.dialogFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("dialogFooter.Buttons"));
			this.dialogFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("dialogFooter.Buttons1"));
			this.dialogFooter.Dock = DockStyle.Bottom;
			this.dialogFooter.Location = new Point(0, 358);
			this.dialogFooter.Name = "dialogFooter";
			this.dialogFooter.Size = new Size(567, 42);
			this.dialogFooter.TabIndex = 1;
			this.dialogFooter.Text = "cylatroDialogFooter1";
			//
			// dialogHeader
			//
			this.dialogHeader.BackColor = Color.White;
			this.dialogHeader.Description = "";
			this.dialogHeader.Dock = DockStyle.Top;
			this.dialogHeader.HelpImage = null;
			this.dialogHeader.HelpText = "";
			this.dialogHeader.HelpUrl = "";
			this.dialogHeader.Location = new Point(0, 0);
			this.dialogHeader.Margin = new Padding(0);
			this.dialogHeader.Name = "dialogHeader";
			this.dialogHeader.Size = new Size(567, 50);
			this.dialogHeader.TabIndex = 2;
			this.dialogHeader.Text = "Second-Chance-Angebot für ...";
			this.dialogHeader.TextImage = (Image)resources.GetObject("dialogHeader.TextImage");
			this.dialogHeader.TextResourceName = "";
			//
			// tableLayoutPanel1
			//
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.ebaySecondChanceRecipientListControl, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.textBoxMessage, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.comboBoxDuration, 1, 2);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 50);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 5;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new Size(567, 308);
			this.tableLayoutPanel1.TabIndex = 0;
			//
			// ebaySecondChanceRecipientListControl
			//
			this.tableLayoutPanel1.SetColumnSpan(this.ebaySecondChanceRecipientListControl, 2);
			this.ebaySecondChanceRecipientListControl.DataSource = null;
			this.ebaySecondChanceRecipientListControl.Dock = DockStyle.Fill;
			this.ebaySecondChanceRecipientListControl.Location = new Point(3, 16);
			this.ebaySecondChanceRecipientListControl.Name = "ebaySecondChanceRecipientListControl";
			this.ebaySecondChanceRecipientListControl.Size = new Size(561, 121);
			this.ebaySecondChanceRecipientListControl.TabIndex = 1;
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.label1, 2);
			this.label1.Location = new Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(61, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Empfänger:";
			//
			// textBoxMessage
			//
			this.tableLayoutPanel1.SetColumnSpan(this.textBoxMessage, 2);
			this.textBoxMessage.Dock = DockStyle.Fill;
			this.textBoxMessage.Location = new Point(3, 183);
			this.textBoxMessage.Name = "textBoxMessage";
			this.textBoxMessage.Size = new Size(561, 122);
			this.textBoxMessage.TabIndex = 5;
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.label3, 2);
			this.label3.Location = new Point(3, 167);
			this.label3.Name = "label3";
			this.label3.Size = new Size(56, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Nachricht:";
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Dock = DockStyle.Fill;
			this.label2.Location = new Point(3, 140);
			this.label2.Name = "label2";
			this.label2.Size = new Size(156, 27);
			this.label2.TabIndex = 2;
			this.label2.Text = "Gültigkeit des Angebots (Tage):";
			this.label2.TextAlign = ContentAlignment.MiddleCenter;
			//
			// comboBoxDuration
			//
			this.comboBoxDuration.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxDuration.FormattingEnabled = true;
			this.comboBoxDuration.Location = new Point(165, 143);
			this.comboBoxDuration.Name = "comboBoxDuration";
			this.comboBoxDuration.Size = new Size(39, 21);
			this.comboBoxDuration.TabIndex = 3;
			//
			// SecondChanceDialog
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(567, 400);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.dialogHeader);
			this.Controls.Add(this.dialogFooter);
			this.MinimumSize = new Size(583, 438);
			this.Name = "SecondChanceDialog";
			this.Text = "Second-Chance-Angebot versenden";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
