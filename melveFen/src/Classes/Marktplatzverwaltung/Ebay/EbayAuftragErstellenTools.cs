/*
 * Turns eBay sales data into sales orders (Aufträge) through IVerkaufAuftragService, either from a
 * stored checkout record or from a list of transactions that have no checkout. AuftraegeErstellen
 * is the entry point. It drops transactions that already carry an order, buckets the rest by
 * checkout key or by AuftragGroupKey, and calls one of the two ErstelleBestellung overloads for
 * each bucket. Both overloads resolve currency, site language, customer and addresses, hand the
 * item lines to ErstelleBestellpositionen, append a shipping line and save. They then link each
 * transaction to the new order and notify the GUI and the DMS. Results are passed back as int
 * codes: 1 means created, 2 means failure while building positions or saving, 3 means no usable
 * transactions.
 */
using melveFen.Classes.Adressen;
using melveFen.Classes.Marktplatzverwaltung.EnumsAndStructs;
using melveFen.Classes.Tools;
using melveFen.Forms.Modules.Berichtscontainer;
using melveFen.Forms.Ebay.Modules;
using melveFen.Forms.Modules.LoggingDisplayForm;
using melveFen.Workflows.Core;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using prireTec.Ebay;
using prireTec.Tools;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Keys;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace melveFen.Classes.Marktplatzverwaltung.Ebay
{
	internal static class EbayAuftragErstellenTools
	{
		/// <summary>
		/// Function für das eigentliche Erstellen des Auftrages aus einem Ebay-Auftrag in der Kaufabwicklung
		/// </summary>
		/// <param name="ebayCheckout">Ebay checkout eintrag</param>
		/// <returns>Ergebniscode</returns>
		public static int ErstelleBestellung(cylatroEbay_checkout ebayCheckout, out int kBestellung, string cLogMessage = null, Action<int> bestellungBezahltPruefen = null)
		{
			// kBestellung is reset first so that callers see 0 on every return other than success.
			// Returns 3 when the checkout has no positions at all.
			kBestellung = 0;
			if (!ebayCheckout.EbayCheckoutPositions.Any()) {
				return 3;
			}

			var oEbayTransactions = new List<ICanCreateEbayAuftrag>();
			// Each checkout position is re-read as a stored transaction by ItemID and
			// TransactionID. Only rows that exist (kTransaction not 0) and are not yet linked to
			// an order (kBestellung <= 0) take part, so running this again on a finished checkout
			// returns 3 instead of creating a second order.
			foreach (var oEbayCheckoutpos in ebayCheckout.EbayCheckoutPositions) {
				var oTransaction = new cylatroEbay_transaction { ItemID = oEbayCheckoutpos.ItemID, TransactionID = oEbayCheckoutpos.TransactionID };
				oTransaction.fillByChangedProperties();
				if (oTransaction.kTransaction != 0 && oTransaction.kBestellung <= 0) {
					oEbayTransactions.Add(oTransaction);
				}
			}

			if (!oEbayTransactions.Any()) {
				return 3;
			}

            cLogMessage = lanvaFen.LogMessageBuilder.concat(cLogMessage, "aus Ebay-Checkout");

            var oEbayUser = new cylatroEbay_user();
			oEbayUser.fillFromDB(ebayCheckout.kEbayUser);

			// The buyer is taken from the first eligible transaction and applies to the whole
			// order.
			var oEbayBuyer = new cylatroEbay_buyer { kBuyer = oEbayTransactions[0].kBuyer };
			oEbayBuyer.fillByChangedProperties();

			var oEbayItem = new cylatroEbay_item();
			var oEbayAlienItem = new cylatroEbay_alienitem();
			oEbayItem.fillWithFirstByEbayCheckout(ebayCheckout.kEbayCheckout);
			// When no own listing is found for the checkout, the alien item is loaded instead. The
			// currency below prefers the listing's Currency, then the alien item's CurrencyID,
			// then the standard currency's cEAMapping.
			if (oEbayItem.kItem <= 0)
			{
				oEbayItem = null;
				oEbayAlienItem.fillWithFirstByEbayCheckout(ebayCheckout.kEbayCheckout);
			}

			string cCurrency;
			if (oEbayItem != null)
			{
				cCurrency = oEbayItem.Currency;
			}
			else if (oEbayAlienItem.kAlienItem > 0)
			{
				cCurrency = oEbayAlienItem.CurrencyID;
			}
			else
			{
				cCurrency = cylatroWaehrung.getStdWaehrung().cEAMapping;
			}

			// Single throws unless exactly one site matches the first transaction's SiteId. The
			// language falls back to the standard language when the site's ISO code has no
			// matching used language.
			var oEbaySite = cylatroEbay_xx_sitesList.FindBySiteID(oEbayTransactions.First().SiteId).Single();
			var oEbaySprache = cylatroSpracheusedList.FindByISO(oEbaySite.cSprachISO).SingleOrDefault() ?? cylatroSpracheusedList.Standard;

			var description = string.Empty;
			// The buyer comment becomes the order note unless it equals the invoice-payment text.
			// When it contains the PayPal marker, the trailing marker plus transaction ID is cut
			// off by length: with a 17-character ID, 23 + 17 = 40 characters are removed from the
			// end.
			if (!ebayCheckout.cComment.Equals(ebayCheckout.cPUIZahlungsdaten))
			{
				if (!ebayCheckout.cComment.Contains("PayPal TransaktionsID: "))
				{
					description = ebayCheckout.cComment;
				}
				else
				{
					var paypalTransaction = $"{"PayPal TransaktionsID: "}{ebayCheckout.cPaypalTransactionID}";
					description = ebayCheckout.cComment.Substring(0, ebayCheckout.cComment.Length - paypalTransaction.Length);
				}
			}

			var zahlungsartId = 0;
			var kwzahlungsart = false;
			string useCZahlungsart;
			// Maps the checkout's payment name to the name used for the lookup. The four listed
			// cases also set kwzahlungsart, which later allows a payment to be booked directly.
			// Only "PayPal / Kauf auf Rechnung" is renamed, to "eBay Rechnungskauf".
			switch (ebayCheckout.cZahlungsart)
			{
				case "PayPal":
					kwzahlungsart = true;
					useCZahlungsart = "PayPal";
					break;
				case "PayPal / Kauf auf Rechnung":
					kwzahlungsart = true;
					useCZahlungsart = "eBay Rechnungskauf";
					break;
				case "standardpayment":
					kwzahlungsart = true;
					useCZahlungsart = "standardpayment";
					break;
				case "eBay Managed Payments":
					useCZahlungsart = ebayCheckout.cZahlungsart;
					kwzahlungsart = true;
					break;
				default:
					useCZahlungsart = ebayCheckout.cZahlungsart;
					break;
			}

			int tempZahlungsId;
			// Looks up the payment method by its language-specific name or by payment option or
			// name. If the scalar does not parse as int, TryParse leaves 0 and the order gets
			// ZahlungsartKey 0.
			int.TryParse(
				DB.getScalar(@"
SELECT *
FROM 
	(
		SELECT kZahlungsart 
		FROM tZahlungsArtSprache
		WHERE cName = @cZahlungsart
	) tTemp
	UNION 
	(
		SELECT kZahlungsart 
		FROM tZahlungsart
		WHERE (cPaymentOption = @cZahlungsart OR cName = @cZahlungsart)

	)",
					new pelriTix("@cZahlungsart", useCZahlungsart)),
				out tempZahlungsId
			);
			zahlungsartId = tempZahlungsId;

			var zahlungEintragen = false;

			var verkaufAuftragService = ObjectExtensions.DefaultDependencyResolver.GetInstance<IVerkaufAuftragService>();
			var auftrag = verkaufAuftragService.CreateModel(Auftragstyp.Auftrag);

			// Daten aus dem Checkout entnehmen
			var kunde = new cylatroKunde();
			// fillFromEbayCheckout decides whether the buyer matches an existing customer. kKunde
			// 0 leads to a new row plus the insert workflow; otherwise the customer is updated and
			// open GUI views are notified.
			kunde.fillFromEbayCheckout(ebayCheckout, ebayCheckout.GetSiteId());
			kunde.cEbayName = oEbayBuyer.UserID;
			if (kunde.kKunde == 0)
			{
				kunde.insertInDB();
                WorkflowHelper.InvokeWorkflowInsertKunde(kunde.kKunde);
            }
			else
			{
				kunde.updateInDB();
				var kundeIDispatchable = evneRelObjektList.Instance.GetDispatchableObjekt(WorkflowObjectId.Kunde, kunde.kKunde);
				if (kundeIDispatchable != null)
                {
                    cyteVo.cyteVo.NotifyReceiver(kundeIDispatchable, cyteVo.cyteVo.NOTIFY_CLASSTYPE_UPDATE, cyteVo.cyteVo.NOTIFY_TYPE_GUI);
				}
			}

			var billingAddressDbAdresse = new cylatroAdresse();
			// The telephone number below is cut to its first 30 characters, so a 34-character
			// number keeps only characters 1 to 30.
			billingAddressDbAdresse.FillAsBillingAddress(ebayCheckout);

			// telefonnummer ist einschließlich des landescodes teilweise mehr als 30 zeichen lang.
			billingAddressDbAdresse.cTel = billingAddressDbAdresse.cTel.Length <= 30 ? billingAddressDbAdresse.cTel : billingAddressDbAdresse.cTel.Substring(0, 30);

			// The address is tied to the customer before insertion, so this step must follow
			// customer creation. Addresses that already have a kAdresse are reused without being
			// written again.
			billingAddressDbAdresse.kKunde = kunde.kKunde;
			// eBay Buyer-Adresse hat keine ID und Kunde wurde erst erstellt.
			if (billingAddressDbAdresse.kAdresse == 0)
			{
				billingAddressDbAdresse.insertInDB();
			}

			// Tax rates are not redetermined (KeinNeubestimmen) for any of the billing, shipping
			// or company changes.
			var rechnungsadresse = AdressfelderObject.CreateFromCylatroAdresse(billingAddressDbAdresse);

			verkaufAuftragService.ChangeRechnungsadresse(auftrag, rechnungsadresse, SteuernNeuBerechnenType.KeinNeubestimmen);

			var shippingAdressDbAdresse = new cylatroAdresse();
			shippingAdressDbAdresse.FillAsShippingAddress(ebayCheckout);

			// telefonnummer ist einschließlich des landescodes teilweise mehr als 30 zeichen lang.
			shippingAdressDbAdresse.cTel = shippingAdressDbAdresse.cTel.Length <= 30 ? shippingAdressDbAdresse.cTel : shippingAdressDbAdresse.cTel.Substring(0, 30);

			shippingAdressDbAdresse.kKunde = kunde.kKunde;
			// eBay Buyer-Adresse hat keine ID und Kunde wurde erst erstellt.
			if (shippingAdressDbAdresse.kAdresse == 0)
			{
				shippingAdressDbAdresse.insertInDB();
			}

			var lieferadresse = AdressfelderObject.CreateFromCylatroAdresse(shippingAdressDbAdresse);

			verkaufAuftragService.ChangeLieferadresse(auftrag, lieferadresse, SteuernNeuBerechnenType.KeinNeubestimmen);
			// The company is the seller account's kFirma, passed together with that company's
			// country ISO code.
			verkaufAuftragService.ChangeFirma(auftrag, new FirmaKey(oEbayUser.kFirma), oEbayUser.Firma.cLandISO, SteuernNeuBerechnenType.KeinNeubestimmen);

			// Syncronisationsdaten setzen, damit spätere Auftragssyncs klappen
			auftrag.Auftrag.PlattformKey = new PlattformKey((int)EbayHelperDb.MapSiteIdToPlattform[oEbayTransactions[0].SiteId]);
			auftrag.Auftrag.SpracheKey = new SpracheKey(oEbaySprache.kSprache);
			auftrag.Auftrag.BenutzerKey = new BenutzerKey(BenutzerManager.Current.kAngemeldeterBenutzer);
			// The earliest transaction date becomes the external order date. Missing dates count
			// as DateTime.MaxValue, so if every CreateDate is null the result is
			// DateTime.MaxValue.
			auftrag.Auftrag.ExternesAuftragsdatum = oEbayTransactions.Min(canCreateEbayAuftrag => canCreateEbayAuftrag.CreateDate ?? DateTime.MaxValue);
			auftrag.Auftrag.WaehrungIso = cCurrency;
			auftrag.Zahlungsinfo.Verwendungszweck = ebayCheckout.cVerwendungszweck;
			auftrag.Auftrag.EbayUsername = oEbayBuyer.UserID;
			auftrag.Auftrag.ExterneAuftragsnummer = ebayCheckout.cOrderId;
			if (!string.IsNullOrEmpty(description))
			{
				auftrag.Texte.Hinweis = StringHelper.ConvertAmericanLineBreakToEuropean(description);
			}

			auftrag.Zahlungsinfo.Rechnungskauftext = ebayCheckout.cPUIZahlungsdaten;
			// Invoice purchases additionally get a fixed shop payment module name.
			if (ebayCheckout.cZahlungsart == "PayPal / Kauf auf Rechnung")
			{
				auftrag.Auftrag.ShopZahlungsmodul = "za_ebay_rechnungskauf";
			}

			auftrag.Auftrag.ZahlungsartKey = new ZahlungsartKey(zahlungsartId);

			var oEbayCurrency = new cylatroWaehrung();
			oEbayCurrency.fillByISO(cCurrency);
			// The currency factor is copied only when it is positive; otherwise the model keeps
			// whatever Faktor it already had.
			if (oEbayCurrency.fFaktor > 0)
			{
				auftrag.Auftrag.Faktor = (decimal)oEbayCurrency.fFaktor;
			}

			// Any exception inside this try yields return code 2. The customer and addresses
			// written above stay in the database.
			try
			{
				ErstelleBestellpositionen(verkaufAuftragService, auftrag, oEbayTransactions);

				// Without a stored shipping name, the shipping service code is read from the
				// checkout's transactions and translated to its description, falling back to the
				// raw code. The result is written onto the checkout object, on which updateInDB is
				// called later.
				if (string.IsNullOrEmpty(ebayCheckout.cVersandArt))
				{
					using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
					{
						var shippingService = connection.ExecuteScalar<string>(
@"SELECT ebay_transaction.SSS_ShippingService FROM dbo.ebay_checkout
JOIN dbo.ebay_checkoutpos ON ebay_checkoutpos.kEbayCheckout = ebay_checkout.kEbayCheckout
JOIN dbo.ebay_transaction ON ebay_transaction.TransactionID = ebay_checkoutpos.TransactionID
WHERE ebay_checkoutpos.kEbayCheckout = @EbayCheckout",
							new
							{
								EbayCheckout = ebayCheckout.kEbayCheckout,
							}) ?? string.Empty;

						var versandartBeschreibung = connection.ExecuteScalar<string>(
@"SELECT ebay_xx_versandarten.cDescription 
FROM dbo.ebay_xx_versandarten 
WHERE ebay_xx_versandarten.ShippingService = @ShippingService",
							new
							{
								ShippingService = shippingService,
							}) ?? string.Empty;

						ebayCheckout.cVersandArt = !string.IsNullOrEmpty(versandartBeschreibung) ? versandartBeschreibung : shippingService;
					}
				}

				// getVersandart looks up the method by name and cost, and an unknown method is
				// inserted. The order then points at the main method when kMainVersandart is set,
				// otherwise at the method itself.
				var versandart = cylatroVersandart.getVersandart(ebayCheckout.cVersandArt, ebayCheckout.fVersandkosten);
				if (versandart.kVersandArt <= 0) {
					versandart.insertInDB();
				}

				auftrag.Auftrag.VersandartKey = new VersandartKey(versandart.kMainVersandart > 0 ? versandart.kMainVersandart : versandart.kVersandArt);

				var selector = verkaufAuftragService.GetVersandart(auftrag.Auftrag.VersandartKey, auftrag.Auftrag.SpracheKey);
				var position = verkaufAuftragService.AddPosition(auftrag, selector).AuftragPositionModel;
				// Shipping is stored as gross and the net is gross / (100 + MwSt) * 100. For
				// example, 5.95 at 19 gives 5.95 / 119 * 100 = 5.00.
				position.VkPreisNetto = (decimal)ebayCheckout.fVersandkosten / (100 + position.MwSt) * 100;
				position.VkBruttoGesamt = (decimal)ebayCheckout.fVersandkosten;
				position.VkNettoGesamt = (decimal)ebayCheckout.fVersandkosten / (100 + position.MwSt) * 100;
				position.Bezeichnung = cylatroEbay_einstellungen.CachedInstance.VersandartPraefixVerwenden ? "Versandart: " + ebayCheckout.cVersandArt : ebayCheckout.cVersandArt;
			}
			catch
			{
				return 2;
			}

			var useAuftrag = new VerkaufAuftragKey();
			try
			{
				// This overwrites the PremiumVersand value set per position in
				// ErstelleBestellpositionen with this checkout's own EBayPlus flag.
				auftrag.Auftrag.PremiumVersand = ebayCheckout.EBayPlus ? 1 : 0;
				// The customer is attached just before Save. Save returns the key whose kAuftrag
				// is used for every link that follows.
				verkaufAuftragService.ChangeKunde(auftrag, new KundeKey(kunde.kKunde), kunde.cKundenNr, new KundenGruppeKey(kunde.kKundenGruppe), false, false, false, oEbayBuyer.UserID);
				useAuftrag = verkaufAuftragService.Save(auftrag, false);
			}
			catch
			{
				return 2;
			}

		// When the ebay transaction is credited to the PayPal account, the payment is entered directly
		if (kwzahlungsart && ebayCheckout.cPaymentStatus == "NoPaymentFailure")
		{
			// The payment is booked for fSumme, dated at checkout completion, linked to the new
			// order and carries the PayPal transaction ID. zahlungEintragen then enables feedback
			// queuing and the payment notification below.
			var oZahlung = new cylatroZahlung();
			oZahlung.cName = useCZahlungsart;
			oZahlung.dDatum = ebayCheckout.dAbgeschlossenAm;
			oZahlung.fBetrag = (decimal)ebayCheckout.fSumme;
			oZahlung.kBestellung = useAuftrag.kAuftrag;
			oZahlung.kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer;
			oZahlung.kZahlungsart = auftrag.Auftrag.ZahlungsartKey?.kZahlungsart ?? 0;
			oZahlung.cExternalTransactionId = ebayCheckout.cPaypalTransactionID;
			oZahlung.insertInDB();

			zahlungEintragen = true;
		}

		// The callback receives the new order ID before the checkout is marked; AuftraegeErstellen
		// passes a callback that does nothing.
		if (bestellungBezahltPruefen != null)
		{
			bestellungBezahltPruefen(useAuftrag.kAuftrag);
		}

		// The checkout is set to status 2 and stamped with the creation time.
		ebayCheckout.nStatus = 2;
		ebayCheckout.dErstelltAm = DateTime.Now;
		ebayCheckout.updateInDB();

		// Update the ebay transactions in database
		foreach (var oEbayTransaction in oEbayTransactions)
		{
			// Each transaction is linked twice: first directly by SQL, then through the stored
			// procedure wrapper with status 6 and the order ID.
			UpdateTransactionWithBestellungId(oEbayTransaction.kTransaction, useAuftrag.kAuftrag);
			var oEbayTransaction2 = new cylatroEbay_transaction();
			oEbayTransaction2.kTransaction = oEbayTransaction.kTransaction;
			oEbayTransaction2.kBestellung = useAuftrag.kAuftrag;
			oEbayTransaction2.Status = 6;
			StoredProceduresWrapper.SpEbayTransactionAendern(oEbayTransaction2);

			if (zahlungEintragen)
			{
				// checkOut holds feedback manager entries and oEbayFeedbackMgrList holds feedback
				// texts. Positive feedback is queued for each transaction only after a booked
				// payment, when the first manager entry has option InOutRandom and the text list
				// is not empty.
				var checkOut = cylatroEbay_data_feedbackmgrList.FindByEbayUser(ebayCheckout.kEbayUser);
				var oEbayFeedbackMgrList = cylatroEbay_data_feedbackList.FindByEbayUser(ebayCheckout.kEbayUser);
				var oEbayFeedbackMgr = checkOut.FirstOrDefault();
				if (oEbayFeedbackMgr != null && oEbayFeedbackMgr.nOption == cylatroEbay_data_feedbackmgrBase.Option.InOutRandom && oEbayFeedbackMgrList.Count > 0)
				{
					var oEbayFeedbackOut = new cylatroEbay_data_feedback_out();
					oEbayFeedbackOut.ItemID = oEbayTransaction.ItemId;
					oEbayFeedbackOut.TransactionID = oEbayTransaction.TransactionId;
					oEbayFeedbackOut.TargetUser = new cylatroEbay_buyerBase(ebayCheckout.kEbayBuyer).UserID;
					oEbayFeedbackOut.CommentType = "Positive";
					// The text is picked at random from the user's stored feedback texts. Feedback
					// is only queued when that list is not empty.
					oEbayFeedbackOut.CommentText = oEbayFeedbackMgrList[new Random().Next(oEbayFeedbackMgrList.Count)].cString;
					oEbayFeedbackOut.Gesendet = false;
					oEbayFeedbackOut.Save();
				}
			}
		}

		// The GUI gets an insert notice and the DMS gets a NEW_DOCUMENT event stamped with the
		// order's creation time. A payment-received notice follows only when a payment was booked.
		var auftragIDispatchable = new DispatchableAuftrag(useAuftrag.kAuftrag);
		cyteVo.cyteVo.NotifyReceiver(auftragIDispatchable, cyteVo.cyteVo.NOTIFY_CLASSTYPE_INSERT, cyteVo.cyteVo.NOTIFY_TYPE_GUI);
		DiContainer.Instance.GetInstance<CYLATRO.DMS.Core.Contracts.DMS.IDMSEventPublisher>().PublishSalesOrderFireAndForget(useAuftrag, "NEW_DOCUMENT", auftragIDispatchable.dErstellt);
		if (zahlungEintragen)
		{
			cyteVo.cyteVo.NotifyReceiver(auftragIDispatchable, cyteVo.cyteVo.NOTIFY_CLASSTYPE_ZAHLUNGSEINGANG, cyteVo.cyteVo.NOTIFY_TYPE_GUI);
		}

		// kBestellung is assigned only here, so it is nonzero only on return code 1.
		kBestellung = useAuftrag.kAuftrag;
		return 1;
	}

		/// <summary>
		/// Writes kBestellung directly. The batch saves the session CONTEXT_INFO (0x0 if none),
		/// sets a fixed value for the UPDATE and restores the saved value afterwards. Failures are
		/// logged and swallowed, so the stored-procedure update that callers run next still takes
		/// place.
		/// </summary>
		private static void UpdateTransactionWithBestellungId(int kTransaction, int kAuftrag)
		{
			using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
			{
				try
				{
					connection.ExecuteNonQuery(
@"
DECLARE @OldContextInfo VARBINARY(128) = ISNULL(CONTEXT_INFO(), 0x0);
SET CONTEXT_INFO 0x5107;

UPDATE dbo.ebay_transaction
SET ebay_transaction.kBestellung = @AuftragId
WHERE ebay_transaction.kTransaction = @TransactionId;

SET CONTEXT_INFO @OldContextInfo;"
,
					new
					{
						AuftragId = kAuftrag,
						TransactionId = kTransaction,
					});
				}
				catch (Exception ex)
				{
					cylatroEbay_log.Log($"Speichern der AuftragsId {kAuftrag} zur TransaktionsId {kTransaction} fehlgeschlagen: {ex.Message}");
				}
			}
		}

	/// <summary>
	/// Adds one position per transaction to the order model without saving. For each one it loads
	/// the own listing or, if absent, the alien item, and reads the checkout's EBayPlus flag into
	/// PremiumVersand. It then resolves an article and a title and sets quantity and prices from
	/// the transaction.
	/// </summary>
	private static void ErstelleBestellpositionen(IVerkaufAuftragService verkaufAuftragService, IAuftragModel auftrag, IList<ICanCreateEbayAuftrag> ebayAuftraege)
	{
		foreach (var ebayAuftrag in ebayAuftraege)
		{
			var oEbayItem = new cylatroEbay_item { ItemID = ebayAuftrag.ItemId };
			var oEbayAlienItem = new cylatroEbay_alienitem { ItemID = ebayAuftrag.ItemId };

			oEbayItem.fillByChangedProperties();
			if (oEbayItem.kItem <= 0)
			{
				oEbayItem = null;
				oEbayAlienItem.fillByChangedProperties();
			}

			cylatroEbay_transaction oEbayTransaction = null;
			if (ebayAuftrag.kTransaction > 0)
			{
				oEbayTransaction = new cylatroEbay_transaction(ebayAuftrag.kTransaction);
				var oEbayCheckoutPos = cylatroEbay_checkoutposList.FindByTransactionID(oEbayTransaction.TransactionId).FirstOrDefault();
				if (oEbayCheckoutPos != null)
				{
					var oEbayCheckout = new cylatroEbay_checkout(oEbayCheckoutPos.kEbayCheckout);
					auftrag.Auftrag.PremiumVersand = oEbayCheckout.EBayPlus ? 1 : 0;
				}
			}

			// An acceptable article exists in the database and is not a father article. The search
			// tries, in order: the listing's article (only when variations are off), the
			// EigenschaftKombi, the transaction Sku as article number, and the alien item's SKU.
			// Each step runs only if the steps before it found nothing acceptable.
			Func<jallaZa, bool> func = (jallaZa oArtikelArg) => oArtikelArg.kArtikel > 0 && !oArtikelArg.IstVaterartikel;

			var oArtikel = new jallaZa();
			if (oEbayItem != null && !oEbayItem.VariationenAktiv)
			{
				oArtikel.fillFromDB(oEbayItem.kArtikel);
			}

			if (!func(oArtikel) && ebayAuftrag.kEigenschaftKombi > 0)
			{
				oArtikel = jallaZaList.FindByEigenschaftKombi(ebayAuftrag.kEigenschaftKombi).FirstOrDefault() ?? new jallaZa();
			}

			if (!func(oArtikel) && !string.IsNullOrEmpty(ebayAuftrag.Sku))
			{
				oArtikel = new jallaZa();
				oArtikel.fillByArtNr(ebayAuftrag.Sku);
			}

			if (!func(oArtikel) && oEbayAlienItem != null && !string.IsNullOrEmpty(oEbayAlienItem.SKU))
			{
				oArtikel = new jallaZa();
				oArtikel.fillByArtNr(oEbayAlienItem.SKU);
			}

			// A father article that got through is replaced by an empty article, so the line
			// becomes a free position.
			if (oArtikel.IstVaterartikel)
			{
				oArtikel = new jallaZa();
			}

			// The title is chosen in this order: the article's language name when
			// ArtikelNameNutzen is on, then the variation title, then the listing title with
			// #ARTGRUNDPREIS# removed, then the article name, then the alien item title. It stays
			// null if none applies.
			string itemName = null;
			if (cylatroEbay_einstellungen.CachedInstance.ArtikelNameNutzen && oArtikel.kArtikel > 0)
			{
				itemName = oArtikel.GetArtikelNameSprache(auftrag.Auftrag.SpracheKey.kSprache, (int)jallaZabeschreibung.GetPlattformTypForArtikelBeschreibung((cylatroPlattform.PlattformTyp)auftrag.Auftrag.PlattformKey.kPlattform));
			}
			else if (!string.IsNullOrEmpty(ebayAuftrag.VariationTitle))
			{
				itemName = ebayAuftrag.VariationTitle;
			}
			else if (oEbayItem != null && oEbayItem.kItem > 0)
			{
				itemName = oEbayItem.Title.Replace("#ARTGRUNDPREIS#", string.Empty);
			}
			else if (oArtikel.kArtikel > 0)
			{
				itemName = oArtikel.GetArtikelNameSprache(auftrag.Auftrag.SpracheKey.kSprache, (int)jallaZabeschreibung.GetPlattformTypForArtikelBeschreibung((cylatroPlattform.PlattformTyp)auftrag.Auftrag.PlattformKey.kPlattform));
			}
			else if (oEbayAlienItem.kAlienItem > 0)
			{
				itemName = oEbayAlienItem.Title;
			}

			var oEbayItemId = oEbayItem != null ? oEbayItem.kItem : 0;
			// With an article, the position references it with quantity 1, which is overwritten
			// below; otherwise a free position is added.
			var position = oArtikel.kArtikel > 0
				? verkaufAuftragService.AddPosition(auftrag, new CreatePositionDto(new ArtikelKey(oArtikel.kArtikel), 1, default(MengeAnpassen), Positionstyp.Artikel)).AuftragPositionModel
				: verkaufAuftragService.AddPosition(auftrag, Positionstyp.Freiposition).AuftragPositionModel;

			// Only for SiteId 3 is the tax rate taken from the transaction's VAT; other sites keep
			// the position's existing rate.
			if (oEbayTransaction != null && oEbayTransaction.SiteId == 3)
			{
				position.MwSt = (decimal)oEbayTransaction.VAT;
			}

			position.Artikelnummer = oArtikel.kArtikel > 0 ? oArtikel.cArtNr : ebayAuftrag.Sku;
			position.EbayTransactionKey = ebayAuftrag.kTransaction;
			position.Bezeichnung = itemName + (GlobalOptions.EbayAngebotsNrInPositionsbezeichnung ? " Angebots-Nr.: " + ebayAuftrag.ItemId : "");

			// The unit comes from the article, or from the listing's measure unit when the article
			// has none and an own listing exists.
			if (oEbayItemId > 0)
			{
				position.Einheit = string.IsNullOrEmpty(oArtikel.cEinheit)
					? cylatroEbay_item.GetMasseinheit(oEbayItem.kItem, oEbayItem.SiteID)
					: oArtikel.cEinheit;
			}
			else
			{
				position.Einheit = oArtikel.cEinheit;
			}

			position.Rabatt = 0;
			// TransactionPrice is treated as a gross unit price, so the net is price / (100 +
			// MwSt) * 100.
			position.VkPreisNetto = ebayAuftrag.TransactionPrice / (100 + position.MwSt) * 100;
			position.Menge = ebayAuftrag.QuantityPurchased;
			var bruttoPrice = ebayAuftrag.TransactionPrice;

			// Lot listings can be expanded to single pieces. For example, price 12, lot size 3 and
			// quantity 2 give Menge 6, a gross unit price of 4 and a gross total of 24.
			if (oEbayItemId > 0 && oEbayItem.LotSize > 1 && GlobalOptions.EbayArtikelMitMengeAuftragMultiplizieren)
			{
				position.Menge *= oEbayItem.LotSize;
				position.VkPreisNetto /= oEbayItem.LotSize;
				bruttoPrice /= oEbayItem.LotSize;
			}

			position.VkBruttoGesamt = bruttoPrice * position.Menge;
			position.VkNettoGesamt = position.VkPreisNetto * position.Menge;

			// Bill-of-materials children are added only for article positions.
			if (!position.ArtikelKey.IsNullOrNew())
			{
				verkaufAuftragService.AddStuecklistenKinder(auftrag, position);
			}
		}
	}

	/// <summary>
	/// Returns DoRefresh when at least one order was created, else DontRefresh. silent suppresses
	/// the confirmation and all result dialogs, but the no-checkout question and the grouping
	/// question are still shown.
	/// </summary>
	internal static OptionResult AuftraegeErstellen(IList<ICanCreateEbayAuftrag> canCreateEbayAuftrags, bool silent = false)
	{
		var exceptions = new List<Exception>();
		var messageWindowService = DiContainer.Instance.GetInstance<IMessageWindowService>();
		if (!silent && messageWindowService.ShowMessage("Aufträge wirklich erstellen?", null, MessageBoxButton.YesNo, MessageBoxIcon.Question) == DialogResult.No)
		{
			return OptionResult.DontRefresh;
		}

		var errorList = new List<TitleMessagePair>();
		string ebayStatus = EbayBestellungsTools.GetEbayModeAbgeschlossen().cDescription;

		// Checkout-Liste erstellen
		var checkoutDic = new Dictionary<int, List<ICanCreateEbayAuftrag>>();

		// Alle Transaktionen ohne Checkout
		var kaufabwickungextern = new List<ICanCreateEbayAuftrag>();
		foreach (var canCreateEbayAuftrag in canCreateEbayAuftrags)
		{
			int kBestellung;
			// kBestellung is re-read from the database instead of taken from the passed object.
			// Transactions that are already linked are set to status 6 and reported as existing.
			int.TryParse(prireTec.DB.getScalar("SELECT dbo.ebay_transaction.kBestellung FROM dbo.ebay_transaction WHERE dbo.ebay_transaction.kTransaction = @kTransaction", new pelriTix("@kTransaction", canCreateEbayAuftrag.kTransaction)), out kBestellung);

			if (kBestellung > 0)
			{
				var objOrder = new cylatroEbay_transaction(canCreateEbayAuftrag.kTransaction)
				{
					Status = 6
				};
				StoredProceduresWrapper.SpEbayTransactionAendern(objOrder);
				errorList.Add(new TitleMessagePair(canCreateEbayAuftrag.Title, "Auftrag existiert bereits."));
				continue;
			}

			// Transactions with a checkout are bucketed by checkout key. A FormatException from
			// GetEbayCheckout is recorded as an exception carrying the IDs instead of stopping the
			// batch. Transactions without a checkout go to kaufabwickungextern.
			if (canCreateEbayAuftrag.CheckOut)
			{
				try
				{
					checkoutDic.AddToOrSetListValues(cylatroEbay_transaction.GetEbayCheckout(canCreateEbayAuftrag.kTransaction), canCreateEbayAuftrag);
				}
				catch (FormatException formatException)
				{
					var errorMessage = $"Der eBay Auftrag konnte nicht übernommen werden, da kein Checkout gefunden wurde. Möglicherweise wurde die Zahlung noch nicht von PayPal freigegeben. {Environment.NewLine}interne Transaktionsnummer: \"{canCreateEbayAuftrag.kTransaction}\"{Environment.NewLine}Angebotsnummer: \"{canCreateEbayAuftrag.ItemId}\"";
					exceptions.Add(new Exception(errorMessage, formatException));
					continue;
				}
			}
			else
			{
				kaufabwickungextern.Add(canCreateEbayAuftrag);
			}
		}

		// Translates codes 2 and 3 into messages. Any other code throws, and the surrounding catch
		// turns that into an exception entry.
		Func<int, string> errorResultEvaluation = (int erstelleBestellungResult) =>
		{
			switch (erstelleBestellungResult)
			{
				case 2:
					return "Fehler bei Speichern des Auftrages in der Datenbank.";
				case 3:
					return "Keine zulässigen Transaktionen.";
				default:
					throw new NotImplementedException("Unbehandelter Fall bei Auftragserstellung.");
			}
		};

		var auftragErstellt = false;

		// Aufträge aus Checkout erstellen
		foreach (var item in checkoutDic)
		{
			var ebayCheckout = new cylatroEbay_checkout();
			ebayCheckout.fillFromDB(item.Key);

			try
			{
				int kBestellung;
				// One order is created per checkout. ErstelleBestellung re-collects the
				// transactions from the checkout itself, so item.Value is used only for error
				// messages.
				var erstelleBestellungResult = ErstelleBestellung(ebayCheckout, out kBestellung, ebayStatus, (int kAuftrag) => { });
				if (erstelleBestellungResult == 1)
				{
					auftragErstellt = true;
				}
				else
				{
					var errorMessage = errorResultEvaluation(erstelleBestellungResult);
					foreach (var canCreateEbayAuftrag in item.Value)
					{
						errorList.Add(new TitleMessagePair(canCreateEbayAuftrag.Title, errorMessage));
					}
				}
			}
			catch (Exception exception)
			{
				var errorMessage = GetErrorMessageFromCheckout(ebayCheckout.kEbayCheckout, item.Value, exception);
				exceptions.Add(new Exception(errorMessage, exception));
			}
		}

		bool letsGo = true;
		// Orders without a checkout need confirmation. Any answer other than Yes rejects all of
		// them with one shared error text.
		if (kaufabwickungextern.Any())
		{
			var titlesString = string.Join("; ", kaufabwickungextern.Select(auftrag => auftrag.Title).ToArray());
			var autoHideKey = new MessageBoxAutoHideKey("MSG_EBAY_AuftragOhneCheckoutErstellen");
			letsGo = messageWindowService.ShowMessage(string.Format(global::melveFen.Properties.Resources.Ebay_MessageBox_AuftragOhneCheckoutErstellen, titlesString), null, MessageBoxButton.YesNoCancel, MessageBoxIcon.Warning, DialogResult.Yes, MessageBoxAutoHideMode.IdentityCheck, autoHideKey) == DialogResult.Yes;
		}

		if (!letsGo)
		{
			var noCheckout = kaufabwickungextern.Select(item => new TitleMessagePair(item.Title, Properties.Resources.Ebay_AuftragOhneCheckoutErstellen_Fehler));
			errorList.AddRange(noCheckout);
		}

		if (letsGo)
		{
			// Groups by GetAuftragGroupKey, and the merge question appears only if some group has
			// two or more transactions. Only Yes merges. No, Cancel, or no question at all each
			// lead to one order per transaction, each still passing its own group key.
			var transactionGroups = kaufabwickungextern.GroupBy(cylatroEbay_transaction.GetAuftragGroupKey).ToList();
			var groupingResult = DialogResult.Cancel;

			if (transactionGroups.Any(grouping => grouping.Count() >= 2))
			{
				groupingResult = messageWindowService.ShowMessage("Gleiche Käufer, Versandländer und Lieferadressen zu einem einzigen Auftrag zusammenfassen? - Wenn nicht, wird für jede einzelne Bestellung ein Auftrag generiert.", null, MessageBoxButton.YesNoCancel, MessageBoxIcon.Warning);
			}

			if (groupingResult == DialogResult.Yes)
			{
				foreach (var transactionGroup in transactionGroups)
				{
					try
					{
						int kBestellung;
						var erstelleBestellungResult = ErstelleBestellung(transactionGroup.ToList(), transactionGroup.Key,out kBestellung ,ebayStatus);
						if (erstelleBestellungResult == 1)
						{
							auftragErstellt = true;
						}
						else
						{
							var errorMessage = errorResultEvaluation(erstelleBestellungResult);
							foreach (var canCreateEbayAuftrag in transactionGroup)
							{
								errorList.Add(new TitleMessagePair(canCreateEbayAuftrag.Title, errorMessage));
							}
						}
					}
					catch (Exception exception)
					{
						var errorMessage = GetErrorMessageFromTransactionGroup(transactionGroup, exception);
						exceptions.Add(new Exception(errorMessage, exception));
					}
				}
			}
			else
			{
				foreach (var canCreateEbayAuftrag in kaufabwickungextern)
				{
					var transactionGroupKey = cylatroEbay_transaction.GetAuftragGroupKey(canCreateEbayAuftrag);
					try
					{
						int kBestellung;
						var erstelleBestellungResult = ErstelleBestellung(new List<ICanCreateEbayAuftrag> { canCreateEbayAuftrag },transactionGroupKey, out kBestellung, ebayStatus);
						if (erstelleBestellungResult == 1)
						{
							auftragErstellt = true;
						}
						else
						{
							errorList.Add(new TitleMessagePair(canCreateEbayAuftrag.Title, errorResultEvaluation(erstelleBestellungResult)));
						}
					}
					catch (Exception exception)
					{
						var errorMessage = GetErrorMessageFromTransaction(canCreateEbayAuftrag, exception);
						exceptions.Add(new Exception(errorMessage, exception));
					}
				}
			}
		}

		// Error titles, exceptions and the success message are shown only when not silent. Success
		// is reported only if both lists are empty.
		if (errorList.Any() && !silent)
		{
			EbayGeneralTools.ShowEbayItemTitlesErrorMessages(errorList, "Nicht erstellte Aufträge").ShowDialog();
		}

		if (exceptions.Any() && !silent)
		{
			DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMultipleErrors(new AggregateException(exceptions), null);
		}

		if (!errorList.Any() && !exceptions.Any() && !silent)
		{
			messageWindowService.ShowMessage("Aufträge erstellt.", false);
		}

		return auftragErstellt ? OptionResult.DoRefresh : OptionResult.DontRefresh;
	}

	/// <summary>
	/// Creates one order from transactions without a checkout. Buyer, listing, seller account,
	/// currency, site and customer all come from the first entry. Positions are built from the
	/// whole input list, while only oEbayTransactionList is linked to the order afterwards.
	/// </summary>
	internal static int ErstelleBestellung(IList<ICanCreateEbayAuftrag> canCreateEbayAuftrags, cylatroEbay_transaction.AuftragGroupKey auftragGroupKey, out int kBestellung, string cLogMessage = null)
	{
		cLogMessage = lanvaFen.LogMessageBuilder.concat(cLogMessage, "aus Transaktions-Liste");
		kBestellung = 0;
		if (canCreateEbayAuftrags.Count == 0) {
			return 3;
		}

		var canCreateEbayAuftragAny = canCreateEbayAuftrags[0];
		var oEbayBuyer = new cylatroEbay_buyer();
		oEbayBuyer.fillFromDB(canCreateEbayAuftragAny.kBuyer);

		var oEbayTransactionList = new List<ICanCreateEbayAuftrag>(canCreateEbayAuftrags);
		// Removes entries already linked to an order. The buyer part compares the loaded buyer's
		// key with the first entry's kBuyer, and that value is the same for every element.
		oEbayTransactionList.RemoveAll(oEbayTransactionTemp => oEbayBuyer.kBuyer != canCreateEbayAuftragAny.kBuyer || oEbayTransactionTemp.kBestellung > 0);

		if (oEbayTransactionList.Count == 0)
		{
			return 3;
		}

		var oEbayItem = new cylatroEbay_item { ItemID = canCreateEbayAuftragAny.ItemId };
		var oEbayAlienItem = new cylatroEbay_alienitem { ItemID = canCreateEbayAuftragAny.ItemId };

		oEbayItem.fillByChangedProperties();
		if (oEbayItem.kItem <= 0)
		{
			oEbayItem = null;
			oEbayAlienItem.fillByChangedProperties();
		}

		var oEbayUser = new cylatroEbay_user();
		// The seller account is taken from whichever listing record was found. The listing is then
		// loaded a second time for the currency, using the same fallback chain as the checkout
		// overload.
		oEbayUser.fillFromDB(oEbayItem != null ? oEbayItem.kEbayuser : oEbayAlienItem.kEbayuser);

		var oEbayItemCurrency = new cylatroEbay_item { ItemID = canCreateEbayAuftragAny.ItemId };
		var oEbayAlienItemCurrency = new cylatroEbay_alienitem { ItemID = canCreateEbayAuftragAny.ItemId };

		oEbayItemCurrency.fillByChangedProperties();
		if (oEbayItemCurrency.kItem <= 0)
		{
			oEbayItemCurrency = null;
			oEbayAlienItemCurrency.fillByChangedProperties();
		}

		string cCurrency;
		if (oEbayItemCurrency != null)
		{
			cCurrency = oEbayItemCurrency.Currency;
		}
		else if (oEbayAlienItemCurrency.kAlienItem > 0)
		{
			cCurrency = oEbayAlienItemCurrency.CurrencyID;
		}
		else
		{
			cCurrency = cylatroWaehrung.getStdWaehrung().cEAMapping;
		}

		// For combined shipping, the highest ShippingServiceCost counts in full and every other
		// transaction adds its AdditionalCost. For example, costs 5, 4 and 4 with additional costs
		// 2, 1.5 and 1 give 5 + 1.5 + 1 = 7.5. On ties, First picks the earliest entry, and its
		// service name describes the shipping line.
		var dVersandkostenMax = canCreateEbayAuftrags.Max(canCreateEbayAuftrag => canCreateEbayAuftrag.SSS_ShippingServiceCost);
		var oEbayTransactionVersandKosten = canCreateEbayAuftrags.First(canCreateEbayAuftrag => canCreateEbayAuftrag.SSS_ShippingServiceCost == dVersandkostenMax);
		var oEbayTransactionList3 = new List<ICanCreateEbayAuftrag>(canCreateEbayAuftrags);
		oEbayTransactionList3.Remove(oEbayTransactionVersandKosten);

		var dVersand = dVersandkostenMax + oEbayTransactionList3.Sum(canCreateEbayAuftrag => canCreateEbayAuftrag.SSS_ShippingServiceAdditionalCost);
		var oEbayShippingService = new cylatroEbay_xx_versandarten { ShippingService = oEbayTransactionVersandKosten.SSS_ShippingService };
		oEbayShippingService.fillByChangedProperties();

		var oEbaySite = cylatroEbay_xx_sitesList.FindBySiteID(canCreateEbayAuftrags.First().SiteId).Single();
		var oEbaySprache = cylatroSpracheusedList.FindByISO(oEbaySite.cSprachISO).SingleOrDefault() ?? cylatroSpracheusedList.Standard;

		var verkaufAuftragService = ObjectExtensions.DefaultDependencyResolver.GetInstance<IVerkaufAuftragService>();
		var auftrag = verkaufAuftragService.CreateModel(Auftragstyp.Auftrag);

		// Addresses come from the buyer record and are built before the customer exists. Their
		// kKunde is set, and they are inserted, inside the save block below.
		var billingAdressDbAdresse = new cylatroAdresse();
		billingAdressDbAdresse.FillAsBillingAddress(oEbayBuyer);

		// telefonnummer ist einschließlich des landescodes teilweise mehr als 30 zeichen lang.
		billingAdressDbAdresse.cTel = billingAdressDbAdresse.cTel.Length <= 30 ? billingAdressDbAdresse.cTel : billingAdressDbAdresse.cTel.Substring(0, 30);

		var rechnungsadresse = AdressfelderObject.CreateFromCylatroAdresse(billingAdressDbAdresse);
		verkaufAuftragService.ChangeRechnungsadresse(auftrag, rechnungsadresse, SteuernNeuBerechnenType.KeinNeubestimmen);

		var shippingAdressDbAdresse = new cylatroAdresse();
		shippingAdressDbAdresse.FillAsShippingAddress(oEbayBuyer);

		// telefonnummer ist einschließlich des landescodes teilweise mehr als 30 zeichen lang.
		shippingAdressDbAdresse.cTel = shippingAdressDbAdresse.cTel.Length <= 30 ? shippingAdressDbAdresse.cTel : shippingAdressDbAdresse.cTel.Substring(0, 30);

		var lieferadresse = AdressfelderObject.CreateFromCylatroAdresse(shippingAdressDbAdresse);
		verkaufAuftragService.ChangeLieferadresse(auftrag, lieferadresse, SteuernNeuBerechnenType.KeinNeubestimmen);
		verkaufAuftragService.ChangeFirma(auftrag, new FirmaKey(oEbayUser.kFirma), oEbayUser.Firma.cLandISO, SteuernNeuBerechnenType.KeinNeubestimmen);

		// Syncronisationsdaten setzen, damit spätere Auftragssyncs klappen
		auftrag.Auftrag.PlattformKey = new PlattformKey((int)EbayHelperDb.MapSiteIdToPlattform[canCreateEbayAuftrags[0].SiteId]);
		auftrag.Auftrag.SpracheKey = new SpracheKey(oEbaySprache.kSprache);
		auftrag.Auftrag.BenutzerKey = new BenutzerKey(BenutzerManager.Current.kAngemeldeterBenutzer);
		// Unlike the checkout overload, the earliest transaction date goes into Auftragsdatum
		// rather than ExternesAuftragsdatum. No external order number, note or payment method is
		// set.
		auftrag.Auftrag.Auftragsdatum = canCreateEbayAuftrags.Min(canCreateEbayAuftrag => canCreateEbayAuftrag.CreateDate ?? DateTime.MaxValue);
		auftrag.Auftrag.WaehrungIso = cCurrency;
		auftrag.Auftrag.EbayUsername = oEbayBuyer.UserID;

		var oEbayCurrency = new cylatroWaehrung();
		oEbayCurrency.fillByISO(cCurrency);
		if (oEbayCurrency.fFaktor > 0) {
			auftrag.Auftrag.Faktor = (decimal)oEbayCurrency.fFaktor;
		}

		try
		{
			ErstelleBestellpositionen(verkaufAuftragService, auftrag, canCreateEbayAuftrags);

			var versandart = cylatroVersandart.getVersandart(oEbayShippingService.cDescription, (double)dVersand);
			if (versandart.kVersandArt <= 0)
			{
				versandart.insertInDB();
			}

			auftrag.Auftrag.VersandartKey = new VersandartKey(versandart.kMainVersandart > 0 ? versandart.kMainVersandart : versandart.kVersandArt);

			var selector = verkaufAuftragService.GetVersandart(auftrag.Auftrag.VersandartKey, auftrag.Auftrag.SpracheKey);
			var position = verkaufAuftragService.AddPosition(auftrag, selector).AuftragPositionModel;
			// Uses the same gross-to-net split as the checkout shipping line, applied to the
			// combined dVersand.
			position.VkPreisNetto = dVersand / (100 + position.MwSt) * 100;
			position.VkBruttoGesamt = dVersand;
			position.VkNettoGesamt = dVersand / (100 + position.MwSt) * 100;
			position.Bezeichnung = cylatroEbay_einstellungen.CachedInstance.VersandartPraefixVerwenden ? "Versandart: " + oEbayShippingService.cDescription : oEbayShippingService.cDescription;
		}
		catch
		{
			return 2;
		}

		var useAuftrag = new VerkaufAuftragKey();
		try
		{
			// An existing customer is reloaded by key, and only its cEbayName is updated before
			// Save. A new customer is inserted and the insert workflow runs. A negative kKunde
			// leaves the object unchanged.
			var kunde = new cylatroKunde();
			kunde.fillFromEbayBuyer(oEbayBuyer, canCreateEbayAuftragAny.SiteId);
			if (kunde.kKunde == 0)
			{
				kunde.insertInDB();
				WorkflowHelper.InvokeWorkflowInsertKunde(kunde.kKunde);
			}
			else if (kunde.kKunde > 0)
			{
				kunde = new cylatroKunde(kunde.kKunde)
				{
					cEbayName = oEbayBuyer.UserID
				};
				kunde.Save();
			}

			shippingAdressDbAdresse.kKunde = kunde.kKunde;
			if (shippingAdressDbAdresse.kAdresse == 0)
			{
				shippingAdressDbAdresse.insertInDB();
			}

			billingAdressDbAdresse.kKunde = kunde.kKunde;
			if (billingAdressDbAdresse.kAdresse == 0)
			{
				billingAdressDbAdresse.insertInDB();
			}

			verkaufAuftragService.ChangeKunde(auftrag, new KundeKey(kunde.kKunde), kunde.cKundenNr, new KundenGruppeKey(kunde.kKundenGruppe), false, false, false, oEbayBuyer.UserID);
			useAuftrag = verkaufAuftragService.Save(auftrag, false);
		}
		catch
		{
			return 2;
		}

		// Update the ebay transactions in database
		foreach (var oEbayTransaction in oEbayTransactionList)
		{
			// Uses the same two-step linking as the checkout overload; no payment or feedback is
			// handled here.
			UpdateTransactionWithBestellungId(oEbayTransaction.kTransaction, useAuftrag.kAuftrag);
			var oEbayTransaction2 = new cylatroEbay_transaction();
			oEbayTransaction2.kTransaction = oEbayTransaction.kTransaction;
			oEbayTransaction2.kBestellung = useAuftrag.kAuftrag;
			oEbayTransaction2.Status = 6;
			StoredProceduresWrapper.SpEbayTransactionAendern(oEbayTransaction2);
		}

		var oAuftrag = new DispatchableAuftrag(useAuftrag.kAuftrag);
		cyteVo.cyteVo.NotifyReceiver(oAuftrag, cyteVo.cyteVo.NOTIFY_CLASSTYPE_INSERT, cyteVo.cyteVo.NOTIFY_TYPE_GUI);
		DiContainer.Instance.GetInstance<CYLATRO.DMS.Core.Contracts.DMS.IDMSEventPublisher>().PublishSalesOrderFireAndForget(useAuftrag, "NEW_DOCUMENT", oAuftrag.dErstellt);

		kBestellung = useAuftrag.kAuftrag;
		return 1;
	}

		/// <summary>
		/// Ermittelt den vollen Fehlertext für den Nutzer.
		/// </summary>
		/// <param name="kEbayCheckout"></param>
		/// <param name="canCreateEbayAuftrags"></param>
		/// <param name="exception"></param>
		/// <returns></returns>
		private static string GetErrorMessageFromCheckout(int kEbayCheckout, IEnumerable<ICanCreateEbayAuftrag> canCreateEbayAuftrags, Exception exception)
		{
			// Builds the user text: a header with the checkout's internal number, one line per
			// transaction with title and item number, then the exception message.
			var sb = new StringBuilder("Fehler bei Verarbeitung von eBay-Kaufabwicklung. Interne Nummer: " + kEbayCheckout);
			sb.Append(Environment.NewLine);

			sb.Append("Transaktionen:");
			sb.Append(Environment.NewLine);

			foreach (var canCreateEbayAuftrag in canCreateEbayAuftrags)
			{
				sb.Append("- \"" + canCreateEbayAuftrag.Title + "\"; Angebotsnummer: " + canCreateEbayAuftrag.ItemId);
				sb.Append(Environment.NewLine);
			}

			sb.Append(Environment.NewLine);
			sb.Append("Fehler: " + exception.Message);

			return sb.ToString();
		}

		private static string GetErrorMessageFromTransactionGroup(IEnumerable<ICanCreateEbayAuftrag> canCreateEbayAuftrags, Exception exception)
		{
			// Uses the same layout as the checkout variant, without the checkout number.
			var sb = new StringBuilder("Fehler bei Verarbeitung von gruppierten eBay-Transaktionen:");
			sb.Append(Environment.NewLine);

			foreach (var canCreateEbayAuftrag in canCreateEbayAuftrags)
			{
				sb.Append("- \"" + canCreateEbayAuftrag.Title + "\"; Angebotsnummer: " + canCreateEbayAuftrag.ItemId);
				sb.Append(Environment.NewLine);
			}

			sb.Append(Environment.NewLine);
			sb.Append("Fehler: " + exception.Message);

			return sb.ToString();
		}

		private static string GetErrorMessageFromTransaction(ICanCreateEbayAuftrag canCreateEbayAuftrag, Exception exception)
		{
			// Single-transaction variant: title and item number go in the header, followed by a
			// blank line and the exception message.
			var sb = new StringBuilder("Fehler bei Verarbeitung von eBay-Transaktion \"" + canCreateEbayAuftrag.Title + "\"; Angebotsnummer: " + canCreateEbayAuftrag.ItemId);
			sb.Append(Environment.NewLine);

			sb.Append(Environment.NewLine);
			sb.Append("Fehler: " + exception.Message);

			return sb.ToString();
		}
	}
}
