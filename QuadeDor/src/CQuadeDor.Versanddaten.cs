/*
 * Each public method gives the host one feature: a marketplace sync loop, shipping-data export and
 * import, configurator dialogs, currency, warehouse, supplier and payment tools, or a manual stock
 * booking. Most methods run the same three steps in the same order: DebugOut, then
 * DB.SetupConnection with the caller's server, database, login and user key, then the feature
 * call, so the feature code finds a connection already set up. Dialogs open modally, owned by
 * CppConnector.Instance.MainWindow, so the method returns only after the user closes them. The
 * return value is a status code, 0 on success and 1 on failure; output strings and handles go back
 * through out and ref parameters.
 */
using melveFen.Classes;
using melveFen.Classes.CppConnector;
using melveFen.Classes.plattformen;
using melveFen.Classes.plattformen.amazon;
using melveFen.Forms;
using melveFen.Forms.Amazon;
using melveFen.Forms.Konfigurator;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;
using prireTec.classes.Models.Amazon.Retouren;
using lormeDor;
using lanvaFen;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;

namespace QuadeDor
{
    /// <summary>
    /// Entry points the host program calls. Each call sets up the database connection from its own
    /// arguments before it does any work. Errors are caught, shown through cylatroErrorHandler and
    /// reported as return value 1. Nothing is thrown back across the boundary to the host.
    /// </summary>
    public partial class CQuadeDor : IQuadeDor
    {
        /// <summary>
        /// Runs a marketplace sync by building an option list, driving PlattformAbgleich step by
        /// step, and then optionally creating credit notes or cancellations for returns. For
        /// example, with nBestellungenUebernehmen 0 the list holds only the options keyed 1 and
        /// 100; with 1 it also holds option 3, placed first.
        /// </summary>
        public int CYLATRO_AmazonAbgleich(string SRV, string DBN, string DBU, string DBP, int nBestellungenUebernehmen, int kBenutzer, int nRetourGutschriftenErstellen)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                // The connection has to exist before PlattformAbgleich or the returns repository
                // touches the database, because they read it from the shared DB class and not from
                // these arguments.
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // PlattformAbgleich receives its settings as this list of dbPf_synccheckboxen
                // entries, each identified by its kSyncCheckbox key and labelled by cName.
                List<dbPf_synccheckboxen> lCheckboxen = new List<dbPf_synccheckboxen>();
                // Only the exact value 1 adds the order-import option. Any other value, such as 0
                // or 2, leaves it out.
                if (nBestellungenUebernehmen == 1)
                {
                    dbPf_synccheckboxen bestellungenUebernehmen = new dbPf_synccheckboxen();
                    bestellungenUebernehmen.set("kSyncCheckbox", 3);
                    bestellungenUebernehmen.set("cName", "Bestellungen automatisch übernehmen");
                    lCheckboxen.Add(bestellungenUebernehmen);
                }
                // Options 1 and 100 are added on every call, whatever the integer flags say.
                dbPf_synccheckboxen abgl = new dbPf_synccheckboxen();
                abgl.set("kSyncCheckbox", 1);
                abgl.set("cName", "Mit Amazon abgleichen");
                lCheckboxen.Add(abgl);
                dbPf_synccheckboxen keineMessageboxen = new dbPf_synccheckboxen();
                keineMessageboxen.set("kSyncCheckbox", 100);
                keineMessageboxen.set("cName", "Keine Messageboen anzeigen");
                lCheckboxen.Add(keineMessageboxen);

                PlattformAbgleich ab = new PlattformAbgleich(lCheckboxen);
                // initPlattformAbgleich has to run before the loop, since the loop relies on
                // istFertig and fuehreSchrittAus working on an initialised sync.
                ab.initPlattformAbgleich();
                while (!ab.istFertig())
                {
                    // The host is asked before every step whether to continue. A stop request
                    // leaves the loop without an error, and the method then goes on to the returns
                    // handling and returns 0.
                    if (!CppConnector.Instance.AbgleichSollWeiterlaufen()) { break; }
                    ab.fuehreSchrittAus();
                    // The step's call logs are emptied after each step, so the logs hold only the
                    // latest step and do not grow over a long sync.
                    ab.oGesamtprogress.oCallProgress.emptyLogs();
                }

