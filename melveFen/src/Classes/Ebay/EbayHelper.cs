#region

using System;
using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;
using talteNorWPF;
using melveFen.Properties;

#endregion

namespace melveFen.Classes.Ebay
{
	/// <summary>
	///   Ebay-Hilfsklasse
	/// </summary>
	public partial class EbayHelper
	{
		//SQL-Select für Anzeige Angebote
		public static string cSqlTableBaseEbayItem => string.Format("ebay_item{0}", cSqlTableBaseExtensionEbayUser);
		/// <summary>
		/// ebay_alienitem is joined on the same ItemID as ebay_item, so a row gets its item data
		/// from whichever of the two tables holds that ID. tArtikel is only reached through
		/// ebay_item.
		/// </summary>
		public const string cSqlTableBaseEbayBestOffer = @"ebay_bestoffer 
    LEFT JOIN ebay_item
        ON ebay_item.ItemID = ebay_bestoffer.ItemID
    LEFT JOIN ebay_alienitem
        ON ebay_alienitem.ItemID = ebay_bestoffer.ItemID
    LEFT JOIN tArtikel 
        ON tArtikel.kArtikel = ebay_item.kArtikel";
		public static string cSqlTableBaseEbayDataMemberMessageIn => string.Format(@"ebay_data_membermessage_in
    LEFT JOIN ebay_item
        ON ebay_item.ItemID = ebay_data_membermessage_in.ItemID{0}", cSqlTableBaseExtensionEbayUser);
		public static string cSqlTableBaseEbayTransaction => string.Format("{0}", "ebay_transaction");

		/// <summary>
		/// The join refers to ebay_item.kEbayUser, so this extension only works after a FROM clause
		/// that contains ebay_item. cSqlTableBaseEbayDataMemberMessageIn appends it as well, so it
		/// joins ebay_item on ItemID first.
		/// </summary>
		private static string cSqlTableBaseExtensionEbayUser => string.Format(@"
    JOIN {0}
        ON {0}.kEbayUser = ebay_item.kEbayUser", "ebay_user");

		//SQL-Select für Anzeige EbayBestellungen
		public const string cSqlTableBaseEbayCheckout = @"ebay_checkout 
	LEFT JOIN ebay_checkoutpos
		ON ebay_checkoutpos.kEbayCheckout = ebay_checkout.kEbayCheckout 
            AND ebay_checkoutpos.kArtikel = 0
	LEFT JOIN ebay_transaction 
		ON ebay_transaction.ItemID = ebay_checkoutpos.ItemID 
			AND ebay_transaction.TransactionID = ebay_checkoutpos.TransactionID 
	LEFT JOIN tbestellung 
		ON tbestellung.kBestellung = ebay_transaction.kBestellung 				
	LEFT JOIN trechnung 
		ON trechnung.tBestellung_kBestellung = ebay_transaction.kBestellung 
	JOIN ebay_buyer
		ON ebay_buyer.kBuyer = ebay_checkout.kEbayBuyer
    JOIN ebay_user
        ON ebay_user.kEbayuser = ebay_checkout.kEbayUser
    LEFT JOIN tLieferschein
		ON tlieferschein.kBestellung = ebay_transaction.kBestellung
	LEFT JOIN tversand 
		ON tversand.kLieferschein = tLieferschein.kLieferschein
    LEFT JOIN ebay_item
        ON ebay_item.ItemID = ebay_checkoutpos.ItemID
    LEFT JOIN tartikel 
        ON tartikel.kArtikel = ebay_item.kArtikel
    LEFT JOIN ebay_alienitem
        ON ebay_alienitem.ItemID = ebay_checkoutpos.ItemID";

		//SQL-Filter
		public static readonly string cSqlFilterAngebotsVorlagen =
			string.Format("WHERE {0}.bAngebotswahl = 0 AND {0}.eAngebotsForm = {1}", "ebay_item", 3);

		/// <summary>
		/// Running offers are rows with an ItemID that are not of offer form 3, which is the form
		/// the template filter above selects.
		/// </summary>
		public static readonly string cSqlFilterLaufendeAngebote =
			string.Format("WHERE {0}.ItemID IS NOT NULL AND {0}.eAngebotsForm != {1}", "ebay_item", 3);

		//SQL-Extensions
		public const string cSqlTableBaseExtensionBestellungen = @"
    LEFT JOIN tLieferschein
		ON ebay_transaction.kBestellung = tlieferschein.kBestellung
	LEFT JOIN tversand 
		ON tLieferschein.kLieferschein = tversand.kLieferschein
    LEFT JOIN tbestellung 
		ON ebay_transaction.kBestellung = tbestellung.kBestellung
    LEFT JOIN ebay_checkoutpos 
        ON ebay_checkoutpos.ItemID = ebay_transaction.ItemID 
            AND ebay_checkoutpos.TransactionID = ebay_transaction.TransactionID 
    LEFT JOIN ebay_checkout 
        ON ebay_checkout.kEbayCheckout = ebay_checkoutpos.kEbayCheckout
    JOIN ebay_buyer
		ON ebay_transaction.kBuyer = ebay_buyer.kBuyer
    LEFT JOIN ebay_data_feedback_in
        ON ebay_transaction.ItemID = ebay_data_feedback_in.ItemID
            AND ebay_transaction.TransactionID = ebay_data_feedback_in.TransactionID
    LEFT JOIN ebay_data_feedback_out
        ON ebay_transaction.ItemID = ebay_data_feedback_out.ItemID
            AND ebay_transaction.TransactionID = ebay_data_feedback_out.TransactionID
    LEFT JOIN tRechnung 
        ON tBestellung.kBestellung = tRechnung.tBestellung_kBestellung";
		/// <summary>
		/// This fragment uses ebay_user and ebay_item, so it can only follow a base that already
		/// joins both, such as cSqlTableBaseEbayItem.
		/// </summary>
		private const string cSqlTableBaseExtensionAngebotsListe = @"
    LEFT JOIN ebay_sites
        ON ebay_user.SiteId = ebay_sites.SiteId        
    LEFT JOIN ebay_beschreibungstemplate
        ON ebay_item.kItem = ebay_beschreibungstemplate.kItem        
    LEFT JOIN vLagerbestandEx
        ON ebay_item.kArtikel = vLagerbestandEx.kArtikel";

		/// <summary>
		/// An eBay-specific price counts only when it is greater than 0. Zero or negative falls
		/// back to the gross sales price, and a NULL fEbayPreis also falls to the ELSE branch.
		/// </summary>
		private const string cSqlEbayPreis = @"CASE WHEN tartikel.fEbayPreis > 0 
        THEN tartikel.fEbayPreis 
        ELSE tartikel.fVKBrutto 
        END";

		//Sonstige Strings/Konstanten
		public const string cChinese = "Chinese";
		/// <summary>
		/// This is the same key as the last entry of dctListingDurationAll, so the two must stay in
		/// step.
		/// </summary>
		public const string cEbayListingDurationGtc = "GTC";
		public const string cEbayShippingNone = "None";

		/// <summary>
		///   Anzeigeoptionen-Bildergalerie (keine)
		/// </summary>
		public const string GalleryTypeNone = "None";

		/// <summary>
		///   Anzeigeoptionen-Bildergalerie (gewöhnliche)
		/// </summary>
		public const string GalleryTypeGallery = "Gallery";

		/// <summary>
		///   Anzeigeoptionen-Bildergalerie (große)
		/// </summary>
		public const string GalleryTypePlus = "Plus";

		public const string inetPict1 = "01";

		public const string inetPict2 = "02";

		public const string inetPict3 = "03";

		/// <summary>
		/// The keys are the duration codes; the values are only the display texts.
		/// </summary>
		public static Dictionary<string, string> dctListingDurationAll = new Dictionary<string, string>
		{
			{"Days_1", "1 Tag"},
			{"Days_3", "3 Tage"},
			{"Days_5", "5 Tage"},
			{"Days_7", "7 Tage"},
			{"Days_10", "10 Tage"},
			{"Days_30", "30 Tage"},
			{"GTC", "gültig bis auf Wiederruf"},
		};

		/// <summary>
		/// The keys are day counts stored as strings, with "-1" standing for more than 60 days, so
		/// lookups must use the string form of the number.
		/// </summary>
		public static Dictionary<string, string> dctDispatchTimeMax = new Dictionary<string, string>
		{
			{ "-1", "Hinweis: Länger als 60 versandfertig" },
			{ "0", "versandfertig" },
			{ "1", "versandfertig innerhalb 1 Tag" },
			{ "2", "versandfertig innerhalb 2 Tagen" },
			{ "3", "versandfertig innerhalb 3 Tagen" },
			{ "4", "versandfertig innerhalb 4 Tagen" },
			{ "5", "versandfertig innerhalb 5 Tagen" },
			{ "10", "versandfertig innerhalb 10 Tagen" },
			{ "15", "versandfertig innerhalb 15 Tagen" },
			{ "20", "versandfertig innerhalb 20 Tagen" },
			{ "30", "versandfertig innerhalb 30 Tagen" },
			{ "60", "versandfertig innerhalb 60 Tagen" },
		};

		/// <summary>
		/// The keys are the counter style codes; the values are display texts.
		/// </summary>
		public static Dictionary<string, string> dctHitCounter = new Dictionary<string, string>
		{
			{ "None", "Ausgeblendet" },
			{ "BasicStyle", "im 7-Segment-Stil" },
			{ "HiddenStyle", "unsichtbar für Besucher" },
		};

		/// <summary>
		/// The keys are the premium codes; the values are display texts.
		/// </summary>
		public static Dictionary<string, string> dctPremium = new Dictionary<string, string>
		{
			{ "Gold", "Gold" },
			{ "GoldPlus", "GoldPlus" },
			{ "Silver", "Silber" },
		};

		/// <summary>
		///   Liefert die Kultur (ISO-Sprache) zum eBay-Marktplatz.
		/// </summary>
		/// <param name="ebayMarktPlatzLand"></param>
		/// <returns></returns>
		public static string getISOsprache(EbayMarktPlatzLand ebayMarktPlatzLand)
		{
			// The table is rebuilt on every call. De, At and Ch all share "de-DE", and In_2 uses
			// "en-GB".
			Dictionary<EbayMarktPlatzLand, string> dctList = new Dictionary<EbayMarktPlatzLand, string>
			{
				{EbayMarktPlatzLand.De, "de-DE"},
				{EbayMarktPlatzLand.At, "de-DE"},
				{EbayMarktPlatzLand.Ch, "de-DE"},

				{EbayMarktPlatzLand.Uk, "en-GB"},

				{EbayMarktPlatzLand.Fr, "fr-FR"},

				{EbayMarktPlatzLand.It, "it-IT"},

				{EbayMarktPlatzLand.Nu, ""},

				{EbayMarktPlatzLand.Be, "fr-BE"},

				{EbayMarktPlatzLand.Nl, "nl-NL"},

				{EbayMarktPlatzLand.Es, "es-ES"},

				{EbayMarktPlatzLand.Se, "sv-SE"},

				{EbayMarktPlatzLand.Pl, "pl-PL"},

				{EbayMarktPlatzLand.In_2, "en-GB"},

				{EbayMarktPlatzLand.Fi, "fi-FI"},

				{EbayMarktPlatzLand.No, "nb-NO"},

				{EbayMarktPlatzLand.Ie, "en-IE"},

				{EbayMarktPlatzLand.Dk, "da-DK"},

				{EbayMarktPlatzLand.Pt, "pt-PT"},

				{EbayMarktPlatzLand.My, "en-MY"},

				{EbayMarktPlatzLand.Ph, "en-US"},
				{EbayMarktPlatzLand.Ca, "en-CA"},
				{EbayMarktPlatzLand.Au, "en-AU"}
			};

			// The indexer throws KeyNotFoundException for any marketplace not listed above, so a
			// new EbayMarktPlatzLand value needs an entry here. Nu maps to an empty string, so
			// callers get no culture for it.
			return dctList[ebayMarktPlatzLand];
		}

		/// <summary>
		///   Belgische Kultur zur übergebenen Sprache.
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		private static string BelgianCultureInfo(string c)
		{
			// Only the language part is passed in, for example "nl" gives "nl-BE".
			return $"{c}-BE";
		}

		/// <summary>
		///   Methode um RühertMengeVerfügbar, MengeVerfügabr-Puffer und ggf. 0 unter lagerAktiv true abzugleichen bzw.
		///   Rückabzuwickeln
		/// </summary>
		/// <param name="nMenge">RühereMengeVerfügar</param>
		/// <param name="nVerfuegbar">MengeVerfügabr</param>
		/// <param name="nPuffer">Puffer</param>
		/// <param name="bLagerAktiv">LagerAktiv!=0</param>
		/// <param name="bLagerKleinerNull">LagerkleinaerNull==1</param>
		/// <param name="bKorrigiert"></param>
		/// <returns>bereinigte Version von nMenge</returns>
		public static int getMengeVerfuegbar(int nMenge, int nVerfuegbar, int nPuffer, bool bLagerAktiv, bool bLagerKleinerNull, out bool bKorrigiert)
		{
			// Available stock minus the buffer, floored at zero. Example: nVerfuegbar 8, nPuffer 3
			// gives 5; nVerfuegbar 2, nPuffer 5 gives 0, never a negative quantity.
			int nOut = Math.Max(nVerfuegbar - nPuffer, 0);
			// bKorrigiert is assigned inside the condition, so the out value always matches the
			// branch taken: true only when stock is tracked, negative stock is not allowed and
			// nMenge exceeds the buffered stock. Otherwise nMenge is returned unchanged, even if
			// it is larger.
			return (bKorrigiert = bLagerAktiv && !bLagerKleinerNull && nMenge > nOut) ? nOut : nMenge;
		}

		/// <summary>
		///   Meldung, dass die Menge um den Puffer korrigiert wurde.
		/// </summary>
		/// <param name="cBezeichnungMenge"></param>
		/// <returns></returns>
		public static string getFehlermeldungMengeVerfuegbar(string cBezeichnungMenge)
		{
			// cBezeichnungMenge is put into the sentence as is, so it should be a noun that fits
			// after "Die".
			return $"Die {cBezeichnungMenge} wurde um den Pufferwert korrigiert.";
		}

		/// <summary>
		///   Prüft, ob der Typ ein unterstützter eBay-Listentyp ist.
		/// </summary>
		/// <param name="oType"></param>
		/// <exception cref="Exception"></exception>
		public static void checkListViewObjectType(Type oType)
		{
			if (oType == null)
			{
				throw new Exception(@"EbayActions - keine Artikel aus der Datenbank geholt, lError == true; lObject == null");
			}

			// Only these six entity types are accepted as list content. Any other type throws, and
			// so does a null type above.
			if (!new[]
			{
				typeof(cylatroEbay_item),
				typeof(cylatroEbay_bestoffer),
				typeof(cylatroEbay_data_membermessage_in),
				typeof(cylatroEbay_transaction),
				typeof(cylatroEbay_alienitem),
				typeof(cylatroEbay_checkout)
			}.Contains(oType))
			{
				throw new Exception(@"EbayActions - Daten von der ebaychld.dll geholt, lError == true; FalscherTyp: ");
			}
		}


		/// <summary>
		/// This nested class only holds the lazily cached payment-method list.
		/// </summary>
		public static class Encapsulator
		{
			private static cylatroEbay_de_zahlungsmethodenList mPaymentMethods;

			public static cylatroEbay_de_zahlungsmethodenList lPaymentMethods
			{
				get
				{
					// The list is built lazily on first access and cached for the process
					// lifetime, so later changes to the source data are not seen. The null check
					// has no lock, so two threads on the first access may each build a list.
					if (mPaymentMethods == null)
					{
						mPaymentMethods = new cylatroEbay_de_zahlungsmethodenList();
						// The removal has to follow the fill, because it filters the freshly
						// loaded entries. Every caller therefore sees the list without this
						// payment option.
						mPaymentMethods.fillWithKeysValues();

						//MoneyXferAcceptedInCheckout gibt es nicht im alten Enum.
						mPaymentMethods.lObject.RemoveAll(c => c.PaymentOption == "MoneyXferAcceptedInCheckout");
					}

					return mPaymentMethods;
				}
			}
		}

		/// <summary>
		///   Enthält statische Methoden die sich um das Mode-Attribut des EbaySettings-Objekts kümmern.
		/// </summary>
		public partial class Mode
		{
			/// <summary>
			///   Exceptions für diese Klasse.
			/// </summary>
			public static readonly Exception oInvalidModeException = new Exception(@"SetMode: Model invalid Mode");

			/// <summary>
			///   Die Modes zum Verwenden des EbaySettings-Objekts.
			/// </summary>
			private List<Modes> lModes;

			/// <summary>
			/// The previous mode set is kept next to lModes.
			/// </summary>
			private List<Modes> lModesPrevious;

			private Exception oLastException;

			/// <summary>
			///   Gibt an ob das Ebayitem sich aus der DB laden soll.
			///   Hat es eine Id (Bekannt vom Webservice) ist false, kommt die Id aus der DB muss Mode übergeben werden true.
			/// </summary>
			public bool bLoadEbayItemFromDb
			{
				// Every flag property maps onto one entry of Modes through hasMode and setMode, so
				// the flags share a single list instead of separate fields.
				get => isModeSet(Modes.LoadEbayItemFromDb);
				set => setMode(Modes.LoadEbayItemFromDb, value);
			}

			public bool bInsertInDbVorlageStandard
			{
				get => isModeSet(Modes.InsertInDbVorlageStandard);
				set => setMode(Modes.InsertInDbVorlageStandard, value);
			}

			public bool bInsertInDbVorlageGlobal
			{
				get => isModeSet(Modes.InsertInDbVorlageGlobal);
				set => setMode(Modes.InsertInDbVorlageGlobal, value);
			}

			/// <summary>
			///   Gibt an ob der Artikel bereits auf eBay ist oder nicht. Muss nach setzen der Action überprüft werden.
			/// </summary>
			public bool bInsertInDbAngebot
			{
				get => isModeSet(Modes.InsertInDbAngebot);
				set => setMode(Modes.InsertInDbAngebot, value);
			}

			/// <summary>
			///   Gibt an, das von einer Vorlage aus geladen wird.
			///   Unterschied zu Standard oder Global ist, daß bei Standard / Global die Quelle aus der aus den Settings geholt
			///   wird,
			///   ansonsten wird die Quelldatei erfragt. Abhängig vom Kontext in den verwendet wird.
			/// </summary>
			public bool bAusVorlage
			{
				get => isModeSet(Modes.AusVorlage);
				set => setMode(Modes.AusVorlage, value);
			}

			public bool bWieder
			{
				get => isModeSet(Modes.Wieder);
				set => setMode(Modes.Wieder, value);
			}

			public bool bNeu
			{
				get => isModeSet(Modes.Neu);
				set => setMode(Modes.Neu, value);
			}

			/// <summary>
			///   Alle Meldungen werden unterdrückt.
			/// </summary>
			public bool bSilentMode
			{
				get => isModeSet(Modes.SilentMode);
				set => setMode(Modes.SilentMode, value);
			}

			/// <summary>
			///   Globale Vorlagenverwaltung ist geöffnet. So sieht man dass nur von lokal geladen bzw in lokal eingefügt wird
			///   oder von lokal nach global exportiert.
			/// </summary>
			public bool bGlobaleVorlagenVerwaltung
			{
				get => isModeSet(Modes.GlobaleVorlagenVerwaltung);

				set => setMode(Modes.GlobaleVorlagenVerwaltung, value);
			}

			/// <summary>
			///   Änderungen im EbayActionDialog (zum EbayApi hochladen)
			/// </summary>
			public bool bProdukte
			{
				get => isModeSet(Modes.Produkte);
				set => setMode(Modes.Produkte, value);
			}

			/// <summary>
			///   Änderungen im EbayActionDialog (zum Plattform hochladen)
			/// </summary>
			public bool bPlattform
			{
				get => isModeSet(Modes.Plattform);
				set => setMode(Modes.Plattform, value);
			}

			/// <summary>
			///   Änderungen im EbayActionDialog (zum eBayKnoten hochladen)
			/// </summary>
			public bool bKnoten
			{
				get => isModeSet(Modes.Knoten);
				set => setMode(Modes.Knoten, value);
			}

			public bool bMassenAenderung
			{
				get => isModeSet(Modes.MassenAenderung);
				set => setMode(Modes.MassenAenderung, value);
			}

			/// <summary>
			///   Ein anderer SELECT wird ausgeführt.
			/// </summary>
			public bool bMassenUpdate
			{
				get => isModeSet(Modes.MassenUpdate);
				set => setMode(Modes.MassenUpdate, value);
			}

			/// <summary>
			///   Ein anderer SELECT wird ausgeführt.
			/// </summary>
			public bool bAngeboteLaufende
			{
				get => isModeSet(Modes.AngeboteLaufende);
				set => setMode(Modes.AngeboteLaufende, value);
			}
		}
	}
}
