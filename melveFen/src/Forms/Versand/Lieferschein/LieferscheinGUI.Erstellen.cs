/*
 * Finishes the delivery-note dialog. btWeiter_Click checks the open positions and asks the user to
 * confirm where needed. It then saves one or more delivery notes, or reuses the fulfillment note,
 * optionally splits the order, and handles the invoice through printInvoice. After that it prints
 * notes and packing lists, records shipments and exports or prints shipping labels, and finally
 * closes the form with DialogResult.OK. All steps share oLieferschein, oVersandList, bFulfillment
 * and the dialog's checkboxes. The other handlers reassign each open position's warehouse when the
 * warehouse filter changes, pass selected articles to a shopping list, store a registry flag, and
 * enable or disable dependent options so that btWeiter_Click later sees consistent settings.
 */
using System;
using melveFen.Forms.Beschaffung;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroForm;
using melveFen.Classes;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Elemente;
using melveFen.Classes.solsaTecEx;
using melveFen.ControllerClasses;
using melveFen.Forms.Einkauf;
using melveFen.Forms.Fulfillment;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ausgabe;
using prireTec.classes.Models.Ausgabe.Einstellungen;
using lormeDor;
using lormeDor.Exceptions;
using mellaRel;
using lanvaFen;
using lanvaFen.Linq;

