/*
 * Exposes stock, dunning, purchasing, messaging, statistics and view functions as
 * integer-returning calls that take server, database, user, password and a user key. Most methods
 * first call DebugOut and DB.SetupConnection, so the static DB state is configured before any
 * database-backed object or form is built. They then run a stock booking, open a form owned by
 * CppConnector.Instance.MainWindow, or hand back or refresh a view held by the CppConnector
 * singleton. Exceptions are caught, shown through cylatroErrorHandler.Show and usually turned into
 * 1. A result of 0 means success, and some methods add their own codes such as -1.
 */
using privaNix;
using melveFen;
using melveFen.Classes;
using melveFen.Classes.CppConnector;
using melveFen.Classes.solsaTecEx;
using melveFen.Classes.Rechteverwaltung;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.ControllerClasses.Umlagerung;
using melveFen.Forms;
using melveFen.Forms.ArtikelVerwaltung;
using melveFen.Forms.ArtikelVerwaltung.ArtikelDuplizieren;
using melveFen.Forms.Einkauf;
using melveFen.Forms.Beschaffung;
using melveFen.Forms.KategorieDetails;
using melveFen.Forms.Mahnwesen.Mahnlauf;
using melveFen.Forms.Mahnwesen.OffenePosten;
using melveFen.Forms.Retouren.RetourenVerwaltung.Retouren;
using melveFen.Forms.Retouren.RetourenVerwaltung.Retouren.Models;
using melveFen.Forms.Statistik;
using melveFen.Forms.Umlagerung.Uebersicht;
using melveFen.Forms.Verkaufsverwaltung;
using melveFen.Forms.Verkaufsverwaltung.Models;
using melveFen.Forms.Versand;
using melveFen.Forms.WarenLagerVerwaltung;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using lormeDor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Cursors = System.Windows.Forms.Cursors;

