/*
 * Event handlers for the supplier master-data form. They work on the supplier held in nativeLief
 * and on the form's list views: sending and showing messages, removing discount tiers,
 * bulk-checking delivery countries and guarding a few inputs. The handlers for deleting messages
 * and discount tiers change nativeLief's collections and then rebind the matching list view from
 * them. Discount tiers that were loaded from the database are queued in lRabattstaffelnDelete
 * rather than just dropped.
 */
using talteNor.cylatroListViewEx;
using melveFen.Forms.Versand;
using melveFen.Forms.Beschaffung.Lieferantenverwaltung;
using prireTec;
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace melveFen.Forms.Einkauf.Lieferantenverwaltung;

public partial class Lieferantenstammdaten : talteNor.cylatroForm.cylatroForm
{
	private void NachrichtVersendenClick(object a, EventArgs b)
	{
		List<string> list = new List<string>();
		list.Add(((cylatroLieferantBase)nativeLief).kLieferant.ToString());
		NachrichtVersenden val = new NachrichtVersenden();
		List<cylatroObject> list2 = new List<cylatroObject>();
		cylatroObject val2 = new cylatroObject();
		// The subquery takes the default currency of the company row with the lowest kFirma, and
		// the outer query returns that currency's ISO code.
		string scalar = DB.getScalar("SELECT cISO FROM tWaehrung WHERE kWaehrung = (SELECT tFirma.kStandardwaehrung FROM tFirma ORDER BY kFirma LIMIT 1)", new pelriTix[0]);
		val2.AddVirtualProperty("kLieferant", (object)((cylatroLieferantBase)nativeLief).kLieferant);
		val2.AddVirtualProperty("cWaehrung", (object)scalar);
		// Contact ids are only passed when the contacts tab is showing and at least one contact is
		// selected; otherwise the message is addressed to the supplier alone.
		if (tabControl.SelectedTab == tabPageAnsprechpartner && ((ListView)lvAnsprechpartner).SelectedIndices.Count > 0)
		{
			val2.AddVirtualProperty("MitAnsprechpartner", (object)1);
			string text = "";
			// Builds a semicolon-separated id list without a leading separator, e.g. selected
			// contacts 12 and 40 give "12;40".
			foreach (int selectedIndex in ((ListView)lvAnsprechpartner).SelectedIndices)
			{
				cylatroAnsprechpartner val3 = (cylatroAnsprechpartner)(object)lvAnsprechpartner.GetObjectAt(selectedIndex);
				if (!string.IsNullOrEmpty(text))
				{
					text += ";";
				}
				text += ((cylatroAnsprechpartnerBase)val3).kAnsprechpartner;
			}
			val2.AddVirtualProperty("kAnsprechpartnerListe", (object)text);
		}
		// The dialog always gets exactly one data object, carrying supplier, currency and optional
		// contact ids.
		list2.Add(val2);
		val.PushDataList(list2);
		((Form)(object)val).ShowDialog();
	}

