/*
 * Runs a batch delivery for a list of order ids without the interactive delivery dialog. After one
 * options dialog, each order with open positions gets a new delivery note, which is kept only if
 * the order can be delivered in full; kept notes are saved, the order is marked, and an invoice is
 * optionally created. A second pass books shipments, creates fulfilment orders or prints output
 * for each saved note, then prints warehouse pack lists and shipping labels for the whole batch
 * and runs an address export. Static fields carry the per-order results and invoice errors from
 * the loop to the final result dialog, and Ausliefern resets them before each run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Fulfillment;
using melveFen.ControllerClasses;
using melveFen.Classes;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Ausgabe.Elemente;
using melveFen.Forms.Versand;
using melveFen.Forms.XMLExportAssistant;
using melveFen.Classes.solsaTecEx;
using prireTec;
using prireTec.classes.solsaTec;
using talteNor;
using privaNix;
using JalteVan;
using melveFen.Forms.Warenlagerverwaltung.Lagerplatz;
using prireTec.Attributes;
using prireTec.classes.Models.Ausgabe.Einstellungen;
using lanvaFen.Linq;

namespace melveFen.Forms.Versand.Lieferschein
{
    /// <summary>
    /// Holds its results in static fields, so two runs at the same time would share and overwrite
    /// the same lists.
    /// </summary>
    public static class LieferscheinSilentMode
    {
        /// <summary>
        /// Order ids for which a delivery note was saved. The id is added after the invoice step,
        /// whether or not that step succeeded.
        /// </summary>
        private static List<long> cBestellungIst = new List<long>();
        /// <summary>
        /// Order ids skipped because they had no open positions or could not be delivered in full;
        /// the reason is kept in cBestellungMitFehler.
        /// </summary>
        private static List<long> cBestellungNichtIst = new List<long>();
        private static Dictionary<long, string> cBestellungMitFehler = new Dictionary<long, string>();
        /// <summary>
        /// Invoice error texts gathered over the whole run. Each order's block starts with a blank
        /// line.
        /// </summary>
        private static string cErrorRechnungen = "";

        /// <summary>
        /// Führt die Lieferschein-Aktionen im Silent-Mode aus. Es werden alle Optionen aus der letzten Einstellung im Auslieferungsdialog herangezogen
        /// </summary>
        public static bool Ausliefern(IWin32Window owner, string cArrBestellung, int kWarenlager = -1)
        {
            // The string is rejected unless it is non-empty and ends with a comma. The trailing
            // comma is relied on by the following steps.
            if (string.IsNullOrEmpty(cArrBestellung) || !cArrBestellung.EndsWith(@","))
            {
                // Returns false without opening the options dialog, so nothing is changed in the
                // database.
                cylatroMessageBox.Show(Translation.Translation.kTranslations["kCouldNotCompleteTheDeliveryProcess"], MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Worked example: "12;13," loses its trailing comma and becomes "12;13", then the
            // replace turns it into "12,13". Semicolons and commas are therefore both accepted as
            // separators.
            cArrBestellung = cArrBestellung.Substring(0, cArrBestellung.Length - 1);
            cArrBestellung = cArrBestellung.Replace(@";", @",");

            // The static result collections are replaced here because they would otherwise still
            // hold the previous run's results when the result dialog is built.
            cBestellungIst = new List<long>();
            cBestellungNichtIst = new List<long>();
            cBestellungMitFehler = new Dictionary<long, string>();
            cErrorRechnungen = "";
            return LieferscheinauslieferungSilent(owner, cArrBestellung, kWarenlager);
        }

        /// <summary>
        /// Returns false only if the options dialog is cancelled. Once orders are processed it
        /// returns true, even if some orders failed; those failures appear in the result dialog.
        /// </summary>
        private static bool LieferscheinauslieferungSilent(IWin32Window owner, string cArrBestellungsNr, int kWarenlager)
        {
            var lsControl = new LieferscheinSilentModeOptionenLieferschein(kWarenlager);
            var listMessages = new List<string>();

            // The dialog is disposed on both paths. On OK, all its settings are copied into locals
            // first and it is disposed before any order is processed.
            if (lsControl.ShowDialog(owner) != DialogResult.OK)
            {
                lsControl.Dispose();
                return false;
            }

            kWarenlager = lsControl.kWarenLager;
            var bAutomatischLagerErmitteln = lsControl.AutomatischLagerErmitteln;


            // A warehouse key of 0 is passed to createNewFromOrder when the warehouse is to be
            // chosen automatically. Otherwise the key picked in the dialog is used.
            if (bAutomatischLagerErmitteln)
                kWarenlager = 0;

            var bMitRechnung = lsControl.Rechnung;
            var bRechnungDrucken = lsControl.DruckeRechnung;
            var bRechnungEmail = lsControl.RechnungEmail;
            var cylatroFormularRechnung = lsControl.RechnungsFormular;
            var bMitAdressExport = lsControl.ExportiereAdressen;
            var kAdressExportVorlage = lsControl.kAdressExportVorlage;
            var bMitLieferschein = lsControl.LieferscheinDrucken;
            var cylatroFormularLieferschein = lsControl.LieferscheinFormular;
            var bMitVersand = lsControl.Versand;
            var bVersandEmail = lsControl.VersandEmail;
            var bVersandetiketten = lsControl.DruckeVersandetiketten;
            var cylatroFormularVersandetikett = lsControl.VersandetikettFormular;
            var cylatroLabelFormVersandetikett = lsControl.VersandetikettFormulare;
            var cLieferscheinHinweis = lsControl.cVersandHinweis;
            var kLogistiker = lsControl.Logistiker;
            var nVersandetikettAb = lsControl.VersandEtikettAb;
            var bPacklisteDrucken = lsControl.PackListeDrucken;
            var bLagerPacklisteDrucken = lsControl.LagerPacklisteDrucken;
            var bLieferscheinAutoVorlage = lsControl.LieferscheinVorlageAuto;
            var bRechnungAutoVorlage = lsControl.RechnungsVorlageAuto;
            var bOverrideExportFile = lsControl.OverrideExportFile;
            lsControl.Dispose();

            // Empty entries, such as those from ",,", pass through here and are skipped inside the
            // loop.
            var arrBestellungen = cArrBestellungsNr.Split(',');
            var tmpBestellIst = 0L;
            cylatroLieferschein tmpLieferschein = null;

            var tmpWarenlagerListe = new cylatroWarenlagerList();
            // The same warehouse list is used both to build and to save every delivery note in the
            // loop.
            tmpWarenlagerListe.getAlleNormalenLagerOhneWms();

            var lieferscheinList = new cylatroLieferscheinList();

            cylatroProgressbar.show("Verarbeite Auftrag...", "Auslieferungsvorgang", false);

            var iCount = 0;
            var iPct = 0;
            foreach (var tmpstr in arrBestellungen)
            {
                iCount++;
                // The percentage is capped at 100. With 3 entries, the second gives 2/3*100 =
                // 66.67, which Convert.ToInt32 rounds to 67. Skipped and unparsable entries still
                // advance the count.
                iPct = Convert.ToInt32((Convert.ToDecimal(iCount) / Convert.ToDecimal(arrBestellungen.Length)) * 100) >= 100 ? 100 : Convert.ToInt32(
                    (Convert.ToDecimal(iCount) / Convert.ToDecimal(arrBestellungen.Length)) * 100);
                cylatroProgressbar.tellProgress(iPct, String.Concat(iPct.ToString(), "% wurden bereits verarbeitet..."));

                // Text that is not a number is skipped silently and does not appear in either
                // result list.
                if (String.IsNullOrEmpty(tmpstr) || !long.TryParse(tmpstr, out tmpBestellIst))
                    continue;

                //Überprüfe ob es position zum ausliefern gibt
                var auftrag = new cylatroBestellung(tmpBestellIst);
                // Orders without open positions get no delivery note at all and are listed as
                // failed.
                if (auftrag.OffenePositionen.Count <= 0)
                {
                    cBestellungNichtIst.Add(tmpBestellIst);
                    // An order id listed twice keeps the reason of its last failed check.
                    cBestellungMitFehler[tmpBestellIst] = Translation.Translation.kTranslations["kThereAreNoPositionsForDelivery"];
                    continue;
                }

                //Lieferschein erstellen
                tmpLieferschein = new cylatroLieferschein();
                tmpLieferschein.createNewFromOrder(tmpBestellIst, tmpWarenlagerListe, kWarenlager);

                //Komplette Auslieferung sicherstellen
                var cErrors = "";
                // A note that fails this check is neither saved nor added to lieferscheinList. It
                // does stay in tmpLieferschein, which is passed to the controller after the loop.
                if (!tmpLieferschein.bestellungWirdKomplettAusgeliefert(ref cErrors))
                {
                    cBestellungNichtIst.Add(tmpBestellIst);
                    cBestellungMitFehler[tmpBestellIst] = cErrors;
                    continue;
                }

                //Speichern des neuen Lieferscheins
                tmpLieferschein.saveNewLieferscheinInDB("", tmpWarenlagerListe);
                lieferscheinList.Add(tmpLieferschein);

                // A value of 2 or more is left unchanged; any lower value becomes 1. The order is
                // written back either way.
                if (tmpLieferschein.Auftrag.nKomplettAusgeliefert < 2) 
                    tmpLieferschein.Auftrag.nKomplettAusgeliefert = 1;

                tmpLieferschein.Auftrag.updateInDB();

                //Rechnung erstellen
                if (bMitRechnung)
                {
                    var tmpErrorRechnungen = "";
                    // An invoice is only attempted when saving produced a positive delivery note
                    // key. Otherwise no invoice is made and no error is recorded for it.
                    if (tmpLieferschein.kLieferschein > 0)
                    {
                        var jtlrechnung = new cylatroRechnungEx();

                        if (!jtlrechnung.ErstelleRechnung(tmpLieferschein.kBestellung, ""))
                        {
                            tmpErrorRechnungen += string.Format(Translation.Translation.kTranslations["kPleaseCheckTheRefferingOfTheInvoice"], tmpLieferschein.cLieferscheinNr);
                        } 
                        else {
                            // The new invoice key is stored on the order and saved in a second
                            // updateInDB.
                            tmpLieferschein.Auftrag.tRechnung_kRechnung = jtlrechnung.kRechnung;
                            tmpLieferschein.Auftrag.updateInDB();
                        }
                    }

                    if (tmpErrorRechnungen.Length > 0)
                    {
                        // Each failing order's message gets the plural heading in front, so a run
                        // with two failures holds the heading twice.
                        tmpErrorRechnungen = Translation.Translation.kTranslations["kPleaseCheckTheRefferingOfTheInvoices"] + tmpErrorRechnungen;
                        cErrorRechnungen += Environment.NewLine + Environment.NewLine + tmpErrorRechnungen;
                    }
                }
                cBestellungIst.Add(tmpBestellIst);

            }
            cylatroProgressbar.close();

            var lVersandetiketten = new List<Int64>();
            var lFulfillmentErgebnis = new List<Int64>();
            var lFulfilmentOrders = new List<Int32>();

            //Aktuelles Datum + Versendet-Flag-Setzen

            using (var cylatroLogistik = new cylatroLogistik())
            {
                cylatroLogistik.fillFromDB(kLogistiker);

                // The controller is built from tmpLieferschein, the last note assigned in the
                // loop, and is then used for every note in lieferscheinList.
                using (var lsCtrl = new ControllerClasses.Lieferschein(tmpLieferschein))
                {
                    using (var fulfillmentverwaltung = new Fulfillmentverwaltung())
                    {
                        var versandList = new cylatroVersandList();

                        foreach (var lieferschein in lieferscheinList)
                        {
                            var versand = new cylatroVersand();
                            // Each note gets its own shipment object in a one-item list for
                            // setzeVersand. Shipments of non-fulfilment notes are also collected
                            // in versandList for label printing.
                            var versandliste = new cylatroVersandList();

                            versand.addOrSetMember(@"cLogistik", cylatroLogistik.cName, SqlDbType.VarChar);
                            versand.kBenutzer = DB.kAngemeldeterBenutzer;
                            versand.dErstellt = DateTime.Now;
                            versand.cHinweis = cLieferscheinHinweis;
                            versand.kLogistik = cylatroLogistik.kLogistik;

                            versandliste.Add(versand);
                            if (lieferschein.nFulfillment <= 0)
                                versandList.Add(versand);

                            //bMitVersand - Versandetiketten
                            if (bMitVersand)
                            {
                                // Failed shipping emails do not stop the run; each one becomes a
                                // line in listMessages.
                                var lMailVersandfehler = lsCtrl.setzeVersand(lieferschein, versandliste, bVersandEmail);
                                listMessages.AddRange(lMailVersandfehler.Select(c => $"Für den Lieferschein {c.oLieferschein.cLieferscheinNr} konnte der Versand-Email an {c.cEMail} nicht erfolgreich versendet werden: {c.Error.Message}"));
                            }
                            // Fulfilment notes only get fulfilment orders. Invoice output,
                            // delivery note printing, shipping labels and pack lists in this
                            // branch are skipped for them.
                            if (lieferschein.nFulfillment > 0)
                            {
                                fulfillmentverwaltung.createFulfillmentOrders(lieferschein);
                            }
                            else
                            {
                                if (bMitRechnung)
                                {
                                    var ausgabeElement = new LieferscheinAusgabeElement(lieferschein).Rechnungen;

                                    // Modus bestimmen
                                    var modus = AusgabeModus.Keine;

                                    // Erstellen und führen wir direkt als Druckevorgang aus, wenn gedruckt werden soll
                                    if (bRechnungDrucken)
                                        modus |= AusgabeModus.Druck;

                                    // Mail-Versenden
                                    if (bRechnungEmail)
                                        modus |= AusgabeModus.Mail;

                                    // With neither print nor mail selected, the mode stays Keine.
                                    // A null template means automatic selection, matching the
                                    // delivery note branch below.
                                    var einstellungen = new cylatroAusgabeEinstellungen(ausgabeElement, modus, bRechnungAutoVorlage ? null : cylatroFormularRechnung);

                                    AusgabeController.Instance.Execute(ausgabeElement, einstellungen);
                                }

                                if (bMitLieferschein)
                                {
                                    if (bLieferscheinAutoVorlage)
                                        lsCtrl.druckeLieferschein(lieferschein);
                                    else
                                        lsCtrl.druckeLieferschein(lieferschein, cylatroFormularLieferschein);
                                }

                                if (bVersandetiketten)
                                {
                                    lVersandetiketten.Add(lieferschein.kBestellung);
                                }

                                // The order key is recorded after printing, so an order that has
                                // several notes in this batch gets only one pack list.
                                if (bPacklisteDrucken && !lFulfilmentOrders.Contains(lieferschein.kBestellung))
                                {
                                    var element = new PacklisteAusgabeElement(lieferschein.kBestellung.Yield().ToList());
                                    var einstellungen = new cylatroAusgabeEinstellungen(element, AusgabeModus.Druck, null);

                                    // With exactly one form, the pack list prints directly; with
                                    // any other count, it goes through Erweitert.
                                    if (einstellungen.Drucken.Formulare.Count() == 1)
                                    {
                                        AusgabeController.Instance.Execute(element, einstellungen);
                                    }
                                    else
                                    {
                                        AusgabeController.Instance.Erweitert(element, einstellungen);
                                    }

                                    lFulfilmentOrders.Add(lieferschein.kBestellung);
                                }

                            }
                        }

                        if (bLagerPacklisteDrucken)
                        {
                            // One warehouse pack list covers every saved note in the batch,
                            // including fulfilment notes.
                            var element = LagerpacklisteAusgabeElement.CreateFromLieferschein(lieferscheinList.Select(c => c.kLieferschein));
                            var einstellungen = new cylatroAusgabeEinstellungen(element, AusgabeModus.Druck, null);

                            if (einstellungen.Formulare.Count() > 1)
                            {
                                AusgabeController.Instance.Erweitert(element);
                            }
                            else
                            {
                                AusgabeController.Instance.Execute(element, einstellungen);
                            }
                        }

                        // lVersandetiketten is only used to check that at least one non-fulfilment
                        // note asked for labels; the labels themselves come from the sources
                        // chosen below.
                        if (bVersandetiketten && lVersandetiketten.Any())
                        {
                            // Any exception while printing labels is reported in the messages,
                            // and the run continues.
                            try
                            {
                                // When shipments were booked, labels are built from all shipment
                                // records; otherwise they come from the delivery notes.
                                // Fulfilment notes are excluded from both sources.
                                var aElement = bMitVersand && versandList.Any() ? (IAusgabeElement) VersandetikettAusgabeElement.CreateFromVersand(versandList) : VersandetikettAusgabeElement.CreateFromLieferschein(lieferscheinList.Where(c => c.nFulfillment <= 0).Select(c => c.kLieferschein));
                                var einstellungen = new cylatroAusgabeEinstellungen(aElement, AusgabeModus.Druck, cylatroFormularVersandetikett);
                                // The dialog value counts from 1, so starting at label 3 gives an
                                // offset of 2, and the first two positions on the sheet stay
                                // empty.
                                einstellungen.Drucken.nOffset = nVersandetikettAb - 1;

                                AusgabeController.Instance.Execute(aElement, einstellungen);
                            }
                            catch (Exception ex)
                            {
                                listMessages.Add(string.Concat("Versandetiketten konnten nicht gedruckt werden: ", ex.Message));
                            }
                        }

                        if (bMitAdressExport)
                        {
                            try
                            {

                                // The export file is appended to unless overriding was chosen,
                                // because the second argument is the negation of
                                // bOverrideExportFile.
                                lsCtrl.initVersandadressenExport(kAdressExportVorlage, !bOverrideExportFile);
                                lsCtrl.getVersanddaten(lieferscheinList);
                                lsCtrl.saveVersanddaten();
                            }
                            catch (Exception ex)
                            {
                                listMessages.Add(string.Concat(Translation.Translation.kTranslations["kErrorInTheAddressesExport"], ex.Message));
                            }
                        }

                        if (fulfillmentverwaltung.Count > 0)
                        {
                            // Fulfilment orders created in the loop are shown only if there are
                            // any.
                            fulfillmentverwaltung.ShowAll();
                        }

                        if (listMessages.Count > 0)
                        {
                            cylatroMessageBox.Show(string.Concat("Silent-Modus wurde mit anmerkungen ausgeführt:", Environment.NewLine, string.Join(Environment.NewLine, listMessages)), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // The result dialog opens after the message box, and it opens even when
                        // every order failed.
                        var tmpfrmResult = new LieferscheinSilentModeErgebnis(cBestellungIst, cBestellungNichtIst, cErrorRechnungen, cBestellungMitFehler, lieferscheinList, lFulfillmentErgebnis);
                        tmpfrmResult.ShowDialog(owner);
                        return true;
                    }
                }
            }
        }
    }
}
