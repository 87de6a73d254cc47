/*
 * Keeps the invoice-printed checkbox from being ticked when the order's invoice already has a
 * print or e-mail date, and explains why in a message box; it also frees the form's components on
 * dispose.
 */
using System;
using System.Windows.Forms;
using talteNor.cylatroForm;
using privaNix;

namespace melveFen.Forms.Versand.Lieferschein {
	public partial class LieferscheinGUI : cylatroForm {
		private void cbRechnungGedruckt_CheckedChanged(object sender, EventArgs e) {
			if (cbRechnungGedruckt.Checked && oLieferschein.RechnungVorhanden) {
				// DateTime.MinValue serves as "not set" here, so either recorded date blocks the
				// tick.
				if (
					oLieferschein.Auftrag.Rechnung.dDruckdatum != DateTime.MinValue ||
					oLieferschein.Auftrag.Rechnung.dEmailversandt != DateTime.MinValue) {
					// Resetting Checked raises this handler again, but it then returns immediately
					// because Checked is false.
					cbRechnungGedruckt.Checked = false;
					// If the invoice was only e-mailed, the middle line stays empty; if it was
					// both printed and e-mailed, the second line gets the "und " prefix.
					cylatroMessageBox.Show(
						"Die Rechnung zu diesem Auftrag wurde bereits " + Environment.NewLine +
						(oLieferschein.Auftrag.Rechnung.dDruckdatum != DateTime.MinValue
							 ? string.Format(
							   "gedruckt({0})", oLieferschein.Auftrag.Rechnung.dDruckdatum.ToShortDateString())
							 : "") + Environment.NewLine +
						(oLieferschein.Auftrag.Rechnung.dEmailversandt != DateTime.MinValue
							 ? string.Format(
							   "{0}per E-Mail versandt({1}) ",
							   (oLieferschein.Auftrag.Rechnung.dDruckdatum != DateTime.MinValue ? "und " : ""),
							   oLieferschein.Auftrag.Rechnung.dEmailversandt.ToShortDateString())
							 : ""),
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				}
			}
		}

		protected override void Dispose(bool disposing) {
			// The components container is disposed only on explicit disposal, not from a
			// finalizer.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
