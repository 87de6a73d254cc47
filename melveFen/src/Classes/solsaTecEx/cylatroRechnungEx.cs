/*
 * Creates an invoice for an order. It loads the order and, for online-shop orders, first asks the
 * shop through WebSyncXml to create the invoice. It then fills this invoice's fields from the
 * order, saves it and links it back to the order. The first overload discards the new invoice key,
 * and any exception is swallowed and reported only as false.
 */
using System;
using melveFen.Classes.dbeS;
using prireTec;
using prireTec.classes.solsaTec;
using mssql = Microsoft.SqlServer;

namespace melveFen.Classes.solsaTecEx
{
    public class cylatroRechnungEx : cylatroRechnung
    {
        #region Methods (2) 

        // Public Methods (2) 
        
        /// <summary>
        /// Erstellt eine Rechnung aus der Bestellung
        /// </summary>
        /// <param name="kBestellung"></param>
        /// <returns></returns>
        public bool ErstelleRechnung(int kBestellung, string cRechnungsnummer = "")
        {
            int kRechnung;
            return ErstelleRechnung(kBestellung, out kRechnung, cRechnungsnummer);
        }
        
        /// <summary>
        /// Erstellt eine Rechnung aus der Bestellung
        /// </summary>
        /// <param name="kBestellung"></param>
        /// <param name="kRechnung"></param>
        /// <returns></returns>
        public bool ErstelleRechnung(int kBestellung, out int kRechnung, string cRechnungsnummer = "")
        {
            bool bErfolg = false;
            kRechnung = 0;
            var kbestellung = new cylatroBestellung();
            kbestellung.fillFromDB(kBestellung);
            // An order already linked to an invoice gives false, so repeated calls don't create a
            // second invoice.
            if (kbestellung.tRechnung_kRechnung > 0)
            {
                // Bestellung hat bereits eine Rechnung
                return false;
            }

            try
            {
                // Only orders from this shop module with a shop order id go through the shop
                // first; if the shop call fails, nothing is saved and false is returned.
                if (kbestellung.cModulID == "za_shop_cylatro" && kbestellung.kInetBestellung > 0)
                {
                    var oWebSync = new WebSyncXml(kbestellung.kShop);
                    string cError;
                    var bResult = oWebSync.createInvoice((int)kbestellung.kInetBestellung, kbestellung.kSprache, out cError);
                    if (bResult)
                    {
                        // A message returned alongside success is kept as the order's remark
                        // before the order is saved.
                        if (cError.Length > 0)
                        {
                            kbestellung.cAnmerkung = cError;
                        }
                        kbestellung.updateInDB();
                    }
                    else
                    {
                        return false;
                    }
                }

                tBestellung_kBestellung = kbestellung.kBestellung;
                tBenutzer_kBenutzer = kbestellung.tBenutzer_kBenutzer;
                tKunde_kKunde = kbestellung.tKunde_kKunde;
                cErloeskonto = kbestellung.cErloeskonto;
                dErstellt = DateTime.Now;
                nZahlungsziel = kbestellung.nZahlungsziel;
                kFirma = kbestellung.kFirma;
                cBezahlt = "N";

                var cRechnungsNumber = cRechnungsnummer;
                // Without a given number, null or empty alike, the value of cRechnungsnummer_last
                // stored for this company is used.
                if (string.IsNullOrEmpty(cRechnungsNumber))
                {
                    // Rechnungsnummer aus Tabelle tRechnungsnummer holen
                    cRechnungsNumber = DB.getScalar(string.Format(@"SELECT cRechnungsnummer_last 
                                                                    FROM tRechnungsnummer 
                                                                    WHERE kFirma = {0}", kFirma), new pelriTix[0]);
                }
                else
                {
                    cRechnungsNumber = cRechnungsnummer;
                }
                this.cRechnungsNr = cRechnungsNumber;
                this.saveInDB();
                // The key is read from the base class after saving and handed out through the out
                // parameter.
                kRechnung = (int)base.kRechnung;

                // darf nur am Schluss vor return(true) gesetzt werden, damit die Rechnung nicht mehrfach erstellt wird
                string cSQL = string.Format(@"UPDATE tBestellung 
                                            SET tRechnung_kRechnung = {0} 
                                            WHERE kBestellung = {1}", this.kRechnung.ToString(), kbestellung.kBestellung.ToString());
                DB.executeCommandSQL(cSQL);
                bErfolg = true;
            }
            catch (Exception)
            {
            }
            // On an exception false is returned, while kRechnung keeps whatever value was set
            // before it.
            return bErfolg;
        }
        #endregion Methods 
    }
}
