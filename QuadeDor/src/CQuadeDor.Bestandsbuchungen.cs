/*
 * Entry points of the IQuadeDor interface that open stock, article, order and settings dialogs or
 * post a stock receipt. Every method except the version check follows the same steps: it passes
 * the connection values to DebugOut, calls DB.SetupConnection, and only then builds a form or data
 * object. Forms are shown modally, owned by CppConnector.Instance.MainWindow, so each call returns
 * only after the dialog closes. Any exception is passed to cylatroErrorHandler.Show and reported
 * as 1; a normal run returns 0 unless a method sets its own error code.
 */
using System;
using prireTec;
using prireTec.classes.solsaTec;
using System.Windows.Forms;
using prireTec.classes;
using melveFen.Forms.Einstellungen;
using melveFen.Forms.Versand;
using melveFen.Forms.ArtikelVerwaltung;
using melveFen.Forms;
using melveFen.Forms.Bestellungen;
using lormeDor;
using melveFen.Classes;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Korrekturbuchungen;
using melveFen.Forms.ArtikelVerwaltung.Artikelkonto;


namespace QuadeDor
{
    public partial class CQuadeDor : IQuadeDor
    {
        /// <summary>
        /// Opens the correction bookings dialog with no article preselected, using the same
        /// connect, show and catch pattern as the other methods; returns 1 only if an exception is
        /// thrown.
        /// </summary>
        public int CYLATRO_Korrekturbuchungen(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                // The constructor flag here is true, while the article variant below passes false.
                Korrekturbuchungen frm_Korrekturbuchungen = new Korrekturbuchungen(true);
                frm_Korrekturbuchungen.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }


        /// <summary>
        /// öffnet die Korrekturbuchungen mit vordefiniertem Artikel
        /// </summary>
        /// <param name="SRV">MSSQL Server</param>
        /// <param name="DBN">Datenbankname</param>
        /// <param name="DBU">Datenbankuser</param>
        /// <param name="DBP">Datenbankpassword</param>
        /// <param name="kBenutzer">QuadeDor Benutzer</param>
        /// <param name="kArtikel">kArtikel, für den die Korrekturbuchungen geöffnet werden</param>
        public int CYLATRO_KorrekturbuchungenMitArtikel(string SRV, string DBN, string DBU, string DBP, int kBenutzer, long kArtikel)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                // Same dialog type as above, but built with false and given an article before it
                // is shown.
                melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Korrekturbuchungen.Korrekturbuchungen frm_MHD = new melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Korrekturbuchungen.Korrekturbuchungen(false);
                // The long key is narrowed with an unchecked cast, so a value above Int32.MaxValue
                // wraps to a different number instead of throwing.
                frm_MHD.kArtikel = (Int32)kArtikel;
                frm_MHD.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }


        /// <summary>
        /// öffnet den Dialog zum Ändern des EK eines Artikels
        /// EK wird ggf. aktualisiert
        /// </summary>
        /// <param name="SRV">MSSQL Server</param>
        /// <param name="DBN">Datenbankname</param>
        /// <param name="DBU">Datenbankuser</param>
        /// <param name="DBP">Datenbankpassword</param>
        /// <param name="kArtikel">kArtikel, für den der Dialog geöffnet wird</param>
        /// <param name="kBenutzer">QuadeDor Benutzer</param>
        /// <param name="nGLDNeu">EK eines Artikels (out)</param>
        public int CYLATRO_ArtikelGLDAendern(string SRV, string DBN, string DBU, string DBP, int kArtikel, int kBenutzer, out double nGLDNeu)
        {
            // An out parameter must be assigned on every path, including the catch block that
            // returns 1, so a failed call reports 0.
            nGLDNeu = 0;
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                ArtikelGLDAendern frm_EK = new ArtikelGLDAendern();
                // initialize must run before ShowDialog so the dialog is loaded for this article
                // when it opens.
                frm_EK.initialize(kArtikel);
                frm_EK.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);

