using System;
using System.Collections.Generic;
using System.Linq;

using prireTec.classes.solsaTec;
using melveFen.Classes.WMS_Alt;

using drariLin.Core.Other;
using drariLin.Core.Model;
using drariLin.Model;

using Converters;

namespace GoodsReceipt
{
    /// <summary>
    /// Das Model für den Wareneingang
    /// </summary>
    internal class GoodsReceiptItem : BaseModel
    {
        #region Membervariablen
        /// <summary>
        /// liste mit den gescannten bzw. eingegebenen Lieferanten/Bestellungen
        /// </summary>
        public List<String> ReceiptKeys;

        /// <summary>
        /// Der Controller für den WE-Vorgang
        /// </summary>
        public object Controller;

        /// <summary>
        /// Das ViewModel, an das die Steps übergeben werden
        /// </summary>
        public object ViewModel;

        /// <summary>
        /// Der Barcode der gelesen wurde
        /// </summary>
        private string cBarcode;

        /// <summary>
        /// Der Artikel zur aktuellen Eingabe
        /// </summary>
        private jallaZa oArtikel;

        /// <summary>
        /// Liste der gescannte und akzeptierter Seriennummern
        /// </summary>
        private List<string> alSernos;

        /// <summary>
        /// Die globalen Daten dieses Models
        /// </summary>
        private Global oGlobal;

        /// <summary>
        /// Die ID des aktuellen Lieferanten
        /// </summary>
        public int kLieferant { get; set; }

        /// <summary>
        /// Die ID der aktuellen LieferantenBestellung
        /// </summary>
        public int kLieferantenbestellung { get; set; }

        /// <summary>
        /// Liefert den Barcode der gelesen wurde
        /// </summary>
        public string GetName()
        {
            return cBarcode;
        }

        /// <summary>
        /// Setzt den Barcode der gelesen wurde
        /// </summary>
        public void SetName(string value)
        {
            cBarcode = value;
        }

        /// <summary>
        /// Liefert den Artikel zur aktuellen Eingabe
        /// </summary>
        public jallaZa GetArticle()
        {
            return oArtikel;
        }

        /// <summary>
        /// Setzt den Artikel zur aktuellen Eingabe
        /// </summary>
        public void SetArticle(jallaZa value)
        {
            oArtikel = value;
        }

        /// <summary>
        /// Die Menge der aktuellen Eingabe
        /// </summary>
        public float fMenge { get; set; }

        /// <summary>
        /// Das MHD der aktuellen Eingabe
        /// </summary>
        public string BestBefore { get; set; }

        /// <summary>
        /// Die Chargennummer der aktuellen Eingabe
        /// </summary>
        public string cCharge { get; set; }

        /// <summary>
        /// Liefert die Liste der gescannten und akzeptierten Seriennummern
        /// </summary>
        public List<string> GetEntries()
        {
            return alSernos;
        }

        /// <summary>
        /// Setzt die Liste der gescannten und akzeptierten Seriennummern
        /// </summary>
        public void SetEntries(List<string> value)
        {
            alSernos = value;
        }

        /// <summary>
        /// Die Artikelnummer des aktuellen Artikels
        /// </summary>
        public string ArticleNumber 
        {
            get
            {
                if (GetArticle() != null)
                {
                    return GetArticle().cArtNr;
                }

                return null; 
            }
        }

        /// <summary>
        /// Liefert die globalen Daten dieses Models
        /// </summary>
        protected Global GetGlobal()
        {
            return oGlobal;
        }