                // This runs after the loop whether the loop finished or was stopped, and only when
                // the flag is exactly 1.
                if (nRetourGutschriftenErstellen == 1)
                {
                    var repo = new AmazonRetourenRepository();
                    repo.CreateGutschriftOrStornoForAllRetouren();
                }

            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Hands the eBay sync to EbayAbgleichService, passing nUpdateBilderBeschreibung and
        /// nGuiMode through unchanged. On success the service supplies the text returned in
        /// cRetValue.
        /// </summary>
        public int CYLATRO_EbayAbgleich(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int nGuiMode, out string cRetValue, int nUpdateBilderBeschreibung)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                melveFen.Classes.Ebay.Helper.EbayAbgleichService.ExecuteEbayAbgleich(nUpdateBilderBeschreibung, nGuiMode, out cRetValue);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                // An out parameter must be assigned on every path. The exception may have come
                // before the service set cRetValue, so the catch assigns a fixed error text.
                cRetValue = "Kritischer Fehler beim eBay Abgleich!";
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Opens the configuration-group dialog for article kArtikel. Its dialog result is ignored,
        /// so closing it any way returns 0.
        /// </summary>
        public int CYLATRO_Konfig(string SRV, string DBN, string DBU, string DBP, int kArtikel, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                var konf = new ConfigGroupsDlg(kArtikel);
                konf.ShowDialog(CppConnector.Instance.MainWindow);

            }
            catch (Exception ex)
            {
                // This method returns 1 after an error has been shown.
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Opens the view that assigns configuration groups to article kArtikel. As with the other
        /// dialogs, only an exception leads to 1.
        /// </summary>
        public int CYLATRO_KonfigSelect(string SRV, string DBN, string DBU, string DBP, int kArtikel, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                var konf = new melveFen.Forms.KonfigurationsGruppen.KonfigurationsGruppeZuweisenView(kArtikel);
                konf.ShowDialog(CppConnector.Instance.MainWindow);

            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Lets the user edit an order's configuration supplied as XML in cXml, and returns the
        /// edited XML through cOutXml.
        /// </summary>
        public int CYLATRO_KonfigOrder(string SRV, string DBN, string DBU, string DBP, string cXml, int kBenutzer, out string cOutXml)
        {
            // cOutXml is set before the try, so the host gets an empty string when the dialog is
            // cancelled or an error occurs.
            cOutXml = "";
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                var konf = new ConfigEditOrderDlg(cXml);
                // Only DialogResult.OK copies the dialog's XML out. Cancel or close keeps the
                // empty string and still returns 0.
                if (konf.ShowDialog(CppConnector.Instance.MainWindow) == DialogResult.OK)
                {
                    cOutXml = konf.getXml();
                }

            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Opens the editor for configuration group kKonfiggruppe in the context of article
        /// kArtikel.
        /// </summary>
        public int CYLATRO_KonfigGroup(string SRV, string DBN, string DBU, string DBP, int kArtikel, int kKonfiggruppe, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                var konf = new ConfigGroupsEditDlg(kArtikel, kKonfiggruppe);
                konf.ShowDialog(CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Shows no dialog. dbKonfiggruppe copies configuration groups to shop kShop straight away.
        /// </summary>
        public int CYLATRO_KonfigGroupsToShop(string SRV, string DBN, string DBU, string DBP, int kShop, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                var grp = new dbKonfiggruppe();
                grp.CopyGroupsToShop(kShop);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Opens the item list of configuration group kKonfiggruppe as a modal dialog.
        /// </summary>
        public int CYLATRO_KonfigItemList(string SRV, string DBN, string DBU, string DBP, int kKonfiggruppe, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                var diss = new ConfigGroupItemsDlg(kKonfiggruppe);
                diss.ShowDialog(CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Opens the image converter dialog modally over the host's main window.
        /// </summary>
        public int CYLATRO_ImageConverter(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                var dia = new melveFen.Forms.ImageConverter.Converter();
                dia.ShowDialog(CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Runs the automatic EU account update. The using block disposes the updater even if
        /// updateAmazonAutomatic throws, and the exception then reaches the catch below.
        /// </summary>
        public int CYLATRO_AmazonEUAccountUpdate(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                using (var aAU = new AmazonEUAccountUpdater())
                {
                    aAU.updateAmazonAutomatic();
                }
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Exports shipping data using the address export template with key kAdressExportVorlage.
        /// </summary>
        public int CYLATRO_VersanddatenExport(string SRV, string DBN, string DBU, string DBP, int kAdressExportVorlage, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                Versanddaten.Export(kAdressExportVorlage);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Starts a shipping-data import, passing an empty string as the only argument to
        /// Versanddaten.Import.
        /// </summary>
        public int CYLATRO_VersanddatenImport(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                Versanddaten.Import("");
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Imports shipping data with a fixed template written inline instead of one loaded by key.
        /// </summary>
        public int CYLATRO_VersanddatenImportIloxx(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // The template sets semicolon as separator and nKopfzeile 1, and lists 14 fields
                // numbered 0 to 13. Each field maps a $#...#$ placeholder to a named column with a
                // length limit; for example, field 4 takes $#Kunde_Liefer_PLZ#$ as PLZ with
                // nMaxlen 10.
                Versanddaten.ImportOhneKonvertierung(@"<?xml version=""1.0"" encoding=""utf-8""?>
<tAdressExportVorlage xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">
  <cName>iloxx AG CSV Export</cName>
  <cBeschreibung>Alles einfach versenden</cBeschreibung>
  <cTrennzeichen>;</cTrennzeichen>
  <cKomma />
  <nKopfzeile>1</nKopfzeile>
  <nZusatzzeile>0</nZusatzzeile>
  <tAdressExportFelder>
    <Feld>
      <nFeldNr>0</nFeldNr>
      <cPrefix />
      <cWert>$#Kunde_Liefer_Firma#$</cWert>
      <cSuffix />
      <cStandardWert />
      <cName>Firma</cName>
      <nMaxlen>30</nMaxlen>
      <cZusatzzeile />
    </Feld>
    <Feld>
      <nFeldNr>1</nFeldNr>
      <cPrefix />
      <cWert>$#Kunde_Liefer_VornameName#$</cWert>
      <cSuffix />
      <cStandardWert />
      <cName>Name</cName>
      <nMaxlen>30</nMaxlen>
      <cZusatzzeile />
    </Feld>
    <Feld>
      <nFeldNr>2</nFeldNr>
      <cPrefix />
      <cWert>$#Kunde_Liefer_Strasse#$</cWert>
      <cSuffix />
      <cStandardWert />
      <cName>Straße</cName>
      <nMaxlen>50</nMaxlen>
      <cZusatzzeile />
    </Feld>
    <Feld>
      <nFeldNr>3</nFeldNr>
      <cPrefix />
      <cWert>$#Kunde_Liefer_Zusatz#$</cWert>
      <cSuffix />
      <cStandardWert />
      <cName>Adresszusatz</cName>
      <nMaxlen>30</nMaxlen>
      <cZusatzzeile />
    </Feld>
    <Feld>
      <nFeldNr>4</nFeldNr>
      <cPrefix />
      <cWert>$#Kunde_Liefer_PLZ#$</cWert>
      <cSuffix />
      <cStandardWert />
      <cName>PLZ</cName>
      <nMaxlen>10</nMaxlen>
      <cZusatzzeile />
    </Feld>
    <Feld>
      <nFeldNr>5</nFeldNr>
      <cPrefix />
      <cWert>$#Kunde_Liefer_Ort#$</cWert>
      <cSuffix />
      <cStandardWert />
      <cName>Ort</cName>
      <nMaxlen>50</nMaxlen>
      <cZusatzzeile />
    </Feld>
    <Feld>
      <nFeldNr>6</nFeldNr>
      <cPrefix />
      <cWert>$#Kunde_Liefer_LandISO#$</cWert>
      <cSuffix />
      <cStandardWert />
      <cName>Land</cName>
      <nMaxlen>3</nMaxlen>
      <cZusatzzeile />
    </Feld>
    <Feld>
      <nFeldNr>7</nFeldNr>
      <cPrefix />
      <cWert>$#Kunde_Liefer_Tel#$</cWert>
      <cSuffix />
      <cStandardWert />
      <cName>Telefon</cName>
      <nMaxlen>15</nMaxlen>
      <cZusatzzeile />
    </Feld>
    <Feld>
      <nFeldNr>8</nFeldNr>
      <cPrefix />
      <cWert>$#Kunde_EMail#$</cWert>
      <cSuffix />
      <cStandardWert />
      <cName>E-Mail</cName>
      <nMaxlen>50</nMaxlen>
      <cZusatzzeile />
    </Feld>
    <Feld>
      <nFeldNr>9</nFeldNr>
      <cPrefix />
      <cWert>$#Kunde_KdNr#$</cWert>
      <cSuffix />
      <cStandardWert />
      <cName>KundenNr</cName>
      <nMaxlen>25</nMaxlen>
      <cZusatzzeile />
    </Feld>
    <Feld>
      <nFeldNr>10</nFeldNr>
      <cPrefix />
      <cWert>$#Lieferschein_Nummer#$</cWert>
      <cSuffix />
      <cStandardWert />
      <cName>Referenz</cName>
      <nMaxlen>25</nMaxlen>
      <cZusatzzeile />
    </Feld>
    <Feld>
      <nFeldNr>11</nFeldNr>
      <cPrefix />
      <cWert>$#Auftrag_Waren#$</cWert>
      <cSuffix />
      <cStandardWert />
      <cName>Inhalt</cName>
      <nMaxlen>30</nMaxlen>
      <cZusatzzeile />
    </Feld>
    <Feld>
      <nFeldNr>12</nFeldNr>
      <cPrefix />
      <cWert>$#Auftrag_Gewicht#$</cWert>
      <cSuffix />
      <cStandardWert />
      <cName>Gewicht</cName>
      <nMaxlen>2</nMaxlen>
      <cZusatzzeile />
    </Feld>
    <Feld>
      <nFeldNr>13</nFeldNr>
      <cPrefix />
      <cWert>$#Auftrag_Nachnahmebetrag#$</cWert>
      <cSuffix />
      <cStandardWert />
      <cName>Nachnahmebetrag</cName>
      <nMaxlen>7</nMaxlen>
      <cZusatzzeile />
    </Feld>
  </tAdressExportFelder>
</tAdressExportVorlage>", false);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Opens the special price management form modally over the host's main window.
        /// </summary>
        public int CYLATRO_Sonderpreisverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                var frm = new melveFen.Forms.Sonderpreisverwaltung.Sonderpreisverwaltung();
                frm.ShowDialog(CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// bWorker selects the mode. With 0 the interactive currency management runs; with any
        /// other value the exchange rates are updated from the internet without a dialog.
        /// </summary>
        public int CYLATRO_WaehrungsUpdate(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int bWorker)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                if (bWorker == 0)
                {
                    melveFen.Classes.Einstellungen.WaehrungsVerwaltungController.Run();
                }
                else
                {
                    bool retVal = melveFen.Classes.Einstellungen.WaehrungsVerwaltungController.updateWaehrungsKurseInDBfromInternet();
                    if (retVal == false)
                    {
                        // A false result returns 1 from inside the try without showing anything.
                        // The host therefore gets the same code as for a caught exception, but no
                        // message is displayed.
                        return 1;
                    }
                }
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Starts the warehouse management through its controller. Nothing here depends on a return
        /// value from Run.
        /// </summary>
        public int CYLATRO_WarenLager(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                melveFen.Classes.Einstellungen.Lager.WarenLagerVerwaltungController.Run();
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Opens the supplier-to-article assignment form. The article key is passed to the form as
        /// text, for example 42 becomes "42".
        /// </summary>
        public int CYLATRO_LieferantenArtikelZuordnen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                var frm = new melveFen.Forms.Beschaffung.Lieferantenverwaltung.LieferantenArtikelZuordnung(kArtikel.ToString());
                frm.ShowDialog(CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Starts the payment method management through its controller.
        /// </summary>
        public int CYLATRO_ZahlungsartenVerwalten(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                melveFen.Classes.Einstellungen.VersandZahlung.ZahlungsartenVerwaltungController.Run();
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Withdraws an article's marketplace offers by its SKU, read as cArtNr for kArtikel. Rows
        /// in pf_amazon_angebot_ext are flagged with nDelete = 1 rather than removed, while rows in
        /// pf_amazon_angebot_neu are deleted outright.
        /// </summary>
        public int CYLATRO_LoescheArtikelAusAmazon(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                string sku = DB.getScalar("SELECT cArtNr FROM tArtikel WHERE kArtikel =" + kArtikel);
                using (var cmd = new SqlCommand("UPDATE pf_amazon_angebot_ext SET nDelete = 1 WHERE cSellerSKU = @sku"))
                {
                    // If kArtikel matches no article, getScalar gives null and the empty string is
                    // used instead. Both commands then touch only rows whose cSellerSKU is empty.
                    cmd.Parameters.AddWithValue("@sku", sku ?? "");
                    DB.executeNonQuery(cmd);
                }
                using (var cmd = new SqlCommand("DELETE FROM pf_amazon_angebot_neu WHERE cSellerSKU = @sku"))
                {
                    cmd.Parameters.AddWithValue("@sku", sku ?? "");
                    DB.executeNonQuery(cmd);
                }
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Launches cylatroRepricer.exe from the application's start folder and does not wait for
        /// it to finish. The process id is returned as text in cProcessId.
        /// </summary>
        public int CYLATRO_Repricer(string SRV, string DBN, string DBU, string DBP, int kBenutzer, out string cProcessId)
        {
            // cProcessId starts empty, so the host gets "" whenever launching fails.
            cProcessId = "";
            try
            {
                var lArguments = new List<string>();
                // Each argument is wrapped in double quotes so a value with spaces stays one
                // argument. For example, SRV "my srv" and kBenutzer 7 produce "\"my srv\" ...
                // \"7\" \"false\"" after the Join below.
                lArguments.Add("\"" + SRV + "\"");
                lArguments.Add("\"" + DBN + "\"");
                lArguments.Add("\"" + DBU + "\"");
                lArguments.Add("\"" + DBP + "\"");
                lArguments.Add("\"" + kBenutzer.ToString() + "\"");
                lArguments.Add("\"false\"");
                // The repricer receives the same server, database, login and user key this class
                // would use, and opens its own connection; no DB.SetupConnection happens here.
                var p = Process.Start(Application.StartupPath + "\\cylatroRepricer.exe", string.Join(" ", lArguments.ToArray()));
                cProcessId = p.Id.ToString();
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Returns DNSTools.CheckIP for sDomain as it is. Unlike the other entry points, it neither
        /// sets up a connection nor wraps the call in try/catch.
        /// </summary>
        public int CYLATRO_CheckDomain(string sDomain)
        {
            return DNSTools.CheckIP(sDomain);
        }

        /// <summary>
        /// Opens the stock overview for article kArtikel as a modal dialog.
        /// </summary>
        public int CYLATRO_WarenLagerBestandArtikel(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                var wb = new melveFen.Forms.WarenLagerVerwaltung.Bestandsuebersicht(kArtikel);
                wb.ShowDialog(CppConnector.Instance.MainWindow);

            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Opens the combo box customisation GUI modally over the host's main window.
        /// </summary>
        public int CYLATRO_ComboBoxCustoms(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                var cBCGUI = new talteNor.Amazon.cylatroComboBoxCustomGUI();
                cBCGUI.ShowDialog(CppConnector.Instance.MainWindow);

            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Starts the shipping method management.
        /// </summary>
        public int CYLATRO_Versandarten(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                melveFen.Forms.Einstellungen.VersandZahlung.Versandarten.Run();
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Runs the warehouse migration dialog with the same connection values, then initialises
        /// reservations.
        /// </summary>
        public int CYLATRO_WarenLagerMigration(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                var frm = new melveFen.Forms.DBTools.DBWarenLagerMigration(SRV, DBN, DBU, DBP);
                frm.ShowDialog(CppConnector.Instance.MainWindow);

                // The stored procedure runs after the dialog closes, whatever the user chose in
                // it. If the dialog throws, the catch is reached first and the procedure is
                // skipped.
                using (var cmd = new SqlCommand("dbo.spReservierungenInitialisieren"))
                {
                    // Without CommandType.StoredProcedure the text would be sent as a plain SQL
                    // statement instead of a procedure call.
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    DB.executeNonQuery(cmd);
                }
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Creates the purchasing form but never shows it. The form's window handle goes back to
        /// the host through hWnd, and the host displays that window itself.
        /// </summary>
        public int CYLATRO_LieferantenVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                var diag = new melveFen.Forms.Einkaufsverwaltung.Einkaufsverwaltung();
                diag.RemoveStyles();
                Application.EnableVisualStyles();
                // Reading Handle makes Windows Forms create the native window if it does not exist
                // yet, so the host receives a valid handle.
                hWnd = diag.Handle;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Opens the delivery note for order kBestellung through CppConnector. sUnique is always
        /// returned as an empty string.
        /// </summary>
        public int CYLATRO_Lieferschein(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string kBestellung, out string sUnique, int hWnd)
        {
            sUnique = "";
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                CppConnector.Instance.OpenLieferschein(kBestellung);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0; ;
        }

        public int CYLATRO_Lieferscheinverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd)
        {
            return 0;
        }

        /// <summary>
        /// Starts the goods receipt workflow through WareneingangController.
        /// </summary>
        public int CYLATRO_Wareneingang(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.WareneingangController.RunWareneingang();
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Books a manual stock increase of dAnzahl for article kArtikel into warehouse
        /// kWarenLager. The booking goes to the warehouse's storage place for operation without
        /// location management, under a newly drawn session id, and is valued at the article's
        /// fEKNetto.
        /// </summary>
        public int CYLATRO_WarenLagerBestandErhoehen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel, double dAnzahl, int kWarenLager, int kPlattform)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                int kWarenLagerPlatz = 0;
                var lager = new cylatroWarenlager(kWarenLager);
                kWarenLagerPlatz = lager.kWarenLagerPlatzOhneLagerVerwaltung;
                DB.kAngemeldeterBenutzer = kBenutzer;
                int kWarenLagerEingangSessionID = 0;
                // spGetAndUpdatePK yields the next key for tWarenLagerEingangSessionID. If the
                // result does not parse as an integer, TryParse leaves the session id at 0.
                int.TryParse(DB.getScalar("EXEC spGetAndUpdatePK tWarenLagerEingangSessionID"), out kWarenLagerEingangSessionID);
                jallaZa artikel = new jallaZa(kArtikel);
                // An unknown article loads with kArtikel 0 and is skipped without any booking or
                // message, and the method still returns 0.
                if (artikel.kArtikel > 0)
                {
                    // The booking reason is fixed as "Manuelle Bestandserhöhung". The time is the
                    // current local time converted to a string, and kPlattform is passed through
                    // last.
                    WarenLagerBestandsBuchung.erzeugeWareneingang(kArtikel, dAnzahl,
                        kWarenLagerPlatz, null, null, "Manuelle Bestandserhöhung", kWarenLagerEingangSessionID, 0, 0, kBenutzer, artikel.fEKNetto, "", DateTime.Now.ToString(), false, false, kPlattform);
                }
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }
    }
}
