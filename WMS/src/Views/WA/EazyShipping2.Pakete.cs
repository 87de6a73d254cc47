/*
 * Packs a picked order at the packing station. verpackenStart books the picked stock in the
 * database, then MakePaketeUndDruck turns the shared Pakete collection into shipments on a
 * delivery note, may create an invoice, prints documents, exports shipping data, asks for tracking
 * IDs and closes the shipment. The listview helpers fill Pakete from the selected shipping method
 * and the weight field. A parcel whose oVersandart is null is a placeholder that the next
 * confirmed parcel takes over. The packing methods reach controls only through Dispatcher.Invoke,
 * and setVerpackstatus reports progress from 40 to 95.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using melveFen.Classes;
using melveFen.Classes.solsaTecEx;
using melveFen.Classes.Versand.Versandkonfiguration;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using prireTec.Exceptions;
using cyteVo;
using lormeDor;
using lormeDor.Extensions;
using lanvaFen.Linq;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Controller;
using WMS.Core.Hilfsklassen;
using MessageBox = System.Windows.MessageBox;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Views.WA
{
    /// <summary>
    /// Interaction logic for eazyShipping2.xaml
    /// </summary>
    public partial class EazyShipping2 : ModalUserControl
    {
        /// <summary>
        /// Turns the parcels in Pakete into shipments for the order and runs printing, export,
        /// tracking entry and shipment close in that fixed order. Each later step uses the delivery
        /// note created here. Every exception is caught and shown, so callers continue after it
        /// returns. When bDirektVerpacken is true, the current combo box selection is not added as
        /// a final parcel first.
        /// </summary>
        private void MakePaketeUndDruck(int kBestellung, bool bDirektVerpacken = false)
        {
            // Filled by RechnungCreator.TryCreate. A positive value is written as the order's
            // invoice key at the end if the order still has none.
            var iLogfileEntry = 0;
            // Step descriptions collected here are attached to any exception as debug information,
            // so the error dialog shows how far packing got.
            var lDebugListe = new List<string>();
            try
            {
                if (!bDirektVerpacken)
	                Dispatcher.Invoke(() => { erweitereListviewMitNeuemPaket((cylatroVersandart) (cbVersandart.SelectedItem as ComboBoxItem).ValueObject); });
                setVerpackstatus(50, "");

                lDebugListe.Add("Lieferscheinposition wird nun über oVersand_Controller.bucheBestaendeAufLieferschein erstellt");
                var oVersand_Controller = new Versand_Controller();
                setVerpackstatus(60, "Lieferscheine werden erstellt...");
                // The delivery note for the order is created under the logged-in user. All
                // shipments, printing, export and closing below refer to it.
                var oLieferschein = oVersand_Controller.GetLieferschein(kBestellung, GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer);

                // For a stock transfer (kUmlagerung greater than 0), the goods are booked out of
                // the source against the new delivery note.
                if (oGlobalBestellungsPackListe.kUmlagerung > 0)
                {
                    var oUmlagerung = new cylatroUmlagerung(oGlobalBestellungsPackListe.kUmlagerung);
                    oUmlagerung.UmlagerungAusQuelleAusbuchen(oLieferschein.kLieferschein);
                }
           

                // Stays an empty shipping method unless all parcels share exactly one method. It
                // is passed to setzeVersandAbschluss in either case.
                var newVersandart = new cylatroVersandart();

                setVerpackstatus(75, "Pakete werden erstellt...");
                // With no parcels, only a history entry is written. No shipment, invoice, print,
                // export or close happens, and no exception is raised.
                if (!Pakete.Any())
                {
					Dispatcher.Invoke(() =>
                    PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000112),
                        oGlobalBestellungsPackListe.oBestellung.cBestellNr), DateTime.Now, ART_PICKLISTE_VERPACKEN_FEHLERHAFT));
                }
                else
                {
                    // Used as the divisor for the per-parcel packing time. It is greater than zero
                    // here because the list is not empty.
                    nDruckPaketeCount = Pakete.Count();

                    // The loop works on a copy, so later changes to Pakete do not affect which
                    // parcels get a shipment.
                    var oPakete = new ObservableCollection<PaketeInfo>(Pakete);

                    var oVersandList = new cylatroVersandList();
                    lDebugListe.Add($"Es werden nun {oPakete.Count()} Pakete erstellt");

                    var bHasAnyVersandWithZeroWeight = false;
                    foreach (var p in oPakete)
                    {
                        double dGewicht;
                        // A weight that cannot be parsed, such as an empty string, leaves dGewicht
                        // at 0 and counts as a zero weight.
                        double.TryParse(p.cGewicht, out dGewicht);

                        if (dGewicht == 0.0)
                            bHasAnyVersandWithZeroWeight = true;

                        // The total time since oTimerGlobal is split evenly across parcels. For
                        // example, 90 seconds with 3 parcels gives 30 seconds each.
                        var versandzeit = DateTime.Now.Subtract(oTimerGlobal);
                        var verpackzeit = (int) (versandzeit.TotalSeconds/nDruckPaketeCount);

                        p.oVersand = Versand_Controller.erstelleVersand(oLieferschein, p.oVersandart, dGewicht, verpackzeit);
                        oVersandList.Add(p.oVersand);
                    }
                    // If any parcel had weight 0, the weights for the whole delivery note are
                    // recalculated from the master data after the shipments exist.
                    if(bHasAnyVersandWithZeroWeight)
                        cylatroVersandList.UpdateGewichtFromStammdaten(oLieferschein.kLieferschein);

                    var verwendeteVersandarten = oPakete.Select(p => p.oVersandart).Distinct();
                    oLieferschein.Versand = oVersandList;

                    var oBestellung = new cylatroAuftrag(kBestellung);
                    // Only when all parcels use the same method does the order take that method.
                    // With mixed methods the order keeps its previous method, and newVersandart
                    // stays empty.
                    if (verwendeteVersandarten.Count() == 1)
                    {
                        newVersandart = verwendeteVersandarten.ElementAt(0);
                        oBestellung.tVersandArt_kVersandArt = newVersandart.kVersandArt;
                    }
                    // The order is saved in both cases.
                    oBestellung.updateInDB();

                    setVerpackstatus(80, "Dokumentendruck wird aufgerufen...");

                    // The transfer flag lets the configuration skip invoice handling below through
                    // IstUmlagerung.
                    var oVersandkonfiguration = new Versandkonfiguration(oLieferschein,
                        GlobalWMS.Instance.cylatroWarenlager.kWarenLager, oGlobalBestellungsPackListe.kUmlagerung > 0);

                    // An invoice is considered only for a real order that has no invoice yet and
                    // is not a transfer.
                    if ((oBestellung.kBestellung > 0) && (oBestellung.tRechnung_kRechnung == 0) && (!oVersandkonfiguration.IstUmlagerung))
					{
                        // The invoice is created when the configuration prints invoices, or when
                        // the warehouse does not forbid invoices that would not be printed.
                        if (oVersandkonfiguration.IsRechnungZuDrucken() || 
                            !GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istEazyShippingKeinenRechnungOhneDruck)
                        {
                            // The order value is the sum of unit price times quantity. A total of
                            // 0 (for example 2 × 0.00) skips the invoice only if the zero-euro
                            // option is set.
                            var dSum = oBestellung.Positionen.Sum(oBestellPos => oBestellPos.fVKPreis*oBestellPos.nAnzahl);
                            if (dSum > 0 || !GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istEazyShippingKeineRechnungBeiNullEuro)
                            {
                                var oRechnungCreator = new RechnungCreator();
                                oRechnungCreator.TryCreate(oBestellung.kBestellung, out iLogfileEntry);
                            }
                        }
                    }

                    lDebugListe.Add("Dokumentendruck wird aufgerufen");
                    try
                    {
                        // The setting value "Drucker aus Vorlage" is passed as an empty string
                        // instead of a printer name. The same applies to the label printer.
                        oVersandkonfiguration.DruckeDokumente(
                            GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard == "Drucker aus Vorlage"
                                ? ""
                                : GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard,
                            false,
                            GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerVersandetikett == "Drucker aus Vorlage"
                                ? ""
                                : GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerVersandetikett);
                    }
                    catch (VorlageNichtGefundenException)
                    {
                        // A missing template is reported and logged, but export, tracking and
                        // closing still run.
                        Dispatcher.Invoke(() =>
                        {
                            ShowMessage(GlobalWMS.Instance.getFehlertext(202000208), MessageType.Error);
                            PushHistory(GlobalWMS.Instance.getFehlertext(202000208), WARNUNG_BEI_DRUCKER);
                        });
                    }

                    setVerpackstatus(85, "Versanddatenexport wird aufgerufen...");
                    lDebugListe.Add("Versanddatenexport wird aufgerufen");
                    var oExport = new VersanddatenExportWMS();
                    // The delivery note is exported and then added to the shipping store before
                    // tracking IDs are requested.
                    oExport.Export(oLieferschein);

                    GlobalWMS.Instance.AddToVersandSpeicher(oLieferschein);

                    setVerpackstatus(90, "Tracking-ID wird abgefragt...");
                    // Runs on the UI thread because it opens modal tracking-ID dialogs and clears
                    // the bound Pakete collection.
                    Dispatcher.Invoke(delegate
                    {
                        var i = 0;

                        foreach (var p in Pakete)
                        {
                            // The time is recomputed for each parcel, so time spent in earlier
                            // dialogs counts toward later parcels.
                            var versandzeit = DateTime.Now.Subtract(oTimerGlobal);

                            lDebugListe.Add("Paket wird verpackt. Speichern oder Tracking-ID Eingabe");

                            i++;
                            // Parcels without a shipping method, or with tracking entry disabled
                            // and no interface beyond the standard one, are marked shipped and saved without
                            // asking.
                            if ((p.oVersandart == null) || ((p.oVersandart.nTrackingIDEingabePflicht == cylatroVersandart.TrackingIDEingabePflichtTypes.Nein) &&
                                      p.oVersandart.nVersandSchnittstelle <= cylatroVersandart.VersandSchnittstelle.STANDARD))
                            {
                                p.oVersand.dVersendet = DateTime.Now;
                                p.oVersand.nVerpackZeitSek = (int)(versandzeit.TotalSeconds / nDruckPaketeCount);
                                p.oVersand.Save();
                                continue;
                            }

                            // Prompts only for methods that require a formatted tracking ID and
                            // only while the shipment has no ident code. A parcel that matches
                            // neither this branch nor the one above is not saved in this loop.
                            if (p.oVersandart.nTrackingIDEingabePflicht == cylatroVersandart.TrackingIDEingabePflichtTypes.JaMitFormat && string.IsNullOrEmpty( p.oVersand.cIdentCode)) 
                            {
                                string sNachricht;
                                string _tmpResult = "";
                                var bAbgebrochen = false;
                                // Repeats until the entry passes the method's check or the user
                                // aborts.
                                do
                                {
                                    // Uses the message that includes the weight when a weight was
                                    // entered.
                                    sNachricht = string.IsNullOrWhiteSpace(p.cGewicht)
                                        ? string.Format(GlobalWMS.Instance.getFehlertext(202000066), p.cVersandart)
                                        : string.Format(GlobalWMS.Instance.getFehlertext(202000067), p.cVersandart, p.cGewicht);
                                    var oCylatroMessageControl = new cylatroMessageControl();

                                    lDebugListe.Add("Bitte Tracking-ID eingeben");

                                    // The title shows the parcel's position, for example "(2/3)"
                                    // for the second of three parcels.
                                    oCylatroMessageControl.InitControl(
                                        cylatroMessageControl.ControlMode.Eingabe_Text,
                                        GlobalWMS.Instance.getFehlertext(203000114) + " (" + i + "/" + Pakete.Count +
                                        ")", GlobalWMS.Instance.getFehlertext(203000115),
                                        null, null, GlobalWMS.Instance.getFehlertext(203000114), sNachricht, "", false, true, p.oVersand.Lieferadresse
                                        );

                                    // On Abort the parcel is left unsaved and the loop moves on to
                                    // the next parcel.
                                    if (new MessageControlModal(fr).ShowDialog(oCylatroMessageControl, false) ==
                                        ModalDialogResult.Abort)
                                    {
                                        bAbgebrochen = true;
                                        break;
                                    }


                                    _tmpResult = "";
                                    // CheckAndEditTrackingId validates the input and returns the
                                    // value to store in _tmpResult. A rejected input shows an
                                    // error and the prompt opens again.
                                    if (p.oVersandart.CheckAndEditTrackingId(oCylatroMessageControl.Eingabe, out _tmpResult))
                                        break;
                                    ShowMessage(GlobalWMS.Instance.getFehlertext(203000554), MessageType.Error, true); 
                                } while (true);

                                if (bAbgebrochen)
                                    continue;

                                p.oVersand.dVersendet = DateTime.Now;
                                p.oVersand.nVerpackZeitSek = (int)(versandzeit.TotalSeconds / nDruckPaketeCount);
                                p.oVersand.cIdentCode = _tmpResult;
                                p.oVersand.Save();
                            }
                        }

                        showMessageAndHistory(
                            string.Format(GlobalWMS.Instance.getFehlertext(203000056), oBestellung.cBestellNr), "", true,
                            MessageType.Success);

                        // Pakete is emptied here. verpackenStart clears it again and adds a new
                        // placeholder afterwards.
                        Pakete.Clear();
                    });



                    var versandSetzenWMS = new VersandSetzenWMS();
                    lDebugListe.Add("Setze Versandabschluss wird aufgerufen");
                    // The delivery note is reloaded by its key for closing, instead of passing the
                    // instance built above.
                    versandSetzenWMS.setzeVersandAbschluss(new cylatroLieferschein(oLieferschein.kLieferschein), newVersandart);
                    
                    setVerpackstatus(95, "Versandvorgang wird abgeschloßen...");

                    // Registered receivers are notified that the order and its delivery note have
                    // finished packing.
                    cyteVo.cyteVo.NotifyReceiver(oBestellung, DISP_OBJ_BESTELLUNG, DISP_OP_PACK_ABSCHLUSS);
                    cyteVo.cyteVo.NotifyReceiver(oLieferschein, DISP_OBJ_LIEFERSCHEIN, DISP_OP_PACK_ABSCHLUSS);


                    // An invoice key from TryCreate is assigned only if the freshly loaded order
                    // still has no invoice. This covers the case where creation did not link it.
                    if (iLogfileEntry > 0)
                    {
                        var oBestellung2 = new cylatroBestellung(oBestellung.kBestellung);
                        if (oBestellung2.tRechnung_kRechnung == 0)
                        {
                            oBestellung2.tRechnung_kRechnung = iLogfileEntry;
                            oBestellung2.updateInDB();
                            zenreNo.Log($"Für Bestellung {oBestellung.kBestellung} wurde die Rechnung extra zugewiesen.",
                        zenreNoBase.Typ.WMS, zenreNoBase.Vorgang.Rechnung, 0);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The order key and the debug list are added to the exception, which is shown on
                // the UI thread. The status display is not reset here.
                Dispatcher.Invoke(delegate {
                    ex.AddDebugInformation("kBestellung", kBestellung);
                    ex.AddDebugInformation("Debugliste", lDebugListe);
		        cylatroErrorHandler.Show(GlobalWMS.Instance.getFehlertext(203000213), GlobalWMS.Instance.getFehlertext(203000214), ex);
                });
            }
        }

		/// <summary>
		/// Books the picks in the database and, if that succeeds, runs MakePaketeUndDruck, releases
		/// the shipping lock and resets the packing screen for the next order.
		/// </summary>
		private void verpackenStart(int kPickliste, int kBestellung, VerpackModus eVerpackModus = VerpackModus.Standard)
		{
			var lDebugListe = new List<string>();

			try
			{
				setVerpackstatus(40, "Artikel werden gebucht...");

				lDebugListe.Add("Start verpacken_Click");

				// A result other than 0 is a database error code and stops packing before any
				// shipment is created.
				var dbError = PickeUndVerpackeInDB(kBestellung, kPickliste, eVerpackModus);
				if (dbError != 0)
				{
					var eDBError = "";
					// Code -203009999 means the detailed text is read from the database. If no
					// text comes back, a generic message with the number is used.
					if (dbError == -203009999)
						eDBError = zenreNo.GetLastDBErrorFromEazyshipping();

					if (eDBError.Length == 0)
						eDBError = $"Fehler aus der Datenbank beim Verpacken. Nummer: {dbError}";

					lDebugListe.Add(eDBError);
					Dispatcher.Invoke(delegate
					{
						// Hides the progress display, returns focus to the article field and sets
						// ScanBlockierung to true.
						setVerpackstatus(0, ""); // Statusanzeige ausblenden
						ShowMessage(eDBError, MessageType.Error);
						fr.SetFocus(tbArtikel);
						Matrix.ScanBlockierung = true;
						PushHistory(eDBError, ART_PICKLISTE_VERPACKEN_FEHLERHAFT);
					});
					return;
				}

				// MakePaketeUndDruck catches its own exceptions, so unlockVersand is reached after
				// it returns whether packing succeeded or not.
				MakePaketeUndDruck(kBestellung);
				GlobalWMS.Instance.unlockVersand();

				// In split mode, with receivers registered for split operations, the split order
				// with the highest key is notified as packed.
				if (eVerpackModus == VerpackModus.Splitt && cyteVo.cyteVo.somethingToDo(TYPE_BESTELLPOS, DISP_OP_SPLITT))
				{
					var oBestellung =
						cylatroAuftragList.FindBySplitBestellung(kBestellung)
							.OrderByDescending(o => o.kBestellung)
							.FirstOrEmpty();

					if (oBestellung != null && oBestellung.kBestellung > 0)
						cyteVo.cyteVo.NotifyReceiver(oBestellung, DISP_OP_SPLITT, DISP_OP_PACK_ABSCHLUSS);
				}

				// Resets the parcel list to a single placeholder, clears the article field and
				// reloads the pick positions.
				Dispatcher.Invoke(delegate ()
				{
					Pakete.Clear();
					fillDummyPaketInfo();

					tbArtikel.Text = "";
					aktualisierePickposListe();

					ShowMessage("Auftrag " + oGlobalBestellungsPackListe.oBestellung.cBestellNr + " verpackt", MessageType.Success);

					// When no pick positions remain, the screen is hidden and the article label is
					// reset.
					if (lvPickpos.Items.Count == 0)
					{
						hide();
						tbArtikel.LabelText = GlobalWMS.Instance.getFehlertext(203000239);
					}
					fr.SetFocus(tbArtikel);
					Matrix.ScanBlockierung = true;
				});
			}
			catch (Exception ex)
			{
				Dispatcher.Invoke(delegate
				{
					ex.AddDebugInformation("kPickliste", kPickliste);
					ex.AddDebugInformation("Debugliste", lDebugListe);
					cylatroErrorHandler.Show(GlobalWMS.Instance.getFehlertext(203000213), GlobalWMS.Instance.getFehlertext(203000214), ex);
					setVerpackstatus(0, "");
				});
			}
		}

	    /// <summary>
	    /// Reloads the pick positions for the pick list number typed in tbPickliste, using the
	    /// status filter and the packing-table flag.
	    /// </summary>
	    private void aktualisierePickposListe()
        {

            // An empty field leaves the list unchanged. Text that is not a number is parsed as 0.
            if (tbPickliste.Text.Trim().Length == 0)
                return;
            int id_;
            int.TryParse(tbPickliste.Text.Trim(), out id_);

            var oPickposList = new cylatroPicklisteposList();

	        oPickposList.fillListAllPickpos(id_, oSearchItem.Get("cbStatus").asString(), IsPacktischProcess);

            lvPickpos.ItemsSource = oPickposList;
        }

        /// <summary>
        /// Confirms a parcel with the given method and the current weight. If a placeholder exists,
        /// it is filled in and moved to the end of the list. Otherwise a new parcel numbered one
        /// above the highest counter is added.
        /// </summary>
        private void erweitereListviewMitNeuemPaket(cylatroVersandart oVersandart)
        {
            var maxCounter = 0;
            PaketeInfo oOldObjekt = null;
            // Example: counters 1 and 2 are real parcels and 3 is the placeholder, so the
            // placeholder keeps 3. Without a placeholder, the new parcel gets 3. The loop stops
            // right after Remove, so enumeration does not continue over the changed collection.
            foreach (var oObjekt in Pakete)
            {
                if (oObjekt.cCounter > maxCounter)
                    maxCounter = oObjekt.cCounter;
                if (oObjekt.oVersandart == null)
                {
                    oOldObjekt = oObjekt;
                    maxCounter = oObjekt.cCounter;
                    Pakete.Remove(oObjekt);
                    break;
                }
            }

            if (oOldObjekt != null)
            {
                oOldObjekt.cName = $"{GlobalWMS.Instance.getFehlertext(203000215)} {oOldObjekt.cCounter}";
				oOldObjekt.cGewicht = tbGewicht.Text.Trim();
                oOldObjekt.cCounter = maxCounter;
                oOldObjekt.cVersandart = oVersandart.cName;
                oOldObjekt.oVersandart = oVersandart;
                Pakete.Add(oOldObjekt);
                PushHistory(string.Format(
                    GlobalWMS.Instance.getFehlertext(203000118), oOldObjekt.cName, oOldObjekt.cGewicht,
                    oOldObjekt.cVersandart), DateTime.Now, ART_PICKLISTE_VERPACKEN_VORGANG);
            }
            else
            {
                var newObjekt = new PaketeInfo
                {
                    cName = $"{GlobalWMS.Instance.getFehlertext(203000215)} {maxCounter + 1}",
                    cCounter = maxCounter + 1,
					cGewicht = tbGewicht.Text.Trim(), 
                    cVersandart = oVersandart.cName,
                    oVersandart = oVersandart
                };
                PushHistory(string.Format(
                    GlobalWMS.Instance.getFehlertext(203000118), newObjekt.cName, newObjekt.cGewicht,
                    oVersandart.cName), DateTime.Now, ART_PICKLISTE_VERPACKEN_VORGANG);
                Pakete.Add(newObjekt);
            }

            // Rebinds the listview to Pakete after the change.
            lvPakete.ItemsSource = Pakete;
        }

        /// <summary>
        /// Replaces every parcel with a single parcel number 1, whose shipping method is loaded by
        /// its key.
        /// </summary>
        private void erstelleEinEinzelnesPaket(int kVersandart)
        {
            Pakete.Clear();

            var oVersandart = new cylatroVersandart(kVersandart);

            var oVersandartObjekt = new PaketeInfo
            {
                cName = $"{GlobalWMS.Instance.getFehlertext(203000215)} {1}",
                cCounter = 1,
				cGewicht = tbGewicht.Text.Trim(), 
                cVersandart = oVersandart.cName, 
                oVersandart = oVersandart
            };
            PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000118), oVersandartObjekt.cName, oVersandartObjekt.cGewicht, oVersandart.cName), DateTime.Now, ART_PICKLISTE_VERPACKEN_VORGANG);
            Pakete.Add(oVersandartObjekt);

            lvPakete.ItemsSource = Pakete;
        }


        /// <summary>
        /// Adds a placeholder parcel with no shipping method and no weight, numbered one above the
        /// current highest counter. Concatenating 0 makes an empty list give number 1.
        /// </summary>
        private void fillDummyPaketInfo()
        {
            var tempListe = Pakete.Select(oObjekt => oObjekt.cCounter);

            var newMax = tempListe.Concat(new[] { 0 }).Max();

            var oComboBoxItem = (cbVersandart.SelectedItem as ComboBoxItem);
            var newObjekt = new PaketeInfo
            {
                cName = string.Format(GlobalWMS.Instance.getFehlertext(203000119), newMax + 1),
                cCounter = newMax + 1,
                cVersandart = oComboBoxItem.Text
            };
            // einfach rundrum eins aufaddieren

            Pakete.Add(newObjekt);
        }

        /// <summary>
        /// Validates the weight (only when the weight field is visible) and then the shipping
        /// method, stopping at the first failure with a message, a history entry and a focus
        /// change. With AddPaket false it only validates.
        /// </summary>
        private bool pruefePaketUndFuelleInListview(bool AddPaket = true)
        {
            // prüfen, ob auch eine vernünftige Versandart ausgewählt wurde
            var oComboBoxItem = (cbVersandart.SelectedItem as ComboBoxItem);

            if (tbGewicht.Visibility == Visibility.Visible)
            {
                double dGewicht;
                // A weight that cannot be parsed leaves 0 and is rejected like a weight of 0 or
                // less.
                cylatroLocalizer.TryParseDouble(tbGewicht.Text, out dGewicht);

                if (dGewicht <= 0.0)
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(203000066), MessageType.Error, true);
                    PushHistory(GlobalWMS.Instance.getFehlertext(203000066), DateTime.Now,
                        ART_PICKLISTE_VERPACKEN_FEHLERHAFT);
                    fr.SetFocus(tbGewicht);
                    return false;
                }
            }


            // Having no selection, or an item whose Value is "0", counts as no shipping method
            // chosen.
            if (oComboBoxItem == null || oComboBoxItem.Value == "0")
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000064), MessageType.Error, true);
                PushHistory(GlobalWMS.Instance.getFehlertext(203000064), DateTime.Now,
                    ART_PICKLISTE_VERPACKEN_FEHLERHAFT);
                cbVersandart.Focus();
                return false;
            }

            // alles gut, sieht aus, als wenn ein Paket korrekt fertig gestellt wurde.
            // Versandart und Gewicht passt. 
            // Das Paket mit den Daten in die Listview schreiben

            if (AddPaket)
            {
                erweitereListviewMitNeuemPaket((cylatroVersandart) oComboBoxItem.ValueObject);
            }

            return true;
        }

        // GUI Funktionen
        private void setGuiText()
        {
            // In Mode.Auftrag, some labels use fixed text instead of entries from the error-text
            // table.
            btPickliste.ToolTip = eMode == Mode.Auftrag ? "Zurück zur Auftrags Auswahl" : GlobalWMS.Instance.getFehlertext(203000238);
            tbArtikel.LabelText = GlobalWMS.Instance.getFehlertext(203000239);
            tbVersand.LabelText = GlobalWMS.Instance.getFehlertext(203000700);
            tbVersand.ToolTip = GlobalWMS.Instance.getFehlertext(203000701);
            tbMenge.LabelText = GlobalWMS.Instance.getFehlertext(203000240);
            tbGewicht.LabelText = GlobalWMS.Instance.getFehlertext(203000241);
            tbAuftrag.LabelText = "Auftrag/Rechnung";
			btShowAuftrag.Content = GlobalWMS.Instance.getFehlertext(203000242);
            btNeuPaket.Text = GlobalWMS.Instance.getFehlertext(203000243);
            btNeuPaket.ToolTip = GlobalWMS.Instance.getFehlertext(203000244);
            btPicklisteDrucken.Text = "Pickliste drucken";
            btPackEntf.Text = GlobalWMS.Instance.getFehlertext(203000245);
            btPackEntf.ToolTip = GlobalWMS.Instance.getFehlertext(203000246);
            btZurückstellen.Content = GlobalWMS.Instance.getFehlertext(203000678);
            btZurückstellen.ToolTip = GlobalWMS.Instance.getFehlertext(203000679);
            btPLAuswahl.Content = eMode == Mode.Auftrag ? "Auftrag auswählen" : GlobalWMS.Instance.getFehlertext(203000684);
        }

        /// <summary>
        /// Shows a message and writes the history text, or the message itself when the history text
        /// is blank. The history entry type is ART_PICKLISTE_VERPACKEN_FEHLERHAFT whatever
        /// eMessageType is.
        /// </summary>
        private void showMessageAndHistory(string cMessage, string cHistoryText = "", bool IsScanFehlerMeldung = false,
            MessageType eMessageType = MessageType.Error, bool bWriteLog = true)
        {
            ShowMessage(cMessage, eMessageType, IsScanFehlerMeldung);
            PushHistory(string.IsNullOrWhiteSpace(cHistoryText) ? cMessage : cHistoryText, DateTime.Now,
                ART_PICKLISTE_VERPACKEN_FEHLERHAFT, bWriteLog);
        }

    }
}
