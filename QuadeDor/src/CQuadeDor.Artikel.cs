/*
 * Exposes integer-returning entry points that let a caller start article, connector, tax,
 * language, import and database functions. Most methods take the connection values SRV, DBN, DBU,
 * DBP and kBenutzer, pass them to DebugOut and then to prireTec.DB.SetupConnection, and only then
 * hand the work to a controller, service, repository or the shared CppConnector.Instance. The
 * return code reports only whether an exception escaped that work: 0 when none did, and usually 1
 * after lormeDor.cylatroErrorHandler has shown it. Results go back through out parameters. Most
 * out parameters are given a default before the try block, so each has a value on every path.
 */
using CYLATRO.Cloud.Merchants;
using melveFen.Classes.CppConnector;
using melveFen.Models.MVCModels.Sprache;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using melveFen.Classes.Startup;

namespace QuadeDor
{
    public partial class CQuadeDor : IQuadeDor
    {
        /// <summary>
        /// Changes the order priority for kBestellung through the CppConnector singleton once the
        /// connection is set up. Unlike most methods here, DebugOut gets only the four connection
        /// strings, without kBenutzer. It returns 0 when SetAuftragsPrio returns normally, and 1
        /// after the caught exception has been shown.
        /// </summary>
        public int CYLATRO_AuftragsprioritaetAendern(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);

                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                var sp = melveFen.Classes.CppConnector.CppConnector.Instance;
                sp.SetAuftragsPrio(kBestellung);

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Loads the export template kAdressExportVorlage and converts it with
        /// VersanddatenexportVorlagenKonvertieren. Any exception from loading or converting is
        /// shown, and the method then returns 1.
        /// </summary>
        public int CYLATRO_VersanddatenexportvorlagenKonvertieren(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kAdressExportVorlage)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                var vorlage = new prireTec.classes.solsaTec.cylatroAdressexportvorlage(kAdressExportVorlage);
                // A loaded key of 0 or less counts as "not found". In that case nothing is
                // converted and nothing is shown, and control falls through to the final return 0.
                if (vorlage.kAdressExportVorlage > 0)
                {
                    var versandexportvorlagemigration = new melveFen.Classes.Tools.VersanddatenexportVorlagenKonvertieren();
                    versandexportvorlagemigration.Konvertieren(vorlage);
                }
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
            // This line is reached both after a conversion and when the template was skipped, so 0
            // does not prove that anything was converted.
            return 0;
        }