namespace melveFen.Forms.Versand.Lieferschein
{
    public partial class LieferscheinGUI : cylatroForm
    {
        /// <summary>
        /// Each negative answer before the save returns with nothing written. Once the checks pass,
        /// ieSTSvb6k3R is disabled. From then on only a failed single-note save re-enables it, and
        /// every other path ends by closing the form.
        /// </summary>
        private void btWeiter_Click(object sender, EventArgs e)
        {
            string isVersandartNachnahmeFalschString = "";
            // The prompt appears only when the shipping method is cash on delivery, the order is
            // not delivered completely, and the dialog is not in fulfillment mode. Any answer
            // other than Yes cancels the click.
            if (oLieferschein.IstVersandartNachnahme && !oLieferschein.bestellungWirdKomplettAusgeliefert(ref isVersandartNachnahmeFalschString, true) && !bFulfillment)
            {
                if (cylatroMessageBox.Show(Sprache.LieferscheinIsVersandartNachnahme, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    return;
                }
            }

            //Wenn bereits ausgelieferte gewählt sind, deren Menge aber 0 beträgt und das Lieferschein nicht
            //vollständig ausgeliefert wird, kann es sein, dass der Anwender dies nicht will
            Dictionary<string, cylatroLieferscheinposList> dicPositionenProKat = new Dictionary<string, cylatroLieferscheinposList>();
            // Open positions are grouped by their cVaterID value, and positions with a null or
            // empty cVaterID take no part in this check. Example: three positions with cVaterID
            // "A" and two with "" give one group of three.
            foreach (cylatroLieferscheinpos pos in oLieferschein.PositionenOffen)
            {
                if (string.IsNullOrEmpty(pos.get("cVaterID"))) continue;
                if (!dicPositionenProKat.ContainsKey(pos.get("cVaterID")))
                {
                    dicPositionenProKat.Add(pos.get("cVaterID"), new cylatroLieferscheinposList());
                }
                dicPositionenProKat[pos.get("cVaterID")].Add(pos);
            }
            // Within a group, the position with kKonfigitem 0 counts as the parent. The inner loop
            // stops at the first position whose quantity is below its open quantity. vater is
            // therefore set only if the parent is reached before or at that position; otherwise no
            // question is asked for the group.
            foreach (KeyValuePair<string, cylatroLieferscheinposList> kvpKat in dicPositionenProKat)
            {
                cylatroLieferscheinpos vater = null;
                bool hatNormalePosDieAusgeliefertWerdenMuss = false;
                foreach (cylatroLieferscheinpos posKat in kvpKat.Value)
                {
                    //ist vater?
                    if (posKat.getInt("kKonfigitem") == 0)
                    {
                        vater = posKat;
                    }
                    // Example: fAnzahl 2 against AnzahlOffen 5 marks the group and ends the loop,
                    // while fAnzahl 5 against 5 does not.
                    if (posKat.fAnzahl < posKat.getDouble("AnzahlOffen"))
                    {
                        hatNormalePosDieAusgeliefertWerdenMuss = true;
                        break;
                    }
                }
                if (hatNormalePosDieAusgeliefertWerdenMuss && vater != null)
                {
                     string nachfrage
                        = string.Format("Te xave, Calar {0} aber iiu {1} wa xave qophn. Feg vene Emaad yal ee Sat xave xylebn.?",
                        vater.get("cName"),
                        vater.get("cArtNr"));
                    // No cancels the whole click, and Yes moves on to the next group, so one
                    // refusal in any group stops the save.
                    if (cylatroMessageBox.Show(nachfrage, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        return;
                    }
                }
            }

            // The total ordered quantity over all open positions. Example: quantities 0, 0 and 0
            // sum to 0, so outside fulfillment only the information message appears and the dialog
            // stays open.
            double sum = oLieferschein.PositionenOffen
                .Sum(pos => pos.fAnzahl);
            
            if (sum == 0  && !bFulfillment)
            {
                cylatroMessageBox.Show(Translation.CYLATRO_NothingToShip, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else
            {
                //Wenn keine Loigistik gewählt wurde, ist es fatal
                if (chkUseLieferschein.Checked && U9ITSGXdjXs.Items.Count < 1)
                {
                    // Shown when chkUseLieferschein is checked but U9ITSGXdjXs has no items. No
                    // re-enables ieSTSvb6k3R and returns. Yes looks up the standard logistics id,
                    // selects the cbxTrackingVersandUnternehmen item whose Value equals that id as
                    // a string, and runs the add handler as if clicked. If no item matches,
                    // nothing is added and the save still continues.
                    if (cylatroMessageBox.Show(Sprache.wahlWieversandBestaetigungNoLogistik, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    {
                        ieSTSvb6k3R.Enabled = true;
                        return;
                    }
                    else
                    {
                        //Standardlogistik wählen
                        var allLog = new cylatroLogistik();
                        int stdLogId = allLog.GetStandardLogistiker();
                        foreach (cylatroComboBoxFilterItem kvlog in cbxTrackingVersandUnternehmen.Items)
                        {
                            if (kvlog.Value == stdLogId.ToString())
                            {
                                cbxTrackingVersandUnternehmen.SelectedItem = kvlog;
                                btnVersandHinzufuegen_Click(null, null);
                                break;	
                            }
                        }
                    }
                }
                // Disabling here blocks further clicks while the notes are saved and printed.
                ieSTSvb6k3R.Enabled = false;
                
                // Wenn Auslieferung erlaubt ist...
                var list = new cylatroLieferscheinList();

                // Text equal to the control's initialValue counts as empty, so the placeholder is
                // never stored as a note.
                var txtNote = this.txtInlayText.Text == this.txtInlayText.initialValue ? "" : this.txtInlayText.Text;

                bool isFulfillment = bFulfillment;
                
                // ... bei einem normalen Lieferschein ...
                if (!isFulfillment)
                {
                    // ... wird das Lieferscheinobjekt zu Array hinzugefügt ...
                    if (!oLieferschein.isMehrAlsEinLagerAktiv() ||
                        (oLieferschein.isMehrAlsEinLagerAktiv() && !this.chkMehrereWarenlagerInNeuemLieferschein.Checked))
                    {

                        // Reached when at most one warehouse is active, or several are but
                        // chkMehrereWarenlagerInNeuemLieferschein is unchecked. The note joins
                        // list before saving, and a failed save re-enables ieSTSvb6k3R and returns
                        // with the dialog still open.
                        list.Add(oLieferschein);

                        // ... und gespeichert ...
                        if (!oLieferschein.saveNewLieferscheinInDB(txtNote, this.WarenLagerAusgang))
                        {
                            ieSTSvb6k3R.Enabled = true;
                            return;
                        }
                    }
                    else
                    {
                        //ein lieferschein pro lager speichern
                        list = oLieferschein.saveNewLieferscheineForMultilagerInDB(txtNote, this.WarenLagerAusgang);
                    }
                }
                else // ... ansonsten ...
                {
                    // ... das leere Array der Lieferscheine wird mit dem bestehenden Lieferschein des
                    //     Fulfillments ergänzt ...
                    
                    // Den Hinweis in die Datenbank schreiben
                    if (!string.IsNullOrEmpty(this.txtInlayText.Text) && this.txtInlayText.Text != this.txtInlayText.initialValue)
                    {
                        // In fulfillment mode the existing note is reused. Its hint is written
                        // only when the text is non-empty and differs from the placeholder.
                        this.oLieferschein.cHinweis = this.txtInlayText.Text;
                        this.oLieferschein.updateInDB();
                    }
                    
                    this.oLieferschein.PositionenAlt = null;
                    list.Add(this.oLieferschein);
                }

                // The split runs only when F14TewK0T4p is checked and either no invoice exists or
                // the invoice was neither printed nor emailed, meaning both dates still hold
                // DateTime.MinValue. A positive result means the existing note changed, so its
                // number is read again and saved.
                if (this.F14TewK0T4p.Checked && (!this.oLieferschein.RechnungVorhanden || 
                    (this.oLieferschein.Auftrag.Rechnung.dDruckdatum == DateTime.MinValue && this.oLieferschein.Auftrag.Rechnung.dEmailversandt == DateTime.MinValue)))
                {
                    var result = cylatroOrderSplit.splitOrder(this.oLieferschein.Auftrag.kBestellung, true);

                    if (result > 0)
                    {
                        // gelieferte Lieferscheinnummer lesen, da der bestehende geändert wurde
                        oLieferschein.cLieferscheinNr = cylatroLieferschein.getLieferscheinNummer(oLieferschein.kBestellung, true);
                        oLieferschein.updateInDB();
                    }
                }
                
                #region //Rechnung Nachdrucken/Erstellen

                // With gSwTea6LN1r checked and a saved note (kLieferschein > 0), an invoice is
                // created when the order has no invoice id (<= 0), and the new id is stored on the
                // order. Otherwise pRechnung is pointed at the existing id. When unchecked, the
                // order's current invoice is passed on, and printInvoice ignores it unless its
                // kRechnung is positive.
                if (gSwTea6LN1r.Checked)
                {
                    string rechnungFehler = "";
                    // Wenn bestehender Lieferschein gesplittet wurde, ist Rechnung mit dieser Bestellung verknüpft und wird auch passend wieder gefunden
                    if (oLieferschein.kLieferschein > 0)
                    {
                        cylatroRechnungEx pRechnung = new cylatroRechnungEx();
                        if (oLieferschein.Auftrag.tRechnung_kRechnung <= 0)
                        {
                            int kRechnungNeu;
                            if (!pRechnung.ErstelleRechnung(oLieferschein.kBestellung, out kRechnungNeu, ""))
                            {
                                rechnungFehler += string.Format("\n Emaad {0} cc oo xaveJozmE wafabn.", oLieferschein.cLieferscheinNr);
                            }
                            else
                            {
                                oLieferschein.Auftrag.tRechnung_kRechnung = kRechnungNeu;
                            }
                        }
                        else
                        {
                            pRechnung.kRechnung = oLieferschein.Auftrag.tRechnung_kRechnung;
                        }

                        printInvoice(pRechnung);
                    }
                    // Creation failures are collected first and shown once, behind a common
                    // prefix.
                    if (rechnungFehler.Length > 0)
                    {
                        rechnungFehler = Sprache.InvoiceCreationError + rechnungFehler;
                        cylatroMessageBox.Show(rechnungFehler, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    printInvoice(oLieferschein.Auftrag.Rechnung);
                }
                #endregion

                // The address-export prefix comes from eoPTSuq7wv5's selected Value and is 0 when
                // nothing is selected. Only the export further down uses it.
                var prefix = (eoPTSuq7wv5.SelectedItem == null) ? 0 : Convert.ToInt32((((cylatroComboBoxFilterItem)eoPTSuq7wv5.SelectedItem).Value));
                var lieferscheinController = new melveFen.ControllerClasses.Lieferschein(oLieferschein);
                var lieferscheineOhneFulfillment = new List<cylatroLieferschein>();
                // Notes with nFulfillment > 0 open fulfillment orders. All others are printed if
                // cmKTeOyJsMT is checked and are collected for the packing list. When
                // chkUseLieferschein is checked, shipments are set for every note in list.
                foreach (cylatroLieferschein lieferschein in list)
                {
                    if (lieferschein.nFulfillment > 0)
                    {
                        //open new fulfillment gui
                        Fulfillmentverwaltung.createAndShowFulfillmentOrders(lieferschein, udmLs.Checked);
                    }
                    else
                    {
                        //Lieferschein drucken
                        if (cmKTeOyJsMT.Checked)
                        {
                            var lieferscheinElement = new LieferscheinAusgabeElement(lieferschein);
                            AusgabeController.Instance.Execute(
                                lieferscheinElement, 
                                new cylatroAusgabeEinstellungen(lieferscheinElement, AusgabeModus.Drucken, GetSelectedFormular3())
                            );
                        }
                        lieferscheineOhneFulfillment.Add(lieferschein);
                    }
                    if (chkUseLieferschein.Checked)
                    {
                        var versandFehler = lieferscheinController.setzeVersand(lieferschein, oVersandList, wUkTepQRaNI.Checked, false);
                        if (versandFehler.Count > 0)
                        {
                            // Only the first shipment error is shown, and the loop goes on with
                            // the remaining notes.
                            cylatroErrorHandler.Show(versandFehler[0].Error);
                        }
                    }
                }

                //packliste drucken
                if (smmTeUxB2ir.Checked && lieferscheineOhneFulfillment.Count > 0)
                {
                    // One note gives a PacklisteAusgabeElement whose single order id is wrapped
                    // into a one-element list. Several notes give a warehouse packing list built
                    // from all their order ids.
                    IAusgabeElement packlisteElement;
                    if (lieferscheineOhneFulfillment.Count == 1)
                    {
                        packlisteElement = new PacklisteAusgabeElement((IList<int>) lieferscheineOhneFulfillment.First().kBestellung.Yield().ToList());
                    }
                    else
                    {
                        packlisteElement = LagerpacklisteAusgabeElement.CreateFromLieferschein(lieferscheineOhneFulfillment.Select(i => i.kBestellung));
                    }
                    var packlisteAusgabeEinstellungen = new cylatroAusgabeEinstellungen(packlisteElement, AusgabeModus.Drucken, null);
                    // With more than one form available, the extended output path is opened.
                    // Otherwise the packing list is printed directly.
                    if (packlisteAusgabeEinstellungen.Formulare.Count() > 1)
                        AusgabeController.Instance.Erweitert(packlisteElement, null);
                    else AusgabeController.Instance.Execute(packlisteElement, packlisteAusgabeEinstellungen);
                }

                // The flag stays true only if every note in list has nFulfillment other than 0,
                // and an empty list also leaves it true. Example: two notes with nFulfillment 1
                // and 0 set it false, so export and labels run.
                var fulfillmentOrdersNotPrinted = true;
                foreach (cylatroLieferschein l in list)
                {
                    //wenn mind. 1 dabei ist, wo packlisten nicht gedruckt wurden, false
                    if (l.nFulfillment == 0)
                    {
                        fulfillmentOrdersNotPrinted = false;
                        break;
                    }
                }

                //versandetiketten exportieren                
                if (!fulfillmentOrdersNotPrinted)
                {
                    if (this.PsNTeJxt8Qh.Checked)
                    {
                        try
                        {
                            // The export steps run in this order: set up with the prefix and
                            // Y4mTeH7HuvT, collect shipping data for all notes in list with the
                            // timeout from f6ZTeTTBgGl, then save.
                            int FileCreationTimeout = 1;
                            int.TryParse(this.f6ZTeTTBgGl.Value.ToString(), out FileCreationTimeout); 
                            lieferscheinController.initVersandadressenExport(prefix, this.Y4mTeH7HuvT.Checked);
                            lieferscheinController.getVersanddaten(list, -1, FileCreationTimeout);
                            lieferscheinController.saveVersanddaten();
                        }
                        catch (IOException ioEx)
                        {
                            // An IOException is reported as a solvable error with a hint. Any
                            // other exception gets a general message. In both cases the click
                            // continues to the label output.
                            cylatroErrorHandler.Show(new cylatroSolvableException(Sprache.LeseExportdateiFehler, Sprache.AdressexportMitVersandmodul, ioEx));
                        }
                        catch (Exception ex)
                        {
                            cylatroErrorHandler.Show(Sprache.ErzeugeDeineAdressexportdatei, "", ex);
                        }
                    }

                    if (this.L9aTeYGTOBn.Checked)
                    {
                        IAusgabeElement veElement;
                        // Labels are built from the recorded shipments when chkUseLieferschein is
                        // checked and oVersandList has entries. Otherwise they are built from the
                        // order ids of all notes in list.
                        if (chkUseLieferschein.Checked && oVersandList.Any())
                        {
                            veElement = VersandetikettAusgabeElement.CreateFromVersand(this.oVersandList);
                        }
                        else
                        {
                            veElement = VersandetikettAusgabeElement.CreateFromLieferschein(list.Select(i => i.kBestellung));
                        }

                        var versandetikettAusgabeEinstellungen = new cylatroAusgabeEinstellungen(veElement, AusgabeModus.Drucken, this.GetSelectedFormular2());
                        // The control counts from 1 and the offset from 0. Example: a value of 3
                        // gives nOffset 2, and a value of 1 gives 0.
                        versandetikettAusgabeEinstellungen.Drucken.nOffset = (int)this.KoGTet75kP4.Value - 1;
                        AusgabeController.Instance.Execute(veElement, versandetikettAusgabeEinstellungen);
                    }
                }
                // Pending window messages are handled before the form closes.
                Application.DoEvents();

                // OK tells the caller that the notes were created.
                DialogResult = DialogResult.OK;
                Close();
            }

        }

        /// <summary>
        /// Does nothing for an invoice without a positive kRechnung. Printing and email are
        /// independent, so both can run, each with the form from GetSelectedFormular1.
        /// </summary>
        private void printInvoice(cylatroRechnung invoice)
        {
            if (invoice.kRechnung > 0)
            {
                RechnungAusgabeElement rechnungElement = new RechnungAusgabeElement(invoice);
                if (this.PEGTerrQFE0.Checked)
                {
                    AusgabeController.Instance.Execute(
                        rechnungElement,
                        new cylatroAusgabeEinstellungen(rechnungElement, AusgabeModus.Drucken, this.GetSelectedFormular1())
                    );
                }
                if (this.VxpTe8y9Htf.Checked)
                {
                    AusgabeController.Instance.Execute(
                        rechnungElement, 
                        new cylatroAusgabeEinstellungen(rechnungElement, AusgabeModus.Email, this.GetSelectedFormular1())
                    );
                }
            }
        }

        /// <summary>
        /// Resets the selection and the per-note serial-number and stock-out dictionaries, then
        /// reads the warehouse id from D7rTeRuTKZq. kWarenLager stays 0 when the value does not
        /// parse.
        /// </summary>
        private void btWarenlagerFilter_Click(object sender, EventArgs e)
        {
            lvOffeneAuftragsPos.UnselectAll();
            LieferscheinSeriennummern = new Dictionary<int, bririLiaList>();
            LieferscheinWarenLagerAusgaenge = new Dictionary<int, cylatroWarenlagerausgangList>();
            int kWarenLager = 0;
            int.TryParse(((cylatroComboBoxFilterItem)D7rTeRuTKZq.SelectedItem).Value, out kWarenLager);
            bool imWarenlagerVorhanden = false;
            foreach (cylatroLieferscheinpos pos in oLieferschein.PositionenOffen)
            {
                // For each position, the chosen warehouse is used if any of the position's storage
                // entries lies in it. Otherwise the first entry passing
                // IstLagerOhneLagerplatzverwaltung1 supplies the warehouse. Failing both, the
                // marker string "KeinWarenlager" is stored.
                imWarenlagerVorhanden = pos.WarenlagerplatzartikelList.Any(artikel => artikel.kWarenLager == kWarenLager);
                cylatroWarenlagerplatzartikel lagerplatzArtikel = pos.WarenlagerplatzartikelList.FirstOrDefault(IstLagerOhneLagerplatzverwaltung1);
                if (imWarenlagerVorhanden)
                {
                    pos.set("Warenlager", kWarenLager);
                }
                else if (lagerplatzArtikel != null)
                {
                    pos.set("Warenlager", lagerplatzArtikel.kWarenLager);
                }
                else
                {
                    pos.set("Warenlager", "KeinWarenlager");
                }
                // Positions whose Warenlager reads as 0 or less get a quantity of 0, so they are
                // not delivered from this filter.
                if (pos.getInt("Warenlager") <= 0)
                {
                    pos.fAnzahl = 0;
                }
                // Best-before details and the serial-number basket are cleared for every position,
                // so nothing chosen under the previous warehouse remains.
                oSpeicherMHD.DeleteDetails(pos.getInt("Position"));
                oLieferscheinSeriennummern.ClearWarenkorb(pos);
            }
            udmLs.Enabled = oLieferschein.isFullfillmentLieferschein(WarenLagerAusgang);
            chkMehrereWarenlagerInNeuemLieferschein.Enabled = oLieferschein.MehrereWarenLagerAusgewaehlt;
            // A disabled checkbox is also unchecked, which makes btWeiter_Click take the
            // single-note path.
            if (!chkMehrereWarenlagerInNeuemLieferschein.Enabled)
            {
                chkMehrereWarenlagerInNeuemLieferschein.Checked = false;
            }
            // Quantities are recalculated before the list view is refilled, so the rows show the
            // new amounts.
            oLieferschein.berechneAuslieferungsmenge();
            lvOffeneAuftragsPos.setDataObjectList<cylatroLieferscheinpos>(oLieferschein.PositionenOffen, false);
        }

        /// <summary>
        /// Each selected position's Artikel value is followed by ";". Example: two positions "a"
        /// and "b" give "a;b;", which is pushed with quantity 1 before the dialog opens.
        /// </summary>
        private void cmsPositionen_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "Einkaufsliste")
            {
                ArtikelEinkaufslisteAddMultiArtikel einkaufsliste = new ArtikelEinkaufslisteAddMultiArtikel();
                string artikel = "";
                foreach (cylatroLieferscheinpos pos in lvOffeneAuftragsPos.SelectedCYLATROObjects)
                {
                    artikel = artikel + pos.get("Artikel") + ";";
                }
                einkaufsliste.PushArtikel(artikel, 1);
                einkaufsliste.ShowDialog();
            }
        }

        /// <summary>
        /// Stores Y4mTeH7HuvT's state as "1" or "0" under KeineZusatzzeilenWarnung, creating the
        /// Lieferschein subkey first if it is missing. Any exception is caught and ignored.
        /// </summary>
        private void chbNoWarning_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!cylatroRegistry.SubKeyExists("Lieferschein"))
                {
                    cylatroRegistry.CreateSubKey("Lieferschein");
                }
                cylatroRegistry.Set("KeineZusatzzeilenWarnung", Y4mTeH7HuvT.Checked ? "1" : "0");
            }
            catch
            {
            }
        }

        /// <summary>
        /// F14TewK0T4p is enabled only when the list has rows and the order is not delivered
        /// completely. The same completeness check runs here with false as its second argument.
        /// </summary>
        private void aktualisiereSplitOption()
        {
            string meldung = null;
            F14TewK0T4p.Enabled = lvOffeneAuftragsPos.VirtualListSize > 0 && !oLieferschein.bestellungWirdKomplettAusgeliefert(ref meldung, false);
        }

        /// <summary>
        /// The prefix is parsed with int.Parse here and defaults to 0 when nothing is selected.
        /// Y4mTeH7HuvT is enabled only when the matching template's nZusatzzeile is 0. Disabling
        /// also unchecks it, so the later address export receives false.
        /// </summary>
        private void comboBoxCarrierService_SelectedIndexChanged(object sender, EventArgs e)
        {
            int prefix = eoPTSuq7wv5.SelectedItem == null ? 0 : int.Parse(((cylatroComboBoxFilterItem)eoPTSuq7wv5.SelectedItem).Value);
            cylatroAdressexportvorlage vorlage = new cylatroAdressexportvorlage(prefix);
            Y4mTeH7HuvT.Enabled = vorlage.nZusatzzeile == 0;
            if (!Y4mTeH7HuvT.Enabled)
            {
                Y4mTeH7HuvT.Checked = false;
            }
        }

        private void logFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Return runs the same add-shipment handler as the button, with null
            // arguments.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                btnVersandHinzufuegen_Click(null, null);
            }
        }
    }
}
