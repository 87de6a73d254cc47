/*
 * Lets the user pick an address export template, a target folder and a file name pattern, and
 * hands back the template with its path resolved to the current time through Result, plus the
 * overwrite choice through OverrideFile. The constructor fills the template list and preselects
 * the standard one. Picking a template splits its stored path into the folder and file name boxes,
 * and OK stays enabled only while the folder exists. The overwrite choice is read from and written
 * to the registry value AAEDateiUeberschreiben under the Lieferscheine subkey.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroForm;
using privaNix;
using melveFen;
using prireTec;
using lanvaFen;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Versand.Lieferschein
{
	public partial class LieferscheinVersandadressenExport : cylatroForm
	{
		public LieferscheinVersandadressenExport()
		{
			this.selected = new cylatroAdressexportvorlage();
			this.InitializeComponent();
			this.cylatroDialogHeaderSubPage.HelpUrl = "helpLink";
			// OK starts disabled until ctlPath_TextChanged finds an existing directory.
			this.cylatroDialogFooter.getButton(cylatroFooterType.OK).Enabled = false;
			this.cmbVorlage.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.AdressExportVorlage);
			try
			{
				if(cylatroRegistry.SubKeyExists("cylatro\\ControlCenter\\Versand\\Lieferscheine"))
				{
					// Any stored value other than "false" (any case) counts as checked. A failed
					// read leaves the designer default of checked. The change handler is already
					// wired, so a change writes the value straight back.
					this.ctlOverride.Checked = ((cylatroRegistry.Get("AAEDateiUeberschreiben").ToUpper() == "FALSE") ? false : true);
				}
			}
			catch
			{
			}
			// Only the first template with nStandard 1 is selected. Selecting it raises
			// cmbVorlage_SelectedIndexChanged, which fills the path and file name.
			foreach(cylatroComboBoxItemAmazon item in this.cmbVorlage.Items)
			{
				if(item.ValueObject != null && ((cylatroAdressexportvorlage)item.ValueObject).nStandard == 1)
				{
					this.cmbVorlage.SelectedItem = item;
					return;
				}
			}
		}

		private void cylatroDialogFooter_ClickedCancel(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Abort;
			base.Close();
		}

		private void cmbVorlage_SelectedIndexChanged(object sender, EventArgs e)
		{
			cylatroComboBoxItemAmazon item = (cylatroComboBoxItemAmazon)this.cmbVorlage.SelectedItem;
			this.selected = (cylatroAdressexportvorlage)item.ValueObject;
			this.ctlFilename.Text = "";
			if(this.selected.cPfad.Length > 0)
			{
				// Example: "C:\Export\adr_{Tag}.csv" gives folder "C:\Export\" and file name
				// "adr_{Tag}.csv". With no backslash, LastIndexOf gives -1, the folder is empty
				// and the default name below is used.
				this.ctlPath.Text = ((this.selected.cPfad.Length > 0) ? this.selected.cPfad.Substring(0, this.selected.cPfad.LastIndexOf("\\") + 1) : "");
				if(!string.IsNullOrWhiteSpace(this.ctlPath.Text))
				{
					this.ctlFilename.Text = this.selected.cPfad.Replace(this.ctlPath.Text, "");
				}
			}
			if(this.ctlFilename.Text.Length == 0)
			{
				// Example: template "Kunden Liste" gives "Kunden_Liste_{Tag}{Monat}{Jahr}.csv".
				this.ctlFilename.Text = string.Format("{0}_{1}{2}", this.selected.cName.Replace(" ", "_"), "{Tag}{Monat}{Jahr}", ".csv");
			}
			this.chkStandard.Checked = false;
			// Templates with a nonzero nZusatzzeile lock overwriting on.
			this.ctlOverride.Enabled = (this.selected.nZusatzzeile == 0);
			if(!this.ctlOverride.Enabled)
			{
				this.ctlOverride.Checked = true;
			}
		}

		private void btnPath_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
			folderBrowserDialog.Description = "Bitte geben Sie einen Pfad an in den die Exportdateien gespeichert werden sollen.";
			if(folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				this.ctlPath.Text = folderBrowserDialog.SelectedPath;
			}
			folderBrowserDialog.Dispose();
		}

		private void cylatroDialogFooter_ClickedOK(object sender, EventArgs e)
		{
			this.ctlPath.Text = this.ctlPath.Text.Replace(";", "").Replace("&", "").Replace('"', '_').Replace("<", "").Replace(">", "").Replace("|", "");
			// Backslash and slash are stripped from the name but not from the path, so the name
			// cannot add subfolders.
			this.ctlFilename.Text = this.ctlFilename.Text.Replace(";", "").Replace("&", "").Replace("\\", "").Replace("/", "").Replace('"', '_').Replace("<", "").Replace(">", "").Replace("|", "");
			if(!this.ctlPath.Text.EndsWith("\\"))
			{
				this.ctlPath.Text += "\\";
			}
			// Only a name with at least one "{" placeholder is accepted. Otherwise a message is
			// shown and the dialog stays open.
			if(this.ctlFilename.Text.Contains("{"))
			{
				this.selected.cPfad = this.ctlPath.Text + this.ctlFilename.Text;
				if(this.chkStandard.Checked)
				{
					// The saved path still holds the placeholders, because they are only resolved
					// after saving.
					this.selected.updateInDB();
				}
				// Values are not zero-padded: day 5 and month 3 give "5" and "3".
				this.selected.cPfad = this.selected.cPfad.Replace("{Tag}", DateTime.Now.Day.ToString()).Replace("{Monat}", DateTime.Now.Month.ToString()).Replace("{Jahr}", DateTime.Now.Year.ToString()).Replace("{Jahr2}", DateTime.Now.Year.ToString().Substring(2, 2)).Replace("{Minute}", DateTime.Now.Minute.ToString()).Replace("{Stunde}", DateTime.Now.Hour.ToString());
				base.DialogResult = DialogResult.OK;
				base.Close();
				return;
			}
			cylatroMessageBox.Show("Sie müssen einen gültigen Dateinamen angeben", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
		}

		private void ctlPath_TextChanged(object sender, EventArgs e)
		{
			this.cylatroDialogFooter.getButton(cylatroFooterType.OK).Enabled = Directory.Exists(this.ctlPath.Text);
		}

		private void LieferscheinVersandadressenExport_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter runs the OK path only while OK is enabled.
			if(e.KeyChar == '\r' && this.cylatroDialogFooter.getButton(cylatroFooterType.OK).Enabled)
			{
				this.cylatroDialogFooter_ClickedOK(null, null);
			}
		}

		public cylatroAdressexportvorlage Result
		{
			get
			{
				// Result never returns null.
				if(this.selected == null)
				{
					this.selected = new cylatroAdressexportvorlage();
				}
				return this.selected;
			}
		}

		public bool OverrideFile
		{
			get
			{
				return this.ctlOverride.Checked;
			}
		}

		private void ctlOverride_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if(!cylatroRegistry.SubKeyExists("cylatro\\ControlCenter\\Versand\\Lieferscheine"))
				{
					cylatroRegistry.CreateSubKey("cylatro\\ControlCenter\\Versand\\Lieferscheine");
				}
				// Every change is written back, and the subkey is created if missing. Registry
				// errors are ignored.
				cylatroRegistry.Set("AAEDateiUeberschreiben", this.OverrideFile ? "true" : "false");
			}
			catch
			{
			}
		}

		private void cylatroDialogFooter_Click(object sender, EventArgs e)
		{
		}
	}
}
