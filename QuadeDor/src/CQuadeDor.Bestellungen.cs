/*
 * Exposes order, credit-note, eBay transaction and Amazon listing operations, plus a few tools, as
 * integer-returning entry points on CQuadeDor. Almost every entry point follows the same path:
 * DebugOut traces the call, prireTec.DB.SetupConnection configures the connection from the server,
 * database, user and password strings and the user key, and then the work goes to a singleton
 * CppConnector method, an executer, a form or an external process. Any exception is caught, shown
 * through cylatroErrorHandler and reported as 1, while 0 means the call finished without throwing.
 * Dates arrive as text and flag characters arrive as chars, and the helpers near the end turn them
 * into DateTime values and normalized strings.
 */
using lormeDor.Extensions;
using System;

namespace QuadeDor
{
    public partial class CQuadeDor : IQuadeDor
    {
        /// <summary>
        /// Queues Amazon listing work for several articles given as one comma-separated string of
        /// article keys, returning 0 once the executer has run or 1 after an error was shown.
        /// </summary>
        public int CYLATRO_AmazonListingMultipleArtikels(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string kArtikels)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // Tokens that do not parse are skipped silently rather than failing the call. For
                // example, "12, 7,x,,30" yields [12, 7, 30], because int.TryParse accepts
                // surrounding whitespace and rejects "x" and the empty token. Duplicates are kept,
                // and a null kArtikels throws on Split, which the catch turns into 1.
                var artikelIds = new System.Collections.Generic.List<int>();
                foreach(var artikel in kArtikels.Split(','))
                {
                    int id;
                    if(int.TryParse(artikel, out id))
                    {
                        artikelIds.Add(id);
                    }
                }
                
                // The executer is obtained from its container rather than constructed directly,
                // and it gets the filtered list in input order; an empty list is still passed on.
                var container = new melveFen.Classes.plattformen.AmazonListing.AmazonListingForMultipleArtikelsExecuterContainer();
                var executer = container.Resolve();
                executer.Execute(artikelIds);
            }
            catch (Exception ex)
            {
                // Every entry point in this class reports failure the same way: the exception is
                // shown to the user here and the caller only sees the 1.
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Launches the external WMS.exe with the connection data, the user's stored password and
        /// the warehouse key as command-line arguments; the C# side does nothing else.
        /// </summary>
        public int ELNENIX(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kWarenlager)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // The user object is loaded only to read cPasswort for the command line; loading
                // it after SetupConnection keeps it on the connection just configured.
                var benutzer = new prireTec.classes.solsaTec.cylatroBenutzer(kBenutzer);

                // The ten arguments are positional and separated by single spaces, so their order
                // is fixed: 0, server, database, user, password, user key, the user's password, 1,
                // warehouse key, 0. A value that contains a space splits into several arguments on
                // the receiving side.
                string arguments = string.Format("{0} {1} {2} {3} {4} {5} {6} {7} {8} {9}", 0, SRV, DBN, DBU, DBP, kBenutzer, benutzer.cPasswort, 1, kWarenlager, 0);
                // Process.Start returns once the process is launched and does not wait for it to
                // exit, so 0 means only that the start did not throw; a missing executable throws
                // and yields 1.
                System.Diagnostics.Process.Start("WMS.exe", arguments);
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Shows the dialog for closing database connections on the given database, using only a
        /// connection string and no user key, and returns after the dialog is closed.
        /// </summary>
        public int CYLATRO_DBCloseEvilConnections(string SRV, string DBN, string DBU, string DBP)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP);
                // Unlike the other entry points, this builds the connection string through
                // baueConString instead of SetupConnection, which matches the absence of a
                // kBenutzer parameter.
                prireTec.DB.baueConString(SRV, DBN, DBU, DBP, 0);

