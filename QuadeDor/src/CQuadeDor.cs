/*
 * Exposes entry points, most returning an int status code, through which a host program opens
 * forms, controllers and database tools. Most entry points follow the same path: log the
 * connection arguments with DebugOut, point the shared static DB connection at the given server,
 * database, login and user key, then show a dialog owned by CppConnector.Instance.MainWindow or
 * run a controller. Most report 0 for success and 1 for failure or cancel; exceptions are shown
 * through cylatroErrorHandler instead of reaching the caller. DB is global state that every call
 * reconfigures. The backup and connection-check methods switch it to a server-level connection and
 * restore the per-database connection in a finally block.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using privaNix;
using System.Windows.Forms;
using melveFen.Forms.HTMLEdit;
using prireTec;
using prireTec.Maintenance;
using lormeDor;
using lormeDor.Exceptions;
using lormeDor.Extensions;
using melveFen.WawiKern;
using valbeRex.Forms;
using cyteVo;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Tools.Linq;


namespace QuadeDor
{
    public partial class CQuadeDor : IQuadeDor
    {
        #region DLL import declarations

        /// <summary>
        /// Native user32 imports: GetDC returns a device-context handle for a window handle, and
        /// SetParent re-parents a native child window.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(UInt16 hwnd);

        [DllImport("User32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall, ExactSpelling = true)]
        internal static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndParent);

        #endregion

        #region IQuadeDor methods
        /// <summary>
        /// Forwards the host's activation state unchanged to the CppConnector singleton. It returns
        /// 0 after forwarding and 1 after showing any exception.
        /// </summary>
        public int CYLATRO_WawiActivationChanged(int nState)
        {
            try
            {
                melveFen.Classes.CppConnector.CppConnector.Instance.WawiActivationChanged(nState);
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        /// <summary>
        /// Runs the startup sequence for the host window handle. The status here is reversed from
        /// the other entry points: 1 with sTest "OK." on success, and 0 with the exception text in
        /// sTest on failure.
        /// </summary>
        public int CYLATRO_TestDLL(out string sTest, int nMainFormHandle, out string cVersion, int nIstWorker)
        {
            // cVersion is assigned before the try block, so the caller receives the version even
            // when startup throws.
            cVersion = cylatroVersion.ProgramVersionAsString;
            Trace.WriteLine(String.Format("C#-Einsprung CYLATRO_TestDLL({0},{1})", nMainFormHandle, cVersion));
            try
            {
                // Any nonzero nIstWorker, for example 1 or -1, is passed as true.
                WawiKernStartup.Run(nMainFormHandle, (nIstWorker != 0));
            }
            catch (Exception ex)
            {
                // Each reporting channel has its own try/catch, so a failure in tracing or console
                // output cannot skip the error dialog or leave sTest unassigned.
                try
                {
                    Trace.WriteLine(ex);
                }
                catch (Exception) { }
                try
                {
                    Console.WriteLine(ex);
                }
                catch (Exception) { }
                try
                {
                    cylatroErrorHandler.Show(ex);
                }
                catch (Exception) { }
                sTest = ex.ToString();
                return 0;
            }
            sTest = "OK.";
            return 1;
        }

        /// <summary>
        /// Connects to the given database and runs the EntwicklerTools controller. It returns 0
        /// after the controller returns and 1 if any step throws.
        /// </summary>
        public int CYLATRO_EntwicklerTools(String SRV, String DBN, String DBU, String DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                melveFen.Classes.Entwicklertools.EntwicklerToolsController.Run();
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        /// <summary>
        /// Connects to the database, then returns the core window handle through hWnd so the host
        /// can embed it. If an exception occurs, hWnd keeps the value the caller passed in.
        /// </summary>
        public int CYLATRO_NeueWawi(String SRV, String DBN, String DBU, String DBP, int kBenutzer, ref IntPtr hWnd)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                hWnd = WawiCoreConnector.GetWawiCoreWindowHandle();

                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_ArtikelVerwaltung(String SRV, String DBN, String DBU, String DBP, int kBenutzer, ref IntPtr hWnd)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // The connector writes the window handle into hWnd.
                melveFen.Classes.CppConnector.CppConnector.Instance.ArtikelVerwaltungV2(ref hWnd);
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        /// <summary>
        /// Shows the BetaHinweis dialog modally and always returns 1, whatever the dialog result.
        /// Nothing here catches exceptions.
        /// </summary>
        public int CYLATRO_BetaHinweis()
        {
            var dlg = new melveFen.Forms.Beta.BetaHinweis();
            dlg.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
            return 1;
        }

        /// <summary>
        /// Runs the KategorieLoeschen controller for category key kKategorie after connecting. It
        /// returns 0 once the controller returns.
        /// </summary>
        public int CYLATRO_KategorieLoeschen(String SRV, String DBN, String DBU, String DBP, int kBenutzer, int kKategorie)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                melveFen.Forms.KategorieLoeschen.KategorieLoeschenController.Run(kKategorie);

                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        public int CYLATRO_Plattformverwaltung(String SRV, String DBN, String DBU, String DBP, int kBenutzer, ref IntPtr hWnd)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                melveFen.Classes.CppConnector.CppConnector.Instance.MarktplatzVerwaltung(ref hWnd);
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        /// <summary>
        /// Asks the connector to refresh its marketplace data, with no window handle involved.
        /// </summary>
        public int CYLATRO_RefreshEbayPlattformVerwaltung(String SRV, String DBN, String DBU, String DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                melveFen.Classes.CppConnector.CppConnector.Instance.RefreshEbayMarktplatz();
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        /// <summary>
        /// Creates a dashboard for Applikation.Wawi and returns its window handle through hWnd. The
        /// success return comes after the try block, so only a thrown exception produces 1.
        /// </summary>
        public int ValbeRex(String SRV, String DBN, String DBU, String DBP, Int32 kBenutzer, ref IntPtr hWnd)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                var dashboard = Dashboard.CreateDashboard(Applikation.Wawi);
                hWnd = dashboard.Handle;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Opens the PreiskalkulationGUI form for cArtikel, passing the user key as a string, and
        /// disposes it once the modal dialog closes.
        /// </summary>
        public int CYLATRO_Preiskalkulation_Wawi(String SRV, String DBN, String DBU, String DBP, String cArtikel, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                using (Form frm = new melveFen.Forms.Preiskalkulation.PreiskalkulationGUI(cArtikel,kBenutzer.ToString()))
                frm.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }


        /// <summary>
        /// cRetValue is cleared before the try block, so it is an empty string if connecting
        /// throws. Otherwise the AmazonArtikelImport constructor receives it by ref and may
        /// overwrite it.
        /// </summary>
        public int CYLATRO_AmazonArtikelImport(String SRV, String DBN, String DBU, String DBP, int kBenutzer, String cArtikel, out String cRetValue)
        {
            cRetValue = "";
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                // The created object is not kept. Only whether construction threw affects the
                // return value.
                melveFen.Classes.AmazonArtikelImport AmImp = new melveFen.Classes.AmazonArtikelImport(cArtikel, ref cRetValue);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }


        /// <summary>
        /// Shows the article export filter and, if the user confirms, returns two SQL fragments.
        /// sSQL is join + where + order clauses, and sSQLCount is join + where without ordering. A
        /// cancelled dialog returns 1 with both outputs empty, and so does an exception.
        /// </summary>
        public int CYLATRO_ArtikelFilter(String SRV, String DBN, String DBU, String DBP, int kBenutzer, out String sSQL, out String sSQLCount)
        {
            int nRetVal = 0;

            sSQL = "";
            sSQLCount = "";
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // A second connection string is built for DBAmeise. It uses the fixed database
                // name literal rather than DBN, with the same server and login.
                DBAmeise.baueConString(SRV, "eazybusiness", DBU, DBP);

                var filter = new prireTec.dbArtikelFilter.DbExportVorlageFilter();

                // The using statement has no braces and covers the whole if/else that follows, so
                // the form is disposed after its result is read.
                using (Form frm = new melveFen.Forms.ErweiterteSuche.ArtikelExportFilter(filter, false))

                if (DialogResult.OK == frm.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow))
                {
                    // The false argument is passed through to the filter's join builder. The same
                    // call appears in CYLATRO_KundenFilter.
                    String sJoinStatement = filter.BaueFilterJoinStatement(false);
                    String sWhereStatement = filter.BaueFilterWhereStatement();
                    String sOrderStatement = filter.BaueFilterOrderByStatement();

                    sSQL = sJoinStatement + " " + sWhereStatement + " " + sOrderStatement;
                    // Only the ORDER BY reference to the column loses its table prefix. For
                    // example, "ORDER BY tartikel.nLagerbestand" becomes "ORDER BY nLagerbestand",
                    // while a tartikel.nLagerbestand condition in the WHERE part of sSQL keeps its
                    // prefix.
                    sSQL = sSQL.Replace("ORDER BY tartikel.nLagerbestand", "ORDER BY nLagerbestand");

                    // The count query is built from a WHERE clause with every
                    // tartikel.nLagerbestand replaced by nLagerbestand. The prefixed form in sSQL
                    // is not affected, because sSQL was already assembled.
                    sWhereStatement = sWhereStatement.Replace("tartikel.nLagerbestand", "nLagerbestand");
                    sSQLCount = sJoinStatement + " " + sWhereStatement;
                }
                else
                {
                    nRetVal = 1;
                }
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                nRetVal = 1;
            }

            return nRetVal;
        }

        /// <summary>
        /// Builds the same extra DBAmeise connection string as CYLATRO_ArtikelFilter, then runs the
        /// price list.
        /// </summary>
        public int CYLATRO_Preisliste(String SRV, String DBN, String DBU, String DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                DBAmeise.baueConString(SRV, "eazybusiness", DBU, DBP);

                melveFen.Classes.Produktverwaltung.Preisliste.Run();
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        /// <summary>
        /// Follows the same connection sequence as CYLATRO_Preisliste, but runs the Lagerbewertung
        /// tool.
        /// </summary>
        public int CYLATRO_Lagerbewertung(String SRV, String DBN, String DBU, String DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                DBAmeise.baueConString(SRV, "eazybusiness", DBU, DBP);

                melveFen.Classes.Produktverwaltung.Lagerbewertung.Run();
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        /// <summary>
        /// Follows the same pattern as CYLATRO_ArtikelFilter, but uses the customer export filter.
        /// The SQL parts are joined without any column rewriting.
        /// </summary>
        public int CYLATRO_KundenFilter(String SRV, String DBN, String DBU, String DBP, int kBenutzer, out String sSQL, out String sSQLCount)
        {
            int nRetVal = 0;

            sSQL = "";
            sSQLCount = "";
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                DBAmeise.baueConString(SRV, "eazybusiness", DBU, DBP);

                var filter = new prireTec.dbArtikelFilter.DbExportVorlageFilter();

                Form frm = new melveFen.Forms.ErweiterteSuche.KundenExportFilter(filter);

                if (DialogResult.OK == frm.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow))
                {
                    String sJoinStatement = filter.BaueFilterJoinStatement(false);
                    String sWhereStatement = filter.BaueFilterWhereStatement();
                    String sOrderStatement = filter.BaueFilterOrderByStatement();

                    sSQL = sJoinStatement + " " + sWhereStatement + " " + sOrderStatement;
                    sSQLCount = sJoinStatement + " " + sWhereStatement;
                }
                else
                {
                    nRetVal = 1;
                }
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                nRetVal = 1;
            }

            return nRetVal;
        }



        /// <summary>
        /// Opens UploadDlg for shop kShop and order kBestellung. The dialog result is ignored: 0
        /// means only that nothing threw.
        /// </summary>
        public int CYLATRO_Uploads(String SRV, String DBN, String DBU, String DBP, int kShop, int kBestellung, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                Form frm = new melveFen.Forms.Upload.UploadDlg(kShop, kBestellung);
                frm.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Opens DownloadDlg for article kArtikel and download kDownload. As with uploads, the
        /// return value does not depend on the dialog result.
        /// </summary>
        public int CYLATRO_Downloads(String SRV, String DBN, String DBU, String DBP, int kArtikel, int kDownload,
                                 int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                Form frm = new melveFen.Forms.Download.DownloadDlg(kArtikel, kDownload);
                frm.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Shows the download search dialog; select is passed to its constructor. cOut is read from
        /// GetSelectString after the dialog closes, whether it was confirmed or cancelled, and
        /// stays empty if an exception occurs first.
        /// </summary>
        public int CYLATRO_DownloadSearchDlg(String SRV, String DBN, String DBU, String DBP, bool select, int kBenutzer, out String cOut)
        {
            cOut = "";
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                melveFen.Forms.Download.DownloadSearchDlg json = new melveFen.Forms.Download.DownloadSearchDlg(select);
                json.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
                cOut = json.GetSelectString();
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }

            return 0;
        }

        

        /// <summary>
        /// Connects and runs the Mahnstufen configuration controller. DebugOut is called here
        /// without the user key, unlike most other entry points.
        /// </summary>
        public int CYLATRO_MahnstufenKonfigurieren(String SRV, String DBN, String DBU, String DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                melveFen.Forms.Mahnwesen.Mahnstufen.MahnstufenKonfigurationController.Run();

                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        /// <summary>
        /// Connects and runs the OffenePosten controller, logging with the same four-argument
        /// DebugOut call.
        /// </summary>
        public int CYLATRO_MahnwesenOffenePosten(String SRV, String DBN, String DBU, String DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                melveFen.Forms.Mahnwesen.OffenePosten.OffenePostenController.Run();

                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        /// <summary>
        /// Connects and runs the Mahnlauf controller with the same logging and return convention.
        /// </summary>
        public int CYLATRO_MahnwesenMahnlauf(String SRV, String DBN, String DBU, String DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                melveFen.Forms.Mahnwesen.Mahnlauf.MahnlaufController.Run();

                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        /// <summary>
        /// Returns nothing: failures are only shown to the user, and the caller cannot detect them.
        /// </summary>
        public void CYLATRO_ArtikelWareneingangLog(String SRV, String DBN, String DBU, String DBP, int kArtikel, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                Form frm = new melveFen.Forms.Amazon.ArtikelWareneingangLog(kArtikel);
                frm.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
            }
        }

        /// <summary>
        /// Shows the serial-number history for kArtikel. Like CYLATRO_ArtikelWareneingangLog, it
        /// reports errors only through the error dialog.
        /// </summary>
        public void CYLATRO_ArtikelSerienNrHistorie(String SRV, String DBN, String DBU, String DBP, int kArtikel, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                Form frm = new melveFen.Forms.Amazon.ArtikelSeriennrHistorie(kArtikel);
                frm.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
            }
        }

        /// <summary>
        /// Loads sHTML into the HTML editor and returns the edited HTML code in sHTMLOut only when
        /// the user confirms. A cancelled edit still returns 0, with sHTMLOut empty. None of the
        /// CSS or base URL arguments are passed to the editor.
        /// </summary>
        public int CYLATRO_HTMLEdit(String SRV, String DBN, String DBU, String DBP, int kBenutzer,
                                String sHTML, String sCssURL, String sCssURL2, String sBaseUrl,
                                out String sHTMLOut)
        {
            sHTMLOut = "";
            int nRetVal = 0;

            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                HTMLEdit frm = new HTMLEdit(HTMLEdit.HTMLEditReturnType.AsHTMLCode);

                frm.SetHTML(sHTML);

                if (DialogResult.OK == frm.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow))
                {
                    sHTMLOut = frm.HTML;
                }
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }

            return nRetVal;
        }

        /// <summary>
        /// Returns 0 only if the database is reachable and the single value read from tHashtest
        /// equals sData, and 1 otherwise. A failed connection test returns 1 without an error
        /// dialog, because the outer catch swallows the rethrown exception.
        /// </summary>
        public int CYLATRO_CheckConnection(String SRV, String DBN, String DBU, String DBP, int kBenutzer, String sData)
        {
            Int32 nRetVal = 0;
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                try
                {
                    DB.TestConnection();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    Trace.WriteLine(ex.GetAllMessages());
                    // The exception is rethrown after its messages are logged. The outer bare
                    // catch then turns it into return value 1.
                    throw;
                }
                // getScalar's result is compared to sData with string inequality, so a different
                // or missing hash sets the result to 1 but does not stop the method.
                String sSate = DB.getScalar("SELECT cHash FROM tHashtest");

                if (sSate != sData)
                {
                    nRetVal = 1;
                }

                // The handler is detached before it is attached, so repeated calls keep a single
                // subscription.
                DB.ConnectionLost -= melveFen.Classes.DatabaseReconnectHandler.OnConnectionLost;
                DB.ConnectionLost += melveFen.Classes.DatabaseReconnectHandler.OnConnectionLost;

                try
                {
                    // Switches to a server-level connection without a database name, so server
                    // properties and every database's size can be queried.
                    DB.SetupConnection(SRV, DBU, DBP);

                    var dbServ = new DBServer();

                    if (dbServ.IsExpressEdition)
                    {
                        Double dMax = dbServ.MaxDatabaseSize;
                        Double dDataSize = dbServ.Databases[DBN].DataSize;
                        Double dFree = dMax - dDataSize;

                        // The warning fires once data reaches 80% of the edition limit. For
                        // example, dMax 10240 and dDataSize 8192 give 0.8 * 10240 = 8192 <= 8192,
                        // so it throws with dFree 2048 shown in the message.
                        if (dMax * 0.8 <= dDataSize)
                        {
                            throw new cylatroSolvableException("Die Datenbank ist fast voll",
                                String.Format("Die Datenbankgröße in den kostenlosen SQL-Server Express-Editionen wurde von Microsoft begrenzt.\n" +
                                              "Es sind noch weniger als {0} MB frei.\n" +
                                              "Aktuelle Datenbankgröße {1} MB.\n\n" +
                                              "Wichtig:\n\n" +
                                              "Sollte nicht genügend freien Speicher in der Datenbank vorhanden sein, so kann es zu Datenverlusten kommen. Produkt: {2} {3}",
                                Math.Round(dFree, 2, MidpointRounding.AwayFromZero).ToString(), dDataSize.ToString("F2"), dbServ.Edition, dbServ.Version));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The size warning, or any other failure from the server checks, is shown here
                    // and does not change the return value.
                    cylatroErrorHandler.Show(ex);
                }
                finally
                {
                    // Pools are cleared before the per-database connection is restored, so pooled
                    // connections opened for the server checks are released first.
                    System.Data.SqlClient.SqlConnection.ClearAllPools();
                    DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                }
            }
            catch
            {
                return 1;
            }

            return nRetVal;
        }

        /// <summary>
        /// Sets the compatibility level first and stops with 1 if that fails. It then opens the
        /// restore dialog for DBN and returns 0 only if the dialog reports that something was
        /// restored. This method sets the user key directly and builds its connection with
        /// baueConString instead of SetupConnection.
        /// </summary>
        public int CYLATRO_DBRestore(String SRV, String DBN, String DBU, String DBP, int kBenutzer)
        {
            DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
            DB.kAngemeldeterBenutzer = kBenutzer;
            try
            {
                if (SetDBCompatibilityLevel(SRV, DBN, DBU, DBP) != 0)
                {
                    return 1;
                }

                DB.baueConString(SRV, DBN, DBU, DBP);

                using (var dlg = new melveFen.Forms.DBTools.RestoreDB(DBN))
                {
                    dlg.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
                    return dlg.SomethingHasBeenRestored ? 0 : 1;
                }
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            {
                // The connection string is rebuilt on every exit path, including the early returns
                // from inside the try block.
                DB.baueConString(SRV, DBN, DBU, DBP);
            }
        }

        /// <summary>
        /// After the compatibility level is set, the backup dialog runs on a server-level
        /// connection. The finally block restores the per-database connection with the user key on
        /// every path, including early returns.
        /// </summary>
        public int CYLATRO_DBBackup(String SRV, String DBN, String DBU, String DBP, int kBenutzer)
        {
            DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
            DB.kAngemeldeterBenutzer = kBenutzer;
            try
            {
                if (SetDBCompatibilityLevel(SRV, DBN, DBU, DBP) != 0)
                {
                    return 1;
                }

                DB.SetupConnection(SRV, DBU, DBP);

                using (var dlg = new melveFen.Forms.DBTools.BackupDB(DBN))
                {
                    dlg.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
                    return dlg.Success ? 0 : 1;
                }
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            {
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
            }
        }

        /// <summary>
        /// Performs an enforced backup after checking the server. An unsupported server version
        /// shows an error, opens a download page and returns 1. An outdated server only shows a
        /// notice and continues. Databases marked SkipAutomaticBackup get only the compatibility
        /// level update. A user key outside 1 to 10000, such as 0, first requires a successful
        /// BackupDBLogin.
        /// </summary>
        public int CYLATRO_DBCompleteBackup(String SRV, String DBN, String DBU, String DBP, int kBenutzer)
        {
            DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
            DB.kAngemeldeterBenutzer = kBenutzer;
            try
            {
                DB.SetupConnection(SRV, DBU, DBP);

                var dbServ = new DBServer();

                if (!dbServ.IsSupported)
                {
                    if (dbServ.IsExpressEdition)
                    {
                        cylatroMessageBox.Show("Sie nutzen Microsoft SQL-Server Express 2005, diese Version wird von QuadeDor nicht länger unterstützt." + System.Environment.NewLine +
                                           "Die Wawi benötigt mindestens SQL Server 2005 Express SP4." + System.Environment.NewLine +
                                           "Wir empfehlen ein kostenfreies Upgrade auf Version 2012. Im Hintergrund wird die Homepage von Microsoft geöffnet, auf der Sie das Upgrade herunterladen können.",
                                           MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        Process.Start("http://www.microsoft.com/en-us/download/details.aspx?id=43351");
                    }
                    else
                    {
                        cylatroMessageBox.Show("Sie nutzen Microsoft SQL-Server 2005, diese Version wird von QuadeDor nicht länger unterstützt." + System.Environment.NewLine +
                                           "Die Wawi benötigt mindestens den SQL Server 2005 SP4." + System.Environment.NewLine +
                                           "Im Hintergrund wird die Homepage von Microsoft geöffnet, auf der Sie das Upgrade auf das SP 4 herunterladen können.",
                                           MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        Process.Start("http://www.microsoft.com/de-de/download/details.aspx?id=7218");
                    }
                    return 1;
                }

                if (!dbServ.IsUpToDate)
                {
                    cylatroMessageBox.ShowUserMessageBox("Für Ihren SQL-Server wurde von Microsoft ein Service Pack zur Verfügung gestellt." + System.Environment.NewLine +
                                                     "Service Packs beheben Fehler und Sicherheitslücken in einem Produkt. Wir empfehlen, jeweils das aktuellste " + System.Environment.NewLine +
                                                     "Service Pack für Ihren SQL-Server einzuspielen." + System.Environment.NewLine +
                                                     "Auf der Homepage von Microsoft finden Sie das Service Pack zum kostenlosen Download." + System.Environment.NewLine + System.Environment.NewLine +
                                                     "Hinweis: Sie können auch mit der aktuellen Version des SQL-Servers weiterarbeiten. Dieser Hinweis dient nur zu Ihrer " + System.Environment.NewLine +
                                                     "Information und erscheint nur beim Update der Wawi.",
                                                     "Veraltete SQL-Server-Version gefunden", "");
                }

                // A skipped backup still runs SetDBCompatibilityLevel, and its result decides
                // between 0 and 1.
                if (dbServ.Databases[DBN].SkipAutomaticBackup)
                {
                    if (SetDBCompatibilityLevel(SRV, DBN, DBU, DBP) != 0)
                    {
                        return 1;
                    }
                    return 0;
                }

                if (kBenutzer < 1 || kBenutzer > 10000)
                {
                    using (var login = new melveFen.Forms.DBTools.BackupDBLogin())
                    {
                        if (login.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow) != DialogResult.OK)
                        {
                            return 1;
                        }
                    }
                }

                using (var dlg = new melveFen.Forms.DBTools.BackupDB(DBN))
                {
                    // ForceBackup is set before ShowDialog so that the dialog opens in enforced
                    // mode.
                    dlg.ForceBackup = true;
                    dlg.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);

                    // The compatibility level is set only after a successful backup. The method
                    // returns 0 only if both the backup and that call succeed.
                    if (dlg.Success && SetDBCompatibilityLevel(SRV, DBN, DBU, DBP) != 0)
                    {
                        return 1;
                    }
                    return dlg.Success ? 0 : 1;
                }
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            finally
            {
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
            }
        }

        public int CYLATRO_CheckProcessID(int id)
        {
            try
            {
                // Zero and negative ids are never looked up. The method returns 1 only for a
                // running process whose name contains "QuadeDor".
                if (id > 0)
                {
                    Process process = Process.GetProcessById(id);
                    if (process != null && process.ProcessName.Contains("QuadeDor"))
                    {
                        return 1;
                    }
                }
            }
            catch
            {
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Passes cSellerSKU to AmazonArtikelLoeschen and discards the created object. It returns 0
        /// when construction does not throw.
        /// </summary>
        public int CYLATRO_AmazonArtikelLoeschen(String SRV, String DBN, String DBU, String DBP, String cSellerSKU, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                new melveFen.Classes.AmazonArtikelLoeschen(cSellerSKU);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Constructs AmazonRepricingFreischalten with kUser without keeping it, and has the same
        /// return convention as CYLATRO_AmazonArtikelLoeschen.
        /// </summary>
        public int CYLATRO_AmazonRepricingFreischalten(String SRV, String DBN, String DBU, String DBP, int kUser, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                new melveFen.Forms.Amazon.AmazonRepricingFreischalten(kUser);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Opens the AmazonAPAEinstellungen form, passing kUser and nPlattform as strings. The
        /// dialog result does not affect the return value.
        /// </summary>
        public int CYLATRO_AmazonAPAUsersettings(String SRV, String DBN, String DBU, String DBP, int kUser, int nPlattform, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                Form frm = new melveFen.Forms.Amazon.AmazonAPAEinstellungen(kUser.ToString(), nPlattform.ToString());
                frm.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        #endregion
    }
}
