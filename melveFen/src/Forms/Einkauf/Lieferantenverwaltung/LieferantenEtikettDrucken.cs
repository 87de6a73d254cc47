/*
 * Dialog that prints an address label for one supplier. The constructor stores the supplier key
 * and fills the template combo box. Print checks that a template is chosen, pairs the supplier
 * with the logged-in user's company, passes that one-element list and the template to the print
 * manager, and closes with OK. The close button ends the dialog with Abort instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveFen.ControllerClasses;
using talteNor;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using melveFen.Properties;
namespace melveFen.Forms.Einkauf.Lieferantenverwaltung
{
	public class LieferantenEtikettDrucken : cylatroDialog
	{
		private string kLieferant;
		private IContainer components;
		private cylatroDialogHeader cylatroDialogHeader1;
		private Button btnHelp;
		private Label label1;
		private cylatroComboBoxAmazon cbVorlage;
		private Button btnAbort;
		private Button btnPrint;
		public LieferantenEtikettDrucken(string kLieferant)
		{
			this.InitializeComponent();
			this.kLieferant = kLieferant;
			// init fills cbVorlage with templates of the given type; Print later reads LLVorlage
			// from the selected item.
			this.cbVorlage.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.cylatroComboBoxSelectDruckvorlagen2, cylatroDruckvorlage.VorlagenTypen.Liefetikett);
			this.cylatroDialogHeader1.HelpUrl = "http://wiki.cylatro.example/index.php?title=Kategorie:CYLATRO-Wawi:Einkauf_/_Bestellung#Lieferantendetails";
		}

		private void btnAbort_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Abort;
			base.Close();
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is chosen; the dialog then stays open after the
			// message.
			if (this.cbVorlage.SelectedIndex < 0)
			{
				cylatroMessageBox.Show("Sie haben keine Vorlage ausgewählt.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}
			List<LieferantenEtikett> lLieferantenEtiketten = new List<LieferantenEtikett>();
			// The company comes from the row in tBenutzer for the logged-in user, so the label
			// list always holds just this supplier.
			LieferantenEtikett oLieferantenEtikett = new LieferantenEtikett(this.kLieferant, DB.getScalar("SELECT kFirma FROM eazybusiness.dbo.tBenutzer WHERE kBenutzer =" + DB.kAngemeldeterBenutzer, new pelriTix[0]));
			lLieferantenEtiketten.Add(oLieferantenEtikett);
			cylatroDruckManager.DruckeVersandEtikettLieferant(lLieferantenEtiketten, ((cylatroComboBoxItemAmazon) this.cbVorlage.SelectedItem).LLVorlage.ToString(), DruckVorgang.Druck);
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires only the two buttons' Click events; equal minimum and maximum sizes keep the
		/// dialog from being resized.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(LieferantenEtikettDrucken));
			this.cylatroDialogHeader1 = new cylatroDialogHeader();
			this.btnHelp = new Button();
			this.label1 = new Label();
			this.cbVorlage = new cylatroComboBoxAmazon();
			this.btnAbort = new Button();
			this.btnPrint = new Button();
			base.SuspendLayout();
			this.cylatroDialogHeader1.BackColor = Color.White;
			this.cylatroDialogHeader1.Description = "Hier können Sie Etiketten für Lieferanten drucken";
			this.cylatroDialogHeader1.Dock = DockStyle.Top;
			this.cylatroDialogHeader1.HelpImage = null;
			this.cylatroDialogHeader1.HelpText = "";
			this.cylatroDialogHeader1.HelpUrl = "";
			this.cylatroDialogHeader1.Location = new Point(0, 0);
			this.cylatroDialogHeader1.Margin = new Padding(0);
			this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
			this.cylatroDialogHeader1.Size = new Size(475, 50);
			this.cylatroDialogHeader1.TabIndex = 0;
			this.cylatroDialogHeader1.Text = "Lieferanten Adressetiketten drucken";
			this.cylatroDialogHeader1.TextImage = Resources.Wawi_Lieferanten_Etiketten;
			this.cylatroDialogHeader1.TextResourceName = "";
			this.btnHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnHelp.FlatAppearance.BorderSize = 0;
			this.btnHelp.FlatStyle = FlatStyle.Flat;
			this.btnHelp.Image = (Image) resources.GetObject("btnHelp.Image");
			this.btnHelp.Location = new Point(440, 12);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new Size(23, 23);
			this.btnHelp.TabIndex = 8;
			this.btnHelp.UseVisualStyleBackColor = true;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 53);
			this.label1.Name = "label1";
			this.label1.Size = new Size(46, 13);
			this.label1.TabIndex = 9;
			this.label1.Text = "Vorlage:";
			this.cbVorlage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cbVorlage.DrawMode = DrawMode.OwnerDrawFixed;
			this.cbVorlage.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbVorlage.Filter = null;
			this.cbVorlage.FormattingEnabled = true;
			this.cbVorlage.ItemHeight = 17;
			this.cbVorlage.Location = new Point(15, 69);
			this.cbVorlage.Name = "cbVorlage";
			this.cbVorlage.Size = new Size(448, 23);
			this.cbVorlage.TabIndex = 10;
			this.btnAbort.BackColor = SystemColors.Control;
			this.btnAbort.ImageAlign = ContentAlignment.BottomLeft;
			this.btnAbort.Location = new Point(373, 98);
			this.btnAbort.Name = "btnAbort";
			this.btnAbort.Size = new Size(90, 23);
			this.btnAbort.TabIndex = 12;
			this.btnAbort.Text = "Schließen";
			this.btnAbort.UseVisualStyleBackColor = true;
			this.btnAbort.Click += new EventHandler(this.btnAbort_Click);
			this.btnPrint.BackColor = SystemColors.Control;
			this.btnPrint.ImageAlign = ContentAlignment.BottomLeft;
			this.btnPrint.Location = new Point(277, 98);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new Size(90, 23);
			this.btnPrint.TabIndex = 13;
			this.btnPrint.Text = "&Drucken";
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(475, 128);
			base.Controls.Add(this.btnPrint);
			base.Controls.Add(this.btnAbort);
			base.Controls.Add(this.cbVorlage);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.btnHelp);
			base.Controls.Add(this.cylatroDialogHeader1);
			base.MaximizeBox = false;
			this.MaximumSize = new Size(491, 166);
			this.MinimumSize = new Size(491, 166);
			base.Name = "LieferantenEtikettDrucken";
			this.Text = "LieferantenEtikettDrucken";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