        /// <summary>
        /// Setzt die globalen Daten dieses Models
        /// </summary>
        protected void SetGlobal(Global value)
        {
            oGlobal = value;
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Prüft, ob ein Artikel mit dieser ID bereits in der Liste ist
        /// </summary>
        private bool ContainsArticle(List<ArtikelDaten> lArtikel, long kArtikel)
        {
            // Matches on article ID only, so a second dictionary entry for the same article is
            // skipped even if other fields differ.
            return lArtikel.Any(artikelDaten => artikelDaten.kArtikel == kArtikel);
        }

        /// <summary>
        /// Prüft, ob ein Artikel mit dieser ID und dieser Gebinde-EAN bereits in der Liste ist
        /// </summary>
        private bool ContainsArticleWithEan(List<ArtikelDaten> lArtikel, long kArtikel, string cGebindeEAN)
        {
            // Two entries count as the same only when both the article ID and the package-unit EAN
            // agree; a null EAN matches only another null EAN.
            return lArtikel.Any(artikelDaten => artikelDaten.kArtikel == kArtikel && artikelDaten.cGebindeEAN == cGebindeEAN);
        }

        /// <summary>
        /// Die Methode bereitet die Daten für den nächsten Step auf und übergibt sie an das ViewModel
        /// </summary>
        /// <param name="eNextStep"></param>
        public void ProcessStep(WareneingangViewModel.Step eNextStep)
        {
            switch (eNextStep)
            {
                //Bestellung
                case WareneingangViewModel.Step.Lieferant:
                case WareneingangViewModel.Step.Bestellung:
                    ((WareneingangViewModel)ViewModel).setStep(eNextStep);
                    break;
                //Serno Auswahl
                case WareneingangViewModel.Step.Serno:
                    // Loads the serial numbers this article already has in stock, so the screen
                    // can check new scans against them.
                    bririLiaList eLIList = new bririLiaList();
                    eLIList.fillWithAllSerNosFromOneArtikelInLager(GetArticle().kArtikel);

                    ((WareneingangViewModel)ViewModel).setStep(eNextStep, eLIList, (int)fMenge, GetArticle().cArtNr);
                    break;
                //Lieferant aus Barcode parse
                case WareneingangViewModel.Step.LieferantOderBestellung:
                    // Starting supplier-or-order scanning begins a new, empty key list, dropping
                    // keys from an earlier receipt.
                    ReceiptKeys = new List<String>();
                    ((WareneingangViewModel)ViewModel).setStep(eNextStep);
                    break;
                //Menge überbucken
                case WareneingangViewModel.Step.Ueberbuchung:
                    ((WareneingangViewModel)ViewModel).setStep(eNextStep, ((WE_Controller)Controller).ErlaubteMenge);
                    break;
                //Artikeldaten für die Auswahl
                case WareneingangViewModel.Step.Artikel:
                    // Choosing an article starts a new entry: article, quantity, best-before and
                    // batch are cleared before the list is built.
                    SetArticle(new jallaZa());
                    fMenge = 0f;
                    BestBefore = "";
                    cCharge = "";

                    // Plain articles are collected first, one entry per article ID, with quantity
                    // reset to zero for the selection screen.
                    Dictionary<string, jallaZa> dicArtikel = ((WE_Controller)Controller).oArtikelSpeicher.getAllArtikel();
                    List<ArtikelDaten> lArtikelDaten = new List<ArtikelDaten>();
                    foreach (var artikel in dicArtikel)
                    {
                        // Several dictionary keys can resolve to the same article, for example
                        // different barcodes; this keeps the list to one entry per article ID.
                        if (ContainsArticle(lArtikelDaten, artikel.Value.kArtikel))
                        {
                            continue;
                        }

                        ArtikelDaten artikelDaten = new ArtikelDaten();

                        artikelDaten.cName = artikel.Value.cName;
                        artikelDaten.cArtNr = artikel.Value.cArtNr;
                        artikelDaten.cBarcode = artikel.Value.cBarcode;
                        artikelDaten.kArtikel = artikel.Value.kArtikel;
                        artikelDaten.cTeilbar = artikel.Value.cTeilbar;
                        // If the warehouse has best-before handling switched off, the flag is
                        // forced to 0 so the screen never asks for a date, whatever the article
                        // says.
                        artikelDaten.nMHD = Global.Instance.cylatroWarenlager.Optionen.nMHD == 0 ? 0 : artikel.Value.nMHD;
                        // Same rule for batches: with batch handling off in the warehouse options,
                        // the article's batch flag is ignored.
                        artikelDaten.nCharge = Global.Instance.cylatroWarenlager.Optionen.nChargen == 0 ? 0 : artikel.Value.nCharge;
                        artikelDaten.fMenge = 0.0d;
                        artikelDaten.cISBN = artikel.Value.cISBN;
                        // The decimal package count is truncated by the int cast, so 12.7 becomes
                        // 12.
                        artikelDaten.fGebindeAnzahl = (int)artikel.Value.getDecimal("GEBINDEANZAHL", false);
                        artikelDaten.cGebindeEAN = (string)artikel.Value.@get("HERSTELLERARTIKELNR", true);
                        artikelDaten.cHAN = artikel.Value.cHAN;
                        artikelDaten.cUPC = artikel.Value.cUPC;
                        lArtikelDaten.Add(artikelDaten);
                    }
                    // Package units are added after the plain articles, so an article may appear
                    // again once for each distinct package-unit EAN.
                    Dictionary<string, jallaZa> dicGebinde = ((WE_Controller)Controller).oArtikelSpeicher.getAllGebinde();
                    foreach (var gebinde in dicGebinde)
                    {
                        // Only an entry with the same article ID and the same package EAN is a
                        // duplicate; a package unit of an article already listed is still added
                        // when its EAN differs.
                        if (ContainsArticleWithEan(lArtikelDaten, gebinde.Value.kArtikel, (string)gebinde.Value.@get("HERSTELLERARTIKELNR", true)))
                        {
                            continue;
                        }

                        // Unlike the article loop, no name is copied here, so package-unit entries
                        // leave cName unset.
                        ArtikelDaten artikelDaten = new ArtikelDaten();

                        artikelDaten.cArtNr = gebinde.Value.cArtNr;
                        artikelDaten.cBarcode = gebinde.Value.cBarcode;
                        artikelDaten.kArtikel = gebinde.Value.kArtikel;
                        artikelDaten.cTeilbar = gebinde.Value.cTeilbar;
                        artikelDaten.nMHD = Global.Instance.cylatroWarenlager.Optionen.nMHD == 0 ? 0 : gebinde.Value.nMHD;
                        artikelDaten.nCharge = Global.Instance.cylatroWarenlager.Optionen.nChargen == 0 ? 0 : gebinde.Value.nCharge;
                        artikelDaten.fMenge = 0.0d;
                        artikelDaten.cISBN = gebinde.Value.cISBN;
                        artikelDaten.fGebindeAnzahl = (int)gebinde.Value.getDecimal("GEBINDEANZAHL", false);
                        artikelDaten.cGebindeEAN = (string)gebinde.Value.@get("HERSTELLERARTIKELNR", true);
                        artikelDaten.cHAN = gebinde.Value.cHAN;
                        artikelDaten.cUPC = gebinde.Value.cUPC;
                        lArtikelDaten.Add(artikelDaten);
                    }


                    cylatroWarenlagereingangList la = ((WE_Controller)Controller).WarenlagereingangHistorie;

                    ((WareneingangViewModel)ViewModel).setStep(eNextStep, lArtikelDaten, la);
                    break;
                //Zielplatz
                case WareneingangViewModel.Step.Zielplatz:
                    cylatroWarenlagerplatzList aDestinationWLpList = new cylatroWarenlagerplatzList();
                    cylatroWarenlagerplatzList aWLpList = new cylatroWarenlagerplatzList();
                    // Empty places suitable for the article are loaded in every case, independent
                    // of batch or best-before input.
                    aWLpList.fillArtikelLeerePlaetze(GetGlobal().WarenLager, GetArticle().kArtikel, 0);
                    cylatroWarenlagerplatzList aLeererPlatzList = new cylatroWarenlagerplatzList();

                    // Without batch and best-before, places already holding the article are
                    // offered; otherwise only places matching that batch and date, so unlike stock
                    // is not offered as a target. The other list stays empty.
                    if (string.IsNullOrWhiteSpace(cCharge) && string.IsNullOrEmpty(BestBefore))
                    {
                        // Filled only in the no-batch, no-date case; the batch/date branch leaves
                        // this list empty.
                        aDestinationWLpList.fillArtikelPlaetze(GetGlobal().WarenLager, GetArticle().kArtikel, 0);
                    }
                    else
                    {
                        // The best-before string is converted to a date here, so it must be in the
                        // format DateConverter accepts whenever a batch or date is set.
                        aLeererPlatzList.fillArtikelMitChargeMHDPlaetze(GetGlobal().WarenLager, GetArticle().kArtikel, cCharge,
                                                                        DateConverter.DateStringToDateTime(BestBefore), 0);
                    }

                    ((WareneingangViewModel)ViewModel).setStep(eNextStep, aDestinationWLpList, aWLpList, aLeererPlatzList, ArticleNumber, fMenge);

                    break;
            }
        }
        /// <summary>
        /// Die Methode holt uns einen Lieferant oder eine LieferantenBestellung aus der Datenbank mit der kLieferant/kLieferatenBestellung Angabe
        /// und erzeugt damit den Controller für den WE-Vorgang
        /// </summary>
        /// <param name="kLieferant"></param>
        /// <param name="kLieferantenbestellung"></param>
        /// <param name="kWarenlager"></param>
        /// <param name="bLieferantOderBestellung"></param>
        public void InitializeController(int kLieferant, int kLieferantenbestellung, cylatroWarenlager kWarenlager, string bLieferantOderBestellung = null)
        {
            // A supplier ID takes precedence; an order ID is only used when the supplier ID is 0
            // or negative.
            if (kLieferant > 0)
            {
                cylatroLieferant oLieferant = new cylatroLieferant();
                oLieferant.fillFromDB(kLieferant);

                // Only the supplier path passes the scan mode string on; the order path always
                // passes null.
                Controller = new WE_Controller(oLieferant, kWarenlager, bLieferantOderBestellung, true);
            }
            else if (kLieferantenbestellung > 0)
            {
                cylatroLieferantenbestellung oLieferantenBestellung = new cylatroLieferantenbestellung();
                oLieferantenBestellung.fillFromDB(kLieferantenbestellung);

                // If both IDs are 0 or less, Controller is left unchanged and may still be null or
                // the previous one.
                Controller = new WE_Controller(oLieferantenBestellung, kWarenlager, (string)null, true);
            }
        }
        #endregion
    }
}
