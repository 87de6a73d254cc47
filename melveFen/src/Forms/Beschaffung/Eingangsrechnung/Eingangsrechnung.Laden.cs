/*
 * Loads an existing incoming invoice into the form and keeps its controls, position list, totals
 * and currency factor in step with the invoice object. The constructor copies the stored record
 * into the controls, locks editing once the invoice is booked, and ends with refreshAll. The
 * invoice, the displayed list lPositionen and the booked flag bGebucht are shared by every method
 * here. refreshAll rebuilds the order-number list, re-links and refreshes positions, recalculates
 * totals through berechneGesamt and rebinds the list view. setFaktor is reused whenever the
 * supplier changes, by the constructor and both address-filling methods.
 */
using talteNor;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using System;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Beschaffung.Eingangsrechnung.Resources;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Beschaffung.Eingangsrechnung
{
    public partial class Eingangsrechnung : cylatroForm, ILocalizable
    {

        public Eingangsrechnung(int kEingangsrechnung)
            : this()
        {
            // The handler is detached while the stored distribution type is selected and
            // reattached right after, so loading does not run the change logic.
            cmbVerteilung.SelectedIndexChanged -= cmbVerteilung_SelectedIndexChanged;
            btnLieferantSuchen.Enabled = false;
            oEingangsrechnung = new cylatroEingangsrechnung(kEingangsrechnung);

            oEingangsrechnung.Lieferant = new cylatroLieferant(oEingangsrechnung.kLieferant);
            cmbAnsprechpartner.Init(ComboBoxDataSet.ComboBoxSelect.Ansprechpartner, false, null, "21", null, false, new object[] { oEingangsrechnung.Lieferant, oEingangsrechnung });
            cbKumulieren.Checked = oEingangsrechnung.Kumulieren;
            cbFreigabe.Checked = oEingangsrechnung.Freigegeben;

            cmbVerteilung.SelectedItem = cylatroEingangsrechnungposList.dctVerteilung[oEingangsrechnung.nVerteilungsArt];
            cmbVerteilung.SelectedIndexChanged += cmbVerteilung_SelectedIndexChanged;
            // The factor button and text box are only shown when the invoice factor differs from
            // the standard currency factor.
            btnFaktor.Visible = tbFaktor.Visible = !(oEingangsrechnung.fFremdFaktor == cylatroWaehrung.getStdWaehrung().fFaktor); //keine Stdwährung gewählt
            // Shows four decimals, e.g. a factor of 1.08 is displayed as 1.0800 with the current
            // culture's separator.
            tbFaktor.Text = string.Format("{0:0.0000}", oEingangsrechnung.fFremdFaktor);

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
            setLand(oEingangsrechnung.cLandISO);
            tbFremdbelegnummer.Text = oEingangsrechnung.cFremdbelegnummer;
            tbEigeneRechnungsnummer.Text = oEingangsrechnung.cEigeneRechnungsnummer;
            dtpBelegdatum.Value = oEingangsrechnung.dBelegdatum;
            tbHinweise.Text = oEingangsrechnung.cHinweise;
            txtStatus.Text = cylatroEingangsrechnungList.StatusList[oEingangsrechnung.Status];

            // bGebucht becomes true for status Gebucht or Ausgeglichen; the booking checkbox is
            // then checked and disabled in the same statement.
            cbBuchen.Enabled = !(bGebucht =
                cbBuchen.Checked = oEingangsrechnung.Status == cylatroEingangsrechnungList.Status.Gebucht
                                   || oEingangsrechnung.Status == cylatroEingangsrechnungList.Status.Ausgeglichen);
            // Every address, supplier, position and distribution control shares one Enabled value,
            // so all of them are read-only on a booked invoice.
            btnFaktor.Enabled = btnSkonto.Enabled =
            cmbAnsprechpartner.Enabled = tbLieferant.Enabled = tbMail.Enabled = tbMobil.Enabled = tbFax.Enabled = tbTelefon.Enabled = cmbLand.Enabled = tbBundesland.Enabled = tbOrt.Enabled = tbPLZ.Enabled = tbStrasse.Enabled = tbAdresszusatz.Enabled = btnLieferantSuchen.Enabled = cmbVerteilung.Enabled = btnFreiposition.Enabled = cbAutomatischVerteilen.Enabled = tbBestellnummer.Enabled =
            btnBestellungSuchen.Enabled = tbArtikel.Enabled = btnArtikelSuchen.Enabled = btnDelete.Enabled = !bGebucht;
            // Payment term and release stay editable on a booked invoice until its status is
            // Ausgeglichen.
            dtpZahlungsziel.Enabled = cbFreigabe.Enabled = oEingangsrechnung.Status != cylatroEingangsrechnungList.Status.Ausgeglichen;
            // A stored factor of zero is replaced with the supplier's factor and saved at once,
            // but only if the invoice is unbooked and has a supplier key above zero.
            if (oEingangsrechnung.fFremdFaktor == 0 && !bGebucht && oEingangsrechnung.Lieferant.kLieferant > 0)
            {
                setFaktor(oEingangsrechnung.Lieferant);
                oEingangsrechnung.updateInDB();
            }

            refreshAll();
            setZahlungsziel(null);
            // Reset last, so the values written during loading do not count as user changes.
            HasChanged = false;
        }

        private void refreshAll()
        {
            // Lists each non-empty own order number once, e.g. positions with "B1", "B1", "" and
            // null give just "B1".
            lbBestellungen.Items.Clear();
            lbBestellungen.Items.AddRange(oEingangsrechnung.Positionen
                                          .Where(oPosition => oPosition.GetStringOrDefault("cEigeneBestellnummer", null) != null && oPosition.GetStringOrDefault("cEigeneBestellnummer", null).Length > 0)
                                          .GroupBy(oPosition => oPosition.GetStringOrDefault("cEigeneBestellnummer", null))
                                          .Select(oBestellnummer => oBestellnummer.Key)
                                          .ToArray());

            // The supplier can only be changed while no order number is linked and the invoice is
            // unbooked.
            btnLieferantSuchen.Enabled = lbBestellungen.Items.Count <= 0 && !bGebucht;
            // The checkbox state is stored before the positions are refreshed and before it
            // decides which list is shown.
            oEingangsrechnung.Kumulieren = cbKumulieren.Checked;
            foreach (cylatroEingangsrechnungpos oPosition in oEingangsrechnung.Positionen)
            {
                // Each position gets its back reference to the invoice before refresh(false)
                // recalculates it.
                oPosition.Eingangsrechnung = oEingangsrechnung;
                oPosition.refresh(false);
            }
            // Totals come from the full Positionen list, so cumulating only changes what the list
            // view shows.
            berechneGesamt();
            if (oEingangsrechnung.Kumulieren)
            {
                lPositionen = oEingangsrechnung.Positionen.kumulieren();
            }
            else
            {
                lPositionen = oEingangsrechnung.Positionen;
            }

            lvPositionen.setDataObjectList(lPositionen);
        }

        /// <summary>
        /// With automatic distribution checked, extra costs are spread over the positions using the
        /// invoice's distribution type, then everything is refreshed. Otherwise it refreshes only
        /// when bManuelleAnpassung is true, so callers passing false skip the refresh when nothing
        /// was distributed.
        /// </summary>
        private void checkAutomatischVerteilen(bool bManuelleAnpassung = true)
        {
            if (cbAutomatischVerteilen.Checked)
            {
                oEingangsrechnung.Positionen.verteileZusatzkosten(cylatroEingangsrechnungposList.dctVerteilung[oEingangsrechnung.nVerteilungsArt], oEingangsrechnung.Positionen.getZusatzkostenWertProZusatzkosten());
                refreshAll();
            }
            else if (bManuelleAnpassung)
            {
                refreshAll();
            }
        }

        /// <summary>
        /// Loads the supplier by key, makes it the invoice supplier, applies its currency factor
        /// and copies its master address into the form. The mobile field is cleared, and the
        /// contact list, country and payment term are set again for the new supplier.
        /// </summary>
        private void fillAdresseByLieferant(int kLieferant)
        {
            cylatroLieferant oLieferant = new cylatroLieferant(kLieferant);
            oEingangsrechnung.Lieferant = oLieferant;

            setFaktor(oEingangsrechnung.Lieferant);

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
            cmbAnsprechpartner.Init(ComboBoxDataSet.ComboBoxSelect.Ansprechpartner, false, null, "21", null, false, new object[] { oEingangsrechnung.Lieferant, oEingangsrechnung });
            setLand(oEingangsrechnung.Lieferant.cLandISO);
            setZahlungsziel(null);

            // The prompt only appears for a supplier with nVSTFrei equal to 1 and at least one
            // position with VAT above zero. After Yes, each position gets VAT zero.
            if (oLieferant.nVSTFrei == 1
                && oEingangsrechnung.Positionen.Count(oPosition => oPosition.fMwSt > 0) > 0
                && this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                    string.Format(EingangsrechnungResource.Eingangsrechnung_MessageBox_Lieferantent_Ust_Frei_Aktiviert, Environment.NewLine),
                    null, MessageBoxButton.YesNo, MessageBoxIcon.Question, false) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
            {
                foreach (cylatroEingangsrechnungpos oPosition in oEingangsrechnung.Positionen)
                {
                    oPosition.fMwSt = 0;

                    foreach (cylatroEingangsrechnungposzusatzkosten oZusatzkosten in oPosition.PosZusatzkosten)
                    {
                        // Each extra-cost entry is written again with its key, value, currency and
                        // factor, passing 0 as the last argument.
                        oPosition.PosZusatzkosten.addOrUpdateByKey(oZusatzkosten.kZusatzkosten, oPosition.kEingangsrechnungPos, oZusatzkosten.dWert, oZusatzkosten.cWaehrungISO, oZusatzkosten.fFremdFaktor, 0);
                    }
                }
            }

            refreshAll();
        }

        /// <summary>
        /// Address fields come from the supplier record stored with the order
        /// (kLieferantenBestellungLieferant), while the invoice supplier, factor and customer
        /// number come from the order's master supplier key. This method does not refresh positions
        /// or set the payment term itself.
        /// </summary>
        private void fillAdresseByLieferantenbestellung(cylatroLieferantenbestellung oLieferantenbestellung)
        {
            cylatroLieferantenbestellunglieferant oLieferant = new cylatroLieferantenbestellunglieferant();
            oLieferant.fillFromDB(oLieferantenbestellung.kLieferantenBestellungLieferant);
            oEingangsrechnung.Lieferant = new cylatroLieferant(oLieferantenbestellung.kLieferant);
            setFaktor(oEingangsrechnung.Lieferant);

            tbLieferant.Text = oLieferant.cFirma;
            tbAdresszusatz.Text = oLieferant.cAdresszusatz;
            tbStrasse.Text = oLieferant.cStrasse;
            tbPLZ.Text = oLieferant.cPLZ;
            tbOrt.Text = oLieferant.cOrt;
            tbBundesland.Text = oLieferant.cBundesland;
            tbTelefon.Text = oLieferant.cTel;
            tbFax.Text = oLieferant.cFax;
            tbMobil.Text = oLieferant.cMobil;
            tbMail.Text = oLieferant.cMail;
            tbKundennummer.Text = oEingangsrechnung.Lieferant.cLiefNr;
            setLand(oLieferant.cLandISO);
        }

        private void setFaktor(cylatroLieferant oLieferant)
        {
            // Visibility is decided against the standard currency, once the new factor is set below.
            // A supplier factor of zero or less falls back to 1, so amounts are never multiplied
            // by zero or a negative number.
            oEingangsrechnung.fFremdFaktor = oLieferant.WaehrungsFaktor <= 0 ? 1 : oLieferant.WaehrungsFaktor;
            btnFaktor.Visible = tbFaktor.Visible = !(oEingangsrechnung.fFremdFaktor == cylatroWaehrung.getStdWaehrung().fFaktor); //keine Stdwährung gewählt
            // Runs after fFremdFaktor is assigned, so the positions are updated with the new
            // factor.
            oEingangsrechnung.Positionen.setFremdbetragAlsEK();
            tbFaktor.Text = string.Format("{0:0.0000}", oEingangsrechnung.fFremdFaktor);
            // Binds the full Positionen list, not lPositionen.
            lvPositionen.setDataObjectList<cylatroEingangsrechnungpos>(oEingangsrechnung.Positionen);
        }

        /// <summary>
        /// Moves the first selected row one place up or down inside lPositionen; when cumulating is
        /// on, that is the list returned by kumulieren.
        /// </summary>
        private void verschiebePosition(bool bNachOben = false)
        {
            if (lvPositionen.SelectedIndices.Count == 0)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EingangsrechnungResource.Eingangsrechnung_MessageBox_Keine_Position_Markiert, false);
                return;
            }

            // Marks the move only for an invoice already saved with a key above zero, even when
            // the row is at an edge and does not move.
            bPositionVerschoben = oEingangsrechnung.kEingangsrechnung > 0;

            int nAusgewaehltePosition = lvPositionen.SelectedIndices[0];
            // Moving up from index 0 or down from the last row does nothing.
            if ((bNachOben && nAusgewaehltePosition > 0) || (!bNachOben && nAusgewaehltePosition < lvPositionen.Items.Count - 1))
            {
                cylatroEingangsrechnungpos oPosition = lPositionen[nAusgewaehltePosition];
                lPositionen.RemoveAt(nAusgewaehltePosition);
                // The offset is -1 upward and +1 downward, e.g. row 2 moved down is removed and
                // inserted at 2 - (-1) = 3.
                lPositionen.Insert(nAusgewaehltePosition - (bNachOben ? 1 : -1), oPosition);
                lvPositionen.setDataObjectList(lPositionen);
                lvPositionen.UnselectAll();
                // Selects the moved row again at its new index so repeated clicks keep moving it.
                lvPositionen.getLVI(nAusgewaehltePosition - (bNachOben ? 1 : -1)).Selected = true;
                lvPositionen.Refresh();
            }
        }

        /// <summary>
        /// Net and gross add the extra costs meant for the total price to the position sums, then
        /// scale by the invoice factor if supplier currency is checked. For example net 100, extra
        /// costs 10 and factor 1.2 show 132.00; unchecked shows 110.00.
        /// </summary>
        private void berechneGesamt()
        {
            if (oEingangsrechnung.Positionen.Count > 0)
            {
                tbNettoWert.Text = string.Format("{0:n}", (oEingangsrechnung.Positionen.gesamtNetto() + oEingangsrechnung.Positionen.getZusatzkostenWertProZusatzkosten().getZusatzkostenForGesamtPreis(false)) * (cbLieferantenwaehrung.Checked ? oEingangsrechnung.fFremdFaktor : 1));
                tbBruttoWert.Text = string.Format("{0:n}", (oEingangsrechnung.Positionen.gesamtBrutto() + oEingangsrechnung.Positionen.getZusatzkostenWertProZusatzkosten().getZusatzkostenForGesamtPreis(true)) * (cbLieferantenwaehrung.Checked ? oEingangsrechnung.fFremdFaktor : 1));
                tbZusatzkosten.Text = string.Format("{0:n}", (oEingangsrechnung.Positionen.getZusatzkostenWertProZusatzkosten().getZusatzkostenWert()) * (cbLieferantenwaehrung.Checked ? oEingangsrechnung.fFremdFaktor : 1));
            }
            else
            {
                // With no positions the totals are cleared rather than shown as zero.
                tbNettoWert.Text = string.Empty;
                tbBruttoWert.Text = string.Empty;
                tbZusatzkosten.Text = string.Empty;
            }
        }
    }
}