        /// <summary>
        /// Copies details from kQuellArtikel to the articles named in cZielArtikelListe. The list
        /// string goes to ArtikelDetailsKopierenController.Run unparsed, so its format is decided
        /// there and not here.
        /// </summary>
        public int CYLATRO_ArtikelDetailsKopieren(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kQuellArtikel, string cZielArtikelListe)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                melveFen.ControllerClasses.ArtikeldetailsKopieren.ArtikelDetailsKopierenController.Run(kQuellArtikel, cZielArtikelListe);
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }

            return 0;
        }

        /// <summary>
        /// Differs from the connection-based methods: it makes no DebugOut call and no
        /// SetupConnection call. The connection parameters are accepted but unused. The
        /// notification relies only on whatever state CppConnector.Instance already holds.
        /// </summary>
        public int CYLATRO_MediendateienAktualisierenBeendet(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                var sp = melveFen.Classes.CppConnector.CppConnector.Instance;
                sp.MediendateienAktualisierenBeendet();

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Opens the feature (Merkmal) assignment for the single article kArtikel through the
        /// controller's unbound entry point, after setting up the connection.
        /// </summary>
        public int CYLATRO_ArtikelMerkmaleZuweisen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                melveFen.ControllerClasses.ArtikelDetails.Merkmale.ArtikelMerkmaleController.RunArtikelMerkmaleAssignmentUnbound(kArtikel);

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Runs the variation-combination creation for one article, kArtikel. The bulk versions, by
        /// category or by key list, are further down.
        /// </summary>
        public int CYLATRO_VariationsKombinationenErstellen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                melveFen.ControllerClasses.VariationsKombinationen.VariationsKombinationenErstellenController.Run(kArtikel);

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Starts the editor for feature values. No key is passed, so the editor works on the whole
        /// database selected by the connection set up just before.
        /// </summary>
        public int CYLATRO_MerkmalBearbeitung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                melveFen.Forms.Einstellungen.Merkmale.MerkmaleWerteController.Run();

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Starts the editor for feature groups. It follows the same connect-then-run pattern as
        /// the feature value editor above.
        /// </summary>
        public int CYLATRO_MerkmalGruppenBearbeitung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                melveFen.Forms.Einstellungen.MerkmalGruppen.MerkmalGruppenController.Run();

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Builds the language manager from a repository wrapped in a context view model. It then
        /// calls ShowDialog, and returns 0 once that call comes back without an exception.
        /// </summary>
        public int CYLATRO_SprachenVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                var sprachenController = new melveFen.ControllerClasses.Sprachen.SprachenController(new SprachenContextViewModel(new SpracheContextRepository()));
                sprachenController.ShowDialog();

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Passes the article string cArtikel as it stands to
        /// AdoptPicturesAssembler.AdoptPicturesFromArtikelUebersicht. Any parsing of that string
        /// happens in the assembler.
        /// </summary>
        public int CYLATRO_ArtikelWebshopVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cArtikel)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                new melveFen.Models.Bilder.AdoptPictures.Workflow.AdoptPicturesAssembler().AdoptPicturesFromArtikelUebersicht(cArtikel);

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Opens the web shop assortment manager after the connection is set up. It takes no key
        /// beyond kBenutzer.
        /// </summary>
        public int CYLATRO_WebShopSortimentverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                melveFen.ControllerClasses.WebShop.Sortimentverwaltung.WebShopSortimentVerwaltungController.Run();

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        public int CYLATRO_DatenbankVerwaltung(string cProfil)
        {
            // 0 when the database tool started, else 1. There is no try block here, so an exception
            // reaches the caller unshown.
            return StartDBTool.StartDbVerwaltungFromWawi(cProfil) != null ? 0 : 1;
        }

        /// <summary>
        /// Runs the connector CSV import on cCSV and returns the controller's result text in
        /// cImported.
        /// </summary>
        public int CYLATRO_ConnectorArtikelImport(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cCSV, out string cImported)
        {
            // Assigned before the try block, so cImported is an empty string whenever an exception
            // prevents StartImport from returning.
            cImported = "";
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                var dialog = new melveFen.ControllerClasses.AlterConnector.CSVImport.ConnectorImportController();
                cImported = dialog.StartImport(cCSV);
                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Offers a backup of database DBN in a dialog owned by the CppConnector main window. The
        /// performance maintenance runs only after that dialog reports success.
        /// </summary>
        public int CYLATRO_DatenbankPerformance(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                using (var backup = new melveFen.Forms.DBTools.BackupDB(DBN))
                {
                    backup.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
                    // If the backup was cancelled or failed, DbPerformance.Run is skipped, yet the
                    // method still returns 0. The return code therefore does not tell whether
                    // maintenance ran.
                    if (backup.Success)
                    {
                        prireTec.Maintenance.DbPerformance.Run();
                    }
                }

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Deletes all images of the article kArtikel through ArtikelbildDeltaList.DeleteByArtikel.
        /// </summary>
        public int CYLATRO_ArtikelbilderLoeschen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel)
        {
            // A non-positive key returns 1 at once, with no connection set up and no error shown.
            // So here a 1 does not always mean an exception was caught.
            if (kArtikel <= 0)
            {
                return 1;
            }

            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                prireTec.classes.Models.Bilder.ArtikelbildDeltaList.DeleteByArtikel(kArtikel);

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Deletes articles whose keys arrive as one semicolon-separated string. The keys are
        /// parsed into a list before ArtikelLoeschenController.Run receives them.
        /// </summary>
        public int CYLATRO_ArtikelLoeschen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string products)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                // SemiColon-Seperated product-IDs
                List<int> kArtikelList = new List<int>();
                // Entries that int.TryParse rejects are silently dropped. For example, "12;abc;;7"
                // yields the list [12, 7]. An empty string yields an empty list, which is still
                // passed on. A null string throws here and ends in the catch with return 1.
                foreach (var artikelKey in products.Split(';'))
                {
                    if (int.TryParse(artikelKey, out var parsedKey))
                    {
                        kArtikelList.Add(parsedKey);
                    }
                }

                melveFen.Forms.ArtikelLoeschen.ArtikelLoeschenController.Run(kArtikelList);

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }

        }

        /// <summary>
        /// Reports to the CppConnector that editing of template kAdressexportVorlage has ended.
        /// Like MediendateienAktualisierenBeendet, it ignores the connection parameters and does no
        /// setup.
        /// </summary>
        public int CYLATRO_VersanddatenexportVorlagenBearbeitungBeendet(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kAdressexportVorlage)
        {
            try
            {
                var sp = melveFen.Classes.CppConnector.CppConnector.Instance;
                sp.VersanddatenexportVorlagenBearbeitungBeendet(kAdressexportVorlage);

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }

        }

        /// <summary>
        /// Opens the delivery-address manager for customer kKunde. The customer is loaded first,
        /// and the manager is started only when the loaded key is positive.
        /// </summary>
        public int CYLATRO_KundenLieferadressenverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kKunde)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                prireTec.classes.solsaTec.cylatroKunde kunde = new prireTec.classes.solsaTec.cylatroKunde(kKunde);
                // An unknown customer shows no message and leads to the final return 0, the same
                // result as a completed run.
                if (kunde.kKunde > 0)
                {
                    melveFen.Classes.Adressen.Adressenverwaltung.Run(kunde);
                }
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }

            return 0;
        }

        /// <summary>
        /// Reports through nErfolg whether the multishop extension is licensed: 1 if it is,
        /// otherwise 0. The return code separately reports whether an exception occurred.
        /// </summary>
        public int CYLATRO_IstMultiShop2ModulAktiv(string SRV, string DBN, string DBU, string DBP, int kBenutzer, out int nErfolg)
        {
            // nErfolg is preset to 0, so it also reads 0 when the license check throws.
            nErfolg = 0;
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                if (melveFen.Classes.License.Handler.HasLicense(melveFen.Classes.License.Config.Applications.MultishopExtension))
                {
                    nErfolg = 1;
                }
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
            return 0;
        }

        /// <summary>
        /// Opens the login, with or without a visible GUI depending on showGui. On success it
        /// returns "OK" in status and the connection values from GetConnectionVariablesFromLogin in
        /// connection. The return code is 0 even when the dialog ends with anything other than OK,
        /// so callers must read status rather than the return value.
        /// </summary>
        public int CYLATRO_Login(string dbProfil, string dbName, string wawiUsername, string wawiPassword, bool showGui, string SRV, string DBU, string DBP, out string status, out string connection, int passwordEncrypted)
        {
            // Installs a new SynchronizationContext on the calling thread before anything else
            // runs, so the login controller below finds one already set.
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            status = "ERROR";
            connection = string.Empty;

            // This profile registration runs outside the try block. An exception from it reaches
            // the caller without being shown, after status has been set to "ERROR".
            lanvaFen.Registry.RegistryRepository.CurrentUserRepository.AddFirstProfilFromMigration(SRV, DBU, DBP);

            try
            {
                var c = new melveFen.WPF.Login.WawiLoginController();
                // Only a passwordEncrypted value of exactly 1 marks the password as encrypted; 0,
                // 2 or any other value counts as plain.
                if (c.OpenLogin(dbProfil, dbName, wawiUsername, wawiPassword, passwordEncrypted == 1, showGui) == System.Windows.Forms.DialogResult.OK)
                {
                    status = "OK";
                    connection = c.GetConnectionVariablesFromLogin();
                }
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Opens the XML import template manager through CppConnector. There is no try block and no
        /// DebugOut call, so exceptions reach the caller unshown. Whenever the method does return,
        /// it returns 0.
        /// </summary>
        public int CYLATRO_XMLImportvorlagenVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
            var cpp = melveFen.Classes.CppConnector.CppConnector.Instance;
            cpp.XMLImportvorlagenVerwaltung();
            return 0;
        }

        /// <summary>
        /// Starts the XML import through CppConnector. Like the template manager above, it has no
        /// error handling and returns 0 whenever it returns.
        /// </summary>
        public int CYLATRO_XMLImport(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
            var cpp = melveFen.Classes.CppConnector.CppConnector.Instance;
            cpp.XMLImport();
            return 0;
        }

        /// <summary>
        /// Deactivates articles and removes them from the shop. The keys arrive as a
        /// semicolon-separated string.
        /// </summary>
        public int CYLATRO_ArtikelInaktivSetzenUndAusShopEntfernen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string semicolonSeperatedkArtikelList)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                melveFen.Services.DeactivateProductAndRemoveFromShopGuiService service = new melveFen.Services.DeactivateProductAndRemoveFromShopGuiService();
                // Empty entries are dropped before parsing, so "3;;5" yields [3, 5]. However,
                // int.Parse throws on any non-numeric entry, such as "3;x". That exception stops
                // the whole call before the service runs, and the method returns 1, unlike
                // ArtikelLoeschen, which skips bad entries.
                service.DeactivateProductAndRemoveFromShop(semicolonSeperatedkArtikelList.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList()); 

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Bulk variation creation for all articles of category kKategorie, using the int overload
        /// of MassenVariationskombinationenErstellenController.Run.
        /// </summary>
        public int CYLATRO_MassenVariationsKombinationenErstellenByKategorie(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kKategorie)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                melveFen.ControllerClasses.VariationsKombinationen.MassenVariationskombinationenErstellenController.Run(kKategorie);
                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Bulk variation creation for an explicit list. The key string goes unparsed to the string
        /// overload of the same controller's Run.
        /// </summary>
        public int CYLATRO_MassenVariationsKombinationenErstellenByArtikelList(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string artikelKeys)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                melveFen.ControllerClasses.VariationsKombinationen.MassenVariationskombinationenErstellenController.Run(artikelKeys);
                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Raises the Windows Forms Application.Idle event on the calling thread, so idle handlers
        /// registered in this process run when the caller asks. It needs no connection and always
        /// returns 0.
        /// </summary>
        public int CYLATRO_ApplicationIdle()
        {
            System.Windows.Forms.Application.RaiseIdle(EventArgs.Empty);
            return 0;
        }

        /// <summary>
        /// Runs the full connector comparison (Komplettabgleich) through KomplettabgleichController
        /// after the connection is set up.
        /// </summary>
        public int CYLATRO_Komplettabgleich(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                melveFen.ControllerClasses.Connector.Komplettabgleich.KomplettabgleichController.Run();

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Checks whether user kBenutzer holds right nRecht, and returns 1 or 0 in bRechtGesetzt.
        /// The same kBenutzer is used both for the connection and for the check.
        /// </summary>
        public int CYLATRO_PruefeRecht(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int nRecht, out int bRechtGesetzt)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                melveFen.Classes.CppConnector.CppConnector obj = melveFen.Classes.CppConnector.CppConnector.Instance;
                if (obj.PruefeRecht(kBenutzer, nRecht))
                {
                    bRechtGesetzt = 1;
                }
                else
                {
                    bRechtGesetzt = 0;
                }

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                // On failure, bRechtGesetzt falls back to 0, which reads as "right not set". The
                // method returns -1 here, not 1, so callers must treat any non-zero code as an
                // error.
                bRechtGesetzt = 0;
                return -1;
            }
            finally
            { }
        }

        /// <summary>
        /// Initialises the connector for cShopUrl with token and returns the shop type and an error
        /// text through CppConnector.ConnectorInit.
        /// </summary>
        public int CYLATRO_ConnectorInit(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cShopUrl, string token, out string cShopTyp, out string cError)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                var conn = melveFen.Classes.CppConnector.CppConnector.Instance;
                conn.ConnectorInit(cShopUrl, token, out cShopTyp, out cError);

                return 0;
            }
            catch (Exception ex)
            {
                // This catch shows no error dialog. Instead, the exception message is handed back
                // in cError and cShopTyp is cleared, so the caller decides how to report it.
                cShopTyp = "";
                cError = ex.Message;
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Pushes customer kKunde to shop kShop through the connector once the connection is set
        /// up.
        /// </summary>
        public int CYLATRO_ConnectorKundenPush(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kShop, int kKunde)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                var conn = melveFen.Classes.CppConnector.CppConnector.Instance;
                conn.ConnectorKundenPush(kShop, kKunde);

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally { }
        }

        /// <summary>
        /// Triggers cleanup of the database protocol through CppConnector.DBProtocolCleanUp. The
        /// scope of the cleanup is decided there.
        /// </summary>
        public int CYLATRO_DBProtocolCleanUp(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                var conn = melveFen.Classes.CppConnector.CppConnector.Instance;
                conn.DBProtocolCleanUp();

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Passes the xml payload and shop key kShop to CppConnector.ConnectorKundenAktivieren. The
        /// payload is not checked or parsed here.
        /// </summary>
        public int CYLATRO_ConnectorKundenAktivieren(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string xml, int kShop)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                var conn = melveFen.Classes.CppConnector.CppConnector.Instance;
                conn.ConnectorKundenAktivieren(xml, kShop);


                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Opens the connector configuration for kShop, with nFormHandle passed through unchanged
        /// to CppConnector.ConnectorKonfiguration.
        /// </summary>
        public int CYLATRO_ConnectorKonfiguration(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kShop, out int result, int nFormHandle)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                var conn = melveFen.Classes.CppConnector.CppConnector.Instance;
                // The boolean result becomes 1 or 0 for the caller. The exception path below also
                // sets result to 0, so only the return code tells "declined" apart from "failed".
                result = conn.ConnectorKonfiguration(kShop, nFormHandle) ? 1 : 0;

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                result = 0;
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Runs a connector sync for kShop and returns the protocol text in sProtokoll. A sync that
        /// fails with an exception returns 1 and an empty protocol.
        /// </summary>
        public int CYLATRO_ConnectorAbgleich(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kShop, int openForm,
            out string sProtokoll, int nFormHandle)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                var conn = melveFen.Classes.CppConnector.CppConnector.Instance;
                // Any positive openForm selects the dialog variant, which receives nFormHandle.
                // Zero or a negative value runs without a dialog, and nFormHandle is then unused.
                if (openForm > 0)
                {
                    sProtokoll = conn.ConnectorAbgleichWithDialog(kShop, nFormHandle);

                }
                else
                {
                    sProtokoll = conn.ConnectorAbgleich(kShop);

                }

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                sProtokoll = "";
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Shows the tax administration through CppConnector. The return 0 sits after the try block
        /// and is reached only when no exception occurred.
        /// </summary>
        public int CYLATRO_Steuerverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                var cpp = melveFen.Classes.CppConnector.CppConnector.Instance;
                cpp.SteuerverwaltungShow();
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
            return 0;
        }

        /// <summary>
        /// Shows the tax class administration through CppConnector, following the same structure as
        /// the tax administration method above.
        /// </summary>
        public int CYLATRO_Steuerklassenverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                var cpp = melveFen.Classes.CppConnector.CppConnector.Instance;
                cpp.SteuerklassenverwaltungShow();
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
            return 0;
        }

        /// <summary>
        /// Shows the tax key administration through CppConnector, again with the return 0 placed
        /// after the try block.
        /// </summary>
        public int CYLATRO_Steuerschluesselverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                var cpp = melveFen.Classes.CppConnector.CppConnector.Instance;
                cpp.SteuerschluesselverwaltungShow();
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
            return 0;
        }

        /// <summary>
        /// Creates eBay templates from the global template for category kKategorie. DebugOut here
        /// gets no kBenutzer.
        /// </summary>
        public int CYLATRO_ErstelleEbayVorlageAusGlobalUndKategorie(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kKategorie)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                var conn = melveFen.Classes.CppConnector.CppConnector.Instance;
                conn.ErstelleEbayVorlageAusGlobal(kKategorie);

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// List variant of the method above. The key string goes unparsed to the string overload of
        /// ErstelleEbayVorlageAusGlobal.
        /// </summary>
        public int CYLATRO_ErstelleEbayVorlageAusGlobalUndArtikelList(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string kArtikelList)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                var conn = melveFen.Classes.CppConnector.CppConnector.Instance;
                conn.ErstelleEbayVorlageAusGlobal(kArtikelList);

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Looks up the tax rate, the tax code (steuerkennzeichen) and the VAT id for the given
        /// company, countries, customer, state abbreviation and tax class. All three results come
        /// from CppConnector.GetSteuersatz.
        /// </summary>
        public int CYLATRO_GetSteuersatz(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kFirma, string cVersandlandIso, int kKunde, string cLandIso, string cBundeslandKuerzel, int kSteuerklasse, out double dSteuersatz, out int steuerkennzeichen, out string cUstId)
        {
            // The out values are preset so that each has a value even if the call fails before
            // GetSteuersatz assigns it.
            dSteuersatz = 0;
            steuerkennzeichen = 0;
            cUstId = string.Empty;
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                var conn = melveFen.Classes.CppConnector.CppConnector.Instance;
                conn.GetSteuersatz(kFirma, cVersandlandIso, kKunde, cLandIso, cBundeslandKuerzel, kSteuerklasse, out dSteuersatz, out steuerkennzeichen, out cUstId);

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Sets the connector's global data for shop kShop. Later connector calls that depend on
        /// this selection take place after it.
        /// </summary>
        public int CYLATRO_SetGlobalDataForShop(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kShop)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                var conn = melveFen.Classes.CppConnector.CppConnector.Instance;
                conn.SetGlobalData(kShop);

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Creates a global eBay template from the standard template of item kEbayItem, after
        /// setting up the connection.
        /// </summary>
        public int CYLATRO_ErstelleGlobaleVorlageAusStandardVorlage(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kEbayItem)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                melveFen.ControllerClasses.Ebay.EbayCreateGlobalFromStandardTemplateController.Run(kEbayItem);

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Returns the image service root address in rootUrl after checking with
        /// MerchantApiClient.ValidateUuid.
        /// </summary>
        public int CYLATRO_GetICSRootURL(string SRV, string DBN, string DBU, string DBP, int kBenutzer, out string rootUrl)
        {
            rootUrl = "";
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                var merchantApi = new MerchantApiClient();
                // When validation fails, rootUrl stays empty and the method still returns 0.
                // Callers must test rootUrl rather than the return code.
                if (!merchantApi.ValidateUuid("", ""))
                {
                    return 0;
                }

                rootUrl = "https://ics.imagestore.example/";

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        public int CYLATRO_ICSStoreImage(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cHash, out int bSuccess)
        {
            bSuccess = 0;

            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                bSuccess = 0;

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }

        }

        public int CYLATRO_ICSDeleteImage(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cHash, out int bSuccess)
        {
            bSuccess = 0;

            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                bSuccess = 0;

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        public int CYLATRO_ICSImageExists(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cHash, out int bExists, out int bSuccess)
        {
            bSuccess = 0;
            bExists = 0;

            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                bExists = 0;
                bSuccess = 0;

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Runs the stored procedure wrapper that checks shipping boxes against the warehouse for
        /// order kBestellung.
        /// </summary>
        public int CYLATRO_VersandBoxenWarenlagerPruefen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                prireTec.classes.solsaTec.StoredProcedures.spVersandBoxenWarenlagerPruefen(kBestellung);

                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            { }
        }

        /// <summary>
        /// Lists article kArtikel on Amazon without a GUI. The executer is resolved from
        /// AmazonListingExecuterContainer, so the implementation that runs is chosen by the
        /// container.
        /// </summary>
        public int CYLATRO_AmazonListingWithoutGui(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                melveFen.Classes.plattformen.AmazonListing.AmazonListingExecuterContainer amazonListingExecuterContainer = new melveFen.Classes.plattformen.AmazonListing.AmazonListingExecuterContainer();
                melveFen.Classes.plattformen.AmazonListing.IAmazonListingExecuter executer = amazonListingExecuterContainer.Resolve();
                executer.ExecuteWithoutGui(kArtikel);
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            // Reached only when ExecuteWithoutGui returned without an exception. There is no
            // finally block here.
            return 0;
        }
    }
}