	private void NachrichtAnzeigenClick(object a, EventArgs b)
	{
		// Requiring exactly one selection keeps SelectedIndices[0] valid and unambiguous.
		if (((ListView)lvNachrichten).SelectedIndices.Count != 1)
		{
			privaNix.cylatroMessageBox.Show("Bitte wählen Sie genau eine Nachricht aus.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			return;
		}
		// The selected list object is copied into a new cylatroMessages with default copy options;
		// the using block disposes the dialog after it closes.
		cylatroMessages val = new cylatroMessages();
		((cylatroObject)val).fillFromCylatroObject(lvNachrichten.GetObjectAt(((ListView)lvNachrichten).SelectedIndices[0]), default(cylatroObject.CopyOptions));
		using (NachrichtShowLieferant val2 = new NachrichtShowLieferant(val))
		{
			((Form)(object)val2).ShowDialog();
		}
	}

	private void HilfeLinkAktualisieren(object a, EventArgs b)
	{
		if (tabControl.SelectedTab == tabPageAllgemein)
		{
			dialogHeader.HotlinkUrl = "https://guide.example/wawi/lieferantenverwaltung/lieferantenstammdaten/allgemein";
		}
		else if (tabControl.SelectedTab == tabPageKonditionen)
		{
			dialogHeader.HotlinkUrl = "https://guide.example/wawi/lieferantenverwaltung/lieferantenstammdaten/allgemein";
		}
		else
		{
			dialogHeader.HotlinkUrl = "https://guide.example/wawi/lieferantenverwaltung/lieferantenstammdaten/allgemein";
		}
	}

	private void RabattLoeschenClick(object a, EventArgs b)
	{
		if (((ListView)lvRabattStaffel).SelectedIndices.Count != 1)
		{
			privaNix.cylatroMessageBox.Show("Bitte wählen Sie genau einen Lieferantenrabatt aus.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			return;
		}
		int valueOrDefault = ((ListView)lvRabattStaffel).SelectedIndices[0];
		cylatroLieferantrabattstaffel val = (cylatroLieferantrabattstaffel)(object)lvRabattStaffel.GetObjectAt(valueOrDefault);
		// A tier is removed only if it has both a positive threshold fAb and a positive discount
		// fRabatt; any other selected tier is left unchanged without a message.
		if (val != null && ((cylatroLieferantrabattstaffelBase)val).fAb > 0.0 && ((cylatroLieferantrabattstaffelBase)val).fRabatt > 0.0)
		{
			((List<cylatroLieferantrabattstaffel>)nativeLief.RabattStaffel).Remove(val);
			// Only tiers loaded from the database are queued in lRabattstaffelnDelete; unsaved
			// tiers just leave the list.
			if (((cylatroObject)val).FilledFromDB)
			{
				((List<cylatroLieferantrabattstaffel>)lRabattstaffelnDelete).Add(val);
			}
			lvRabattStaffel.setDataObjectList<cylatroLieferantrabattstaffel>((cylatroObjectList<cylatroLieferantrabattstaffel>)nativeLief.RabattStaffel, false);
		}
	}

	private void ListeMouseDoubleClick(object a, MouseEventArgs b)
	{
		// A double-click forwards to XivHLeNAoR9 with null sender and arguments.
		XivHLeNAoR9(null, null);
	}

	private void NachrichtenMouseDoubleClick(object a, MouseEventArgs b)
	{
		NachrichtAnzeigenClick(null, null);
	}

	private void WaehrungGeaendert(object a, EventArgs b)
	{
		WaehrungshinweisAnzeigen();
	}

	private void WaehrungshinweisAnzeigen()
	{
		// The flag is set before the box is shown, so the hint appears at most once for as long as
		// bWaehrungshinweisAngezeigt stays true.
		if (!bWaehrungshinweisAngezeigt)
		{
			bWaehrungshinweisAngezeigt = true;
			privaNix.cylatroMessageBox.Show("Wird eine Lieferantenrechnung importiert, so wird die Waehrung permanent auf den ersten Wert gesetzt.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
		}
	}

	private void OptionCheckedChanged(object a, EventArgs b)
	{
		// The cash-on-delivery option and its label are enabled only while dropshipping support is
		// checked.
		cbDropshippingBeiNachnahme.Enabled = (labelDropshippingOptionen.Enabled = dropshippingSupport.Checked);
		if (!dropshippingSupport.Checked)
		{
			// Turning dropshipping off also clears the cash-on-delivery option, so it cannot stay
			// set while disabled.
			cbDropshippingBeiNachnahme.Checked = false;
		}
	}

	private void NachrichtenLoeschenClick(object a, EventArgs b)
	{
		if (((List<cylatroObject>)lvNachrichten.SelectedCYLATROObjects).Count <= 0)
		{
			privaNix.cylatroMessageBox.Show("Bitte wählen Sie zuerst die zu löschenden Einträge aus.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
		}
		else if (privaNix.cylatroMessageBox.Show("Möchten Sie die gewählten Einträge wirklich löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
		{
			foreach (cylatroObject selectedCYLATROObject in (List<cylatroObject>)lvNachrichten.SelectedCYLATROObjects)
			{
				((cylatroObject)(cylatroMessages)(object)selectedCYLATROObject).Delete();
			}
			// Nachrichten is set to null before the view is rebound from it, so the view is not
			// refilled from the list that still holds the deleted messages.
			nativeLief.Nachrichten = null;
			lvNachrichten.setDataObjectList<cylatroMessages>((cylatroObjectList<cylatroMessages>)nativeLief.Nachrichten, false);
		}
	}

	private void AnsprechpartnerMouseDoubleClick(object a, MouseEventArgs b)
	{
		// Editing needs exactly one selected entry; the sender is cast to cylatroListViewEx, so
		// this handler must be attached to such a list view.
		if (((List<cylatroObject>)lvAnsprechpartner.SelectedCYLATROObjects).Count == 1)
		{
			ListeneintragBearbeiten((cylatroListViewEx)a);
		}
	}

	private void WeitereListeMouseDoubleClick(object a, MouseEventArgs b)
	{
		if (((List<cylatroObject>)lvBankverbindungen.SelectedCYLATROObjects).Count == 1)
		{
			ListeneintragBearbeiten((cylatroListViewEx)a);
		}
	}

	private void KeineAuswaehlenClick(object a, EventArgs b)
	{
		lvLieferlaender.UncheckAll();
	}

	private void AnzeigeAuftragAuswaehlenClick(object a, EventArgs b)
	{
		// Unchecking first means that afterwards only the countries with nAnzeigeAuftrag equal to
		// 1 are checked.
		lvLieferlaender.UncheckAll();
		foreach (cylatroObject dataObject in (List<cylatroObject>)lvLieferlaender.DataObjectList)
		{
			// Rows with no nAnzeigeAuftrag value read as -1, so they match neither this filter nor
			// the filter for 0.
			if (dataObject.GetInt32OrDefault("nAnzeigeAuftrag", -1) == 1)
			{
				dataObject.Checked = true;
			}
		}
		((Control)lvLieferlaender).Refresh();
		lvLieferlaender.RepositionOverlayingControls();
	}

	private void KeineAnzeigeAuftragAuswaehlenClick(object a, EventArgs b)
	{
		lvLieferlaender.UncheckAll();
		foreach (cylatroObject dataObject in (List<cylatroObject>)lvLieferlaender.DataObjectList)
		{
			if (dataObject.GetInt32OrDefault("nAnzeigeAuftrag", -1) == 0)
			{
				dataObject.Checked = true;
			}
		}
		((Control)lvLieferlaender).Refresh();
		lvLieferlaender.RepositionOverlayingControls();
	}

	private void AlleAuswaehlenClick(object a, EventArgs b)
	{
		foreach (cylatroObject dataObject in (List<cylatroObject>)lvLieferlaender.DataObjectList)
		{
			dataObject.Checked = true;
		}
		((Control)lvLieferlaender).Refresh();
		lvLieferlaender.RepositionOverlayingControls();
	}

	private void MwStFreipositionValidieren(object a, EventArgs b)
	{
		// Text that does not parse as a decimal in the current culture is replaced by the
		// supplier's stored fMwStFreiposition; valid text is left for other code to take over.
		if (!decimal.TryParse(textBoxMwstFreiposition.Text, out var _))
		{
			textBoxMwstFreiposition.Text = ((cylatroLieferantBase)nativeLief).fMwStFreiposition.ToString();
		}
	}

	protected override void Dispose(bool disposing)
	{
		// Disposes the designer components only on explicit disposal, then lets the base form
		// release its own resources.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
