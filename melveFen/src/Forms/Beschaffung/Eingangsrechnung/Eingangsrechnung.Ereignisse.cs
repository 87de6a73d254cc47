/*
 * Event handlers for the incoming-invoice form. They let the user set the conversion factor,
 * choose the supplier, add articles, free positions and orders, spread extra costs, reorder
 * positions, highlight or remove the positions of one order, and lock the form. They all read and
 * change the shared `oEingangsrechnung` and its `Positionen`, and respect the `bGebucht` flag.
 * Many handlers end in `checkAutomatischVerteilen(bManuelleAnpassung: true)` or `refreshAll()`, so
 * totals and cost shares follow each edit. The automatic-distribution checkbox handler is detached
 * in `Eingangsrechnung_Load` and attached in `Eingangsrechnung_Shown`, so it does not react to
 * changes made while the form loads.
 */
using talteNor;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using melveFen.Forms.Beschaffung.Eingangsrechnung.Resources;
using melveFen.Forms.Browser;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Beschaffungsverwaltung;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.Forms.Beschaffung.Eingangsrechnung
{
    public partial class Eingangsrechnung : cylatroForm, ILocalizable
    {
        private void btnFaktor_Click(object sender, EventArgs e)
        {
            decimal d = 0.0m;
            cylatroInputbox cylatroInputbox = new cylatroInputbox(EingangsrechnungResource.Eingangsrechnung_InputBox_Umrechnungsfaktor_Eingeben, EingangsrechnungResource.Eingangsrechnung_InputBox_Umrechnungsfaktor_Aendern);
            if (cylatroInputbox.ShowDialog() == DialogResult.OK)
            {
                // Only a parsed value that is greater than zero and below int.MaxValue is
                // accepted; anything else shows the invalid-value message. Cancelling the input
                // box does nothing.
                if (decimal.TryParse(cylatroInputbox.Input, out d) && d > 0.0m && d < int.MaxValue)
                {
                    oEingangsrechnung.fFremdFaktor = (double)d;
                    foreach (cylatroEingangsrechnungpos lPosition in oEingangsrechnung.Positionen)
                    {
                        // Each position's net purchase price is rebuilt from its stored foreign
                        // amount divided by the new factor. For example, fFremdbetrag 100 with
                        // factor 2 gives fEKNetto 50. A position without fFremdbetrag gets -1
                        // divided by the factor.
                        lPosition.fEKNetto = lPosition.GetDoubleOrDefault("fFremdbetrag", -1.0) / oEingangsrechnung.fFremdFaktor;
                        lPosition.refresh(bAutoRefresh: false);
                        // Only extra costs in the supplier's currency depend on the factor, so
                        // only those are rescaled.
                        foreach (cylatroEingangsrechnungposzusatzkosten item in lPosition.PosZusatzkosten.Where((cylatroEingangsrechnungposzusatzkosten oKosten) => oKosten.cWaehrungISO == oEingangsrechnung.Lieferant.cWaehrungISO))
                        {
                            // The stored value is scaled from the item's old factor to the new
                            // one, so the underlying foreign amount stays the same. For example,
                            // dWert 30 at old factor 1.5 and new factor 2 gives 30 × 1.5 / 2 =
                            // 22.5, and both still stand for 45.
                            item.dWert = item.dWert * item.fFremdFaktor / oEingangsrechnung.fFremdFaktor;
                            // The item now records the new factor, so a later change rescales from
                            // this value and not from the earlier one.
                            item.fFremdFaktor = oEingangsrechnung.fFremdFaktor;
                        }
                    }
                    // The text box shows the factor with four decimals, such as 2.0000.
                    tbFaktor.Text = $"{oEingangsrechnung.fFremdFaktor:0.0000}";
                    checkAutomatischVerteilen(bManuelleAnpassung: true);
                }
                else
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EingangsrechnungResource.Eingangsrechnung_MessageBox_Ungueltiger_Wert, throwException: false);
                }
            }
        }

        /// <summary>
        /// Toggling supplier currency only changes how totals are shown, so a recalculation of the
        /// totals is all that is needed.
        /// </summary>
        private void cbLieferantenwaehrung_CheckedChanged(object sender, EventArgs e)
        {
            berechneGesamt();
        }

        private void btnLieferantSuchen_Click(object sender, EventArgs e)
        {
            // The browser opens in supplier-return mode with no selection button and no article
            // extras.
            using (BrowserGen browserGen = new BrowserGen(new BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode.Lieferanten, bShowEumainPopup: false, bShowLieferantButton: true, BrowserGen.jallaZaLagerAktiv.Alle, bZeigeGesperrteArtikel: false, bShowAuswahlButton: false, "", bShowAdhoc: false, bShowArtikelBilder: false, -1, bShowConfigeditor: false, 0)))
            {
                browserGen.ShowDialog();
                if (browserGen.DialogResult != DialogResult.OK)
                {
                    return;
                }
                cylatroLieferantList selectedLieferanten = browserGen.SelectedLieferanten;
                // The invoice has one supplier, so a selection of zero or several suppliers is
                // rejected.
                if (selectedLieferanten.Count != 1)
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EingangsrechnungResource.Eingangsrechnung_MessageBox_Nur_Ein_Lieferant, throwException: false);
                    return;
                }
                // If any position already comes from a supplier order, the chosen supplier must
                // match the supplier of the first such order. Otherwise the address is left
                // unchanged.
                if (lPositionen.Where((cylatroEingangsrechnungpos oPosition) => oPosition.kLieferantenbestellung > 0).Any())
                {
                    // The order is loaded by the key of the first order-linked position in
                    // lPositionen, and its kLieferant is compared with the selection.
                    if (new cylatroLieferantenbestellung(lPositionen.Where((cylatroEingangsrechnungpos oPosition) => oPosition.kLieferantenbestellung > 0).ElementAt(0).kLieferantenbestellung).kLieferant == selectedLieferanten[0].kLieferant)
                    {
                        fillAdresseByLieferant(selectedLieferanten[0].kLieferant);
                    }
                    else
                    {
                        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EingangsrechnungResource.Eingangsrechnung_MessageBox_Lieferant_Passt_Nicht_Zu_Bestellungen, throwException: false);
                    }
                }
                else
                {
                    fillAdresseByLieferant(selectedLieferanten[0].kLieferant);
                }
                // This branch runs whether or not the supplier matched: an invoice that is not
                // booked goes straight on to the order lookup.
                if (!bGebucht)
                {
                    btnBestellungSuchen_Click(null, null);
                }
            }
        }

        private void btnArtikelSuchen_Click(object sender, EventArgs e)
        {
            // The browser opens in article-return mode, with the selection button shown.
            using (BrowserGen browserGen = new BrowserGen(new BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode.Artikel, bShowEumainPopup: true, bShowLieferantButton: true, BrowserGen.jallaZaLagerAktiv.Alle, bZeigeGesperrteArtikel: false, bShowAuswahlButton: true)))
            {
                browserGen.ShowDialog();
                if (browserGen.DialogResult == DialogResult.OK)
                {
                    // The chosen articles become new positions, and the cost distribution is then
                    // rechecked as a manual change.
                    oEingangsrechnung.Positionen.addArtikel(browserGen.SelectedArtikel, oEingangsrechnung);
                    checkAutomatischVerteilen(bManuelleAnpassung: true);
                }
            }
        }

        /// <summary>
        /// Only the Enter key is handled. flag stays true until an article is added, and while it
        /// is true the article browser opens instead.
        /// </summary>
        private void txtArtikel_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool flag = true;
            if (e.KeyChar == '\r')
            {
                // Empty text, or text that still equals the field's initialValue, skips the lookup
                // and goes straight to the browser.
                if (tbArtikel.Text.Length > 0 && tbArtikel.Text != tbArtikel.initialValue)
                {
                    jallaZa jallaZa = new jallaZa(tbArtikel.Text);
                    // If the text is not found as an article, it is tried as a supplier article
                    // number.
                    if (jallaZa.kArtikel == 0)
                    {
                        cylatroLiefartikel cylatroLiefartikel = new cylatroLiefartikel(tbArtikel.Text);
                        if (cylatroLiefartikel.kLiefArtikel > 0)
                        {
                            // When the invoice already has a supplier, a supplier article from
                            // another supplier is ignored. The article stays unresolved and the
                            // browser opens.
                            if (oEingangsrechnung.Lieferant.kLieferant > 0)
                            {
                                if (cylatroLiefartikel.tLieferant_kLieferant == oEingangsrechnung.Lieferant.kLieferant)
                                {
                                    jallaZa = new jallaZa(cylatroLiefartikel.tArtikel_kArtikel);
                                }
                            }
                            else
                            {
                                // With no supplier set yet, the supplier article decides it: its
                                // article is taken, and its supplier fills the address.
                                jallaZa = new jallaZa(cylatroLiefartikel.tArtikel_kArtikel);
                                fillAdresseByLieferant(cylatroLiefartikel.tLieferant_kLieferant);
                            }
                        }
                    }
                    else if (jallaZa.IstVariationsKombiVater)
                    {
                        using VarkombiKinderNachschlagen varkombiKinderNachschlagen = new VarkombiKinderNachschlagen(jallaZa.kArtikel);
                        // A variation parent cannot be booked itself, so a child is picked.
                        // Cancelling leaves an empty article, which makes the browser open.
                        if (varkombiKinderNachschlagen.ShowDialog() == DialogResult.OK)
                        {
                            jallaZa = varkombiKinderNachschlagen.Auswahl.FirstOrEmpty();
                        }
                        else
                        {
                            jallaZa = new jallaZa();
                        }
                    }

                    // Only a resolved article key above zero adds a position and stops the browser
                    // from opening.
                    if (jallaZa.kArtikel > 0)
                    {
                        oEingangsrechnung.Positionen.addArtikel(jallaZa, oEingangsrechnung);
                        checkAutomatischVerteilen(bManuelleAnpassung: true);
                        flag = false;
                    }
                }

                if (flag)
                {
                    btnArtikelSuchen_Click(null, null);
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            deleteMarkierte();
        }

        private void btnFreiposition_Click(object sender, EventArgs e)
        {
            // Adds a position with no article link, then rechecks the distribution as a manual
            // change.
            oEingangsrechnung.Positionen.addFreiposition(oEingangsrechnung);
            checkAutomatischVerteilen(bManuelleAnpassung: true);
        }

        private void btnBestellungSuchen_Click(object sender, EventArgs e)
        {
            using LieferantenbestellungNachschlagen lieferantenbestellungNachschlagen = new LieferantenbestellungNachschlagen("", oEingangsrechnung.kLieferant, bZeigeOffene: true);
            if (lieferantenbestellungNachschlagen.ShowDialog() == DialogResult.OK)
            {
                // The picked order key goes through CheckBestellung, the same path used when an
                // order number is typed.
                CheckBestellung(lieferantenbestellungNachschlagen.LieferantenBestellungPrimaryKey);
            }
        }

        private void cbKumulieren_CheckedChanged(object sender, EventArgs e)
        {
            // Cumulation changes how positions are grouped, so the whole view is rebuilt.
            refreshAll();
        }

        private void btnKumulierenHelp_Click(object sender, EventArgs e)
        {
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EingangsrechnungResource.Eingangsrechnung_Button_Komulieren_Hilfe, throwException: false);
        }

        private void btnKostenVerteilen_Click(object sender, EventArgs e)
        {
            // Extra costs can only be spread over existing positions. With none, the user only
            // sees a message.
            if (oEingangsrechnung.Positionen.Count > 0)
            {
                using ZusatzkostenVerteilen zusatzkostenVerteilen = new ZusatzkostenVerteilen(oEingangsrechnung, bGebucht);
                // A count of zero from the distribution dialog leads to a question, with Yes as
                // the default, whether to open the extra-cost management instead. The distribution
                // dialog itself is not shown in that case.
                if (zusatzkostenVerteilen.Count == 0)
                {
                    if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EingangsrechnungResource.Eingangsrechnung_MessageBox_Frage_Keine_Zusatzkosten_Definiert, null, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes, false) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                    {
                        using ZusatzkostenVerwaltung zusatzkostenVerwaltung = new ZusatzkostenVerwaltung();
                        zusatzkostenVerwaltung.ShowDialog();
                    }
                }
                else if (zusatzkostenVerteilen.ShowDialog() == DialogResult.OK)
                {
                    // Existing extra costs are cleared first, so a second distribution replaces
                    // the earlier one and does not add to it.
                    oEingangsrechnung.Positionen.clearZusatzkosten();
                    // The distribution method is looked up in dctVerteilung with the invoice's
                    // stored nVerteilungsArt.
                    oEingangsrechnung.Positionen.verteileZusatzkosten(cylatroEingangsrechnungposList.dctVerteilung[oEingangsrechnung.nVerteilungsArt], zusatzkostenVerteilen.PositionZusatzkosten);
                    refreshAll();
                }
            }
            else
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EingangsrechnungResource.Eingangsrechnung_MessageBox_Keine_Positionen_Fuer_Zusatzkosten_Vorhanden, throwException: false);
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            verschiebePosition(bNachOben: true);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            verschiebePosition(bNachOben: false);
        }

        private void cmbAnsprechpartner_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box items wrap contact objects in ValueObject, and that object is written
            // straight to the invoice.
            oEingangsrechnung.Ansprechpartner = (cylatroAnsprechpartner)((cylatroComboBoxFilterItem)cmbAnsprechpartner.SelectedItem).ValueObject;
        }

        private void txtBestellnummer_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter with a non-empty text looks up a supplier order by the typed order number.
            if (e.KeyChar == '\r' && tbBestellnummer.Text.Length > 0)
            {
                cylatroLieferantenbestellung cylatroLieferantenbestellung = new cylatroLieferantenbestellung(tbBestellnummer.Text);
                // Only an order found in the database is passed on; otherwise a not-found message
                // is shown.
                if (cylatroLieferantenbestellung.ExistsInDB())
                {
                    CheckBestellung(cylatroLieferantenbestellung.kLieferantenBestellung);
                }
                else
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EingangsrechnungResource.Eingangsrechnung_MessageBox_Lieferantenbestellung_Nicht_Gefunden, throwException: false);
                }
            }
        }

        private void btnZeigePositionen_Click(object sender, EventArgs e)
        {
            // The button label works as a toggle. While it shows the "show positions" text, a
            // click highlights the selected order's positions; with any other text, a click resets
            // the highlighting.
            if (btnZeigePositionen.Text == EingangsrechnungResource.Eingangsrechnung_Button_Zeige_Positionen)
            {
                if (lbBestellungen.SelectedItem != null)
                {
                    // The list box items' text is used as the order number to load the order.
                    cylatroLieferantenbestellung cylatroLieferantenbestellung = new cylatroLieferantenbestellung(lbBestellungen.SelectedItem.ToString());
                    markierePositionenZuBestellung(cylatroLieferantenbestellung.kLieferantenBestellung);
                }
                else
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EingangsrechnungResource.Eingangsrechnung_MessageBox_Keine_Bestellung_Ausgewaehlt, throwException: false);
                }
            }
            else
            {
                // Position colours are removed and the base colours in lColors are reapplied to
                // both lists before they are redrawn, and then the label is set back.
                removePosColor();
                lvPositionen.setListViewColors(lColors);
                lvPositionsDetails.setListViewColors(lColors);
                lvPositionen.refreshData();
                lvPositionsDetails.refreshData();
                btnZeigePositionen.Text = EingangsrechnungResource.Eingangsrechnung_Button_Zeige_Positionen;
            }
        }

        private void btnPositionenEntfernen_Click(object sender, EventArgs e)
        {
            // A booked invoice cannot lose positions, and the click is ignored without any
            // message.
            if (bGebucht)
            {
                return;
            }

            if (lbBestellungen.SelectedItem != null)
            {
                // The confirmation text names the selected order, and the default answer is No.
                if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(string.Format(EingangsrechnungResource.Eingangsrechnung_MessageBox_Frage_Position_Entfernen, lbBestellungen.SelectedItem.ToString()), null, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo, false) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                {
                    cylatroLieferantenbestellung cylatroLieferantenbestellung = new cylatroLieferantenbestellung(lbBestellungen.SelectedItem.ToString());
                    // The removed positions are added to lPositionenDelete rather than dropped, so
                    // they remain available for later processing.
                    lPositionenDelete.AddRange(oEingangsrechnung.Positionen.removeBestellung(cylatroLieferantenbestellung.kLieferantenBestellung));
                    btnPositionenEntfernen.Text = EingangsrechnungResource.Eingangsrechnung_Button_Position_Entfernen;
                    // The button is reset and disabled after removal, so the same order is not
                    // removed twice.
                    btnPositionenEntfernen.Enabled = false;
                    refreshAll();
                }
            }
            else
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EingangsrechnungResource.Eingangsrechnung_MessageBox_Positionen_Entfernen_Error_Keine_Bestellung, throwException: false);
            }
        }

        /// <summary>
        /// A double-click does the same highlighting as the show-positions button, but without a
        /// message when nothing is selected.
        /// </summary>
        private void lbBestellungen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lbBestellungen.SelectedItem != null)
            {
                cylatroLieferantenbestellung cylatroLieferantenbestellung = new cylatroLieferantenbestellung(lbBestellungen.SelectedItem.ToString());
                markierePositionenZuBestellung(cylatroLieferantenbestellung.kLieferantenBestellung);
            }
        }

        /// <summary>
        /// Created on first use and reused afterwards, so repeated checking does not create more
        /// tooltip instances.
        /// </summary>
        private ToolTip _toolTipAutomatischVerteilen;

        private void cbAutomatischVerteilen_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAutomatischVerteilen.Checked)
            {
                string text = EingangsrechnungResource.Eingangsrechnung_ToolTip_Text_Automatisches_Verteilen;
                // One tooltip is created the first time the box gets checked and reused after that. It shows for 7800 ms.
                if (_toolTipAutomatischVerteilen == null)
                {
                    _toolTipAutomatischVerteilen = new ToolTip();
                    // This subscription sits in the null branch, so it is added once, and the
                    // tooltip is disposed together with the form.
                    Disposed += (s, a) => _toolTipAutomatischVerteilen.Dispose();
                }
                ToolTip toolTip = _toolTipAutomatischVerteilen;
                toolTip.ToolTipTitle = EingangsrechnungResource.Eingangsrechnung_ToolTip_Automatisches_Verteilen;
                toolTip.ShowAlways = true;
                // The tooltip appears a quarter of the checkbox's width in and half its height
                // down.
                toolTip.Show(text, cbAutomatischVerteilen, cbAutomatischVerteilen.Width / 4, cbAutomatischVerteilen.Height / 2, 7800);
            }

            // This runs for both checking and unchecking, as an automatic change rather than a
            // manual one.
            checkAutomatischVerteilen(bManuelleAnpassung: false);
        }

        private void Eingangsrechnung_Shown(object sender, EventArgs e)
        {
            // This pairs with the removal in Eingangsrechnung_Load. Changes to the checkbox while
            // the form loads do not run the handler, and it is active from the first display on.
            cbAutomatischVerteilen.CheckedChanged += cbAutomatischVerteilen_CheckedChanged;
            // This note about rounding errors in extra costs hides itself automatically and is
            // tied to a fixed hide key, so it can be suppressed.
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EingangsrechnungResource.Eingangsrechnung_MessageBox_Hinweis_Zusatzkosten_Rundungsfehler, null, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.None, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Information, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.OK, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxAutoHideMode.Automatically, new CYLATRO.Data.Contracts.Keys.MessageBoxAutoHideKey("Eingangsrechnung_ZusatzkostenRundungsfehlerHinweis_HideKey"), throwException: false);
        }

        private void Eingangsrechnung_Load(object sender, EventArgs e)
        {
            // Removing a handler that is not attached has no effect, so this is harmless whether
            // or not the handler was attached earlier.
            cbAutomatischVerteilen.CheckedChanged -= cbAutomatischVerteilen_CheckedChanged;
        }

        private void cmbVerteilung_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected enum value is stored as a short in nVerteilungsArt, which
            // btnKostenVerteilen_Click later uses to look up the distribution in dctVerteilung.
            oEingangsrechnung.nVerteilungsArt = (short)(cylatroEingangsrechnungposList.Verteilung)cmbVerteilung.SelectedItem;
            checkAutomatischVerteilen(bManuelleAnpassung: false);
        }

        private void tsmiOpenArtikel_Click(object sender, EventArgs e)
        {
            Beschaffungsverwaltung.Beschaffungsverwaltung.OpenArtikelAusPositionen(lvPositionen);
        }

        private void cylatroDialogFooter1_ClickedCancel(object sender, EventArgs e)
        {
            // Setting the dialog result before Close lets the caller see the form as cancelled.
            base.DialogResult = DialogResult.Cancel;
            Close();
        }

        public void SetReadOnly()
        {
            // Sets _readOnly and disables the booking checkbox.
            _readOnly = true;
            cbBuchen.Enabled = false;
            // In a chained assignment each assignment passes its value outward, so every listed
            // control ends up disabled.
            btnDelete.Enabled = (btnArtikelSuchen.Enabled = (tbArtikel.Enabled = (btnBestellungSuchen.Enabled = (tbBestellnummer.Enabled = (btnFreiposition.Enabled = (cbAutomatischVerteilen.Enabled = (cmbVerteilung.Enabled = (btnLieferantSuchen.Enabled = (tbAdresszusatz.Enabled = (tbStrasse.Enabled = (tbPLZ.Enabled = (tbOrt.Enabled = (tbBundesland.Enabled = (cmbLand.Enabled = (tbTelefon.Enabled = (tbFax.Enabled = (tbMobil.Enabled = (tbMail.Enabled = (tbLieferant.Enabled = (cbFreigabe.Enabled = (cmbAnsprechpartner.Enabled = (dtpZahlungsziel.Enabled = (btnFaktor.Enabled = (btnSkonto.Enabled = false))))))))))))))))))))))));
            // Cancel stays usable and is relabelled "Schließen", so a read-only form can still be
            // closed.
            dfDialogFooter.getButton(privaNix.cylatroFooterType.Cancel).Enabled = true;
            dfDialogFooter.getButton(privaNix.cylatroFooterType.Cancel).Text = "Schließen";
        }
    }
}
