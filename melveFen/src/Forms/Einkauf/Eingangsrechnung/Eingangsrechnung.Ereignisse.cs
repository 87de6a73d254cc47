/*
 * Handles the user events of the incoming-invoice form. Buttons, Enter key presses, list clicks
 * and option changes edit oEingangsrechnung, its positions and its extra costs, and most handlers
 * then call VerteileZusatzkosten or AktualisierePositionen so the lists show the new state.
 * Suppliers, articles and orders are picked through modal browser or lookup dialogs. Choosing a
 * supplier leads on to choosing an order, and order keys reach BestellungHinzufuegen or
 * BestellungMarkieren. The automatic-distribution option handler is attached in Shown and detached
 * in FormClosed, which also disposes the tooltip that handler creates.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroForm;
using lanvaFen.Linq;

namespace melveFen.Forms.Einkauf.Eingangsrechnung
{
    public partial class Eingangsrechnung : cylatroForm
    {
        /// <summary>
        /// Asks for a new factor and stores it on the invoice. Each position's fEKNetto is then
        /// recomputed from a stored field value divided by the factor. Extra costs that pass
        /// Y2PH1VhnyDt are converted from their own old factor to the new one.
        /// </summary>
        private void btnFremdFaktor_Click(object sender, System.EventArgs e)
        {
            decimal num = 0.0m;
            talteNor.cylatroInputbox cylatroInputbox = new talteNor.cylatroInputbox(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2071340), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2071410));
            if (cylatroInputbox.ShowDialog() == DialogResult.OK)
            {
                // Text that cannot be parsed, and values of zero or less, fall through to the
                // message below, as do values of int.MaxValue or more. The lower bound keeps the
                // divisions that follow from dividing by zero. Cancelling the input box does
                // nothing at all.
                if (decimal.TryParse(cylatroInputbox.Input, out num) && num > 0.0m && num < int.MaxValue)
                {
                    oEingangsrechnung.fFremdFaktor = (double)num;
                    foreach (prireTec.classes.solsaTec.cylatroEingangsrechnungpos cylatroEingangsrechnungPosition in oEingangsrechnung.Positionen)
                    {
                        // The price comes from the field value read by GetDoubleOrDefault, not
                        // from the current fEKNetto, so repeated changes do not compound. With a
                        // field value of 12, factor 1.5 gives 8, and a later factor of 3 gives 4,
                        // not 8/3.
                        cylatroEingangsrechnungPosition.fEKNetto = cylatroEingangsrechnungPosition.GetDoubleOrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2071312)) / oEingangsrechnung.fFremdFaktor;
                        cylatroEingangsrechnungPosition.refresh(false);
                        // Only extra costs accepted by the Y2PH1VhnyDt predicate are rescaled; the
                        // others keep their value and factor.
                        foreach (prireTec.classes.solsaTec.cylatroEingangsrechnungposzusatzkosten item in cylatroEingangsrechnungPosition.PosZusatzkosten.Where(new System.Func<prireTec.classes.solsaTec.cylatroEingangsrechnungposzusatzkosten, bool>(Y2PH1VhnyDt)))
                        {
                            // Undoes the item's old factor and applies the new one. For example,
                            // dWert 20 with old factor 2 and new factor 4 gives 20 * 2 / 4 = 10.
                            // This must run before the next line, which overwrites the old factor;
                            // in the other order dWert would stay unchanged.
                            item.dWert = item.dWert * item.fFremdFaktor / oEingangsrechnung.fFremdFaktor;
                            item.fFremdFaktor = oEingangsrechnung.fFremdFaktor;
                        }
                    }
                    // Shows the new factor in the form's factor box, formatted by the loaded
                    // format string.
                    tbFaktor.Text = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(481342), oEingangsrechnung.fFremdFaktor);
                    // Refreshes the display with the recalculated prices; VerteileZusatzkosten is called
                    // with true wherever positions or prices change and with false for option
                    // changes.
                    VerteileZusatzkosten(true);
                }
                else
                {
                    privaNix.cylatroMessageBox.Show(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2071462));
                }
            }
        }

        /// <summary>
        /// Saving is left entirely to OuiHf79gkQS.
        /// </summary>
        private void btnSpeichern_Click(object sender, System.EventArgs e)
        {
            OuiHf79gkQS();
        }

        private void btnLieferantAuswaehlen_Click(object sender, System.EventArgs e)
        {
            // Opens the browser in supplier mode and reads its selection only when the dialog
            // returns OK.
            melveFen.Forms.Browser.BrowserGen browserGen = new melveFen.Forms.Browser.BrowserGen(new melveFen.Forms.Browser.BrowserGenParams(melveFen.Forms.Browser.BrowserGen.jallaZaBrowserReturnMode.Lieferanten, false, true, melveFen.Forms.Browser.BrowserGen.jallaZaLagerAktiv.Alle, deactivateHistCompletion: false, showAllArticles: false, extendedFilters: ""));
            browserGen.ShowDialog();
            if (browserGen.DialogResult == DialogResult.OK)
            {
                prireTec.classes.solsaTec.cylatroLieferantList selectedLieferanten = browserGen.SelectedLieferanten;
                // Exactly one supplier must be chosen; choosing none or several only shows the
                // message below.
                if (selectedLieferanten.Count == 1)
                {
                    // Positions matching the predicate stored in Eingangsrechnung.cdg.qyy, which
                    // is created on first use and reused afterwards. The sequence is lazy and is
                    // evaluated by Any and ElementAt.
                    IEnumerable<prireTec.classes.solsaTec.cylatroEingangsrechnungpos> source = lPositionen.Where(Eingangsrechnung.cdg.qyy ?? (Eingangsrechnung.cdg.qyy = new System.Func<prireTec.classes.solsaTec.cylatroEingangsrechnungpos, bool>(Eingangsrechnung.cdg.qyq.qzg)));
                    if (source.Any())
                    {
                        // Only the first matching position is checked. Its order is loaded by key,
                        // and the switch happens only if that order's supplier equals the chosen
                        // one; otherwise a message refuses it.
                        if (new prireTec.classes.solsaTec.cylatroLieferantenbestellung(source.ElementAt(0).kLieferantenbestellung).kLieferant == selectedLieferanten[0].kLieferant)
                        {
                            WechsleLieferant(selectedLieferanten[0].kLieferant);
                        }
                        else
                        {
                            privaNix.cylatroMessageBox.Show(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2071546));
                        }
                    }
                    else
                    {
                        // With no matching positions, the supplier is switched without any check.
                        WechsleLieferant(selectedLieferanten[0].kLieferant);
                    }
                    // Unless bGebucht is set, choosing a supplier goes straight on to picking
                    // one of its orders.
                    if (!bGebucht)
                    {
                        // Runs whether or not the supplier was switched above. The order lookup
                        // then opens for whatever kLieferant the invoice now holds.
                        btnBestellungHinzufuegen_Click(null, null);
                    }
                }
                else
                {
                    privaNix.cylatroMessageBox.Show(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2071690));
                }
            }
        }

        /// <summary>
        /// Opens the browser in article mode and adds every selected article as positions. Extra
        /// costs are then redistributed.
        /// </summary>
        private void btnArtikelHinzufuegen_Click(object sender, System.EventArgs e)
        {
            melveFen.Forms.Browser.BrowserGen browserGen = new melveFen.Forms.Browser.BrowserGen(new melveFen.Forms.Browser.BrowserGenParams(melveFen.Forms.Browser.BrowserGen.jallaZaBrowserReturnMode.Artikel, true, true, melveFen.Forms.Browser.BrowserGen.jallaZaLagerAktiv.Alle, deactivateHistCompletion: false, showAllArticles: true, extendedFilters: ""));
            browserGen.ShowDialog();
            if (browserGen.DialogResult == DialogResult.OK)
            {
                oEingangsrechnung.Positionen.addArtikel(browserGen.SelectedArtikel, oEingangsrechnung);
                VerteileZusatzkosten(true);
            }
        }

        /// <summary>
        /// Enter in the article search box first tries the text as an article, then as a supplier
        /// article. If neither yields an article to add, the article browser opens instead.
        /// </summary>
        private void txtArtikelSuche_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Stays true unless an article is added, and so decides whether the browser fallback
            // below opens.
            bool flag = true;
            // KeyChar 13 is Enter; other keys are ignored.
            if (e.KeyChar == 13)
            {
                // Empty text, or text still equal to the box's initialValue, skips the lookup and
                // goes straight to the browser.
                if (DT1HxsjapcG.Text.Length > 0 && DT1HxsjapcG.Text != DT1HxsjapcG.initialValue)
                {
                    prireTec.classes.solsaTec.jallaZa jallaZa = new prireTec.classes.solsaTec.jallaZa(DT1HxsjapcG.Text);
                    // kArtikel 0 means the text matched no article, so it is tried as a supplier
                    // article instead.
                    if (jallaZa.kArtikel == 0)
                    {
                        prireTec.classes.solsaTec.cylatroLiefartikel cylatroLiefartikel = new prireTec.classes.solsaTec.cylatroLiefartikel(DT1HxsjapcG.Text);
                        if (cylatroLiefartikel.kLiefArtikel > 0)
                        {
                            // When the invoice already has a supplier, the supplier article only
                            // counts if it belongs to that supplier. Otherwise jallaZa keeps
                            // kArtikel 0 and the browser opens.
                            if (oEingangsrechnung.Lieferant.kLieferant > 0)
                            {
                                if (cylatroLiefartikel.tLieferant_kLieferant == oEingangsrechnung.Lieferant.kLieferant)
                                {
                                    jallaZa = new prireTec.classes.solsaTec.jallaZa(cylatroLiefartikel.tArtikel_kArtikel);
                                }
                            }
                            else
                            {
                                // With no supplier set yet, the supplier article's supplier
                                // becomes the invoice's supplier.
                                jallaZa = new prireTec.classes.solsaTec.jallaZa(cylatroLiefartikel.tArtikel_kArtikel);
                                WechsleLieferant(cylatroLiefartikel.tLieferant_kLieferant);
                            }
                        }
                    }
                    else if (jallaZa.IstVariationsKombiVater)
                    {
                        // For a variation parent the user must pick a child. FirstOrEmpty takes
                        // the first chosen entry, and a cancelled dialog leaves an empty jallaZa,
                        // so nothing is added.
                        melveFen.Forms.Browser.VarkombiKinderNachschlagen varkombiKinderNachschlagen = new melveFen.Forms.Browser.VarkombiKinderNachschlagen(jallaZa.kArtikel);
                        if (varkombiKinderNachschlagen.ShowDialog() == DialogResult.OK)
                        {
                            jallaZa = varkombiKinderNachschlagen.Auswahl.FirstOrEmpty();
                        }
                        else
                        {
                            jallaZa = new prireTec.classes.solsaTec.jallaZa();
                        }
                    }
                    // One check covers a direct match, a supplier-article match and a chosen
                    // child.
                    if (jallaZa.kArtikel > 0)
                    {
                        oEingangsrechnung.Positionen.addArtikel(jallaZa, oEingangsrechnung);
                        VerteileZusatzkosten(true);
                        flag = false;
                    }
                }
                if (flag)
                {
                    btnArtikelHinzufuegen_Click(null, null);
                }
            }
        }

        private void btnPositionLoeschen_Click(object sender, System.EventArgs e)
        {
            // Deleting positions is left entirely to nypHfFSFSfO.
            nypHfFSFSfO();
        }

        private void btnFreiposition_Click(object sender, System.EventArgs e)
        {
            // Adds a free position to the invoice and redistributes the extra costs.
            oEingangsrechnung.Positionen.addFreiposition(oEingangsrechnung);
            VerteileZusatzkosten(true);
        }

        private void btnBestellungHinzufuegen_Click(object sender, System.EventArgs e)
        {
            // Lists the orders for the invoice's current kLieferant with showAll set. The dialog
            // is disposed when the block ends, and the chosen key goes to BestellungHinzufuegen
            // only on OK.
            using (melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.LieferantenbestellungNachschlagen lieferantenbestellungNachschlagen = new melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.LieferantenbestellungNachschlagen("", oEingangsrechnung.kLieferant, showAll: true))
            if (lieferantenbestellungNachschlagen.ShowDialog() == DialogResult.OK)
            {
                BestellungHinzufuegen(lieferantenbestellungNachschlagen.LieferantenBestellungPrimaryKey);
            }
        }

        private void btnAktualisieren_Click(object sender, System.EventArgs e)
        {
            // Reloads the position lists through AktualisierePositionen.
            AktualisierePositionen();
        }

        private void btnHinweis_Click(object sender, System.EventArgs e)
        {
            // Shows a fixed hint message and changes nothing.
            privaNix.cylatroMessageBox.Show(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2071782));
        }

        private void btnZusatzkostenVerteilen_Click(object sender, System.EventArgs e)
        {
            // Distribution needs at least one position; with none, only the message below appears.
            if (oEingangsrechnung.Positionen.Count > 0)
            {
                using (ZusatzkostenVerteilen zusatzkostenVerteilen = new ZusatzkostenVerteilen(oEingangsrechnung))
                if (zusatzkostenVerteilen.Count == 0)
                {
                    if (privaNix.cylatroMessageBox.Show(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2072386), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        using (ZusatzkostenVerwaltung zusatzkostenVerwaltung = new ZusatzkostenVerwaltung())
                        zusatzkostenVerwaltung.ShowDialog();
                    }
                }
                else if (zusatzkostenVerteilen.ShowDialog() == DialogResult.OK)
                {
                    // Position extra costs are cleared before the dialog's PositionZusatzkosten
                    // are distributed.
                    oEingangsrechnung.Positionen.clearZusatzkosten();
                    // The distribution is looked up in dctVerteilung under the invoice's
                    // nVerteilungsArt, which the distribution combo box sets.
                    oEingangsrechnung.Positionen.verteileZusatzkosten(prireTec.classes.solsaTec.cylatroEingangsrechnungposList.dctVerteilung[oEingangsrechnung.nVerteilungsArt], zusatzkostenVerteilen.PositionZusatzkosten);
                    AktualisierePositionen();
                }
            }
            else
            {
                privaNix.cylatroMessageBox.Show(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2072530));
            }
        }

        private void btnPositionsZusatzkosten_Click(object sender, System.EventArgs e)
        {
            // Shares xTmHfcYqsWZ with the invoice-level button; isPos true selects position-level
            // extra costs.
            xTmHfcYqsWZ(isPos: true);
        }

        private void btnRechnungsZusatzkosten_Click(object sender, System.EventArgs e)
        {
            // isPos false selects invoice-level extra costs.
            xTmHfcYqsWZ(isPos: false);
        }

        private void cboAnsprechpartner_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The combo box items must be cylatroComboBoxFilterItem objects that wrap a
            // cylatroAnsprechpartner, or the casts throw.
            oEingangsrechnung.Ansprechpartner = (prireTec.classes.solsaTec.cylatroAnsprechpartner)((talteNor.cylatroListViewEx.cylatroComboBoxFilterItem)cmbAnsprechpartner.SelectedItem).ValueObject;
        }

        private void txtBestellnummer_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter with non-empty text loads the order by the typed number. It is added only if
            // it exists in the database; otherwise a message is shown.
            if (e.KeyChar == 13 && tbBestellnummer.Text.Length > 0)
            {
                prireTec.classes.solsaTec.cylatroLieferantenbestellung cylatroLieferantenbestellung = new prireTec.classes.solsaTec.cylatroLieferantenbestellung(tbBestellnummer.Text);
                if (((prireTec.cylatroObject)cylatroLieferantenbestellung).ExistsInDB())
                {
                    BestellungHinzufuegen(cylatroLieferantenbestellung.kLieferantenBestellung);
                }
                else
                {
                    privaNix.cylatroMessageBox.Show(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2072700));
                }
            }
        }

        private void btnBestellungAnzeigen_Click(object sender, System.EventArgs e)
        {
            // The button toggles on its own text. While it shows this string, the selected order's
            // positions are marked. Otherwise the marking is removed, the colours in lColors are
            // reapplied, both lists are refreshed and the text is set back to this string.
            if (btnZeigePositionen.Text == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2072822))
            {
                if (lbBestellungen.SelectedItem != null)
                {
                    // The list item's text is used as the order number from which the order is
                    // loaded.
                    prireTec.classes.solsaTec.cylatroLieferantenbestellung cylatroLieferantenbestellung = new prireTec.classes.solsaTec.cylatroLieferantenbestellung(lbBestellungen.SelectedItem.ToString());
                    BestellungMarkieren(cylatroLieferantenbestellung.kLieferantenBestellung);
                }
                else
                {
                    privaNix.cylatroMessageBox.Show(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2072858));
                }
            }
            else
            {
                BestellungMarkierungEntfernen();
                lvPositionen.setListViewColors(lColors);
                lvPositionsDetails.setListViewColors(lColors);
                lvPositionen.refreshData();
                lvPositionsDetails.refreshData();
                btnZeigePositionen.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2072822);
            }
        }

        private void btnBestellungEntfernen_Click(object sender, System.EventArgs e)
        {
            // Orders can only be removed while bGebucht is not set; otherwise the click does
            // nothing.
            if (!bGebucht)
            {
                // An order must be selected, and the confirmation names it before anything is
                // removed.
                if (lbBestellungen.SelectedItem != null)
                {
                    if (privaNix.cylatroMessageBox.Show(string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2073020), lbBestellungen.SelectedItem.ToString()), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        prireTec.classes.solsaTec.cylatroLieferantenbestellung cylatroLieferantenbestellung = new prireTec.classes.solsaTec.cylatroLieferantenbestellung(lbBestellungen.SelectedItem.ToString());
                        // Removed positions are kept in lPositionenDelete rather than dropped.
                        lPositionenDelete.AddRange(oEingangsrechnung.Positionen.removeBestellung(cylatroLieferantenbestellung.kLieferantenBestellung));
                        // After a removal the control btnPositionenEntfernen is reset and disabled before the
                        // view reloads.
                        btnPositionenEntfernen.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(136836);
                        btnPositionenEntfernen.Enabled = false;
                        // Reloads the lists so the positions of the removed order disappear.
                        AktualisierePositionen();
                    }
                }
                else
                {
                    privaNix.cylatroMessageBox.Show(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2073162));
                }
            }
        }

        private void lstBestellungen_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Marks the double-clicked order, the same as the show button does in its first state,
            // but without the text check. Nothing happens when no item is selected.
            if (lbBestellungen.SelectedItem != null)
            {
                prireTec.classes.solsaTec.cylatroLieferantenbestellung cylatroLieferantenbestellung = new prireTec.classes.solsaTec.cylatroLieferantenbestellung(lbBestellungen.SelectedItem.ToString());
                BestellungMarkieren(cylatroLieferantenbestellung.kLieferantenBestellung);
            }
        }

        /// <summary>
        /// At most one tooltip is kept at a time. It is replaced on each check of the option and
        /// disposed when the form closes.
        /// </summary>
        private ToolTip optionToolTip;

        private void chkOption_CheckedChanged(object sender, System.EventArgs e)
        {
            // The tooltip appears only when the option is checked. Unchecking only redistributes.
            if (cbAutomatischVerteilen.Checked)
            {
                string text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2073324);
                if (optionToolTip != null)
                {
                    // The previous tooltip is disposed before a new one replaces it, so repeated
                    // checking does not leave several alive.
                    optionToolTip.Dispose();
                }
                optionToolTip = new ToolTip
                {
                    ToolTipTitle = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2073756),
                    ShowAlways = true
                };
                // Shown a quarter of the checkbox width and half its height into the checkbox, for
                // 7800 milliseconds.
                optionToolTip.Show(text, cbAutomatischVerteilen, cbAutomatischVerteilen.Width / 4, cbAutomatischVerteilen.Height / 2, 7800);
            }
            // Runs for both checked and unchecked states.
            VerteileZusatzkosten(false);
        }

        private void Eingangsrechnung_Shown(object sender, System.EventArgs e)
        {
            // Attaching the handler only once the form is shown keeps changes to the checkbox
            // before then from running it.
            cbAutomatischVerteilen.CheckedChanged += chkOption_CheckedChanged;
            // Shows a user message box with two loaded strings and an empty third argument.
            privaNix.cylatroMessageBox.ShowUserMessageBox(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2073828), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(35972), "");
        }

        private void Eingangsrechnung_FormClosed(object sender, System.EventArgs e)
        {
            // Detaches the handler attached in Shown, then disposes any remaining tooltip and
            // clears the reference.
            cbAutomatischVerteilen.CheckedChanged -= chkOption_CheckedChanged;
            if (optionToolTip != null)
            {
                optionToolTip.Dispose();
                optionToolTip = null;
            }
        }

        private void cboVerteilung_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The selected item is an enum value of cylatroEingangsrechnungposList.Verteilung, stored
            // on the invoice as a short.
            oEingangsrechnung.nVerteilungsArt = (short)(prireTec.classes.solsaTec.cylatroEingangsrechnungposList.Verteilung)cmbVerteilung.SelectedItem;
            // Redistributes at once with the newly chosen distribution type.
            VerteileZusatzkosten(false);
        }

        private void btnArtikelOeffnen_Click(object sender, System.EventArgs e)
        {
            // Opening articles is left to EinkaufVerwaltung, which works on the position list
            // view.
            EinkaufVerwaltung.openArtikelAusPositionen(lvPositionen);
        }

        private void btnAbbrechen_Click(object sender, System.EventArgs e)
        {
            // Closes with Cancel; nothing is saved here.
            base.DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