namespace QuadeDor
{
    // CQuadeDor implementiert COM-Interface.
    public partial class CQuadeDor : IQuadeDor
    {
        /// <summary>
        /// Books an article's stock out of its warehouses one warehouse at a time, using FIFO
        /// bookings. The return value is always 0, so callers must read dAnzahlGebucht, which is
        /// the sum of the quantities on the returned outgoing records. If stock is short and
        /// negative stock is not allowed, only a log entry is written and dAnzahlGebucht stays 0.
        /// </summary>
        public int CYLATRO_WarenLagerBestandVermindern(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel, double dAnzahl, out double dAnzahlGebucht, int kPlattform)
        {
            // Declared outside the try so that the out parameter below can be assigned on both the
            // normal path and the exception path.
            double dAnzahlGebuchtFlo = 0;
            try
            {
                Trace.WriteLine("CYLATRO_WarenLagerBestandVermindern");
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                Trace.WriteLine(String.Format("kArtikel: {0}", kArtikel.ToString()));
                Trace.WriteLine(String.Format("dAnzahl: {0}", dAnzahl.ToString()));
                Trace.WriteLine(String.Format("kPlattform: {0}", kPlattform.ToString()));
                Trace.WriteLine(String.Format("kArtikel: {0}", kArtikel.ToString()));
                // Builds the connection string and sets the logged-in user key directly, in
                // addition to SetupConnection, before any stock object is loaded.
                DB.baueConString(SRV, DBN, DBU, DBP, 0);
                DB.kAngemeldeterBenutzer = kBenutzer;

                var oLagerbestandList = new cylatroVlagerbestandprolagerList();
                // Loads one stock row per warehouse for the article. The loop below indexes this
                // list and sets each row's fBestand to 0 in memory after using it.
                oLagerbestandList.fillByArtikel(kArtikel);
                var oArtikel = new jallaZa(kArtikel);

                // Proceeds either when negative stock is allowed ("Y") or when the list is
                // non-empty and the total stock covers the request. Example: rows of 4 and 5 give
                // a total of 9, so a request of 7 proceeds and a request of 10 goes to the else
                // branch.
                if (oArtikel.cLagerKleinerNull == "Y" || (dAnzahl <= oLagerbestandList.Sum(oLagerbestandEx => oLagerbestandEx.fBestand) && oLagerbestandList.Count > 0))
                {
                    // Each pass books from one warehouse. With negative stock allowed, the last
                    // warehouse can be booked beyond its stock: if no warehouse has positive stock
                    // left, the whole remaining quantity is booked there and the loop ends.
                    while (dAnzahl > 0f)
                    {
                        // Every pass starts at the first row. Rows used in earlier passes now hold
                        // 0, so the inner search moves past them.
                        var oLagerBestand = oLagerbestandList[0];
                        var oWarenlager = new cylatroWarenlager();
                        // Index of the next row the inner search will try.
                        int i = 1;
                        // Skips warehouses with zero or negative stock but stops at the last entry.
                        // If no entry is positive, the last warehouse is used anyway, which matters
                        // when negative stock is allowed.
                        while ((oLagerBestand.fBestand <= 0) && (oLagerBestand != oLagerbestandList[oLagerbestandList.Count - 1]))
                        {
                            oLagerBestand = oLagerbestandList[i];
                            i++;
                        }
                        // Loads the chosen warehouse to get the storage place that the booking
                        // below is made against.
                        oWarenlager = new cylatroWarenlager(oLagerBestand.kWarenlager);
                        // Books out the smaller of the remaining quantity and this warehouse's
                        // stock, so the booking never exceeds what the chosen warehouse holds,
                        // unless it holds no positive stock; then the remaining quantity is booked.
                        // Example: 7 requested and 4 in stock books 4, and the remaining 3 goes on
                        // to the next warehouse.
                        var ausgang = WarenLagerBestandsBuchung.ausbuchenFiFo(kArtikel, oWarenlager.kWarenLagerPlatzOhneLagerVerwaltung, "", (oLagerBestand.fBestand > 0 && dAnzahl > oLagerBestand.fBestand) ? oLagerBestand.fBestand : dAnzahl, WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.AUTOMATISCH, "Manuelle Bestandsverminderung", cylatroBuchungsartBase.Buchungsart.KOM2VIP, "", 0, 0);

                        // Adds up what was actually booked, as returned by ausbuchenFiFo, rather
                        // than the requested amount.
                        foreach (cylatroWarenlagerausgang oWarenlagerausgang in ausgang)
                        {
                            dAnzahlGebuchtFlo += oWarenlagerausgang.fAnzahl;
                        }
                        // Subtracts the warehouse's full stock, not the booked amount, so the
                        // remainder can go negative and end the loop. Trace with rows 4 and 5 and
                        // a request of 7: the first pass books 4 and leaves 3, and the second pass
                        // books 3 and leaves 3-5=-2, which ends the loop. If the chosen warehouse
                        // had no positive stock, the whole remainder was booked there, so the
                        // remainder becomes 0.
                        dAnzahl = (oLagerBestand.fBestand > 0) ? dAnzahl - oLagerBestand.fBestand : 0;
                        // Marks the row as used up in the in-memory list only, so the next pass's
                        // search skips it.
                        oLagerBestand.fBestand = 0;
                    }
                }
                else
                {
                    // Insufficient stock is only logged, with the article number, as a failure. No
                    // booking happens and the method still returns 0.
                    string cLogMsg = string.Format("Worker: Bestand für Artikel '{0}' reicht nicht aus.", oArtikel.cArtNr);
                    zenreNo.Log(cLogMsg, zenreNoBase.Typ.FAIL, zenreNoBase.Vorgang.BATCHIMPORT, 0);
                }
            }
            catch (Exception ex)
            {
                // After an exception, the method still returns 0 and reports whatever quantity was
                // summed before the failure.
                cylatroErrorHandler.Show(ex);
            }
            // Assigned after the try/catch so that the out parameter is set on every path that
            // reaches the return.
            dAnzahlGebucht = dAnzahlGebuchtFlo;
            Trace.WriteLine(string.Format("dAnzahlGebucht: {0}", dAnzahlGebuchtFlo.ToString()));
            return 0;
        }

