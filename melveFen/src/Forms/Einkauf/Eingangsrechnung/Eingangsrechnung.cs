/*
 * Drives an incoming-invoice form around the shared oEingangsrechnung object. The constructor
 * loads the invoice and its supplier, copies header and address fields into the controls, and
 * locks editing when the status counts as booked. Most position changes go through
 * AktualisierePositionen, which rebuilds the order list, re-links each position, refreshes the
 * totals and rebinds the list view, with cumulated positions if that is switched on. Both ways of
 * changing the supplier reset the currency factor through SetzeWaehrungsfaktor before the address
 * fields are refilled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec.classes;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einkauf.Eingangsrechnung
{
	public partial class Eingangsrechnung : cylatroForm
	{
		public Eingangsrechnung(int kEingangsrechnung)
			: this()
		{
			// The handler is detached while the stored distribution type is selected, so that
			// setting SelectedItem does not fire cboVerteilung_SelectedIndexChanged; it is
			// attached again right after.
			cmbVerteilung.SelectedIndexChanged -= cboVerteilung_SelectedIndexChanged;
			btnLieferantSuchen.Enabled = false;
			oEingangsrechnung = new cylatroEingangsrechnung(kEingangsrechnung);
			// The supplier object must exist before the contact combo is initialised, because both
			// objects are passed to it.
			oEingangsrechnung.Lieferant = new cylatroLieferant(oEingangsrechnung.kLieferant);
			cmbAnsprechpartner.Init((ComboBoxDataSet.ComboBoxSelect)47, false, null, ol99ukmDA(521048), null, false, new object[2] { oEingangsrechnung.Lieferant, oEingangsrechnung }, null);
			cbKumulieren.Checked = oEingangsrechnung.Kumulieren;
			cbFreigabe.Checked = oEingangsrechnung.Freigegeben;
			cmbVerteilung.SelectedItem = cylatroEingangsrechnungposList.dctVerteilung[oEingangsrechnung.nVerteilungsArt];
			cmbVerteilung.SelectedIndexChanged += cboVerteilung_SelectedIndexChanged;
			// The factor controls are shown only when the stored factor differs from the default
			// currency's factor; 1.0 against 1.0 hides both.
			btnFaktor.Visible = (tbFaktor.Visible = oEingangsrechnung.fFremdFaktor != (double)cylatroWaehrung.getStdWaehrung().fFaktor);
			tbFaktor.Text = string.Format(ol99ukmDA(481342), oEingangsrechnung.fFremdFaktor);
			tbLieferant.Text = oEingangsrechnung.cLieferant;
			tbAdresszusatz.Text = oEingangsrechnung.cAdresszusatz;
			tbStrasse.Text = oEingangsrechnung.cStrasse;
			tbPLZ.Text = oEingangsrechnung.cPLZ;
			tbOrt.Text = oEingangsrechnung.cOrt;
			tbBundesland.Text = oEingangsrechnung.cBundesland;
			tbTelefon.Text = oEingangsrechnung.cTel;
			tbFax.Text = oEingangsrechnung.cFax;
			tbMobil.Text = oEingangsrechnung.cMobil;
			tbMail.Text = oEingangsrechnung.cMail;
			tbKundennummer.Text = oEingangsrechnung.Lieferant.cLiefNr;
			FilterAuswaehlen(oEingangsrechnung.cLandISO);
			tbFremdbelegnummer.Text = oEingangsrechnung.cFremdbelegnummer;
			tbEigeneRechnungsnummer.Text = oEingangsrechnung.cEigeneRechnungsnummer;
			dtpBelegdatum.Value = oEingangsrechnung.dBelegdatum;
			tbHinweise.Text = oEingangsrechnung.cHinweise;
			txtStatus.Text = cylatroEingangsrechnungList.StatusList[oEingangsrechnung.Status];
			// Status 5 or 20 makes bGebucht true and leaves cbBuchen checked and disabled; any
			// other status leaves it unchecked and enabled.
			cbBuchen.Enabled = (bGebucht = (cbBuchen.Checked = ((oEingangsrechnung.Status == (cylatroEingangsrechnungList.Status)5) || oEingangsrechnung.Status == (cylatroEingangsrechnungList.Status)20))) ? false : true;
			bool bearbeitbar = !bGebucht;
			foreach (Control control in new Control[]
			{
				bLOHxGbAKJX,
				btnFaktor,
				cmbAnsprechpartner,
				tbLieferant,
				tbMail,
				tbMobil,
				tbFax,
				tbTelefon,
				cmbLand,
				tbBundesland,
				tbOrt,
				tbPLZ,
				tbStrasse,
				tbAdresszusatz,
				btnLieferantSuchen,
				cmbVerteilung,
				cbAutomatischVerteilen,
				CRgHx0FR5IO,
				tbBestellnummer,
				MGnHxkTRQwI,
				DT1HxsjapcG,
				XvhHx4e8ExE,
				GqsH1zpitpU,
				I6tHxoGnlIG
			})
			{
				// Every control in the array follows the booked state, so a booked invoice freezes
				// its supplier, address and distribution inputs.
				control.Enabled = bearbeitbar;
			}
			// Only status 20 locks the payment target and the release checkbox, so a status-5
			// invoice can still change these two.
			dtpZahlungsziel.Enabled = (cbFreigabe.Enabled = oEingangsrechnung.Status != (cylatroEingangsrechnungList.Status)20);
			// A stored factor of 0 on an editable invoice with a saved supplier (key above 0)
			// takes the supplier's factor and is written to the database at once.
			if (oEingangsrechnung.fFremdFaktor == 0.0 && !bGebucht && oEingangsrechnung.Lieferant.kLieferant > 0)
			{
				SetzeWaehrungsfaktor(oEingangsrechnung.Lieferant);
				oEingangsrechnung.updateInDB();
			}
			AktualisierePositionen();
			ZahlungszielSetzen(null);
		}

		private void AktualisierePositionen()
		{
			lbBestellungen.Items.Clear();
			ListBox.ObjectCollection items = lbBestellungen.Items;
			// Positions that pass IstListenPosition are grouped by GetListenSchluessel, and each
			// group becomes one entry, so two positions with the same key show as one entry.
			items.AddRange((object[])Enumerable.ToArray(Enumerable.Select(Enumerable.GroupBy(Enumerable.Where<cylatroEingangsrechnungpos>((IEnumerable<cylatroEingangsrechnungpos>)oEingangsrechnung.Positionen, IstListenPosition), GetListenSchluessel), GetListenEintrag)));
			// Supplier search stays open only while no entry is listed and the invoice is not
			// booked.
			btnLieferantSuchen.Enabled = lbBestellungen.Items.Count <= 0 && !bGebucht;
			// The checkbox state is stored before the refresh loop, because the list choice below
			// reads it.
			oEingangsrechnung.Kumulieren = cbKumulieren.Checked;
			foreach (cylatroEingangsrechnungpos item in (List<cylatroEingangsrechnungpos>)oEingangsrechnung.Positionen)
			{
				// Each position is linked back to this invoice before refresh(false) runs.
				item.Eingangsrechnung = oEingangsrechnung;
				item.refresh(false);
			}
			AktualisiereSummen();
			// lPositionen is either the invoice's own list or the result of kumulieren();
			// VerschiebePosition reorders lPositionen, not the invoice's list directly.
			lPositionen = ((!oEingangsrechnung.Kumulieren) ? oEingangsrechnung.Positionen : oEingangsrechnung.Positionen.kumulieren());
			lvPositionen.setDataObjectList(lPositionen, true);
		}

		private void VerteileZusatzkosten(bool aktualisieren = true)
		{
			// With automatic distribution on, extra costs are spread by the invoice's distribution
			// type and the list is always refreshed; otherwise it is refreshed only when
			// aktualisieren is true.
			if (cbAutomatischVerteilen.Checked)
			{
				oEingangsrechnung.Positionen.verteileZusatzkosten(cylatroEingangsrechnungposList.dctVerteilung[oEingangsrechnung.nVerteilungsArt], oEingangsrechnung.Positionen.getZusatzkostenWertProZusatzkosten(), null, null);
				AktualisierePositionen();
				return;
			}
			if (aktualisieren)
			{
				AktualisierePositionen();
			}
		}

		private void WechsleLieferant(int kLieferant)
		{
			cylatroLieferant cylatroLieferant = new cylatroLieferant(kLieferant);
			oEingangsrechnung.Lieferant = cylatroLieferant;
			SetzeWaehrungsfaktor(oEingangsrechnung.Lieferant);
			tbLieferant.Text = oEingangsrechnung.Lieferant.cFirma;
			tbAdresszusatz.Text = oEingangsrechnung.Lieferant.cAdresszusatz;
			tbStrasse.Text = oEingangsrechnung.Lieferant.cStrasse;
			tbPLZ.Text = oEingangsrechnung.Lieferant.cPLZ;
			tbOrt.Text = oEingangsrechnung.Lieferant.cOrt;
			tbBundesland.Text = oEingangsrechnung.Lieferant.cBundesland;
			tbTelefon.Text = oEingangsrechnung.Lieferant.cTelZentralle;
			tbFax.Text = oEingangsrechnung.Lieferant.cFax;
			tbMobil.Text = string.Empty;
			tbMail.Text = oEingangsrechnung.Lieferant.cEMail;
			tbKundennummer.Text = oEingangsrechnung.Lieferant.cLiefNr;
			cmbAnsprechpartner.Init((ComboBoxDataSet.ComboBoxSelect)47, false, null, ol99ukmDA(521048), null, false, new object[2] { oEingangsrechnung.Lieferant, oEingangsrechnung }, null);
			FilterAuswaehlen(oEingangsrechnung.Lieferant.cLandISO);
			ZahlungszielSetzen(null);
			// The question is asked only for a supplier with nVSTFrei == 1 and at least one
			// position that passes IstPositionMitMwSt. On Yes, each position's fMwSt becomes 0 and
			// each of its extra costs is written again with the same key, value and currency but
			// 0m as the last argument.
			if (cylatroLieferant.nVSTFrei == 1 && Enumerable.Count(Enumerable.Where<cylatroEingangsrechnungpos>((IEnumerable<cylatroEingangsrechnungpos>)oEingangsrechnung.Positionen, IstPositionMitMwSt)) > 0 && cylatroMessageBox.Show(ol99ukmDA(2068290), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				foreach (cylatroEingangsrechnungpos item in (List<cylatroEingangsrechnungpos>)oEingangsrechnung.Positionen)
				{
					item.fMwSt = 0.0;
					foreach (cylatroEingangsrechnungposzusatzkosten item2 in (List<cylatroEingangsrechnungposzusatzkosten>)item.PosZusatzkosten)
					{
						item.PosZusatzkosten.addOrUpdateByKey(item2.kZusatzkosten, item.kEingangsrechnungPos, item2.dWert, item2.cWaehrungISO, 0m);
					}
				}
			}
			// The list is refreshed whether or not the question was asked.
			AktualisierePositionen();
		}

		private void UebernehmeLieferantAusBestellung(cylatroLieferantenbestellung lieferantenbestellung)
		{
			cylatroLieferantenbestellunglieferant cylatroLieferantenbestellunglieferant = new cylatroLieferantenbestellunglieferant();
			cylatroLieferantenbestellunglieferant.fillFromDB(lieferantenbestellung.kLieferantenBestellungLieferant);
			// Address fields come from the order's supplier record loaded just above, while the
			// Lieferant object and customer number come from the supplier itself. Unlike
			// WechsleLieferant, this does not refresh positions or the payment target.
			oEingangsrechnung.Lieferant = new cylatroLieferant(lieferantenbestellung.kLieferant);
			SetzeWaehrungsfaktor(oEingangsrechnung.Lieferant);
			tbLieferant.Text = cylatroLieferantenbestellunglieferant.cFirma;
			tbAdresszusatz.Text = cylatroLieferantenbestellunglieferant.cAdresszusatz;
			tbStrasse.Text = cylatroLieferantenbestellunglieferant.cStrasse;
			tbPLZ.Text = cylatroLieferantenbestellunglieferant.cPLZ;
			tbOrt.Text = cylatroLieferantenbestellunglieferant.cOrt;
			tbBundesland.Text = cylatroLieferantenbestellunglieferant.cBundesland;
			tbTelefon.Text = cylatroLieferantenbestellunglieferant.cTel;
			tbFax.Text = cylatroLieferantenbestellunglieferant.cFax;
			tbMobil.Text = cylatroLieferantenbestellunglieferant.cMobil;
			tbMail.Text = cylatroLieferantenbestellunglieferant.cMail;
			tbKundennummer.Text = oEingangsrechnung.Lieferant.cLiefNr;
			FilterAuswaehlen(cylatroLieferantenbestellunglieferant.cLandISO);
		}

		private void SetzeWaehrungsfaktor(cylatroLieferant lieferant)
		{
			// A supplier factor of zero or below falls back to 1.0: 0.0 gives 1.0, while 1.2 stays
			// 1.2.
			oEingangsrechnung.fFremdFaktor = ((!(lieferant.WaehrungsFaktor <= 0.0)) ? lieferant.WaehrungsFaktor : 1.0);
			// Visibility is compared against the default currency factor once the new factor is set.
			btnFaktor.Visible = (tbFaktor.Visible = oEingangsrechnung.fFremdFaktor != (double)cylatroWaehrung.getStdWaehrung().fFaktor);
			// Foreign amounts are converted only after the new factor is stored, and the view is
			// then bound to the full position list.
			oEingangsrechnung.Positionen.setFremdbetragAlsEK();
			tbFaktor.Text = string.Format(ol99ukmDA(481342), oEingangsrechnung.fFremdFaktor);
			lvPositionen.setDataObjectList(oEingangsrechnung.Positionen, true);
		}

		private void VerschiebePosition(bool hoch = false)
		{
			// With no selection a message is shown and nothing moves.
			if (lvPositionen.SelectedIndices.Count == 0)
			{
				cylatroMessageBox.Show(ol99ukmDA(2068530), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}
			// The flag is set from whether the invoice already has a key above 0.
			pnZH1xv24TO = oEingangsrechnung.kEingangsrechnung > 0;
			int num = lvPositionen.SelectedIndices[0];
			// Moving up needs an index above 0, and moving down needs an index below the last one,
			// so the ends cannot move past the edge.
			if ((hoch ? (num > 0) : (num < lvPositionen.Items.Count - 1)))
			{
				cylatroEingangsrechnungpos value = lPositionen[num];
				lPositionen.RemoveAt(num);
				// Up inserts at num-1 and down at num+1; index 2 moved down is removed and put
				// back at 3, swapping places with its neighbour.
				lPositionen.Insert(num - ((!hoch) ? (-1) : 1), value);
				lvPositionen.setDataObjectList(lPositionen, true);
				lvPositionen.UnselectAll();
				// The moved item is selected again at its new index, so repeated clicks keep
				// moving the same position.
				lvPositionen.getLVI(num - ((!hoch) ? (-1) : 1)).Selected = true;
				lvPositionen.Refresh();
			}
		}

		private void AktualisiereSummen()
		{
			if (oEingangsrechnung.Positionen.Count > 0)
			{
				// Net total plus extra costs (false), times the factor only when o87HxyeeY79 is
				// checked; 100 net plus 10 extra with factor 1.2 shows 132.
				DOlHxXbbknR.Text = string.Format(ol99ukmDA(2068602), (oEingangsrechnung.Positionen.gesamtNetto() + oEingangsrechnung.Positionen.getZusatzkostenWertProZusatzkosten().getZusatzkostenForGesamtPreis(false)) * ((!o87HxyeeY79.Checked) ? 1.0 : oEingangsrechnung.fFremdFaktor));
				// The same sum with gross values, using true for the extra-cost part.
				awkHxhHtYWa.Text = string.Format(ol99ukmDA(2068602), (oEingangsrechnung.Positionen.gesamtBrutto() + oEingangsrechnung.Positionen.getZusatzkostenWertProZusatzkosten().getZusatzkostenForGesamtPreis(true)) * ((!o87HxyeeY79.Checked) ? 1.0 : oEingangsrechnung.fFremdFaktor));
				// The extra-cost value for argument 0, scaled by the same factor rule.
				LAsHxYDqecy.Text = string.Format(ol99ukmDA(2068602), oEingangsrechnung.Positionen.getZusatzkostenWertProZusatzkosten().getZusatzkostenWert(0) * ((!o87HxyeeY79.Checked) ? 1.0 : oEingangsrechnung.fFremdFaktor));
			}
			else
			{
				// With no positions the labels are cleared instead of showing zero.
				DOlHxXbbknR.Text = "";
				awkHxhHtYWa.Text = "";
				LAsHxYDqecy.Text = "";
			}
		}
	}
}