                // The using block disposes the form as soon as the modal dialog returns, and
                // ShowDialog blocks until then. The main window from CppConnector is passed as
                // owner so the dialog stays in front of it.
                using (var frm = new melveFen.Forms.DBTools.CloseDbConnectionsForm(DBN))
                {
                    frm.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
                }
                return 0;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
        }

        /// <summary>
        /// Creates an order position and returns its new key through kBestellpos; the double
        /// amounts from the caller are converted to decimal before the connector call.
        /// </summary>
        public int CYLATRO_BestellposAnlegen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel, int kBestellung, double fVKPreis, double fMwSt, double nAnzahl, double fRabatt, string cstring, double fVKNetto, string cArtNr, byte nType, string cHinweis, int nHatUpload, string cUnique, int kKonfigitem, byte nDropshipping, double fEkNetto, string cOrderItemId, string cItemId, string cTransactionID, int kAmazonBestellungPos, int nSort, int kBestellStueckliste, ref int kBestellpos)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // Each (decimal) cast throws OverflowException for NaN, infinity or values outside
                // the decimal range, which the catch reports as 1. kBestellpos is passed by ref so
                // the connector can write the new key back to the caller. IstWorker from CppHooks
                // is appended as the last argument.
                melveFen.Classes.CppConnector.CppConnector.Instance.BestellPosAnlegen(kArtikel, kBestellung, (decimal)fVKPreis,
                    (decimal)fMwSt, (decimal)nAnzahl, (decimal)fRabatt, cstring, (decimal)fVKNetto, cArtNr, nType, cHinweis,
                    nHatUpload, cUnique, kKonfigitem, nDropshipping, (decimal)fEkNetto, cOrderItemId, cItemId, cTransactionID,
                    kAmazonBestellungPos, nSort, kBestellStueckliste, ref kBestellpos, melveFen.Classes.CppConnector.CppHooks.Instance.IstWorker);
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Creates an eBay transaction record from flat fields and returns its key through
        /// kTransaction; amounts become decimal, and five text timestamps become DateTime values.
        /// </summary>
        public int CYLATRO_EbayTransactionAnlegen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBuyer, double AdjustmentAmount, double AmountPaid, byte BestOfferSale, string BuyerPaidStatus, double ConvertedAdjustmentAmount, double ConvertedAmountPaid, double ConvertedTransactionPrice, string CreateDate, string FL_CommentText, string FL_CommentType, string FL_TargetUser, string FR_CommentText, string FR_CommentType, string FR_TargetUser, double FinalValueFee, string PaidTime, int QuantityPurchased, string ShippedTime, byte SSS_ExpeditedService, double SSS_ShippingInsuranceCost, string SSS_ShippingService, double SSS_ShippingServiceAdditionalCost, double SSS_ShippingServiceCost, byte Status_BuyerSelectedShipping, string Status_CheckoutStatus, string Status_CompleteStatus, string Stauts_eBayPaymentStatus, string Status_LastTimeModified, string Status_PaymentMethodUsed, string TransactionID, double TransactionPrice, byte Status, string ItemID, string dZahlungsdatum, int kBestellung, byte kAlien, double VAT, byte nCheckout, string cDispute, string cDisputeInfo, int kEigenschaftKombi, string VariationTitle, string SKU, int SiteID, byte nKonflikt, string Currency, ref int kTransaction)
        {
            // Must stay in step with the format in ParseBribetiaDate and the format the native
            // caller writes.
            string Timeformat = "yyyy.MM.dd HH:mm:ss";
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // Each timestamp (CreateDate, PaidTime, ShippedTime, Status_LastTimeModified,
                // dZahlungsdatum) is mapped the same way: a null or empty string becomes
                // DateTime.MinValue, and anything else must match Timeformat exactly under the
                // invariant culture or ParseExact throws a FormatException that ends up as 1.
                melveFen.Classes.CppConnector.CppConnector.Instance.EbayTransactionAnlegen(kBuyer, (decimal)AdjustmentAmount, (decimal)AmountPaid, BestOfferSale, BuyerPaidStatus, (decimal)ConvertedAdjustmentAmount, (decimal)ConvertedAmountPaid, (decimal)ConvertedTransactionPrice, string.IsNullOrEmpty(CreateDate) ? DateTime.MinValue : DateTime.ParseExact(CreateDate, Timeformat, System.Globalization.CultureInfo.InvariantCulture), FL_CommentText, FL_CommentType, FL_TargetUser, FR_CommentText, FR_CommentType, FR_TargetUser, (decimal)FinalValueFee, string.IsNullOrEmpty(PaidTime) ? DateTime.MinValue : DateTime.ParseExact(PaidTime, Timeformat, System.Globalization.CultureInfo.InvariantCulture), QuantityPurchased, string.IsNullOrEmpty(ShippedTime) ? DateTime.MinValue : DateTime.ParseExact(ShippedTime, Timeformat, System.Globalization.CultureInfo.InvariantCulture), SSS_ExpeditedService, (decimal)SSS_ShippingInsuranceCost, SSS_ShippingService, (decimal)SSS_ShippingServiceAdditionalCost, (decimal)SSS_ShippingServiceCost, Status_BuyerSelectedShipping, Status_CheckoutStatus, Status_CompleteStatus, Stauts_eBayPaymentStatus, string.IsNullOrEmpty(Status_LastTimeModified) ? DateTime.MinValue : DateTime.ParseExact(Status_LastTimeModified, Timeformat, System.Globalization.CultureInfo.InvariantCulture), Status_PaymentMethodUsed, TransactionID, (decimal)TransactionPrice, Status, ItemID, string.IsNullOrEmpty(dZahlungsdatum) ? DateTime.MinValue : DateTime.ParseExact(dZahlungsdatum, Timeformat, System.Globalization.CultureInfo.InvariantCulture), kBestellung, kAlien, (decimal)VAT, nCheckout, cDispute, cDisputeInfo, kEigenschaftKombi, VariationTitle, SKU, SiteID, nKonflikt, Currency, ref kTransaction, melveFen.Classes.CppConnector.CppHooks.Instance.IstWorker);
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Updates an existing eBay transaction identified by kTransaction, using the same field
        /// layout and date handling as the create call, but it passes the monetary values through
        /// as double rather than decimal.
        /// </summary>
        public int CYLATRO_EbayTransactionAendern(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kTransaction, int kBuyer, double AdjustmentAmount, double AmountPaid, byte BestOfferSale, string BuyerPaidStatus, double ConvertedAdjustmentAmount, double ConvertedAmountPaid, double ConvertedTransactionPrice, string CreateDate, string FL_CommentText, string FL_CommentType, string FL_TargetUser, string FR_CommentText, string FR_CommentType, string FR_TargetUser, double FinalValueFee, string PaidTime, int QuantityPurchased, string ShippedTime, byte SSS_ExpeditedService, double SSS_ShippingInsuranceCost, string SSS_ShippingService, double SSS_ShippingServiceAdditionalCost, double SSS_ShippingServiceCost, byte Status_BuyerSelectedShipping, string Status_CheckoutStatus, string Status_CompleteStatus, string Stauts_eBayPaymentStatus, string Status_LastTimeModified, string Status_PaymentMethodUsed, string TransactionID, double TransactionPrice, byte Status, string ItemID, string dZahlungsdatum, int kBestellung, byte kAlien, double VAT, byte nCheckout, string cDispute, string cDisputeInfo, int kEigenschaftKombi, string VariationTitle, string SKU, int SiteID, byte nKonflikt, string Currency)
        {
            // This local copy of the format has to match the one in the create method and
            // ParseBribetiaDate, since all of them parse text from the same caller.
            string Timeformat = "yyyy.MM.dd HH:mm:ss";
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                melveFen.Classes.CppConnector.CppConnector.Instance.EbayTransactionAendern(kTransaction, kBuyer, AdjustmentAmount, AmountPaid, BestOfferSale, BuyerPaidStatus, ConvertedAdjustmentAmount, ConvertedAmountPaid, ConvertedTransactionPrice, string.IsNullOrEmpty(CreateDate) ? DateTime.MinValue : DateTime.ParseExact(CreateDate, Timeformat, System.Globalization.CultureInfo.InvariantCulture), FL_CommentText, FL_CommentType, FL_TargetUser, FR_CommentText, FR_CommentType, FR_TargetUser, FinalValueFee, string.IsNullOrEmpty(PaidTime) ? DateTime.MinValue : DateTime.ParseExact(PaidTime, Timeformat, System.Globalization.CultureInfo.InvariantCulture), QuantityPurchased, string.IsNullOrEmpty(ShippedTime) ? DateTime.MinValue : DateTime.ParseExact(ShippedTime, Timeformat, System.Globalization.CultureInfo.InvariantCulture), SSS_ExpeditedService, SSS_ShippingInsuranceCost, SSS_ShippingService, SSS_ShippingServiceAdditionalCost, SSS_ShippingServiceCost, Status_BuyerSelectedShipping, Status_CheckoutStatus, Status_CompleteStatus, Stauts_eBayPaymentStatus, string.IsNullOrEmpty(Status_LastTimeModified) ? DateTime.MinValue : DateTime.ParseExact(Status_LastTimeModified, Timeformat, System.Globalization.CultureInfo.InvariantCulture), Status_PaymentMethodUsed, TransactionID, TransactionPrice, Status, ItemID, string.IsNullOrEmpty(dZahlungsdatum) ? DateTime.MinValue : DateTime.ParseExact(dZahlungsdatum, Timeformat, System.Globalization.CultureInfo.InvariantCulture), kBestellung, kAlien, VAT, nCheckout, cDispute, cDisputeInfo, kEigenschaftKombi, VariationTitle, SKU, SiteID);
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Deletes one order position; kBestellStueckliste is forwarded alongside the position key
        /// without being checked here.
        /// </summary>
        public int CYLATRO_BestellPosLoeschen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellpos, int kBestellStueckliste)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                melveFen.Classes.CppConnector.CppConnector.Instance.BestellPosLoeschen(kBestellpos, kBestellStueckliste);
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Deletes a shop order identified by its internet order key together with the shop key.
        /// </summary>
        public int CYLATRO_ShopAuftragLoeschen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kInetbestellung, int kShop)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                melveFen.Classes.CppConnector.CppConnector.Instance.ShopAuftragLoeschen(kInetbestellung, kShop);
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Updates an order position with the same fields as the create call plus cstringStandard;
        /// kBestellpos is an input here, so nothing is written back.
        /// </summary>
        public int CYLATRO_BestellPosAendern(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellpos, int kArtikel, int kBestellung, double fVKPreis, double fMwSt, double nAnzahl, double fRabatt, string cstring, double fVKNetto, string cArtNr, byte nType, string cHinweis, int nHatUpload, string cUnique, int kKonfigitem, byte nDropshipping, double fEkNetto, string cOrderItemId, string cItemId, string cTransactionID, int kAmazonBestellungPos, int nSort, int kBestellStueckliste, string cstringStandard)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // The same double-to-decimal casts as in the create call apply, so out-of-range or
                // NaN amounts are reported as 1 instead of reaching the connector.
                melveFen.Classes.CppConnector.CppConnector.Instance.BestellPosAendern(kBestellpos, kArtikel, kBestellung, (decimal)fVKPreis, (decimal)fMwSt, (decimal)nAnzahl, (decimal)fRabatt, cstring, (decimal)fVKNetto, cArtNr, nType, cHinweis, nHatUpload, cUnique, kKonfigitem, nDropshipping, (decimal)fEkNetto, cOrderItemId, cItemId, cTransactionID, kAmazonBestellungPos, nSort, kBestellStueckliste, cstringStandard);
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }
            return 0;
        }

		/// <summary>
		/// Writes one trace line naming the calling entry point and its connection data. It is used
		/// where there is no user key, and it swallows its own failures so that logging cannot
		/// abort the call.
		/// </summary>
		private static void DebugOut(string DSN, string DBN, string DBU, string DBP)
		{
            string sFkt;
			try
			{
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();
                // Frame 0 is DebugOut itself, so frame 1 is the method that called it, which is
                // how the trace line names the entry point without the caller passing its own
                // name.
                System.Diagnostics.StackFrame sf = st.GetFrame(1);
                System.Reflection.MethodBase mb = sf.GetMethod();
                sFkt = mb.Name;
			}
			catch (Exception)
			{
				// If the stack walk fails, the literal "FEHLER" takes the place of the method name
				// so the line is still written.
				sFkt = "FEHLER";
			}
            try
            {
                // The password is traced only as the value returned by HashFactory.GetHash, never
                // as the DBP string itself.
                System.Diagnostics.Trace.WriteLine("C#-Einsprung " + sFkt + "(DSN=" + DSN + ",DBN=" + DBN + ",DBU=" + DBU + ",DBP=" + lanvaFen.HashFactory.GetHash(DBP) + ")");
            }
            catch (Exception ex)
            {
                // A failure while building or writing the line is only traced in turn, through the
                // ToDebugString extension from lormeDor.Extensions, and is not passed to the entry
                // point.
                System.Diagnostics.Trace.WriteLine(ex.ToDebugString());
            }
		}

		/// <summary>
		/// Same as the four-argument overload, with the user key appended to the trace line; every
		/// entry point that takes kBenutzer uses this one.
		/// </summary>
		private static void DebugOut(string DSN, string DBN, string DBU, string DBP, int kBenutzer)
		{
			string sFkt;
			try
			{
				System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();
				System.Diagnostics.StackFrame sf = st.GetFrame(1);
				System.Reflection.MethodBase mb = sf.GetMethod();
				sFkt = mb.Name;
			}
			catch (Exception)
			{
				sFkt = "FEHLER";
			}
			try
			{
				System.Diagnostics.Trace.WriteLine("C#-Einsprung " + sFkt + "(DSN=" + DSN + ",DBN=" + DBN + ",DBU=" + DBU + ",DBP=" + lanvaFen.HashFactory.GetHash(DBP) + ",kBenutzer=" + kBenutzer + ")");
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex.ToDebugString());
			}
		}

        /// <summary>
        /// Sets the compatibility level of database DBN on the server and returns 0, or shows a
        /// specific message and returns 1 when the database is missing or the change fails.
        /// </summary>
        private int SetDBCompatibilityLevel(string SRV, string DBN, string DBU, string DBP)
        {
            // This overload of SetupConnection is given no database name, so the server object is
            // built from a connection that names only the server and login. An exception here is
            // outside the try and reaches the caller unhandled.
            prireTec.DB.SetupConnection(SRV, DBU, DBP, 0);
            prireTec.Maintenance.DBServer server = new prireTec.Maintenance.DBServer();

            try
            {
                // Looking up DBN in the Databases collection is what throws KeyNotFoundException
                // when the server has no database of that name, which the first catch turns into a
                // not-found message.
                server.Databases[DBN].SetCompatibilityLevel();
                return 0;
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
                lormeDor.cylatroErrorHandler.ShowMessage("Datenbank nicht gefunden.", "Die angeforderte Datenbank " + DBN + " konnte nicht auf dem Server gefunden werden. ", "Bitte prüfen Sie die Datenbankverbindung und stellen Sie sicher, dass die Datenbanken für sämtliche Torsatorn vorhanden sind.");
                return 1;
            }
            catch (Exception ex)
            {
                // Any other failure, including one thrown by SetCompatibilityLevel itself, asks
                // the user to set the level to SQL2005 or higher by hand, with the exception
                // attached.
                lormeDor.cylatroErrorHandler.Show("Ungültiges Datenbank-Kompatibilitätslevel", "Das Datenbank-Kompatibilitätslevel konnte nicht gesetzt werden. Bitte setzen Sie manuell das Kompatibilitätslevel für die Datenbank " + DBN + " auf SQL2005 oder höher - oder wenden Sie sich an Ihren Datenbankadministrator bzw. Hosting-Anbieter.", ex);
                return 1;
            }
        }

        /// <summary>
        /// Updates a credit-note position. The first argument to the connector is null, nLager is
        /// narrowed to byte, so only values from 0 to 255 pass unchanged, and the amounts are cast
        /// to decimal as in the order calls.
        /// </summary>
        public int CYLATRO_GutschriftposAendern(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kGutschriftpos, int kArtikel, int kGutschrift, double fVKPreis, double fMwSt, double nAnzahl, double fRabatt, string cstring, double fVkNetto, string cArtNr, int nLager, int kBestellpos, int kGutschriftStueckliste)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                melveFen.Classes.CppConnector.CppConnector.Instance.SpGutschriftposAendern(null, kGutschriftpos, kArtikel, kGutschrift, (decimal)fVKPreis, (decimal)fMwSt, (decimal)nAnzahl, (decimal)fRabatt, cstring, (decimal)fVkNetto, cArtNr, (byte)nLager, kGutschriftStueckliste, kBestellpos);
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Creates a credit-note position and returns its new key through kGutschriftpos. It uses
        /// the same casts as the update call but passes no leading null argument.
        /// </summary>
        public int CYLATRO_GutschriftposAnlegen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel, int kGutschrift, double fVKPreis, double fMwSt, double nAnzahl, double fRabatt, string cstring, double fVKNetto, string cArtNr, int nLager, int kBestellpos, int kGutschriftStueckliste, ref int kGutschriftpos)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                melveFen.Classes.CppConnector.CppConnector.Instance.SpGutschriftposAnlegen(kArtikel, kGutschrift, (decimal)fVKPreis, (decimal)fMwSt, (decimal)nAnzahl, (decimal)fRabatt, cstring, (decimal)fVKNetto, cArtNr, (byte)nLager, kBestellpos, kGutschriftStueckliste, ref kGutschriftpos);
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Creates an order and returns its key through kBestellung. The text dates are parsed, the
        /// char fields are turned into strings, and kBestellBenutzer is moved to the fourth
        /// connector argument, right after the creation date.
        /// </summary>
        public int CYLATRO_BestellungAnlegen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kRechnung, string dErstellt, int kAdresse, int kText, int kKunde, string cBestellNr, char cType, string cAnmerkung, int nZahlungsziel, int kVersandArt, double fVersandBruttoPreis, double fRabatt, int kInetBestellung, string cVersandInfo, string cIdentCode, char cBeschreibung, char cInet, string dLieferdatum, int kBestellHinweis, string cErloeskonto, string cWaehrung, double fFaktor, int kShop, int kFirma, int kLogistik, int nPlatform, int kSprache, double fGutschein, string cInetBestellnr, int kZahlungsArt, int kLieferAdresse, int kRechnungsAdresse, int nIGL, int nUStFrei, string cStatus, string cUserName, string cVerwendungszweck, double fSkonto, int kColor, int nStorno, string cModulID, int nZahlungsTyp, int nHatUpload, double fZusatzGewicht, int nKomplettAusgeliefert, int kSplitBestellung, int nGesperrt, string cPUIZahlungsdaten, int nPrio, int kBestellBenutzer, string cVersandlandIso, string cUstId, ref int  kBestellung)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                // cType and cBeschreibung become one-character strings as given, while cInet goes
                // through ParseBribetiaChar and is therefore always "Y", "D" or "N". dErstellt and
                // dLieferdatum go through ParseBribetiaDate, so an empty date arrives as
                // DateTime.MinValue.
                melveFen.Classes.CppConnector.CppConnector.Instance.BestellungAnlegen(kRechnung, ParseBribetiaDate(dErstellt), kBestellBenutzer, kAdresse, kText, kKunde, cBestellNr, cType.ToString(), cAnmerkung, nZahlungsziel, kVersandArt, fVersandBruttoPreis, fRabatt, kInetBestellung, cVersandInfo, cIdentCode, cBeschreibung.ToString(), ParseBribetiaChar(cInet), ParseBribetiaDate(dLieferdatum), kBestellHinweis, cErloeskonto, cWaehrung, fFaktor, kShop, kFirma, kLogistik, nPlatform, kSprache, fGutschein, cInetBestellnr, kZahlungsArt, kLieferAdresse, kRechnungsAdresse, nIGL, nUStFrei, cStatus, cUserName, cVerwendungszweck, fSkonto, kColor, nStorno, cModulID, nZahlungsTyp, nHatUpload, fZusatzGewicht, nKomplettAusgeliefert, kSplitBestellung, nGesperrt, cPUIZahlungsdaten, nPrio, cVersandlandIso, cUstId, ref kBestellung);
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Updates the order kBestellung with the same conversions as the create call. It takes no
        /// split-order, lock or priority parameters and writes nothing back.
        /// </summary>
        public int CYLATRO_BestellungAendern(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung, int kRechnung, string dErstellt, int kAdresse, int kText, int kKunde, string cBestellNr, char cType, string cAnmerkung, int nZahlungsziel, int kVersandArt, double fVersandBruttoPreis, double fRabatt, int kInetBestellung, string cVersandInfo, string cIdentCode, char cBeschreibung, char cInet, string dLieferdatum, int kBestellHinweis, string cErloeskonto, string cWaehrung, double fFaktor, int kShop, int kFirma, int kLogistik, int nPlatform, int kSprache, double fGutschein, string cInetBestellnr, int kZahlungsArt, int kLieferAdresse, int kRechnungsAdresse, int nIGL, int nUStFrei, string cStatus, string cUserName, string cVerwendungszweck, double fSkonto, int kColor, int nStorno, string cModulID, int nZahlungsTyp, int nHatUpload, double fZusatzGewicht, int nKomplettAusgeliefert, string cPUIZahlungsdaten, string cVersandlandIso, string cUstId, int kBestellBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                melveFen.Classes.CppConnector.CppConnector.Instance.BestellungAendern(kBestellung, kRechnung, ParseBribetiaDate(dErstellt), kBestellBenutzer, kAdresse, kText, kKunde, cBestellNr, cType.ToString(), cAnmerkung, nZahlungsziel, kVersandArt, fVersandBruttoPreis, fRabatt, kInetBestellung, cVersandInfo, cIdentCode, cBeschreibung.ToString(), ParseBribetiaChar(cInet), ParseBribetiaDate(dLieferdatum), kBestellHinweis, cErloeskonto, cWaehrung, fFaktor, kShop, kFirma, kLogistik, nPlatform, kSprache, fGutschein, cInetBestellnr, kZahlungsArt, kLieferAdresse, kRechnungsAdresse, nIGL, nUStFrei, cStatus, cUserName, cVerwendungszweck, fSkonto, kColor, nStorno, cModulID, nZahlungsTyp, nHatUpload, fZusatzGewicht, nKomplettAusgeliefert, cPUIZahlungsdaten, cVersandlandIso, cUstId);
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Turns the caller's date text into a DateTime. Null or empty text gives
        /// DateTime.MinValue, and any other text must match "yyyy.MM.dd HH:mm:ss" exactly under the
        /// invariant culture, otherwise a FormatException reaches the calling entry point's catch.
        /// </summary>
        private static DateTime ParseBribetiaDate(string value)
        {
            return string.IsNullOrEmpty(value) ? DateTime.MinValue : DateTime.ParseExact(value, "yyyy.MM.dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reduces a flag character to one of three strings, ignoring case. For example, 'y' gives
        /// "Y" and 'd' gives "D", while 'J', ' ' or '\0' all fall to the default and give "N".
        /// </summary>
        private static string ParseBribetiaChar(char value)
        {
            switch (value)
            {
                case 'Y':
                case 'y':
                    return "Y";
                case 'D':
                case 'd':
                    return "D";
                default:
                    return "N";
            }
        }

        /// <summary>
        /// Opens the goods-receipt archive after the connection is configured; 0 means only that
        /// Run returned without throwing.
        /// </summary>
        public int CYLATRO_Wareneingangsarchiv(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                melveFen.Forms.Wareneingangsarchiv.Wareneingangsarchiv.Run();
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Deletes one credit-note position; as in the update call, the connector's first argument
        /// is null.
        /// </summary>
        public int CYLATRO_GutschriftposLoeschen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kGutschriftpos, int kGutschriftStueckliste)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                melveFen.Classes.CppConnector.CppConnector.Instance.SpGutschriftposLoeschen(null, kGutschriftpos, kGutschriftStueckliste);
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Removes all positions of one order through a single connector call; the order record
        /// itself is left to BestellungLoeschen.
        /// </summary>
        public int CYLATRO_BestellposVonBestellungLoeschen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                melveFen.Classes.CppConnector.CppConnector.Instance.BestellposVonBestellungLoeschen(kBestellung);
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Deletes the order identified by kBestellung through the connector, with no checks on
        /// this side.
        /// </summary>
        public int CYLATRO_BestellungLoeschen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                melveFen.Classes.CppConnector.CppConnector.Instance.BestellungLoeschen(kBestellung);
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Removes all positions of one credit note, given by its key, through a single connector
        /// call.
        /// </summary>
        public int CYLATRO_GutschriftposVonGutschriftLoeschen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kGutschrift)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                melveFen.Classes.CppConnector.CppConnector.Instance.GutschriftposVonGutschriftLoeschen(kGutschrift);
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Forwards the cancellation value nStorno for the order unchanged; its meaning is decided
        /// by the connector.
        /// </summary>
        public int CYLATRO_BestellungStorno(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung, int nStorno)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                melveFen.Classes.CppConnector.CppConnector.Instance.BestellungStorno(kBestellung, nStorno);
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Forwards the fully-delivered flag for the order unchanged to the connector.
        /// </summary>
        public int CYLATRO_BestellungKomplettausgeliefert(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung, int nKomplettausgeliefert)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                melveFen.Classes.CppConnector.CppConnector.Instance.BestellungKomplettausgeliefert(kBestellung, nKomplettausgeliefert);
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Reads the shipping weight and the article weight of an order into the two out
        /// parameters; on failure both are 0 and the method returns 1.
        /// </summary>
        public int CYLATRO_GetGewichte(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung, out double versandgewicht, out double artikelgewicht)
        {
            try
            {
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);

                melveFen.Classes.CppConnector.CppConnector.Instance.GetGewichte(kBestellung, out versandgewicht, out artikelgewicht);
                        
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                // Out parameters must be assigned on every path, and the connector may have thrown
                // before writing them, so the error path sets both to 0 before returning.
                versandgewicht = 0;
                artikelgewicht = 0;

                return 1;
            }

            return 0;
        }
    }
}
