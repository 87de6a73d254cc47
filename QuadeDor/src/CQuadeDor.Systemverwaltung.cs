/*
 * Exposes the IQuadeDor entry points that a host calls with server, database, login, password and
 * usually a user key, each returning an int status where 0 marks success and 1 marks failure. Most
 * methods log the connection data with DebugOut and then configure DB.SetupConnection before
 * opening a modal dialog, running a controller, executing SQL or calling singletons such as
 * CppConnector.Instance and CppHooks.Instance, so that work runs against the requested database.
 * Exceptions are caught per method; most show them through cylatroErrorHandler.Show before
 * returning 1, while a few return 1 without showing anything. CYLATRO_checkDB first connects
 * without a database and restores the full setup in a finally block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Einstellungen.ImportExport;
using prireTec;
using melveFen.Forms;
using CYLATRO.Cloud;
using melveFen.Forms.DBTools;
using melveFen.Forms.Einstellungen;
using lormeDor;
using melveFen.Classes;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Amazon;
using melveFen.Forms.ArtikelVerwaltung.EANVerwaltung;

using melveFen.Forms.ArtikelVerwaltung.EANVerwaltung;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Inventur;
using melveFen.Classes.Einstellungen.VersandZahlung;
using melveFen.Classes.Einstellungen.TexteVorlagen;
using melveFen.Forms.Einstellungen.VersandZahlung.Versandkonfiguration;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Konfigurator;
using melveFen.Classes.Einstellungen.Ausgabe;
using prireTec.Maintenance;
using prireTec.classes.solsaTec;
using melveFen.Forms.Versandhub;
using melveFen.Classes.License;
using cyteVo;
using melveFen.ControllerClasses.Workflows;
using prireTec.classes.Models.Ausgabe.EMail;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Ausgabe.Mailen;
using melveFen.Classes.Ausgabe.Mailen.Factories;
using melveFen.Classes.Ausgabe.Queues;
using privaNix;
using melveFen.Forms.Einstellungen.Freifelder;
using melveFen.Forms.Einstellungen.GlobaleTexte;
using melveFen.ControllerClasses.Einstellungen.Attribute;
using melveFen.Classes.Einstellungen;
using melveFen.Classes.Einstellungen.Arbeitsplatz;
using melveFen.Classes.Einstellungen.Firmen;
using lanvaFen.Linq;

namespace QuadeDor
{
    public partial class CQuadeDor : IQuadeDor
    {
        /// <summary>
        /// Opens the shipping-edit dialog for the order keys in cKBestellungen, which are passed as
        /// one string to initialize and not parsed here. A null or empty string skips the dialog
        /// and returns 1 without showing an error, so the caller gets the same code as for an
        /// exception.
        /// </summary>
        public int CYLATRO_AuftragVersandBearbeiten(string SRV, string DBN, string DBU, string DBP, int kBenutzer,
            string cKBestellungen)
        {
            int ret = 0;

            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                // The connection is configured before the form is constructed and initialized, so
                // that whatever the form reads during construction or initialize comes from the
                // requested database.
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                if (!string.IsNullOrEmpty(cKBestellungen))
                {
                    var frmVersandBearbeiten = new AuftraegeVersandBearbeiten();
                    frmVersandBearbeiten.initialize(cKBestellungen);
                    // ShowDialog is modal with the host main window as owner, so this call blocks
                    // until the dialog closes and only then returns 0.
                    frmVersandBearbeiten.ShowDialog(CppConnector.Instance.MainWindow);
                }
                else
                {
                    ret = 1;
                }
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }

            return ret;
        }

        public int CYLATRO_Nummerneinstellungen(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            int ret = 0;

            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // The result is 0 once the dialog closes, whatever the user did in it; only an
                // exception yields 1.
                var dlg = new Nummerneinstellungen();
                dlg.ShowDialog(CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }

            return ret;
        }

        public int CYLATRO_RepairNullValuesInCustomers(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            int ret = 0;

            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // repairNullValues runs against the database just configured; 0 means only that it
                // returned without throwing.
                cylatroKundeList.repairNullValues();
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }

            return ret;
        }

        public int CYLATRO_ReservierungenVollstaendigAktualisieren(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            int ret = 0;

            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // The wait cursor is set on Cursor.Current before the stored procedure starts, so
                // the user sees that the following blocking call is in progress.
                Cursor.Current = Cursors.WaitCursor;
                // The stored procedure is run by name through the long-running command path; any
                // SQL error lands in the catch and becomes 1.
                DB.executeLongRunningCommandSQL("EXEC spReservierungenKomplettAktualisieren");
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }

            return ret;
        }

        public int CYLATRO_GetNextEAN(string SRV, string DBN, string DBU, string DBP, int kBenutzer, out string cNeueEAN)
        {
            int ret = 0;
            // The out parameter is set to an empty string first, so it holds a defined value when
            // getNextEAN throws and the method returns 1.
            cNeueEAN = "";

            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // The EAN is handed out here. If the caller does not use it, CYLATRO_gebeEANWiederFrei
                // gives it back.
                cNeueEAN = cylatroEanList.getNextEAN();
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }

            return ret;
        }

        public int CYLATRO_EANVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // Modal EAN management dialog; the return of 0 follows only after it closes.
                var dlg = new EANVerwaltung();
                dlg.ShowDialog(CppConnector.Instance.MainWindow);

                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_gebeEANWiederFrei(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cEAN)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // cEAN is forwarded unchanged; 0 means gebeEANWiederFrei returned without
                // throwing.
                cylatroEanList.gebeEANWiederFrei(cEAN);

                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }
     
        public int CYLATRO_checkDB(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                // This overload gets only server, login and password, with no database or user,
                // because DBServer below works at server level and picks the database by name from
                // server.Databases.
                DB.SetupConnection(SRV, DBU, DBP);
                DBServer server = new DBServer();
                var errors = server.Databases[DBN].CheckIntegrity();
                // Even a single reported error turns into DBIntegrityCheckFailedException carrying
                // DBN and the error list, which the catch shows and converts to 1.
                if (errors.Length > 0)
                {
                    throw new prireTec.Maintenance.Exceptions.DBIntegrityCheckFailedException(DBN, errors);
                }

                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            {
                // The finally block runs on success and on failure alike and re-establishes the
                // full connection with DBN and kBenutzer, so later calls don't keep the
                // server-only setup from above.
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
            }
        }

        public int CYLATRO_AddWarenLagerKommentare(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // For each article the subquery keeps only the tArtikelLagerOrt row with the
                // highest kArtikelLagerOrt, e.g. rows 3 and 9 for article 7 give row 9, and copies
                // its location name into cKommentar_1 and its comment into cKommentar_2 on every
                // tWarenLagerPlatzArtikel row of that article. Rows whose kLagerOrt has no
                // tlagerort entry drop out through the inner join. The LEN filter skips articles
                // where both values are null or empty; a location "A1" with a null comment still
                // updates and writes NULL to cKommentar_2.
                DB.executeLongRunningCommandSQL(@"UPDATE tWarenLagerPlatzArtikel SET cKommentar_1 = U1.cLagerort, cKommentar_2 = U1.cLagerKommentar
									FROM tWarenLagerPlatzArtikel
									JOIN 
									(
										SELECT tArtikelLagerOrt.kArtikel, tlagerort.cName AS cLagerort, tArtikelLagerOrt.cKommentar AS cLagerKommentar
										FROM tArtikelLagerOrt
										JOIN tlagerort ON tArtikelLagerOrt.kLagerOrt = tlagerort.kLagerOrt
										WHERE tArtikelLagerOrt.kArtikelLagerOrt IN
										(
											SELECT MAX(tArtikelLagerOrt.kArtikelLagerOrt) FROM tArtikelLagerOrt
											GROUP BY tArtikelLagerOrt.kArtikel
										)
									) AS U1 ON U1.kArtikel = tWarenLagerPlatzArtikel.kArtikel
									WHERE LEN(ISNULL(U1.cLagerKommentar, '') + ISNULL(U1.cLagerort, '')) > 0");


                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_Inventur(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // Inventory start is delegated to CppConnector; 0 means StartInventur returned
                // without throwing.
                CppConnector.Instance.StartInventur();
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_AmazonFbaKommentare(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int pfUser)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // pfUser is passed unchanged to the form constructor; the dialog is modal with the
                // host main window as owner.
                var frm = new AmazonFBAOrderComments(pfUser);
                frm.ShowDialog(CppConnector.Instance.MainWindow);
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_WareneingangVariationen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string kArtikel)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // The article key arrives as a string and is passed as is, together with the
                // Wareneingang mode, to VariationInventur.
                var frm = new VariationInventur(kArtikel, VariationInventur.Modus.Wareneingang);
                frm.ShowDialog(CppConnector.Instance.MainWindow);
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_ExecuteSQLCommand(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cSQL)
        {
            int ret = 0;
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // cSQL is executed exactly as given through the long-running command path; ret
                // stays 0 unless that call throws.
                DB.executeLongRunningCommandSQL(cSQL);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                ret = 1;
            }

            return ret;
        }

        public int CYLATRO_Obfuscatestring(string cInput, out string cOutput)
        {
            try
            {
                cOutput = lanvaFen.Obfuscator.Obfuscate(cInput);
                return 0;
            }
            catch
            {
                cOutput = string.Empty;
                return 1;
            }
        }

        public int CYLATRO_Deobfuscatestring(string cInput, out string cOutput)
        {
            try
            {
                cOutput = lanvaFen.Obfuscator.Deobfuscate(cInput);
                return 0;
            }
            catch
            {
                cOutput = string.Empty;
                return 1;
            }
        }

        public int CYLATRO_VersandklassenBearbeiten(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // The controller's Run does the work after the connection is set; 0 means Run
                // returned, and the same holds for the other controller-based methods below.
                VersandklassenVerwaltungController.Run();
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_FormulartexteBearbeiten(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                FormularTexteVerwaltungController.Run();
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_VersanddatenImportVorlagenVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                SendungsdatenImportVorlagenVerwaltungController.Run();
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_VersanddatenExportVorlagenVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                VersanddatenExportVorlagenVerwaltungController.Run();
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }


        public int CYLATRO_LogistikerVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            return 0;
        }

        public int CYLATRO_RechteVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                // DB.Datenbank is compared to the literal with ordinary case-sensitive string
                // inequality, so any other name, even one differing only in letter case, gets the
                // warning. That branch still returns 0, so the caller cannot tell a refused call
                // from a completed one by the result.
                if (DB.Datenbank != "eazybusiness")
                {
                    cylatroMessageBox.Show("Benutzerdaten können nur aus dem Haupttorsatorn (eazybusiness) eingesehen und geändert werden.", 
                                   MessageBoxButtons.OK, 
                                   MessageBoxIcon.Warning, 
                                   MessageBoxDefaultButton.Button1);
                    return 0;
                }

                var dlg = new melveFen.Forms.Rechteverwaltung.Rechteverwaltung();
                // Unlike most dialogs here, this one is shown without an owner window.
                dlg.ShowDialog();
                
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_SQLUpdater(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int nFormHandle)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // DoUpdate's bool maps true to 0 and false to 1; an exception also yields 1, but
                // only after the error is shown.
                return CppConnector.Instance.DoUpdate(nFormHandle) == true ? 0 : 1;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_VersandkonfigurationUebersicht(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // Shown modally without an owner; returns 0 once closed.
                VersandkonfigurationUebersicht frm = new VersandkonfigurationUebersicht();
                frm.ShowDialog();
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_EbayKategorienSetzen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cEbayItemPks, int siteId, int nLaufend)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // The item keys, site id and nLaufend are forwarded unchanged to CppConnector.
                CppConnector.Instance.EbayKategorienSetzen(cEbayItemPks, siteId, nLaufend);
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_KonfigruppenKopieren(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // The article key is passed wrapped in a new jallaZa to the copy view, which is
                // shown modally without an owner.
                var frm = new melveFen.Forms.KonfigurationsGruppen.CopyKonfigurationsGruppeView(new jallaZa(kArtikel));
                frm.ShowDialog();
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_NotifyDatabaseTableChanged(string SRV, string DBN, string DBU, string DBP, string cTableName)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                // This method takes no user key, so it uses the four-argument SetupConnection;
                // cTableName is then forwarded to the notification manager singleton.
                DB.SetupConnection(SRV, DBN, DBU, DBP);
                prireTec.Notification.prireTecNotificationManager.Instance.NotifyTableChanged(cTableName);
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_Drucke(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int nFormType, string cPrimaryKeys, string cAdditionalData, int nAusgabeTyp, int bShowDialog)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // The result of CppAusgabeConnector.run is returned as is, so values other than 0
                // and 1 reach the caller; only an exception forces 1. bShowDialog stays an int and
                // is forwarded unchanged.
                return CppAusgabeConnector.run(nFormType, cPrimaryKeys, cAdditionalData, nAusgabeTyp, bShowDialog);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_FormularVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                FormularVerwaltung.Run();
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_HintergrundprozessVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                BackgroundQueueController.Run();
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_ValidateClosing(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                // ValidateClosing's true maps to 0 and false to 1, so the caller can read 1 as a
                // refused close or as an exception that was shown.
                return CppHooks.Instance.ValidateClosing() == true ? 0 : 1;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_ValidateStarting(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int nIstWorker)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // IstWorker must be set before ValidateStarting so the validation sees it; 0 gives
                // false and any other value, e.g. 1 or -1, gives true.
                CppHooks.Instance.IstWorker = nIstWorker == 0 ? false : true;

                return CppHooks.Instance.ValidateStarting() == true ? 0 : 1;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_WaehrungsVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // The return of 0 sits after the try block, which gives the same result as the
                // methods that return inside it.
                WaehrungsVerwaltungController.Run();
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }

            return 0;
        }

        public int CYLATRO_FirmenEinstellungen(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                FirmenVerwaltungController.Run();
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }

            return 0;
        }

        public int CYLATRO_LizenzVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                var frm = new melveFen.Forms.License.Overview();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }

            return 0;
        }

        public int CYLATRO_HatLizenz(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kApplikation, out int nHatLizenz)
        {
            int ret = 0;
            nHatLizenz = 0;
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // kApplikation is cast to Config.Applications without a range check, so an int
                // matching no named member still reaches HasLicense. nHatLizenz was preset to 0,
                // so a failure reports no license together with ret 1.
                nHatLizenz = Handler.HasLicense((Config.Applications)kApplikation) ? 1 : 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                ret = 1;
            }

            return ret;
        }

        public int CYLATRO_Druckerverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // A new controller instance is created for each call and Run on it drives the
                // workstation and printer settings.
                var ctrl = new ArbeitsplatzverwaltungController();
                ctrl.Run();

                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_AuftragSortierungAktualisieren(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // kBestellung is passed straight to the spRefreshOrderSorting wrapper; 0 means it
                // returned.
                prireTec.classes.solsaTec.StoredProcedures.spRefreshOrderSorting(kBestellung);

                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_StarteWorkflow(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int nTyp, int nPK, int nAktion)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // Type, primary key and action are forwarded unchanged to doWorkflow.
                evneRelAktionen.doWorkflow(nTyp, nPK, nAktion);

                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_WorkflowsBearbeiten(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                WorkflowVerwaltungController.Run();

                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_SendMail(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kFirma, string to, string bcc, string subject, string bodyPlain, string bodyHtml, string attachments)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                // The factory starts from DefaultMailingOptions; recipients and Bcc are passed as
                // the raw strings received and are not split here, unlike attachments below.
                GenericMailFactory factory = new GenericMailFactory(new CYLATRO.Mailing.DefaultMailingOptions())
                {
                    Recipients = to,
                    FirmaId = kFirma,
                    Bcc = bcc,
                    Subject = subject,
                    BodyHtml = bodyHtml,
                    BodyPlain = bodyPlain,
                };

                if (!string.IsNullOrEmpty(attachments))
                {
                    // Attachment names are split on both ';' and ',' with empty entries dropped,
                    // so "a.pdf;;b.pdf,c.pdf" yields three attachments; whitespace is not trimmed,
                    // so "a.pdf; b.pdf" gives " b.pdf" with a leading space.
                    factory.Attachments.AddNewRange(
                        attachments.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)
                            .Select(fname => new AttachmentNonTemporaryFile(fname))
                    );
                }

                // 0 means only that Create and Enqueue returned without throwing.
                MailQueue.Instance.Enqueue(factory.Create());
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }
       
        public int CYLATRO_CheckForHangingWorker(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                // Exceptions here, including from the connection setup, are caught without calling
                // cylatroErrorHandler, so failure shows up only as the return value 1.
                WorkerUtils.CheckForHangingWorker();
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        public int CYLATRO_ReadSAFromRegistry(out string cPassword)
        {
            cPassword = string.Empty;
            try
            {
                // No connection is set up for this call; cPassword stays string.Empty when the
                // read throws, and the result is 1 without any message.
                cPassword = melveFen.Classes.CppConnector.CppConnector.Instance.ReadSAFromRegistry();
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        public int CYLATRO_FreifeldVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // The free-field management is opened only for Bezugstyp.Artikel.
                FreifeldVerwaltungController.Run(cylatroAttributBase.Bezugstyp.Artikel);

                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_GlobaleTexteVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                GlobaleTexteVerwaltungController.Run();

                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_AttributVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                AttributVerwaltungController.Run();

                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        #region IQuadeDor Member

        public int CYLATRO_ErstEinrichtungsAssistentWPF(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int modus)
        {
            try
            {

                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // modus is cast to ErstEinrichtungAssistentModus without a range check and passed
                // to the WPF host controller, which opens the setup assistant.
                melveFen.WPF.WpfHostController.OpenErstEinrichtungsAssistent((melveFen.WPF.Assistenten.ErstEinrichtung.ErstEinrichtungAssistentModus)modus);

                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        #endregion
    }
}
