/*
 * Exposes integer-returning entry points on the partial class CQuadeDor, one per host action,
 * which open management dialogs and controllers or hand work to the CppConnector and CppHooks
 * singletons. Most entry points run the same sequence: they log the connection values through
 * DebugOut, set up the shared DB connection for the given server, database, user, password and
 * user key, and then run their action. The result is 0 when the action ends, including when the
 * user declines. Any exception is caught, shown through cylatroErrorHandler and turned into 1. Two
 * entry points touch only the static dashboard instance and skip the connection step, and one
 * returns 0 without doing any work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Cloud;
using privaNix;
using melveFen.Classes;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Einstellungen.Einheiten;
using melveFen.Classes.Einstellungen.Hersteller;
using melveFen.Classes.Einstellungen.Kundengruppen;
using melveFen.Classes.Einstellungen.KundenDrucktexte;
using melveFen.Classes.IBANVerwaltung;
using melveFen.Classes.plattformen.AmazonListing;
using melveFen.ControllerClasses.Amazon.AmazonListing;
using melveFen.ControllerClasses.Ebay;
using melveFen.Forms.Einstellungen.Globale;
using melveFen.Forms.Seriennummernverfolgung;
using melveFen.Staging.EbayVorlagenVerwaltung.Presentation;
using melveFen.Workflows.Core;
using melveFen.Workflows.Services;
using valbeRex.Forms;
using prireTec;
using prireTec.classes.solsaTec;
using cyteVo;
using lormeDor;

using static melveFen.ControllerClasses.Amazon.AmazonListing.WawiToAmazonValueControllerFactory;

namespace QuadeDor
{
    public partial class CQuadeDor : IQuadeDor
    {
        /// <summary>
        /// Opens the serial number tracking dialog modally for the article with key kArtikel. It
        /// returns 0 once the dialog is closed, and 1 if the connection setup, the article load or
        /// the dialog itself throws.
        /// </summary>
        public int CYLATRO_Seriennummernverfolgung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel)
        {
            try
            {
                // Logs the connection values before anything else, so they are recorded even when
                // the setup on the next line fails.
                DebugOut(SRV, DBN, DBU, DBP);

                // The connection must be set up before the article is loaded, because jallaZa
                // reads from the database selected here.
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                // The using block disposes the dialog as soon as ShowDialog returns, so the form
                // and its loaded article are released before the method reports 0.
                using (var dialog = new SeriennummernVerfolgung(new jallaZa(kArtikel)))
                    dialog.ShowDialog();
                
                return 0;
            }
            catch (Exception exc)
            {
                // The error is shown to the user here and not rethrown, so the caller sees only
                // the numeric code and never the exception.
                cylatroErrorHandler.Show(exc);
                return 1;
            }
        }

        /// <summary>
        /// Hands control to the connector singleton's EbayLeecher routine once the connection
        /// points at the requested database. The result is 1 only if the setup or that routine
        /// throws.
        /// </summary>
        public int CYLATRO_EbayLeecher(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                CppConnector.Instance.EbayLeecher();
                return 0;
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
        }

        /// <summary>
        /// Builds a new template management controller on each call and runs it. This code keeps no
        /// reference to the controller after Run returns.
        /// </summary>
        public int CYLATRO_EbayGlobaleVorlagenVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                new EbayGlobalTemplateManagementController().Run();
                
                return 0;
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }

        }

        /// <summary>
        /// Runs the global settings through the static Run of GlobaleEinstellungenController after
        /// the connection is set up.
        /// </summary>
        public int CYLATRO_GlobaleEinstellungen(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                GlobaleEinstellungenController.Run();
                
                return 0;
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
        }

        /// <summary>
        /// Asks the connector whether the sync should keep running and reports the inverse through
        /// nSollteBeendetWerden. The return value only tells whether the check itself succeeded.
        /// </summary>
        public int CYLATRO_AbgleichWatchdog(string SRV, string DBN, string DBU, string DBP, int kBenutzer, out int nSollteBeendetWerden)
        {
            // An out parameter must be assigned on every path. Setting it to 0 first means that an
            // exception leaves it at 0, meaning do not stop, while the return value becomes 1.
            nSollteBeendetWerden = 0;

            try
            {
                DebugOut(SRV, DBN, DBU, DBP);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                // Worked case: if AbgleichSollWeiterlaufen returns false, nSollteBeendetWerden
                // becomes 1 and the method still returns 0. If it returns true, both values are 0.
                // A caller must therefore read both values.
                nSollteBeendetWerden = CppConnector.Instance.AbgleichSollWeiterlaufen() ? 0 : 1;

                return 0;
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
        }

        /// <summary>
        /// Passes the interval in seconds to WatchdogInit unchanged. No range check happens here,
        /// so zero or negative values reach the connector as given.
        /// </summary>
        public int CYLATRO_TimerInit(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int sekunden)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                CppConnector.Instance.WatchdogInit(sekunden);

                return 0;
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
        }

        /// <summary>
        /// Starts the watchdog through the same CppConnector.Instance that received the interval in
        /// CYLATRO_TimerInit. The timer state lives in that singleton between these separate entry
        /// calls.
        /// </summary>
        public int CYLATRO_TimerStart(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                CppConnector.Instance.WatchdogStart();

                return 0;
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
        }

        /// <summary>
        /// Stops the watchdog held by the connector singleton. Like the start call, it sets up the
        /// connection again before it reaches the connector.
        /// </summary>
        public int CYLATRO_TimerStop(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                CppConnector.Instance.WatchdogStop();

                return 0;
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
        }

        /// <summary>
        /// Opens the IBAN management through the static Run of IBANVerwaltungController once the
        /// connection is set up.
        /// </summary>
        public int CYLATRO_IBANVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                IBANVerwaltungController.Run();
                
                return 0;
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
        }

        /// <summary>
        /// From this entry point on, DebugOut also receives kBenutzer. Here the success return sits
        /// after the try block instead of inside it, which gives the same 0 or 1 results.
        /// </summary>
        public int CYLATRO_EinheitenVerwalten(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                EinheitenVerwaltungController.Run();
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }

            // Reached only when neither the setup nor the unit management threw.
            return 0;
        }

        /// <summary>
        /// Runs the static Run of HerstellerVerwaltung against the freshly set up connection. The
        /// return codes match the other entry points.
        /// </summary>
        public int CYLATRO_HerstellerVerwalten(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                HerstellerVerwaltung.Run();
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Saves the dashboard layout before a user switch. It takes no connection values and
        /// touches only the static Dashboard.Instance, so it can run without any database setup.
        /// </summary>
        public int CYLATRO_VorBenutzerWechsel()
        {
            try
            {
                //laying-out-errors beim 2. Mal aufruf : WindowsFormsApplication_UnhandledException
                if (Dashboard.Instance != null) Dashboard.Instance.saveLayout();
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }

            // The result is also 0 when no dashboard instance exists, because there was nothing to
            // save.
            return 0;
        }

        /// <summary>
        /// Versanddatenimport/-export Schnittstelle, muss für jede Datei implementiert werden.
        /// </summary>
        /// <param name="SRV"></param>
        /// <param name="DBN"></param>
        /// <param name="DBU"></param>
        /// <param name="DBP"></param>
        /// <param name="kBenutzer"></param>
        /// <returns></returns>
        public int CYLATRO_VersanddatenHermesNeu(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                // The connection has to exist before the import below, because the template is
                // handed to Versanddaten.Import only after this setup.
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // Create a Hermes Export Template - XML
                const string data = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<tAdressExportVorlage xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <cName>Hermes national</cName>\r\n  <cBeschreibung>Aufbau der Adressdatei für nationale Adressen</cBeschreibung>\r\n  <cTrennzeichen>;</cTrennzeichen>\r\n  <cKomma>.</cKomma>\r\n  <nKopfzeile>0</nKopfzeile>\r\n  <nZusatzzeile>0</nZusatzzeile>\r\n  <tAdressExportFelder>\r\n    <Feld>\r\n      <nFeldNr>0</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Liefer_Vorname#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Vorname</cName>\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>1</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Liefer_Nachname#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Nachname</cName>\r\n      <nMaxlen>25</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>2</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Liefer_Zusatz#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Adresszusatz</cName>\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>3</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Liefer_StrasseOHNr#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Straße</cName>\r\n      <nMaxlen>27</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>4</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Liefer_HausNr#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Hausnr.</cName>\r\n      <nMaxlen>5</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>5</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Liefer_PLZ#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>PLZ</cName>\r\n      <nMaxlen>5</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>6</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Liefer_Ort#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Ort</cName>\r\n      <nMaxlen>25</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>7</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Tel_Vorwahl#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Vorwahl</cName>\r\n      <nMaxlen>6</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>8</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Tel_Ohne_Vorwahl#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Tel.</cName>\r\n      <nMaxlen>8</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>9</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_EMail#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Email</cName>\r\n      <nMaxlen>80</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>10</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Lieferschein_Nummer#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>RNr.</cName>\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>11</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert>XXS - XL</cStandardWert>\r\n      <cName>Paketklasse</cName>\r\n      <nMaxlen>3</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>12</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert>0</cStandardWert>\r\n      <cName>Sperrgut</cName>\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>13</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Easylog_Service#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Nachnahmebetrag</cName>\r\n      <nMaxlen>0</nMaxlen>\r\n      <cZusatzzeile />\r\n      <tAdressExportFelderErweitert>\r\n        <Erweiterung>\r\n          <nFeldNr>13</nFeldNr>\r\n          <cName>Nachnahme</cName>\r\n          <cWert>&lt;NB&gt;</cWert>\r\n          <cZone>Inland</cZone>\r\n        </Erweiterung>\r\n        <Erweiterung>\r\n          <nFeldNr>13</nFeldNr>\r\n          <cName>Nachnahme</cName>\r\n          <cWert>&lt;NB&gt;</cWert>\r\n          <cZone>Ausland</cZone>\r\n        </Erweiterung>\r\n      </tAdressExportFelderErweitert>\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>14</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Zusatzinformation</cName>\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n  </tAdressExportFelder>\r\n</tAdressExportVorlage>";
                // The template XML describes a semicolon-separated address export with '.' as
                // decimal mark and zero header and extra lines. It has fifteen fields, numbered 0
                // to 14. Each field has a placeholder in cWert or a fixed cStandardWert, plus a
                // maximum length in nMaxlen. Field 13 has length 0 and two extended entries that
                // split domestic and foreign zones.
                Versanddaten.Import(data, false);
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }


        /// <summary>
        /// Like CYLATRO_VorBenutzerWechsel, this needs no connection. It resumes an existing dashboard
        /// instead of recreating it, and does nothing when no instance exists.
        /// </summary>
        public int ValbeRexRefresh()
        {
            try
            {
                //dangling issue wenn nur löschen
                //Dash multi in einem Fenster !
                if (Dashboard.Instance != null) Dashboard.Instance.Resume();
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Accepts the connection values but neither logs them nor opens a connection, and returns
        /// 0 for any input.
        /// </summary>
        public int CYLATRO_InitialisiereStatistik(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            return 0;
        }

        /// <summary>
        /// Forwards the eBay keys together with nTyp and nAktion to the connector.
        /// </summary>
        public int CYLATRO_EbayVorlageAngebotErstellenBearbeiten(string SRV, string DBN, string DBU, string DBP,
            int kBenutzer, int kArtikel, int kItem, int kCategory, int kEbayUser, int nTyp, int nAktion)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // Note the argument order: the connector takes kItem before kArtikel, which is the
                // reverse of this method's parameter order. The remaining keys keep their order.
                CppConnector.Instance.EbayVorlageAngebotErstellenBearbeiten(kItem, kArtikel, kCategory, kEbayUser, nTyp, nAktion);
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        

        /// <summary>
        /// Raises a workflow event for one object: it looks up a dispatchable object by object type
        /// id and primary key, then notifies receivers of event nEventId on it.
        /// </summary>
        public int CYLATRO_ExecuteWorkflow(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int nObjektId, int nObjektPk, int nEventId, int nApplikation)
        {
            //applikation ist bei Webshop - Webshop; bei Wawi - Hook ; bei xml - Xml

            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                // The lookup goes through the shared evneRelObjektList instance after the
                // connection is set, so it resolves against the database chosen above.
                var dispObj = evneRelObjektList.Instance.GetDispatchableObjekt(nObjektId, nObjektPk);
                // When the lookup returns null, no receiver is notified and the method still
                // returns 0. ShowExceptionMessageOnHooks is handed to NotifyReceiver as its notify
                // argument.
                if (dispObj != null) cyteVo.cyteVo.NotifyReceiver(dispObj, nEventId, NotifyArguments.ShowExceptionMessageOnHooks);
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        #region ExecuteCustomWorkflow

        /// <summary>
        /// Im ReturnValue wird in KA zurzeit nicht gespeichert und entsprechend reagiert, 
        /// bei einem error sollte 1 und bei Erfolg oder User abbruch 0 zurückzugeben.
        /// </summary>
        /// <param name="SRV"></param>
        /// <param name="DBN"></param>
        /// <param name="DBU"></param>
        /// <param name="DBP"></param>
        /// <param name="kBenutzer"></param>
        /// <param name="objektPks"></param>
        /// <param name="nId"></param>
        /// <returns></returns>
        public int CYLATRO_ExecuteCustomWorkflow(string SRV, string DBN, string DBU, string DBP, int kBenutzer,
            string objektPks, int nId)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // The service is built for workflow id nId. The same instance then handles the
                // rights check, the event selection and the execution, in that order.
                var customWorkflowService = new CustomWorkflowService(nId);
                // Recht überprüfen
                if (!customWorkflowService.CheckRecht())
                {
                    cylatroMessageBox.Show("Sie sind nicht berechtigt manuelle Workflows auszuführen");
                    // A missing right is handled like a user cancel: a message is shown and 0 is
                    // returned, not 1.
                    return 0;
                }
                var objektPkList = new List<int>();
                // objektPks is split on semicolons, and parts that do not parse as int are
                // skipped. For example, "12;abc;;7" yields the keys 12 and 7. A null string would
                // throw at Split and end in the catch with result 1.
                foreach (string s in objektPks.Split(';'))
                {
                    int objekPk;
                    if (int.TryParse(s, out objekPk))
                    {
                        objektPkList.Add(objekPk);
                    }
                }

                // The limit counts parsed keys, not raw parts. A list of 1000 keys still reaches
                // the selector, while 1001 keys show the message below and nothing runs.
                if (objektPkList.Count <= 1000)
                {
                    // zeige Auswahl möglicher Workflows und führe aus
                    int eventId = customWorkflowService.ShowEventSelector();
                    // The selector is shown even when no key was parsed. A selection of 0 or less
                    // counts as no choice, and an empty key list also prevents execution. Both
                    // cases return 0.
                    if (eventId > 0
                        && objektPkList.Any())
                    {
                        customWorkflowService.ExecuteCustomWorkflow(eventId, objektPkList);
                    }
                }
                else
                {
                    cylatroMessageBox.Show(
                        "Manuelle Workflows dürfen für maximal 1000 Elemente gleichzeitig ausgeführt werden.");
                }
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        #endregion

        /// <summary>
        /// Runs the customer group management through its static Run after the connection is set
        /// up.
        /// </summary>
        public int CYLATRO_Kundengruppenverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                Kundengruppenverwaltung.Run();
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Opens the management of customer print texts through the static Run of
        /// KundenDrucktextVerwaltung.
        /// </summary>
        public int CYLATRO_KundenDrucktextverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                KundenDrucktextVerwaltung.Run();
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Loads the customer with key kKunde first, then opens the print text selection for that
        /// customer.
        /// </summary>
        public int CYLATRO_KundenDrucktextAuswahl(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kKunde)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                cylatroKunde kunde = new cylatroKunde(kKunde);
                // The dialog opens only when the loaded object's kKunde is positive. A key for
                // which it reports 0 or less returns 0 without any dialog.
                if (kunde.kKunde > 0)
                    KundenDrucktextAuswahl.Run(kunde);
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Builds a new container on each call, resolves the listing executer from it and runs the
        /// executer for article kArtikel.
        /// </summary>
        public int CYLATRO_AmazonListing(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                var amazonListingExecuterContainer = new AmazonListingExecuterContainer();

                // Resolve supplies the executer instance, and the container is not kept after this
                // method returns.
                var amazonListingExecuter = amazonListingExecuterContainer.Resolve();

                amazonListingExecuter.Execute(kArtikel);
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        public int CYLATRO_AmazonListing_config_values(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // Create is the statically imported factory method of
                // WawiToAmazonValueControllerFactory, so this unqualified call resolves there and
                // not to a member of CQuadeDor.
                var controller = Create();

                // The value mapping controller is shown as a dialog, and the method returns only
                // after it closes.
                controller.ShowDialog();
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        public int CYLATRO_AmazonListing_config_variation(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // Calls the static Run of the variation controller by its fully qualified name
                // once the connection is ready.
                melveFen.ControllerClasses.Amazon.AmazonListing.WawiToAmazonVariationController.Run();
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        public int CYLATRO_AmazonListing_config_Kategorie_Visibility(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // Runs the category visibility configuration through its static Run, also fully
                // qualified.
                melveFen.ControllerClasses.Amazon.AmazonListing.AmazonKategorieStateConfigController.Run();
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        public int CYLATRO_AmazonListing_delete_Mappings_in_group(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // Follows the same resolve-then-show pattern as the listing executer: the
                // container is built, asked for the mapping remover controller and then discarded.
                var controller = new AmazonsDotLiquidMappingRemoverControllerContainer().Resolve();

                controller.ShowDialog();
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// aktuell eBay XML, je nach Plattform müssen Hook/API implementiert und angepasst werden.
        /// </summary>
        /// <param name="SRV"></param>
        /// <param name="DBN"></param>
        /// <param name="DBU"></param>
        /// <param name="DBP"></param>
        /// <param name="kBenutzer"></param>
        /// <returns></returns>
        public int CYLATRO_EbayXXMetadatenUpdate(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // Forwards the metadata update to the connector singleton once the connection is
                // in place.
                CppConnector.Instance.EbayXxMetadatenUpdate();
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// nicht länger supported, bei eBay Full API können die Profile über die itemFields übergeben werden.
        /// </summary>
        /// <param name="SRV"></param>
        /// <param name="DBN"></param>
        /// <param name="DBU"></param>
        /// <param name="DBP"></param>
        /// <param name="kBenutzer"></param>
        /// <returns></returns>
        public int CYLATRO_EbaySellerProfilesUpdate(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // Forwards to the connector's EbaySellerProfilesUpdate after the usual connection
                // setup.
                CppConnector.Instance.EbaySellerProfilesUpdate();
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// nicht länger supported, bei eBay Full API können die Profile über die itemFields übergeben werden.
        /// </summary>
        /// <param name="SRV"></param>
        /// <param name="DBN"></param>
        /// <param name="DBU"></param>
        /// <param name="DBP"></param>
        /// <param name="kBenutzer"></param>
        /// <returns></returns>
        public int CYLATRO_EbayShippingDiscountProfilesUpdate(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // Forwards to the connector's EbayShippingDiscountProfilesUpdate after the usual
                // connection setup.
                CppConnector.Instance.EbayShippingDiscountProfilesUpdate();
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Diese Funktion wird aktuell nicht benötigt!
        /// </summary>
        /// <param name="SRV"></param>
        /// <param name="DBN"></param>
        /// <param name="DBU"></param>
        /// <param name="DBP"></param>
        /// <param name="kBenutzer"></param>
        /// <param name="kEbayCheckout"></param>
        /// <returns></returns>
        public int CYLATRO_EbayErstelleAuftragAusCheckout(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kEbayCheckout)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // Maps the connector's code onto this interface's convention. A connector result
                // of 1 becomes 0, and any other value, for example 0 or -1, becomes 1. That 1
                // cannot be told apart from the 1 returned for an exception.
                return CppConnector.Instance.EbayErstelleAuftragAusCheckout(kEbayCheckout) == 1
                    ? 0
                    : 1;
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
        }

        /// <summary>
        /// Passes the old eBay item key and the new article key to the connector's CopyEbayItem, in
        /// that order.
        /// </summary>
        public int CYLATRO_CopyEbayItem(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kItemOld, int kArtikelNew)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                CppConnector.Instance.CopyEbayItem(kItemOld, kArtikelNew);
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        public int CYLATRO_ShowError(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cMessage)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // The message is shown through the connector and not through cylatroErrorHandler.
                // The connection is still set up before it is shown.
                CppConnector.Instance.ShowError(cMessage);
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        #region Workers

        /// <summary>
        /// The workflow worker is started through the CppHooks singleton rather than CppConnector,
        /// after the connection is set up.
        /// </summary>
        public int CYLATRO_StartWorkflowWorker(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                
                CppHooks.Instance.StartWorkflowWorker();
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        public int CYLATRO_StartFulfillmentNetworkWorker(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // Starts the fulfillment network worker through the same CppHooks singleton.
                CppHooks.Instance.StartFulfillmentNetworkWorker();
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        public int CYLATRO_StartTrackingWorker(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // Starts the tracking worker through the same CppHooks singleton.
                CppHooks.Instance.StartTrackingWorker();
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }
        #endregion

        #region EBAY
        public int CYLATRO_EbayDesignVorlagenSync(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // Asks the connector to sync the eBay design templates once the connection is set
                // up.
                CppConnector.Instance.EbayDesignVorlagenSync();
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        public int CYLATRO_EbayBilderSync(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // Asks the connector to sync eBay images.
                CppConnector.Instance.EbayBilderSync();
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        public int CYLATRO_EbayRenderAngebot(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kEbay_item, out string cHtmlCode)
        {
            // cHtmlCode is set to an empty string before the try block. A caller therefore
            // receives empty text, not null, when setup or rendering throws and 1 is returned.
            cHtmlCode = String.Empty;
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // On success, cHtmlCode holds whatever the connector rendered for the item key
                // kEbay_item.
                cHtmlCode = CppConnector.Instance.EbayRenderAngebot(kEbay_item);
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }

        public int CYLATRO_EbayDesignVorlagenVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);

                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // Opens the eBay design template management through its static Run once the
                // connection is set up.
                EbayVorlagenVerwaltung.Run();
            }
            catch (Exception exc)
            {
                cylatroErrorHandler.Show(exc);
                return 1;
            }
            return 0;
        }
        #endregion
    }
}
