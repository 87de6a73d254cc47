/*
 * Event handlers for the supplier details dialog. They keep edits to contacts, bank accounts,
 * discount tiers and other fields in memory on nativeLief, and write them to the database only in
 * btnSpeichern_Click. The delete handlers and the tier grid handler fill the queues
 * lAnsprechpartnerDelete, lKontodatenDelete and lRabattstaffelnDelete with stored records. The
 * save handler empties those queues by deleting the records after the supplier and its child rows
 * are written. Other handlers look up postcodes, open the website, and open the statistics form.
 */
using DBTool;
using melveFen.Classes;
using melveFen.Classes.Rechteverwaltung;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using lanvaFen;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Einkauf.Lieferantenverwaltung
{
	public partial class LieferantenDetails : talteNor.cylatroForm.cylatroForm
	{
		/// <summary>
		/// Nothing is written unless DatenUebernehmen returns true. After that the order is:
		/// fulfillment settings, dropshipping prompts against the stored state, the supplier row,
		/// child rows, queued deletions, and finally delivery countries.
		/// </summary>
		private void btnSpeichern_Click(object a, EventArgs b)
		{
			if (DatenUebernehmen())
			{
				// These two saves run only for suppliers with IstCylatroFulfillment when
				// qSfmfbkH8IE is set. If they fail, an error is shown and the handler returns
				// before the supplier itself is written, so the dialog stays open.
				if (nativeLief.IstCylatroFulfillment && qSfmfbkH8IE != null)
				{
					try
					{
						qSfmfbkH8IE.Save();
						Mg5mfJ3VoXA.Save();
					}
					catch (Exception ex)
					{
						cylatroMessageBox.ShowError("Es gab einen Fehler beim Speichern der Einstellungen.", "GalleVel", ex.Message);
						return;
					}
				}
				// gespeicherterLieferant is loaded again by key, so the tests below compare the
				// stored values with the edited ones in nativeLief. Its kLieferant > 0 test is
				// what limits the purchase-list clearing to suppliers that already exist.
				cylatroLieferant gespeicherterLieferant = new cylatroLieferant(nativeLief.kLieferant);
				cylatroLiefartikelList lieferantenArtikel = new cylatroLiefartikelList();
				lieferantenArtikel.FillFromLieferant(nativeLief.kLieferant, false);
				// comboBoxStandardfirma must hold a selection here. The warehouse is only set when
				// one is selected; otherwise nStandardLager keeps its previous value.
				nativeLief.nStandardFirma = ((cylatroFirma)comboBoxStandardfirma.SelectedValueObject).kFirma;
				if (comboBoxStandardlager.SelectedValueObject != null)
				{
					nativeLief.nStandardLager = ((cylatroWarenlager)comboBoxStandardlager.SelectedValueObject).kWarenLager;
				}
				if (gespeicherterLieferant.nDropshipping != 1 && VYemfcyvBIP.Checked)
				{
					// Only when the supplier switches to dropshipping: the bulk prompt appears if
					// at least one of its articles still has nDropshipping 0, and declining it
					// leaves the articles as they are.
					if (lieferantenArtikel.Any((cylatroLiefartikel artikel) => artikel.nDropshipping == 0) && cylatroMessageBox.Show("Soll für ALLE Artikel des Lieferanten der Dropshipping Status aktiviert werden?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						nativeLief.setAlleLieferantenArtikelDropshipping(1);
					}
				}
				else if (gespeicherterLieferant.nDropshipping == 1 && !VYemfcyvBIP.Checked && lieferantenArtikel.Any((cylatroLiefartikel artikel) => artikel.nDropshipping == 0))
				{
					// When dropshipping is switched off, accepting the prompt clears it for all
					// articles. Declining puts nativeLief.nDropshipping back to 1, so the supplier
					// keeps dropshipping even though VYemfcyvBIP is unchecked.
					if (cylatroMessageBox.Show("Soll für ALLE Artikel des Lieferanten der Dropshipping Status deaktiviert werden?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						nativeLief.setAlleLieferantenArtikelDropshipping(0);
					}
					else
					{
						nativeLief.nDropshipping = 1;
					}
				}
				// Entries are cleared from the purchase list only when an existing supplier
				// changes from not blocked to blocked. A supplier that was already blocked, or a
				// new one, triggers nothing.
				if (gespeicherterLieferant.kLieferant > 0 && !gespeicherterLieferant.FürEinkaufslisteGesperrt && nativeLief.FürEinkaufslisteGesperrt)
				{
					nativeLief.ClearFromEinkaufsliste();
				}
				nativeLief.DropshippingBeiNachnahme = cbDropshippingBeiNachnahme.Checked;
				if (nativeLief.FilledFromDB)
				{
					nativeLief.updateInDB();
				}
				else
				{
					// A new supplier gets nLetzteBestellUeberCYLATRO set to the current maximum
					// kLieferant plus 1, or 1 for an empty table, read before the insert.
					nativeLief.SetValue("nLetzteBestellUeberCYLATRO", DB.getScalar("SET @i = IsNull((SELECT Max(kLieferant )+ 1 FROM tLieferant), 1); RETURN @i"));
					nativeLief.insertInDB();
				}
				// Runs after the insert or update so nativeLief.kLieferant holds the key that
				// every child row is tied to.
				foreach (cylatroLieferantrabattstaffel rabattstaffel in nativeLief.RabattStaffel)
				{
					rabattstaffel.kLieferant = nativeLief.kLieferant;
					// Tiers with fAb or fRabatt at 0 are not written, including the blank trailing
					// row the grid keeps. For example, fAb 100 with fRabatt 0 is skipped.
					if (rabattstaffel.fAb > 0.0 && rabattstaffel.fRabatt > 0.0)
					{
						if (rabattstaffel.FilledFromDB)
						{
							rabattstaffel.updateInDB();
						}
						else
						{
							rabattstaffel.insertInDB();
						}
					}
				}
				foreach (cylatroAnsprechpartner ansprechpartner in (List<cylatroAnsprechpartner>)nativeLief.Ansprechpartner)
				{
					ansprechpartner.kLieferant = nativeLief.kLieferant;
					if (ansprechpartner.FilledFromDB)
					{
						ansprechpartner.updateInDB();
					}
					else
					{
						ansprechpartner.insertInDB();
					}
				}
				foreach (cylatroKontodaten kontoDaten in nativeLief.KontoDaten)
				{
					kontoDaten.kLieferant = nativeLief.kLieferant;
					if (kontoDaten.FilledFromDB)
					{
						kontoDaten.updateInDB();
					}
					else
					{
						kontoDaten.insertInDB();
					}
				}
				// The queues are filled by the delete buttons and the tier grid handler. They are
				// processed only after the inserts and updates.
				foreach (cylatroLieferantrabattstaffel geloeschteStaffel in lRabattstaffelnDelete)
				{
					geloeschteStaffel.Delete();
				}
				foreach (cylatroAnsprechpartner item in lAnsprechpartnerDelete)
				{
					item.Delete();
				}
				foreach (cylatroKontodaten item2 in lKontodatenDelete)
				{
					item2.Delete();
				}
				if (GeZmfu9tLhu)
				{
					DB.executeCommandSQL(UseCaseConstants.DELETE_EBAYABSCHLAEGE_NAME, new pelriTix("@kLieferant", nativeLief.kLieferant));
				}
				// Countries are replaced only when at least one is checked. The stored rows are
				// deleted, then one row is inserted per checked country, using its IsoCode. With
				// nothing checked, the stored countries stay as they are.
				if (lvLieferlaender.CheckedCYLATROObjects.Count > 0)
				{
					cylatroLieferanterlaubtelieferlaenderList bisherigeLieferlaender = cylatroLieferanterlaubtelieferlaenderList.FindByLieferant(nativeLief.kLieferant);
					if (bisherigeLieferlaender.Any())
					{
						bisherigeLieferlaender.deleteInDB(true);
					}
					cylatroLieferanterlaubtelieferlaenderList neueLieferlaender = new cylatroLieferanterlaubtelieferlaenderList();
					foreach (prireTec.cylatroObject checkedCYLATROObject in lvLieferlaender.CheckedCYLATROObjects)
					{
						cylatroLieferanterlaubtelieferlaender lieferland = new cylatroLieferanterlaubtelieferlaender();
						lieferland.cIso = checkedCYLATROObject.GetStringOrDefault("IsoCode");
						lieferland.kLieferant = nativeLief.kLieferant;
						neueLieferlaender.Add(lieferland);
					}
					if (neueLieferlaender.Any())
					{
						neueLieferlaender.insertInDB(false);
					}
				}
				// The dialog closes with OK only when the validation in DatenUebernehmen succeeded;
				// otherwise it stays open.
				base.DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void btnPlzSuche_Click(object a, EventArgs b)
		{
			// On OK the postcode and city are copied, and the country whose Name matches
			// SelectedLand is selected. VXCmnpfiI0K runs only when that selection actually
			// changes. If no item matches, the combo box keeps its current country.
			Postleitzahlen postleitzahlen = new Postleitzahlen();
			if (postleitzahlen.ShowDialog() == DialogResult.OK)
			{
				textBoxPlz.Text = postleitzahlen.cPLZ;
				textBoxOrt.Text = postleitzahlen.cOrt;
				foreach (talteNor.cylatroListViewEx.cylatroComboBoxFilterItem item in comboBoxLand.Items)
				{
					if (string.Equals(item.Name, postleitzahlen.SelectedLand))
					{
						if (comboBoxLand.SelectedItem != item)
						{
							comboBoxLand.SelectedItem = item;
							this.VXCmnpfiI0K();
						}
						break;
					}
				}
			}
		}

		private void btnWebseiteOeffnen_Click(object a, EventArgs b)
		{
			if (string.IsNullOrEmpty(textBoxWebseite.Text))
			{
				cylatroMessageBox.Show("Bitte geben Sie eine URL in das Textfeld ein.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			if (!textBoxWebseite.Text.ToLower().StartsWith("http://"))
			{
				if (!textBoxWebseite.Text.ToLower().StartsWith("https://"))
				{
					textBoxWebseite.Text = "https://" + textBoxWebseite.Text;
				}
			}
			try
			{
				Process.Start(textBoxWebseite.Text);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The new contact joins the in-memory list only when the dialog returns OK. It reaches the
		/// database only through the save handler.
		/// </summary>
		private void btnAnsprechpartnerHinzufuegen_Click(object a, EventArgs b)
		{
			cylatroAnsprechpartner neuerAnsprechpartner = new cylatroAnsprechpartner();
			using (Ansprechpartner ansprechpartner = new Ansprechpartner(neuerAnsprechpartner))
			{
				if (ansprechpartner.ShowDialog() == DialogResult.OK)
				{
					nativeLief.Ansprechpartner.Add(ansprechpartner.myAnsprechpartner);
					lvAnsprechpartner.setDataObjectList(nativeLief.Ansprechpartner, setColumns: false);
				}
			}
		}

		/// <summary>
		/// Editing needs exactly one selected row. zOFmn9W8Xux receives the list view itself and is
		/// also used for bank accounts.
		/// </summary>
		private void btnAnsprechpartnerBearbeiten_Click(object a, EventArgs b)
		{
			if (lvAnsprechpartner.SelectedIndices.Count != 1)
			{
				cylatroMessageBox.Show("Bitte wählen Sie einen Ansprechpartner aus, um diesen zu bearbeiten.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			else
			{
				zOFmn9W8Xux(lvAnsprechpartner);
			}
		}

		private void btnAnsprechpartnerLoeschen_Click(object a, EventArgs b)
		{
			if (lvAnsprechpartner.SelectedIndices.Count != 1)
			{
				cylatroMessageBox.Show("Bitte wählen Sie einen Ansprechpartner aus, um diesen zu bearbeiten.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			int index = lvAnsprechpartner.SelectedIndices[0];
			cylatroAnsprechpartner ansprechpartner = (cylatroAnsprechpartner)lvAnsprechpartner.GetObjectAt(index);
			// Only stored contacts ask for confirmation; an unsaved one is removed without a
			// prompt.
			if (ansprechpartner.FilledFromDB)
			{
				string text = $"Soll der Ansprechpartner '{ansprechpartner.cName}' wirklich gelöscht werden?";
				if (cylatroMessageBox.Show(text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
				{
					return;
				}
			}
			// A contact that was never saved is just removed; one from the database is queued in
			// lAnsprechpartnerDelete and deleted only when the supplier is saved.
			nativeLief.Ansprechpartner.Remove(ansprechpartner);
			if (ansprechpartner.FilledFromDB)
			{
				lAnsprechpartnerDelete.Add(ansprechpartner);
			}
			lvAnsprechpartner.setDataObjectList(nativeLief.Ansprechpartner, setColumns: false);
		}

		/// <summary>
		/// The list is rebuilt only when the edited row is complete (both values &gt; 0) or fully
		/// empty (both 0). A half-filled row leaves the list unchanged until the other value is
		/// entered.
		/// </summary>
		private void lvRabattstaffel_SubItemEndEditing(object a, talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventArgs b)
		{
			cylatroLieferantrabattstaffel staffel = (cylatroLieferantrabattstaffel)b.Object;
			if ((staffel.fAb > 0.0 && staffel.fRabatt > 0.0) || (staffel.fAb == 0.0 && staffel.fRabatt == 0.0))
			{
				cylatroLieferantrabattstaffelList staffeln = new cylatroLieferantrabattstaffelList();
				foreach (cylatroLieferantrabattstaffel dataObject in lvRabattStaffel.DataObjectList)
				{
					// A row is kept if either value is above 0. Rows with both at 0 are dropped,
					// and stored ones among them are queued for deletion. For example, rows
					// (50,2), (10,1) and a stored (0,0) give [(10,1),(50,2)], with the stored row
					// queued.
					if (dataObject.fAb > 0.0 || dataObject.fRabatt > 0.0)
					{
						staffeln.Add(dataObject);
					}
					else if (dataObject.FilledFromDB)
					{
						lRabattstaffelnDelete.Add(dataObject);
					}
				}
				IOrderedEnumerable<cylatroLieferantrabattstaffel> orderedEnumerable = from x in staffeln
					orderby x.fAb
					select x;
				staffeln = new cylatroLieferantrabattstaffelList();
				foreach (cylatroLieferantrabattstaffel item in orderedEnumerable)
				{
					staffeln.Add(item);
				}
				nativeLief.RabattStaffel = staffeln;
			}
			// This keeps one blank row at the end for input. A row is added when the list is empty
			// or its last row is complete. If the last row is half-filled, nothing is added.
			if (nativeLief.RabattStaffel.Count > 0)
			{
				staffel = nativeLief.RabattStaffel[nativeLief.RabattStaffel.Count - 1];
				if (staffel.fAb > 0.0 && staffel.fRabatt > 0.0)
				{
					cylatroLieferantrabattstaffel neueStaffel = new cylatroLieferantrabattstaffel();
					nativeLief.RabattStaffel.Add(neueStaffel);
				}
			}
			else
			{
				cylatroLieferantrabattstaffel leereStaffel = new cylatroLieferantrabattstaffel();
				nativeLief.RabattStaffel.Add(leereStaffel);
			}
			lvRabattStaffel.setDataObjectList(nativeLief.RabattStaffel, setColumns: false);
		}

		private void btnKontoHinzufuegen_Click(object a, EventArgs b)
		{
			cylatroKontodaten kontodaten = new cylatroKontodaten();
			// nativeLief.cFirma is passed to the dialog, and the account is added to the in-memory
			// list only on OK.
			using (LieferantBankverbindungAdd lieferantBankverbindungAdd = new LieferantBankverbindungAdd(kontodaten, nativeLief.cFirma))
			{
				if (lieferantBankverbindungAdd.ShowDialog() == DialogResult.OK)
				{
					nativeLief.KontoDaten.Add(lieferantBankverbindungAdd.KontoDaten);
					lvBankverbindungen.setDataObjectList(nativeLief.KontoDaten, setColumns: false);
				}
			}
		}

		/// <summary>
		/// Like the contact edit, this needs exactly one selected row and hands the list view to
		/// zOFmn9W8Xux.
		/// </summary>
		private void btnKontoBearbeiten_Click(object a, EventArgs b)
		{
			if (lvBankverbindungen.SelectedIndices.Count != 1)
			{
				cylatroMessageBox.Show("Bitte wählen Sie einen Kontodatensatz aus, das bearbeitet werden soll.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			else
			{
				zOFmn9W8Xux(lvBankverbindungen);
			}
		}

		private void btnKontoLoeschen_Click(object a, EventArgs b)
		{
			if (lvBankverbindungen.SelectedIndices.Count != 1)
			{
				cylatroMessageBox.Show("Bitte wählen Sie einen Kontodatensatz aus, das bearbeitet werden soll.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			int index = lvBankverbindungen.SelectedIndices[0];
			cylatroKontodaten kontodaten = (cylatroKontodaten)lvBankverbindungen.GetObjectAt(index);
			// As with contacts, only stored accounts ask for confirmation before removal.
			if (kontodaten.FilledFromDB)
			{
				string text = "Soll der Kontodatensatz wirklich gelöscht werden?";
				if (cylatroMessageBox.Show(text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
				{
					return;
				}
			}
			// Same rule as for contacts: only stored bank accounts are queued in lKontodatenDelete for
			// deletion on save.
			nativeLief.KontoDaten.Remove(kontodaten);
			if (kontodaten.FilledFromDB)
			{
				lKontodatenDelete.Add(kontodaten);
			}
			lvBankverbindungen.setDataObjectList(nativeLief.KontoDaten, setColumns: false);
		}

		private void btnStatistik_Click(object a, EventArgs b)
		{
			// Without the right checked by Rechte.Instance, only the message is shown.
			if (!Rechte.Instance.CheckRecht((BenutzerRecht)539))
			{
				cylatroMessageBox.Show($"Sie haben keine Berechtigungen, um Lieferantenstatistiken aufzurufen.{Environment.NewLine}Bitte senden Sie ein entsprechendes Ticket.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			else
			{
				// Show opens the statistics form non-modally, so the details dialog stays usable.
				// The form receives nativeLief's current kLieferant.
				new Forms.Statistik.Lieferantenstatistik(nativeLief.kLieferant).Show();
			}
		}
	}
}