        /// <summary>
        /// Creates the next dunning notice for an invoice and maps the controller's boolean result
        /// to 0 for true and 1 for false. The integer ausgabe is cast to
        /// OffenePostenListView.ExportTyp, and a C# enum cast does not check that the value is a
        /// defined member.
        /// </summary>
        public Int32 CYLATRO_CreateNextMahnungForRechnung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kRechnung, int ausgabe)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                return MahnlaufController.CreateMahnung(kRechnung, (OffenePostenListView.ExportTyp)ausgabe) ? 0 : 1;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        /// <summary>
        /// Shows a modal warehouse-place picker and returns the WarenLagerPlatz property read after
        /// the dialog closes. On an exception it returns 1 instead.
        /// </summary>
        public int CYLATRO_WarenLagerPlatzSelect(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                var frmSelct = new WarenLagerAuswahl();
                // ShowDialog blocks until the picker closes, so the property read on the next line
                // reflects the user's choice.
                frmSelct.ShowDialog(CppConnector.Instance.MainWindow);
                return frmSelct.WarenLagerPlatz;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        /// <summary>
        /// Opens the article history modally, returning 0 after it closes or 1 if an exception was
        /// shown.
        /// </summary>
        public int CYLATRO_ArtikelHistory(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                var frmHistory = new ArtikelHistory(kArtikel);
                frmHistory.ShowDialog(CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        public int CYLATRO_WarenLagerEingangHistory(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            return 0;
        }

        /// <summary>
        /// Passes the article string to the multi-article purchasing-list form as given, with a
        /// quantity of 1, and shows that form modally.
        /// </summary>
        public int CYLATRO_ArtikelAufEinkaufsListeSetzen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cArrArtikel)
        {

            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                var frmArtikelEinkaufsListe = new ArtikelEinkaufslisteAddMultiArtikel();
                frmArtikelEinkaufsListe.PushArtikel(cArrArtikel, 1d);
                frmArtikelEinkaufsListe.ShowDialog(CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Same form as the article variant, but filled from the order string through
        /// PushBestellung.
        /// </summary>
        public int CYLATRO_BestellungsArtikelAufEinkaufsListeSetzen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cArrBestellung)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                var frmArtikelEinkaufsListe = new ArtikelEinkaufslisteAddMultiArtikel();
                frmArtikelEinkaufsListe.PushBestellung(cArrBestellung);
                frmArtikelEinkaufsListe.ShowDialog(CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Unlike its neighbours, this method calls DebugOut without the user key, then hands the
        /// article and category keys to ArtikelDetailsController.Run.
        /// </summary>
        public int CYLATRO_ArtikelDetails(string SRV, string DBN, string DBU, string DBP, int kBenutzer, Int32 kArtikel, Int32 kKategorie)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                ArtikelDetailsController.Run(kArtikel, kKategorie);
                return 0;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        /// <summary>
        /// Single-article variant: passes one article key together with the caller's quantity to
        /// the same purchasing-list form.
        /// </summary>
        public int CYLATRO_ArtikelEinkaufsListeAddArtikel(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel, double fAnzahl)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                var frm = new ArtikelEinkaufslisteAddMultiArtikel();
                frm.PushArtikel(kArtikel, fAnzahl);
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
        /// Forwards the eBay user key and category id to CppConnector.Instance and returns 0 unless
        /// that call throws.
        /// </summary>
        public int CYLATRO_EbayGetCategorySpecifics(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kEbayUser, int CategoryId)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                CppConnector.Instance.EbayGetCategorySpecifics(kEbayUser, CategoryId);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Parses cData into one record per row, with rows separated by ';' and fields by ','. Rows
        /// with fewer than nine fields are dropped, and fields after the ninth are ignored. If no
        /// row survives, the method returns -1 without opening the message form. Example:
        /// "5,0,1,0,0,0,0,0,0;abc" keeps one record with kKunde 5 and kFirma 1, and drops "abc". An
        /// empty string splits into one single-field row, so it returns -1.
        /// </summary>
        public int CYLATRO_NachrichtVerschicken(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cData)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                var Data = new List<cylatroObject>();
                string[] Rows = cData.Split(';');
                foreach (string zeile in Rows)
                {
                    var jObj = new cylatroObject();
                    string[] fields = zeile.Split(',');
                    var values = fields.Select(field =>
                                                     {
                                                         int value;
                                                         // int.TryParse sets value to 0 on failure, so
                                                         // non-numeric or empty fields become 0 instead of
                                                         // rejecting the row. Leading and trailing whitespace
                                                         // is accepted.
                                                         int.TryParse(field, out value);
                                                         return value;
                                                     })
                                                    .ToList();
                    // A count greater than 8 means at least nine fields, which matches the nine
                    // keys read by position below.
                    if (values.Count > 8)
                    {
                        jObj.AddVirtualProperty("kKunde", values[0]);
                        jObj.AddVirtualProperty("kLieferant", values[1]);
                        jObj.AddVirtualProperty("kFirma", values[2]);
                        jObj.AddVirtualProperty("kBestellung", values[3]);
                        jObj.AddVirtualProperty("kGutschrift", values[4]);
                        jObj.AddVirtualProperty("kVersand", values[5]);
                        jObj.AddVirtualProperty("kLieferschein", values[6]);
                        jObj.AddVirtualProperty("kZahlung", values[7]);
                        jObj.AddVirtualProperty("kMahnung", values[8]);
                        Data.Add(jObj);
                    }
                }
                // -1 is kept separate from 1, which signals an exception. It means that nothing
                // usable was parsed.
                if (Data.Count < 1) return -1;

                var frm = new NachrichtVersenden();
                frm.PushDataList(Data);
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
        /// Any non-zero kLieferant, negative values included, selects the supplier form, which
        /// receives the key as a string. Only kLieferant 0 opens NachrichtAnsehen with both keys.
        /// </summary>
        public int CYLATRO_NachrichtAnsehen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kKunde, int kLieferant)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                // The supplier's messages: the first commit's NachrichtLogLieferant; a customer's: the stand-in NachrichtAnsehen.
                Form frm = kLieferant != 0 ? new melveFen.Forms.Beschaffung.Lieferantenverwaltung.NachrichtLogLieferant(kLieferant.ToString()) : new NachrichtAnsehen(kKunde, kLieferant);
                frm.ShowDialog(CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        #region interne Funktionen

        /// <summary>
        /// Runs AmazonAngebotLoeschen.Test for the article and returns 0 unless that call throws.
        /// </summary>
        public int CYLATRO_TesteAmazonBevorArtikelGeloeschtWird(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                AmazonAngebotLoeschen.Test(kArtikel);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Hands the category key and parent-category key to KategorieDetailsController.Run.
        /// </summary>
        public int CYLATRO_Kategorieverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kKategorie, int kOberKategorie)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                KategorieDetailsController.Run(kKategorie, kOberKategorie);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks the statistics right after connecting. When the right is missing, it shows a
        /// notice and returns 0, the same code as success. The form is opened with Show, not
        /// ShowDialog, so the method returns while the window stays open.
        /// </summary>
        public int CYLATRO_Statistikverwaltung_Deprecated(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                if (!Rechte.Instance.CheckRecht(BenutzerRecht.Statistik))
                {
                    cylatroMessageBox.Show("Benutzerrecht für die Statistik nicht gesetzt.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return 0;
                }
                StatistikverwaltungForm statVW = new StatistikverwaltungForm(StatistikExecutingMode.DEFAULT);
                // Hier das Hauptfenster der Library holen und so für den Dialog als Parent setzen
                statVW.Show(CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Unlike the general and customer statistics, this method returns 1 when the statistics
        /// right is missing, which is the same code used for exceptions. The form is opened
        /// non-modally.
        /// </summary>
        public int CYLATRO_Artikelstatistik(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                if (!Rechte.Instance.CheckRecht(BenutzerRecht.Statistik))
                {
                    cylatroMessageBox.Show("Benutzerrecht für die Statistik nicht gesetzt.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return 1;
                }
                Artikelstatistik frmArtikelstatistik = new Artikelstatistik(kArtikel);
                // Hier das Hauptfenster der Library holen und so für den Dialog als Parent setzen
                frmArtikelstatistik.Show(CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// The out parameter is set to empty before the try, so it is assigned even when the
        /// duplication throws. On success it carries the new article number returned by the
        /// controller.
        /// </summary>
        public int CYLATRO_ArtikelDuplizieren(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel, out string newArtikelnr)
        {
            newArtikelnr = String.Empty;
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                newArtikelnr = ArtikelDuplizierenController.Run(kArtikel);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Same rights check and non-modal opening as the general statistics, including returning 0
        /// when the right is missing.
        /// </summary>
        public int CYLATRO_Kundenstatistik(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kKunde)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                if (!Rechte.Instance.CheckRecht(BenutzerRecht.Statistik))
                {
                    cylatroMessageBox.Show("Benutzerrecht für die Statistik nicht gesetzt.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return 0;
                }
                Kundenstatistik statVW = new Kundenstatistik(kKunde);
                // Hier das Hauptfenster der Library holen und so für den Dialog als Parent setzen
                statVW.Show(CppConnector.Instance.MainWindow);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Returns the native window handle of the shared shipping view through hWnd. Reading
        /// Control.Handle creates the handle if it does not exist yet. If an exception occurs, hWnd
        /// keeps the value the caller passed in.
        /// </summary>
        public int CYLATRO_Versandverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                hWnd = CppConnector.Instance.Versandverwaltung.Handle;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Refreshes the same shared shipping view whose handle the previous method hands out.
        /// </summary>
        public int CYLATRO_VersandverwaltungFocus(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                CppConnector.Instance.Versandverwaltung.RefreshView();
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Refreshes the shared sales view held by CppConnector.Instance.
        /// </summary>
        public int CYLATRO_VerkaufverwaltungFocus(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                CppConnector.Instance.Verkaufsverwaltung.RefreshView();
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Asks CppConnector.Instance to show the payment-provider matching view.
        /// </summary>
        public int CYLATRO_ZahlungsabgleichZahlungsanbieter(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                CppConnector.Instance.ZahlungsabgleichZahlungsanbieterShow();
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Same handle hand-out as the shipping view, but for the shared payment-matching view.
        /// </summary>
        public int CYLATRO_Zahlungsabgleich(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                hWnd = CppConnector.Instance.Zahlungsabgleich.Handle;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Refreshes the shared payment-matching view whose handle the previous method returns.
        /// </summary>
        public int CYLATRO_ZahlungsabgleichFocus(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                CppConnector.Instance.Zahlungsabgleich.RefreshView();
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Refreshes the shared warehouse view held by CppConnector.Instance.
        /// </summary>
        public int CYLATRO_LagerverwaltungFocus(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                CppConnector.Instance.Lagerverwaltung.RefreshView();
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Refreshes the shared returns view whose handle the next method returns.
        /// </summary>
        public int CYLATRO_RetourenverwaltungFocus(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                CppConnector.Instance.Retourenverwaltung.RefreshView();
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Returns the native handle of the shared returns view through hWnd. Reading Handle
        /// creates the handle if needed, and hWnd is left unchanged on an exception.
        /// </summary>
        public int CYLATRO_Retourenverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                hWnd = CppConnector.Instance.Retourenverwaltung.Handle;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Creates an invoice for the order and returns -1 when TryCreate reports failure. The new
        /// invoice id is not passed back to the caller.
        /// </summary>
        public int CYLATRO_RechnungErstellen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                var rechnungCreator = new RechnungCreator();
                int newInvoiceId;

                if (!rechnungCreator.TryCreate(kBestellung, out newInvoiceId, "", true))
                {
                    return -1;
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
        /// Opens goods receipt for a credit note modally, and only for a positive key. A key of 0
        /// or less returns 0 without showing anything.
        /// </summary>
        public int CYLATRO_WareneingangGutschrift(string SRV, string DBN, string DBU, string DBP, int kBenutzer, Int64 kGutschrift)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                var wareneingang = new Wareneingang();
                // The narrowing cast keeps the low 32 bits in an unchecked context. Example:
                // 4294967297 becomes 1, and a value that wraps to zero or below never opens the
                // dialog.
                wareneingang.kGutschrift = (Int32)kGutschrift;
                if (wareneingang.kGutschrift > 0)
                {
                    wareneingang.ShowDialog(CppConnector.Instance.MainWindow);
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
        /// Starts goods-receipt editing for a single article key through WareneingangController.
        /// </summary>
        public int CYLATRO_WareneingangArtikel(string SRV, string DBN, string DBU, string DBP, int kBenutzer, Int32 kArtikel)
        {

            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                WareneingangController.RunWareneingangEdit(kArtikel);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// String variant of the same goods-receipt call, passing the article string unchanged.
        /// </summary>
        public int CYLATRO_WareneingangArtikelListe(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cArtikel)
        {
            // No statement changes this value, so the method returns 0 on success and 1 from the
            // catch.
            var nReturnValue = 0;
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                WareneingangController.RunWareneingangEdit(cArtikel);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return 1;
            }
            return nReturnValue;
        }

        #endregion
    }

}
