/*
 * Event handlers and helpers for the delivery note form work on shared form state: the open and
 * delivered positions of oLieferschein, the in-memory shipment list oVersandList, the detail store
 * oSpeicherMHD and the list views that show them. Drop-shipping moves open positions into a
 * supplier order dialog, then adjusts their quantities and refreshes both position lists. It
 * closes the form once nothing is left open. Shipment entries are added in memory and removed
 * either in memory or also in the database. InitWarenlagerAuswahl needs
 * oLieferschein.PositionenOffen and WarenLagerAusgang filled before it builds the warehouse
 * choices.
 */
using privaNix;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace melveFen.Forms.Versand.Lieferschein
{
    public partial class LieferscheinGUI : talteNor.cylatroForm.cylatroForm
    {
        private void btnDropShipping_Click(object sender, EventArgs e)
        {
            // Casts the combo box selection to a filter item and its ValueObject to a supplier, so
            // the combo box must hold supplier items.
            cylatroComboBoxFilterItem filterItem = (cylatroComboBoxFilterItem)t7WTe7V6cFe.SelectedItem;

            cylatroLieferant lief = (cylatroLieferant)filterItem.ValueObject;

            // Only open positions that carry a kLieferantenBestellungPos member and that the
            // position itself reports as drop-shippable for this supplier are offered in the
            // dialog.
            cylatroLieferscheinposList P = new cylatroLieferscheinposList();
            foreach (cylatroLieferscheinpos Pos in oLieferschein.PositionenOffen)
            {
                if (Pos.getMember("kLieferantenBestellungPos") != null && Pos.IstDropShippingMoeglich(lief))
                {
                    P.Add(Pos);
                }
            }


            // The dialog gets the supplier, the candidate positions and the order key of the
            // delivery note, and returns the positions actually ordered in BestelltePosten.
            LieferscheinDropShippingBestellung D = new LieferscheinDropShippingBestellung(lief, P, oLieferschein.kBestellung);
            if (D.ShowDialog() == DialogResult.OK)
            {
                foreach (cylatroLieferscheinpos Pos in D.BestelltePosten)
                {
                    // Compares the stored Anzahl member with the fAnzahl property. Example: Anzahl
                    // 2 and fAnzahl 3 takes this branch, clears kLieferantenBestellung and writes
                    // 5 into the fAnzahl member.
                    if (Pos.getDouble("Anzahl", false) <= Pos.fAnzahl)
                    {
                        Pos.set("kLieferantenBestellung", "null");
                        Pos.set("fAnzahl", (Pos.getDouble("Anzahl", false) + Pos.fAnzahl).ToString());
                    }
                    else
                    {
                        // Example: Anzahl 5 and fAnzahl 2 gives Anzahl 3, AnzahlOffen lowered by 2
                        // and AnzahlEx raised by 2, so the ordered amount is moved out of the open
                        // quantity.
                        Pos.set("Anzahl", (Pos.getDouble("Anzahl", false) - Pos.fAnzahl).ToString());
                        Pos.set("AnzahlOffen", (Pos.getDouble("AnzahlOffen", false) - Pos.fAnzahl).ToString());
                        Pos.set("AnzahlEx", (Pos.getDouble("AnzahlEx", false) + Pos.fAnzahl).ToString());
                        // An empty Serie member is filled with a text built from the ordered
                        // quantity. A non-empty value is left as it is.
                        if (Pos.getSafe("Serie").Length == 0)
                        {
                            Pos.set("Serie", "'#" + Pos.fAnzahl.ToString() + "from'");
                        }
                        // For articles whose cLagerKleinerNull flag is "Y" (compared
                        // case-insensitively), the whole remaining open quantity becomes the new
                        // fAnzahl and the final assignment below is skipped.
                        if (Pos.Artikel != null && Pos.Artikel.cLagerKleinerNull.ToUpper() == "Y")
                        {
                            Pos.fAnzahl = Pos.getDouble("AnzahlOffen", false);
                            continue;
                        }

                        // Otherwise fAnzahl becomes Anzahl when AnzahlOffen does not exceed the
                        // stored fAnzahl member, and AnzahlOffen when it does.
                        Pos.fAnzahl = (Pos.getDouble("AnzahlOffen", false) <= Pos.getDouble("fAnzahl", false)) ? Pos.getDouble("Anzahl", false) : Pos.getDouble("AnzahlOffen", false);
                    }
                }

                // Delivery amounts are recalculated before both lists are rebound, so the views
                // show the adjusted quantities.
                oLieferschein.berechneAuslieferungsmenge();
                lvOffeneAuftragsPos.setDataObjectList(oLieferschein.PositionenOffen, false);
                jlvExportedPositions.setDataObjectList(oLieferschein.PositionenGeliefert, false);
                // When no open position remains, the form closes itself with DialogResult.OK after
                // the notice.
                if (oLieferschein.PositionenOffen.lObject.Count == 0)
                {
                    MessageBoxButtons buttonsok = MessageBoxButtons.OK;
                    MessageBoxIcon iconok = MessageBoxIcon.Information;
                    cylatroMessageBox.Show("Es wurden alle Artikel bestellt", buttonsok, iconok, MessageBoxDefaultButton.Button1);

                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }



        private void btnVersandHinzufuegen_Click(object sender, EventArgs e)
        {
            // SelectedIndex -1 means no shipping company is chosen, so nothing is created.
            if (cbxTrackingVersandUnternehmen.SelectedIndex == -1)
            {
                cylatroMessageBox.Show("Bitte erst Versandart auswählen!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // The selected item's ValueObject is the logistics record that supplies the name
                // and kLogistik key of the new shipment.
                cylatroLogistik Logistiker = (cylatroLogistik)(((cylatroComboBoxFilterItem)cbxTrackingVersandUnternehmen.SelectedItem).ValueObject);

                cylatroVersand Versand = new cylatroVersand();
                Versand.addOrSetMember("cName", Logistiker.cName, System.Data.SqlDbType.VarChar);
                Versand.kBenutzer = DB.kAngemeldeterBenutzer;
                // Creation and shipping time get the same DateTime.Now value.
                Versand.dErstellt = Versand.dVersendet = DateTime.Now;
                // Note and tracking number are set only when their text boxes are non-empty.
                // Otherwise those members keep whatever default cylatroVersand gives them.
                if (XdJTSenaV43.Text != "")
                {
                    Versand.cHinweis = XdJTSenaV43.Text;
                }
                if (txtTrackingNummer.Text != "")
                {
                    Versand.cIdentCode = txtTrackingNummer.Text;
                }
                Versand.kLogistik = Logistiker.kLogistik;
                // The shipment is only added to oVersandList here and the list view is rebound. No
                // database write happens in this method.
                oVersandList.Add(Versand);
                U9ITSGXdjXs.setDataObjectList(oVersandList, false);
            }
        }

        private void btnVersandEntfernen_Click(object sender, EventArgs e)
        {
            if (U9ITSGXdjXs.SelectedIndices.Count == 0)
            {
                cylatroMessageBox.Show("Bitte erst Versandart auswählen!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Only the first selected row is used, and its index is assumed to match the
                // position in oVersandList because the view is bound to that list.
                int Index = U9ITSGXdjXs.SelectedIndices[0];
                cylatroVersand V = (cylatroVersand)oVersandList.lObject[Index];
                // Entries not loaded from the database are just dropped from the list. Stored
                // entries need a Yes confirmation and are deleted in the database before removal.
                if (!V.FilledFromDB)
                {
                    oVersandList.Remove(oVersandList.lObject[Index]);
                }
                else
                {
                    MessageBoxButtons yes = MessageBoxButtons.YesNo;
                    MessageBoxIcon question = MessageBoxIcon.Question;
                    if (cylatroMessageBox.Show("Wollen Sie diesen Versand wirklich löschen?", yes, question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        ((cylatroVersand)oVersandList.lObject[Index]).deleteInDB();
                        oVersandList.Remove(oVersandList.lObject[Index]);
                    }
                }

                U9ITSGXdjXs.setDataObjectList(oVersandList, false);
                // While the delivery note checkbox is checked, it stays editable only as long as
                // no shipment entries remain.
                if (chkUseLieferschein.Checked)
                {
                    chkUseLieferschein.Enabled = U9ITSGXdjXs.Items.Count == 0;
                }
            }
        }



        private void lvWarenlagerausgang_SubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
        {
            // The edited row is an outgoing stock record, and P is the first selected open
            // position. The edit is accepted only if both refer to the same kLieferscheinPos.
            cylatroWarenlagerausgang Item = (cylatroWarenlagerausgang)e.Object;
            cylatroLieferscheinpos P = (cylatroLieferscheinpos)lvOffeneAuftragsPos.GetObjectAt(((ListView)lvOffeneAuftragsPos).SelectedIndices[0]);
            if (Item.getInt("kLieferscheinPos", false) == P.getInt("kLieferscheinPos", false))
            {
                double D = 0;
                // The displayed text is parsed locale-aware into D, which starts at 0.
                cylatroLocalizer.TryParseDouble(e.DisplayText, out D);
                P.fAnzahl = D;
                // An entry above AnzahlOffen is not accepted: P.fAnzahl and D fall back to the
                // stored fAnzahl member. Example: AnzahlOffen 4 and input 6 gives the stored
                // value.
                if (D > P.getDouble("AnzahlOffen", false))
                {
                    P.fAnzahl = P.getDouble("fAnzahl", false);
                    D = P.fAnzahl;
                }

                // The detail store receives the outgoing record key, the edited row index, the
                // accepted quantity and the position.
                oSpeicherMHD.UpdateDetail(Item.getInt64("kWarenLagerAusgang", false), e.Index, D, P.fAnzahl, P);
                // After reloading the details for this position, P.fAnzahl is rebuilt as the sum
                // of fAnzahl over all detail rows. The position quantity always follows the detail
                // rows, not the typed value alone.
                LVWarenlagerausgaenge.setDataObjectList(oSpeicherMHD.GetDetails(Item.getInt64("kLieferscheinPos", false), Item.getDouble("Anzahl", false), P.getInt("kArtikel", false), 0, false, false), false);
                D = 0;
                foreach (cylatroWarenlagerausgang WA in LVWarenlagerausgaenge.DataObjectList)
                {
                    D += WA.fAnzahl;
                }

                P.fAnzahl = D;
                lvOffeneAuftragsPos.setDataObjectList(oLieferschein.PositionenOffen, false);
                return;
            }

            // On a mismatch the edited row's fAnzahl is reset to 0 and only that row is redrawn.
            cylatroMessageBox.Show("Es wurde versucht eine Menge zu ändern, welche nicht der ausgewählten Position entspricht", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            e.Object.set("fAnzahl", "0");
            LVWarenlagerausgaenge.setDataObject(e.Object, e.Index);
        }

        private void lvPositionen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Details are loaded only when exactly one position is selected. Any other selection
            // clears both detail lists.
            if (lvPositionen.SelectedIndices.Count == 1)
            {
                var item = lvPositionen.getLVI(lvPositionen.SelectedIndices[0]);
                cylatroLieferscheinpos P = new cylatroLieferscheinpos();
                // A fresh position object is filled from the row's Tag object, so reading from P
                // does not touch the object shown in the list.
                P.fillFromCylatroObject((cylatroObject)item.Tag);

                // A Serie value of "NULL" lists all stock records of the position's article in
                // LVSNList. A list view not touched by the chosen branch keeps its previous
                // content.
                if (P.get("Serie", true) == "NULL")
                {
                    bririLiaList LAL = new bririLiaList();
                    LAL.fillListFromDB(string.Format("SELECT * FROM dbo.tLagerartikel WHERE kArtikel = (SELECT kArtikel FROM tLieferscheinPos WHERE kLieferscheinPos = {0});", P.kLieferscheinPos),
                        true);
                    LVSNList.setDataObjectList(LAL, false);
                }
                else if ((P.getInt("kWarenlager", false) > 0) && (P.getInt("nFulfillment", false) > 0))
                {
                    bririLiaList LAL = new bririLiaList();
                    LAL.fillListFromDB(string.Format("SELECT * FROM dbo.tLagerartikel WHERE kArtikel = (SELECT kArtikel FROM tLieferscheinPos WHERE kLieferscheinPos = {0}) AND kWarenlager = 2964;", P.kLieferscheinPos),
                        true);
                    LVSNList.setDataObjectList(LAL, false);
                }
                else if (P.getInt("kWarenlager", false) > 0 && P.getInt("nFulfillment", false) > 0)
                {
                    cylatroWarenlagerausgangList WAL = new cylatroWarenlagerausgangList();
                    WAL.fillListFromDB(string.Format("SELECT * FROM dbo.tWarenlagerAusgang WHERE kLieferscheinPos = (SELECT kArtikel FROM tLieferscheinPos WHERE kLieferscheinPos = {0}) AND kWarenlager = 2964;", P.kLieferscheinPos),
                        true);
                    LVWarenlagerausgaenge.setDataObjectList(WAL, false);

                    LVWarenlagerausgaenge.NotEditableRows.Clear();
                    for (int i = 0; i < LVWarenlagerausgaenge.VirtualListSize; i++)
                    {
                        LVWarenlagerausgaenge.NotEditableRows.Add(i);
                    }
                }
                else if (P.getInt("istSeriennummer", false) == 1 || P.getInt("istMHD", false) == 1)
                {
                    cylatroWarenlagerausgangList WAL = new cylatroWarenlagerausgangList();
                    WAL.fillListFromDB(string.Format("SELECT * FROM dbo.tWarenlagerAusgang WHERE kLieferscheinPos = {0}", P.kLieferscheinPos),
                        true);
                    LVWarenlagerausgaenge.setDataObjectList(WAL, false);

                    LVWarenlagerausgaenge.NotEditableRows.Clear();
                    for (int i = 0; i < LVWarenlagerausgaenge.VirtualListSize; i++)
                    {
                        LVWarenlagerausgaenge.NotEditableRows.Add(i);
                    }
                }

                // The label shows the article name of the selected position.
                SJVTeCKaAVw.Text = string.Format("Liefarantenvorauswahl für {0}", P.get("cArtikelName", true));
            }
            else
            {
                LVSNList.setDataObjectList(new cylatroObjectList<cylatroObject>(), false);
                LVWarenlagerausgaenge.setDataObjectList(new cylatroObjectList<cylatroObject>(), false);
                SJVTeCKaAVw.Text = "Liefarantenvorauswahl = kein Artikel ausgewaehlt";
            }
        }

        private void btnFehlerAnzeigen_Click(object sender, EventArgs e)
        {
            // Shows the text currently held in strFehlermeldung.
            cylatroMessageBox.Show(strFehlermeldung, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Fills the warehouse combo box with three automatic entries: one over all warehouses, one
        /// over warehouses with nFulfillment 0 and one over the others. Each automatic entry is
        /// followed by one entry per warehouse, and the first entry is preselected.
        /// </summary>
        private void InitWarenlagerAuswahl()
        {
            D7rTeRuTKZq.Items.Clear();

            int itCount = 0;
            int itCountStorageMax = 0;
            int itCountStorageMaxId = 0;
            int itCountStorageCompleteId = 0;
            int itCountStorageMaxStock = 0;
            int itCountStorageMaxIdStock = 0;
            int itCountStorageCompleteIdStock = 0;
            int itCountStorageMaxFulfillment = 0;
            int itCountStorageMaxIdFulfillment = 0;
            int itCountStorageCompleteIdFulfillment = 0;

            int maxItCount = 0;

            // maxItCount counts open positions whose Serie is not "NULL". It is added to the best
            // fulfillable count when testing for a complete shipment.
            foreach (cylatroLieferscheinpos itLieferscheinpos in oLieferschein.PositionenOffen)
            {
                if (itLieferscheinpos.get("Serie", true) != "NULL")
                    maxItCount += 1;
            }

            // Each pass keeps the warehouse with the highest getErfuellbarePositionen count. It
            // stops at the first warehouse where that best count plus maxItCount equals the number
            // of open positions. Example: 5 open positions and maxItCount 2; A fulfils 2, giving 4
            // and no stop; B fulfils 3, giving 5, so B becomes the complete id.
            foreach (cylatroWarenlager itStorage in WarenLagerAusgang)
            {
                itCount = itStorage.getErfuellbarePositionen(oLieferschein.PositionenOffen);
                if (itCount > itCountStorageMax)
                {
                    itCountStorageMax = itCount;
                    itCountStorageMaxId = itStorage.kWarenLager;
                }

                // If maxItCount alone already equals the open count, the first warehouse of the
                // pass is recorded as complete even when it fulfils nothing.
                if ((itCountStorageMax + maxItCount) == oLieferschein.PositionenOffen.getCount())
                {
                    itCountStorageCompleteId = itStorage.kWarenLager;

                    break;
                }
            }

            itCount = 0;
            // Same search restricted to warehouses with nFulfillment 0. The counters are separate
            // from the first pass.
            foreach (cylatroWarenlager itStorage in WarenLagerAusgang)
            {
                if (itStorage.nFulfillment == 0)
                {
                    itCount = itStorage.getErfuellbarePositionen(oLieferschein.PositionenOffen);
                    if (itCount > itCountStorageMaxStock)
                    {
                        itCountStorageMaxStock = itCount;
                        itCountStorageMaxIdStock = itStorage.kWarenLager;
                    }

                    if ((itCountStorageMaxStock + maxItCount) == oLieferschein.PositionenOffen.getCount())
                    {
                        itCountStorageCompleteIdStock = itStorage.kWarenLager;

                        break;
                    }
                }
            }

            itCount = 0;
            // Same search restricted to warehouses with a non-zero nFulfillment.
            foreach (cylatroWarenlager itStorage in WarenLagerAusgang)
            {
                if (itStorage.nFulfillment != 0)
                {
                    itCount = itStorage.getErfuellbarePositionen(oLieferschein.PositionenOffen);
                    if (itCount > itCountStorageMaxFulfillment)
                    {
                        itCountStorageMaxFulfillment = itCount;
                        itCountStorageMaxIdFulfillment = itStorage.kWarenLager;
                    }

                    if ((itCountStorageMaxFulfillment + maxItCount) == oLieferschein.PositionenOffen.getCount())
                    {
                        itCountStorageCompleteIdFulfillment = itStorage.kWarenLager;

                        break;
                    }
                }
            }

            cylatroComboBoxFilterItem bxi;

            string text = "Automatischer Warenausgang";
            // A complete id above 0 yields a "Komplettversand" entry pointing at that warehouse.
            // Otherwise the entry points at the best warehouse, which stays 0 when no warehouse
            // fulfils any position.
            if (itCountStorageCompleteId > 0)
                bxi = new cylatroComboBoxFilterItem(text + " Komplettversand", itCountStorageCompleteId.ToString());

            else
                bxi = new cylatroComboBoxFilterItem(text, itCountStorageMaxId.ToString());

            D7rTeRuTKZq.Items.Add(bxi);

            text = "Automatischer Warenausgang Batch";
            if (itCountStorageCompleteIdStock > 0)
                bxi = new cylatroComboBoxFilterItem(text + " Komplettversand", itCountStorageCompleteIdStock.ToString());
            else
                bxi = new cylatroComboBoxFilterItem(text, itCountStorageMaxIdStock.ToString());

            D7rTeRuTKZq.Items.Add(bxi);

            text = "Automatischer Warenausgang0Bestand";
            if (itCountStorageCompleteIdFulfillment > 0)
                bxi = new cylatroComboBoxFilterItem(text + " Komplettversand", itCountStorageCompleteIdFulfillment.ToString());
            else
                bxi = new cylatroComboBoxFilterItem(text, itCountStorageMaxIdFulfillment.ToString());
            D7rTeRuTKZq.Items.Add(bxi);

            // Every warehouse also gets its own entry. The "Komplettversand moeglich" suffix is
            // added only when it fulfils all open positions by itself, without adding maxItCount.
            foreach (cylatroWarenlager storage in WarenLagerAusgang)
            {
                text = storage.cName;
                if (storage.getErfuellbarePositionen(oLieferschein.PositionenOffen) == oLieferschein.PositionenOffen.getCount())
                    text += " Komplettversand moeglich";

                bxi = new cylatroComboBoxFilterItem(text, storage.kWarenLager.ToString());

                D7rTeRuTKZq.Items.Add(bxi);
            }

            // The first automatic entry is selected whenever the box has items. With the three
            // automatic entries that is always true.
            if (D7rTeRuTKZq.Items.Count > 0)
                D7rTeRuTKZq.SelectedIndex = 0;
        }
    }
}