                // Eingabe is read after the dialog closes, whatever way it was closed, so the
                // caller gets the form's value even if the user cancelled.
                nGLDNeu = frm_EK.Eingabe;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// erhöht den Warenbestand über die cylatroWarenlagerBestandsBuchung im Standardlager
        /// </summary>
        /// <param name="SRV">MSSQL Server</param>
        /// <param name="DBN">Datenbankname</param>
        /// <param name="DBU">Datenbankuser</param>
        /// <param name="DBP">Datenbankpassword</param>
        /// <param name="kBenutzer">QuadeDor Benutzer</param>
        /// <param name="kArtikel">kArtikel für den der Bestand in das Standardlager geschrieben wird</param>
        /// <param name="dAnzahl">Anzahl für die der Bestand erhöht wird</param>
        /// <param name="cKommentar">Kommentar</param>
        public int CYLATRO_ArtikelBestandErhoehen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel, double dAnzahl, string cKommentar)
        {
            // Stays 0 when the article does not resolve or dAnzahl is not positive, so those cases
            // return 0 with no booking; only a missing standard warehouse sets it to 1.
            int error = 0;
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                jallaZa objArtikel = new jallaZa(kArtikel);

                // Both checks must pass: for example, dAnzahl 0 or -3 skips the whole block, as
                // does an article whose loaded kArtikel is 0 or less.
                if (objArtikel.kArtikel > 0 && dAnzahl > 0)
                {
                    int WareneingangSessionId = 0;
                    // The stored procedure returns the next key as a scalar; if the text does not
                    // parse, TryParse leaves the session id at 0 and the booking still runs.
                    int.TryParse(DB.getScalar("EXEC spGetAndUpdatePK tWarenLagerEingangSessionID"), out WareneingangSessionId);
                    cylatroWarenlagerList objWarenLager = new cylatroWarenlagerList();
                    // Only the first entry of the list is used below, so if several warehouses
                    // match, the first one returned wins.
                    objWarenLager.GetFirstAktivStandardWarenlager();
                    if (objWarenLager.Count > 0)
                    {
                        // Books the receipt to that warehouse's storage place without storage
                        // management. The article's net purchase price is used, the current time
                        // is formatted with the current culture, and a null or empty comment
                        // becomes the fixed text "Wareneingang Shop Import".
                        WarenLagerBestandsBuchung.erzeugeWareneingang(objArtikel.kArtikel, dAnzahl, objWarenLager[0].kWarenLagerPlatzOhneLagerVerwaltung, null, null, (string.IsNullOrEmpty(cKommentar) ? "Wareneingang Shop Import" : cKommentar), WareneingangSessionId, 0, 0, kBenutzer, objArtikel.fEKNetto, "", DateTime.Now.ToString(), false, false, 1, cylatroBuchungsartBase.Buchungsart.Wareneingang, false, 0, 0, 0);
                    }
                    else
                    {
                        // No active standard warehouse was found, so nothing is booked and the
                        // caller gets 1 without an error dialog.
                        error = 1; 
                    }
                }
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return error;
        }



        /// <param name="SRV">MSSQL Server</param>
        /// <param name="DBN">Datenbankname</param>
        /// <param name="DBU">Datenbankuser</param>
        /// <param name="DBP">Datenbankpassword</param>
        /// <param name="kBenutzer">QuadeDor Benutzer</param>
        /// <param name="kArtikel">kArtikel für die Gebindeverwaltung geöffnet wird</param>
        public int CYLATRO_GebindeverwaltungArtikel(string SRV, string DBN, string DBU, string DBP, int kBenutzer, long kArtikel)
        {
            int error = 0;
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                // A key of 0 or below opens nothing and still returns 0.
                if (kArtikel > 0)
                {
                    // The long key is cast to int here; values out of int range wrap in the
                    // default unchecked context.
                    Gebindeverwaltung frm_Gebindeverwaltung = new Gebindeverwaltung((int)kArtikel);
                    frm_Gebindeverwaltung.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
                }
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return error;
        }


        /// <summary>
        /// SRV, DBN, DBU, DBP, kBenutzer
        /// </summary>
        /// <param name="SRV">MSSQL Server</param>
        /// <param name="DBN">Datenbankname</param>
        /// <param name="DBU">Datenbankuser</param>
        /// <param name="DBP">Datenbankpassword</param>
        /// <param name="kBenutzer">QuadeDor Benutzer</param>
        public int CYLATRO_WarenlagerFuerNeuenTorsatorn(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            // Unlike most methods here, the catch block sets this flag instead of returning, but
            // the result is the same: 1 after an exception, 0 otherwise.
            int error = 0;
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);
                // Runs with no dialog and no return value, so the method reports success whenever
                // Run completes without throwing.
                melveFen.ControllerClasses.DBTools.StandardlagerEinrichtenController.Run();
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                error = 1;
            }
            return error;
        }

        /// <summary>
        /// SRV, DBN, DBU, DBP, kBenutzer, kArtikel
        /// </summary>
        public int CYLATRO_ArtikelInStuecklisten(string SRV, string DBN, string DBU, string DBP, int kBenutzer, long kArtikel)
        {
            int error = 0;
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                // As with the packaging dialog, a non-positive key skips the form and the method
                // returns 0.
                if (kArtikel > 0)
                {
                    ArtikelInStuecklisten frm_ArtikelInStuecklisten = new ArtikelInStuecklisten((int)kArtikel);
                    frm_ArtikelInStuecklisten.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
                }
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return error;
        }


        /// <summary>
        /// This is the only entry point that does not set up a database connection or catch
        /// exceptions; it maps the result of CheckNetVersion to 0 or 1.
        /// </summary>
        public int CYLATRO_VERSIONPRUEFEN()
        {
            if (melveFen.Classes.CppConnector.CppConnector.Instance.CheckNetVersion())
            {
                //Version OK
                return 0;
            }
            else
            {
                //Version FEHLER
                return 1;
            }
        }


        /// <param name="SRV">MSSQL Server</param>
        /// <param name="DBN">Datenbankname</param>
        /// <param name="DBU">Datenbankuser</param>
        /// <param name="DBP">Datenbankpassword</param>
        /// <param name="kBenutzer">QuadeDor Benutzer</param>
        /// <param name="cKArtikel">kArtikel als String</param>
        public int CYLATRO_ArtikelKontoDrucken(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cKArtikel)
        {
            // Returns 0 both when the print dialog was shown and when no valid stock article was
            // found.
            int error = 0;
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                jallaZaList objArtikelList = new jallaZaList();
                // A null cKArtikel throws here and ends in the catch block with 1.
                string[] cKArtikelList = cKArtikel.Split(',');
                foreach (string strKArtikel in cKArtikelList)
                {
                    int kArtikel = 0;
                    // Each piece is parsed separately, and unparsable or non-positive entries are
                    // skipped. For example, "12, 7,abc,0" yields 12 and 7, because int.TryParse
                    // accepts surrounding whitespace.
                    if (int.TryParse(strKArtikel, out kArtikel) && kArtikel > 0)
                    {
                        jallaZa objArtikel = new jallaZa(kArtikel);
                        // Only articles flagged as Lagerartikel are printed. Duplicate keys are
                        // not removed, so "5,5" adds the same article twice.
                        if (objArtikel.Lagerartikel == true)
                        {
                            objArtikelList.Add(objArtikel);
                        }
                    }
                }

                // With an empty list no dialog is shown at all.
                if (objArtikelList.Count > 0)
                {
                    ArtikelkontoDrucken frm_drucken = new ArtikelkontoDrucken(objArtikelList);
                    frm_drucken.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
                }
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return error;
        }


        /// <summary>
        /// SRV, DBN, DBU, DBP, kBenutzer
        /// </summary>
        public int CYLATRO_LaenderVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            int error = 0;
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                // Uses the fully qualified type name, although the Einstellungen namespace is
                // imported at the top.
                melveFen.Forms.Einstellungen.LaenderVerwaltung.LaenderVerwalten frm_Laender = new melveFen.Forms.Einstellungen.LaenderVerwaltung.LaenderVerwalten();
                frm_Laender.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return error;
        }


        /// <summary>
        /// SRV, DBN, DBU, DBP, kBenutzer, kBestellung
        /// </summary>
        public int CYLATRO_BestellLieferInfos(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung)
        {
            int error = 0;
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                // kBestellung is passed unchecked, so unlike the article methods a zero or
                // negative key still opens the dialog.
                LieferscheinInfo frm_Info = new LieferscheinInfo(kBestellung);
                frm_Info.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return error;
        }

        /// <param name="SRV">MSSQL Server</param>
        /// <param name="DBN">Datenbankname</param>
        /// <param name="DBU">Datenbankuser</param>
        /// <param name="DBP">Datenbankpassword</param>
        /// <param name="kBenutzer">QuadeDor Benutzer</param>
        /// <param name="kBestellung">Der Auftrag welchen man splitten möchte</param>
        public int CYLATRO_AuftragSplitten(string SRV, string DBN, string DBU, string DBP, int kBenutzer, long kBestellung)
        {
            int error = 0;
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                // A splitOrder result of 0 is treated as failure and returned as 1 with no error
                // dialog; any other result counts as success. The order key is narrowed from long
                // to int, so out-of-range values wrap.
                if (cylatroOrderSplit.splitOrder((int)kBestellung, true) == 0)
                {
                    error = 1;
                }
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return error;
        }


        /// <param name="SRV">MSSQL Server</param>
        /// <param name="DBN">Datenbankname</param>
        /// <param name="DBU">Datenbankuser</param>
        /// <param name="DBP">Datenbankpassword</param>
        /// <param name="kBenutzer">QuadeDor Benutzer</param>
        public int CYLATRO_MHD_Verwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            int error = 0;
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer);

                // The variable name matches the one used for the correction bookings form above,
                // but here it holds the MHD_Verwaltung dialog, which opens without any
                // preselection.
                MHD_Verwaltung frm_MHD = new MHD_Verwaltung();
                frm_MHD.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return error;
        }
    }
}
