/*
 * Collects eBay helpers: SQL join fragments and WHERE filters for list-view queries, a guard on
 * list-view object types, a lazily loaded payment-method list, dictionaries that map display texts
 * to stored codes, and the Mode flag class. The join fragments build on each other.
 * cSqlTableBaseShared names ebay_user and ebay_item, so it is only appended after a fragment that
 * has already joined both. Mode keeps a set of flags, and each flag may change at most once per
 * instance. Derived properties combine those flags, and cDescription turns them into a context
 * text, throwing when no known flag is set.
 */
#region Using

#region cylatro

using prireTec;
using prireTec.classes.solsaTec;
using prireTec.Tools;
using lanvaFen;

#endregion

#region System

using System;
using System.Collections.Generic;
using System.Linq;

#endregion

#endregion

namespace melveFen.Classes
{
  public partial class EbayHelper
  {
    #region Constants

    /// <summary>
    /// Every join is LEFT, so each best-offer row survives even when its ItemID is only in
    /// ebay_alienitem or in neither table. tArtikel is reached only through ebay_item, so offers on
    /// alien items get NULL article columns.
    /// </summary>
    public const string cSqlTableBaseEbayBestOffer = @"ebay_bestoffer 
    LEFT JOIN ebay_item
        ON ebay_item.ItemID = ebay_bestoffer.ItemID
    LEFT JOIN ebay_alienitem
        ON ebay_alienitem.ItemID = ebay_bestoffer.ItemID
    LEFT JOIN tArtikel 
        ON tArtikel.kArtikel = ebay_item.kArtikel";

    /// <summary>
    /// The kArtikel = 0 condition sits in the ON clause, so checkouts with no such position still
    /// appear with NULL position columns. ebay_buyer and ebay_user are inner joins, so checkouts
    /// lacking either are dropped. A checkout with two positions yields two rows, and each delivery
    /// note or shipment per order multiplies them further.
    /// </summary>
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

    /// <summary>
    /// Starts with a join and uses ebay_user.SiteId, ebay_item.kItem and ebay_item.kArtikel, so it
    /// is only valid appended to a fragment that already joined ebay_user and ebay_item under those
    /// names.
    /// </summary>
    private const string cSqlTableBaseShared = @"
    LEFT JOIN ebay_sites
        ON ebay_user.SiteId = ebay_sites.SiteId        
    LEFT JOIN ebay_beschreibungstemplate
        ON ebay_item.kItem = ebay_beschreibungstemplate.kItem        
    LEFT JOIN vLagerbestandEx
        ON ebay_item.kArtikel = vLagerbestandEx.kArtikel";

    /// <summary>
    /// Uses ebay_transaction in its first ON clause, so it only fits after a fragment that joined
    /// ebay_transaction. The inner join to ebay_buyer drops transactions without a buyer row. The
    /// invoice is matched through tBestellung, not directly through the transaction.
    /// </summary>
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
    /// Picks the eBay price when it is positive, else the gross sale price. With fEbayPreis 12.50
    /// the result is 12.50; with 0, a negative value or NULL (NULL &gt; 0 is not true in SQL) the
    /// result is fVKBrutto.
    /// </summary>
    private const string cSqlArtikelPreis = @"CASE WHEN tartikel.fEbayPreis > 0 
        THEN tartikel.fEbayPreis 
        ELSE tartikel.fVKBrutto 
        END";

    public const string cChinese = "Chinese";

    /// <summary>
    /// Also used as the value for key "GTC" in dctListingDurationAll.
    /// </summary>
    public const string cEbayListingDurationGtc = "GTC";
    public const string cEbayShippingNone = "None";
    #endregion

    #region Plattform-Basen

    /// <summary>
    /// Formats a new string on each call. Because the suffix inner-joins tArtikel, ebay_user,
    /// country and currency, items missing any of them are left out. The LEFT JOIN to
    /// ebay_transaction gives one row per transaction, so an item sold three times appears three
    /// times.
    /// </summary>
    public static string cSqlTableBaseEbayItem
    {
      get
      {
        return string.Format("ebay_item {0}", cSqlTableBaseEbayItemSuffix);
      }
    }

    /// <summary>
    /// The inner JOIN to ebay_item keeps only messages whose ItemID exists locally; the suffix then
    /// applies the same join rules as cSqlTableBaseEbayItem.
    /// </summary>
    public static string cSqlTableBaseEbayDataMemberMessageIn
    {
      get
      {
        return string.Format(
@"ebay_data_membermessage_in
    JOIN ebay_item
        ON ebay_item.ItemID = ebay_data_membermessage_in.ItemID {0}", cSqlTableBaseEbayItemSuffix);
      }
    }

    /// <summary>
    /// A transaction may belong to an own item or an alien item, so user and currency are matched
    /// with IN over both sides. For an alien item, the ebay_item columns are NULL and the match
    /// comes from ebay_alienitem.kEbayUser. When neither side has a value, the inner join drops the
    /// row.
    /// </summary>
    public static string cSqlTableBaseEbayTransaction
    {
      get
      {
        return string.Format(
@"ebay_transaction
    LEFT JOIN ebay_item
        ON ebay_transaction.ItemID = ebay_item.ItemID 
    LEFT JOIN ebay_alienitem
        ON ebay_transaction.ItemID = ebay_alienitem.ItemID
    LEFT JOIN tArtikel
        ON ebay_item.kArtikel = tArtikel.kArtikel
    JOIN ebay_user 
        ON ebay_user.kEbayuser IN (ebay_item.kEbayUser, ebay_alienitem.kEbayUser) 
    LEFT JOIN tkategorie
        ON ebay_item.kKategorie = tkategorie.kKategorie
    LEFT JOIN ebay_de_laender
        ON ebay_item.Country = ebay_de_laender.Country            
    JOIN ebay_de_waehrung
        ON ebay_de_waehrung.Currency IN (ebay_item.Currency, ebay_alienitem.CurrencyID) {0}"
        , cSqlTableBaseShared);
      }
    }

    /// <summary>
    /// Shared tail of the item-based fragments; it appends cSqlTableBaseShared last because that
    /// fragment relies on ebay_user and ebay_item joined here.
    /// </summary>
    private static string cSqlTableBaseEbayItemSuffix
    {
      get
      {
        return string.Format(
@"
    JOIN tArtikel
        ON ebay_item.kArtikel = tArtikel.kArtikel
    JOIN ebay_user 
        ON ebay_item.kEbayuser = ebay_user.kEbayuser            
    LEFT JOIN tkategorie
        ON ebay_item.kKategorie = tkategorie.kKategorie
    JOIN ebay_de_laender
        ON ebay_item.Country = ebay_de_laender.Country
    JOIN ebay_de_waehrung
        ON ebay_item.Currency = ebay_de_waehrung.Currency
    LEFT JOIN ebay_transaction
        ON ebay_item.ItemID = ebay_transaction.ItemID {0}", cSqlTableBaseShared);
      }
    }

    #endregion

    #region Sql-Filter

    /// <summary>
    /// Static readonly, so the text is formatted once when the type initializes. Template rows have
    /// status below 3, are not sent and are not planned.
    /// </summary>
    public static readonly string cSqlFilterAngebotsVorlagen = string.Format(@"ebay_item.Type = '{0}' 
        AND ebay_item.Status < {1}
        AND ebay_item.Sent = 'N' 
        AND ebay_item.kPlanung = 0",
        "V", 3);

    /// <summary>
    /// Selects listings with status exactly 3 that are sent, not planned and have an ItemID. The
    /// two filters meet at status 3, so no row matches both.
    /// </summary>
    public static readonly string cSqlFilterLaufendeAngebote = string.Format(@"ebay_item.Type = '{0}' 
        AND ebay_item.Status = {1} 
        AND ebay_item.Sent = 'Y' 
        AND ebay_item.kPlanung = 0
        AND ebay_item.ItemID IS NOT NULL", "L",
        3);

    #endregion

    #region Hilfscheck

    /// <summary>
    /// Throws on null and on any type not in the six listed. List.Contains compares Type objects by
    /// equality, so a subclass of an accepted type is rejected too.
    /// </summary>
    public static void checkListViewObjectType(Type oType)
    {
      if (oType == null)
      {
        throw new Exception("Listview-Objekttyp nicht gesetzt!");
      }
      if (!(new List<Type>() { 
        typeof(cylatroEbay_item),
        typeof(cylatroEbay_bestoffer),
        typeof(cylatroEbay_data_membermessage_in),
        typeof(cylatroEbay_transaction),
        typeof(cylatroEbay_alienitem),
        typeof(cylatroEbay_checkout)
      }).Contains(oType))
      {
        throw new Exception("Ungültiger Listview-Objekttyp!");
      }
    }

    #endregion

    #region Encapsulator-Klasse

    /// <summary>
    /// Static holder for data loaded once per process and then reused.
    /// </summary>
    public static class Encapsulator
    {
      private static cylatroEbay_de_zahlungsmethodenList _lPaymentMethods;
      public static cylatroEbay_de_zahlungsmethodenList lPaymentMethods
      {
        get
        {
          // The list is filled on first access only, so later database changes to payment methods
          // are not seen until the process restarts.
          if (_lPaymentMethods == null)
          {
            _lPaymentMethods = new cylatroEbay_de_zahlungsmethodenList();
            _lPaymentMethods.fillWithKeysValues();
            // Entries whose PaymentOption is "StandardPayment" are removed right after loading, so
            // callers never see them.
            _lPaymentMethods.lObject.RemoveAll(delegate(cylatroEbay_de_zahlungsmethoden oPaymentMethod)
            {
              return oPaymentMethod.PaymentOption == "StandardPayment";
            });
          }
          return _lPaymentMethods;
        }
      }
    }

    #endregion

    #region Ebay-Dctns

    /// <summary>
    /// Keys are day counts as text and values are the duration codes. "GTC" maps to
    /// cEbayListingDurationGtc rather than a day code.
    /// </summary>
    public static Dictionary<string, string> dctListingDurationAll = new Dictionary<string, string>(){
      {"1", "Days_1"},
      {"3", "Days_3"},
      {"5", "Days_5"},
      {"7", "Days_7"},
      {"10", "Days_10"},
      {"30", "Days_30"},
      {"GTC", cEbayListingDurationGtc},
    };

    /// <summary>
    /// Maps display text to the maximum dispatch days as a string: "Gleicher Werktag" gives "0" and
    /// "05" gives "5". Keys below ten are zero-padded, values are not.
    /// </summary>
    public static Dictionary<string, string> dctDispatchTimeMax = new Dictionary<string, string>(){
      {"Gleicher Werktag", "0"},
      {"01", "1"},
      {"02", "2"},
      {"03", "3"},
      {"04", "4"},
      {"05", "5"},
      {"06", "6"},
      {"07", "7"},
      {"10", "10"},
      {"15", "15"},
      {"20", "20"},
    };

    /// <summary>
    /// Keys are display texts, values the hit-counter codes; "kein" selects NoHitCounter.
    /// </summary>
    public static Dictionary<string, string> dctHitCounter = new Dictionary<string, string>() { 
      {"kein", "NoHitCounter"}, 
      {"BasicStyle", "BasicStyle"}, 
      {"retro, computer-style", "RetroStyle"}, 
    };

    /// <summary>
    /// Maps display text to a numeric code kept as a string, "kein" giving "0".
    /// </summary>
    public static Dictionary<string, string> dctPremium = new Dictionary<string, string>() { 
      {"kein", "0"}, 
      {"bis 7 Tage", "1"}, 
      {"Angebotsdauer", "2"}, 
    };

    /// <summary>
    /// The strikethrough price types: keys are display texts, values the codes stored in ebay_item.cStreichPreisTyp and
    /// ebay_item2kombi.cStreichPreisTyp. No file gives the codes; they are chosen after eBay's names for the three.
    /// </summary>
    public static Dictionary<string, string> dctStreichpreisTyp = new Dictionary<string, string>() {
      {melveFen.Forms.Ebay.Resources.EbayResources.EbayHelper_dctStreichpreisTyp_UVP_des_Herstellers, "STP"},
      {melveFen.Forms.Ebay.Resources.EbayResources.EbayHelper_dctStreichpreisTyp_Bisheriger_eBay_Preis, "SoldOneBay"},
      {melveFen.Forms.Ebay.Resources.EbayResources.EbayHelper_dctStreichpreisTyp_Bisheriger_sonstiger_Preis, "SoldOffeBay"},
    };

    #endregion

    #region Mode-Klasse

    /// <summary>
    /// Flag set describing the context a form or list works in. State is only which Modes are
    /// present in lValues; lChanged records which flags have already been flipped.
    /// </summary>
    public class Mode
    {
      #region Modes

      /// <summary>
      /// Only membership in lValues matters; the shown code never uses the numeric values of these
      /// members.
      /// </summary>
      public enum Modes
      {
        LoadEbayItemFromDb,
        InsertInDbVorlageStandard,
        InsertInDbVorlageGlobal,
        InsertInDbAngebot,
        AusVorlage,
        Wieder,
        Neu,
        SilentMode,
        GlobaleVorlagenVerwaltung,
        Produkte,
        Plattform,
        Knoten,
        MassenAenderung,
        MassenUpdate,
        AngeboteLaufende,
        AngeboteEinzustellende,
        AngeboteAbgelaufene,
        AngebotsVorlagen,
        AngeboteGeplante,
        AngebotePreisvorschlaege,
        AngeboteKundenanfragen,
        AngeboteKundenfeedback,
        Bestellungen,
        BestellungenOffene,
        BestellungenAbgeschlossene,
        InsertInDbVorlageStandardAusGlobal,
        KopiereDbVorlageGlobal,
        
        DEPRECATEDFremdAngebote,
        DEPRECATEDAbgeschlosseneKaufabwicklung,
        DEPRECATEDKomplettErledigt,
        MassenUpdateFilter
      }

      #endregion

      #region Properties

      /// <summary>
      /// This property and the other settable b-properties read and write one flag each through get
      /// and set. Every setter is therefore bound by the at-most-once change rule.
      /// </summary>
      public bool bLoadEbayItemFromDb
      {
        get
        {
          return get(Modes.LoadEbayItemFromDb);
        }
        set
        {
          set(Modes.LoadEbayItemFromDb, value);
        }
      }

      public bool bInsertInDbVorlageStandard
      {
        get
        {
          return get(Modes.InsertInDbVorlageStandard);
        }
        set
        {
          set(Modes.InsertInDbVorlageStandard, value);
        }
      }

      public bool bInsertInDbVorlageGlobal
      {
        get
        {
          return get(Modes.InsertInDbVorlageGlobal);
        }
        set
        {
          set(Modes.InsertInDbVorlageGlobal, value);
        }
      }

      /// <summary>
      /// True when any of the three insert flags is set; it has no setter of its own.
      /// </summary>
      public bool bInsertInDb
      {
        get
        {
          return bInsertInDbVorlageStandard || bInsertInDbVorlageGlobal || bInsertInDbAngebot;
        }
      }

      /// <summary>
      /// Inserting a standard template made from a global one.
      /// </summary>
      public bool bInsertInDbVorlageStandardAusGlobal
      {
        get
        {
          return get(Modes.InsertInDbVorlageStandardAusGlobal);
        }
        set
        {
          set(Modes.InsertInDbVorlageStandardAusGlobal, value);
        }
      }

      /// <summary>
      /// Copying a global template: its shipping rows are copied before the item takes them over.
      /// </summary>
      public bool bKopiereDbVorlageGlobal
      {
        get
        {
          return get(Modes.KopiereDbVorlageGlobal);
        }
        set
        {
          set(Modes.KopiereDbVorlageGlobal, value);
        }
      }

      public bool bInsertInDbAngebot
      {
        get
        {
          return get(Modes.InsertInDbAngebot);
        }
        set
        {
          set(Modes.InsertInDbAngebot, value);
        }
      }

      /// <summary>
      /// Requires both flags; bAusVorlage alone does not make this true.
      /// </summary>
      public bool bAngebotAusVorlageErstellen
      {
        get
        {
          return bInsertInDbAngebot && bAusVorlage;
        }
      }

      /// <summary>
      /// Like bAngebotAusVorlageErstellen, but for re-listing: bInsertInDbAngebot and bWieder must
      /// both be set.
      /// </summary>
      public bool bAngebotWiederEinstellen
      {
        get
        {
          return bInsertInDbAngebot && bWieder;
        }
      }

      public bool bAusVorlage
      {
        get
        {
          return get(Modes.AusVorlage);
        }
        set
        {
          set(Modes.AusVorlage, value);
        }
      }

      public bool bWieder
      {
        get
        {
          return get(Modes.Wieder);
        }
        set
        {
          set(Modes.Wieder, value);
        }
      }

      public bool bNeu
      {
        get
        {
          return get(Modes.Neu);
        }
        set
        {
          set(Modes.Neu, value);
        }
      }

      public bool bSilentMode
      {
        get
        {
          return get(Modes.SilentMode);
        }
        set
        {
          set(Modes.SilentMode, value);
        }
      }

      public bool bGlobaleVorlagenVerwaltung
      {
        get
        {
          return get(Modes.GlobaleVorlagenVerwaltung);
        }
        set
        {
          set(Modes.GlobaleVorlagenVerwaltung, value);
        }
      }

      public bool bProdukte
      {
        get
        {
          return get(Modes.Produkte);
        }
        set
        {
          set(Modes.Produkte, value);
        }
      }

      public bool bPlattform
      {
        get
        {
          return get(Modes.Plattform);
        }
        set
        {
          set(Modes.Plattform, value);
        }
      }

      public bool bKnoten
      {
        get
        {
          return get(Modes.Knoten);
        }
        set
        {
          set(Modes.Knoten, value);
        }
      }

      public bool bMassenAenderung
      {
        get
        {
          return get(Modes.MassenAenderung);
        }
        set
        {
          set(Modes.MassenAenderung, value);
        }
      }

      public bool bMassenUpdate
      {
        get
        {
          return get(Modes.MassenUpdate);
        }
        set
        {
          set(Modes.MassenUpdate, value);
        }
      }

      /// <summary>
      /// The listings are filtered for the mass update (the marketplace window's filter dialog).
      /// </summary>
      public bool bMassenUpdateFilter
      {
        get
        {
          return get(Modes.MassenUpdateFilter);
        }
        set
        {
          set(Modes.MassenUpdateFilter, value);
        }
      }

      public bool bAngeboteLaufende
      {
        get
        {
          return get(Modes.AngeboteLaufende);
        }
        set
        {
          set(Modes.AngeboteLaufende, value);
        }
      }

      public bool bAngeboteEinzustellende
      {
        get
        {
          return get(Modes.AngeboteEinzustellende);
        }
        set
        {
          set(Modes.AngeboteEinzustellende, value);
        }
      }

      public bool bAngeboteAbgelaufene
      {
        get
        {
          return get(Modes.AngeboteAbgelaufene);
        }
        set
        {
          set(Modes.AngeboteAbgelaufene, value);
        }
      }

      public bool bAngeboteVorlagen
      {
        get
        {
          return get(Modes.AngebotsVorlagen);
        }
        set
        {
          set(Modes.AngebotsVorlagen, value);
        }
      }

      public bool bAngeboteGeplante
      {
        get
        {
          return get(Modes.AngeboteGeplante);
        }
        set
        {
          set(Modes.AngeboteGeplante, value);
        }
      }

      public bool bAngebotePreisvorschlaege
      {
        get
        {
          return get(Modes.AngebotePreisvorschlaege);
        }
        set
        {
          set(Modes.AngebotePreisvorschlaege, value);
        }
      }

      public bool bAngeboteKundenanfragen
      {
        get
        {
          return get(Modes.AngeboteKundenanfragen);
        }
        set
        {
          set(Modes.AngeboteKundenanfragen, value);
        }
      }

      /// <summary>
      /// The buyer feedback list of the marketplace window (EbayKundenfeedbackTools sets it).
      /// </summary>
      public bool bAngeboteKundenfeedback
      {
        get
        {
          return get(Modes.AngeboteKundenfeedback);
        }
        set
        {
          set(Modes.AngeboteKundenfeedback, value);
        }
      }

      public bool bBestellungen
      {
        get
        {
          return get(Modes.Bestellungen);
        }
        set
        {
          set(Modes.Bestellungen, value);
        }
      }

      public bool bBestellungenOffene
      {
        get
        {
          return get(Modes.BestellungenOffene);
        }
        set
        {
          set(Modes.BestellungenOffene, value);
        }
      }

      public bool bBestellungenAbgeschlossene
      {
        get
        {
          return get(Modes.BestellungenAbgeschlossene);
        }
        set
        {
          set(Modes.BestellungenAbgeschlossene, value);
        }
      }

      /// <summary>
      /// Groups the three order views, so callers need not test each one.
      /// </summary>
      public bool bBestellungenOderOffeneOderAbgeschlossene
      {
        get
        {
          return bBestellungen || bBestellungenOffene || bBestellungenAbgeschlossene;
        }
      }

      public bool bDEPRECATEDFremdAngebote
      {
        get
        {
          return get(Modes.DEPRECATEDFremdAngebote);
        }
        set
        {
          set(Modes.DEPRECATEDFremdAngebote, value);
        }
      }

      public bool bDEPRECATEDAbgeschlosseneKaufabwicklungen
      {
        get
        {
          return get(Modes.DEPRECATEDAbgeschlosseneKaufabwicklung);
        }
        set
        {
          set(Modes.DEPRECATEDAbgeschlosseneKaufabwicklung, value);
        }
      }

      public bool bDEPRECATEDKomplettErledigt
      {
        get
        {
          return get(Modes.DEPRECATEDKomplettErledigt);
        }
        set
        {
          set(Modes.DEPRECATEDKomplettErledigt, value);
        }
      }

      /// <summary>
      /// Appends texts in a fixed order: templates, global template management, platform with its
      /// node text, mass change, then the listing texts. Flags such as bAusVorlage or bSilentMode
      /// add nothing.
      /// </summary>
      public string cDescription
      {
        get
        {
          LogMessageBuilder builder = new LogMessageBuilder();
          if (bProdukte)
          {
            builder.append("Vorlagen");
          }
          if (bGlobaleVorlagenVerwaltung)
          {
            builder.append("Globale Vorlagenverwaltung");
          }
          if (bPlattform)
          {
            builder.append("Plattform");
            // cDescriptionForPlatformNode throws when no node flag is set, so bPlattform alone
            // makes this getter throw.
            builder.append(cDescriptionForPlatformNode);
          }
          if (bMassenAenderung)
          {
            builder.append("Massenänderung");
          }
          if (bInsertInDbAngebot)
          {
            // With bInsertInDbAngebot set but neither bNeu nor bWieder, nothing is appended here.
            if (bNeu)
            {
              builder.append("Angebot neu einstellen");
            }
            if (bWieder)
            {
              builder.append("Angebot wieder einstellen");
            }
          }
          // Reached with an empty text when none of the described flags are set; the getter then
          // throws instead of returning a bare prefix.
          if (String.IsNullOrEmpty(builder.ToString()))
          {
            throw oInvalidModeException;
          }
          // Prefixing happens only after the emptiness check, so "eBay" and "Kontext: " never hide
          // a missing mode.
          builder.prepend("eBay");
          builder.isolate();
          builder.prependPure("Kontext: ");
          return builder.ToString();
        }
      }

      /// <summary>
      /// The first matching flag wins. With both bAngeboteLaufende and bBestellungen set, the
      /// result is "Laufende Angebote". If no node flag is set, the getter throws.
      /// </summary>
      public string cDescriptionForPlatformNode
      {
        get
        {
          if (bAngeboteLaufende)
          {
            return "Laufende Angebote";
          }
          if (bAngeboteEinzustellende)
          {
            return "Einzustellende Angebote";
          }
          if (bAngeboteAbgelaufene)
          {
            return "Abgelaufene Angebote";
          }
          if (bAngeboteVorlagen)
          {
            return "Angebotsvorlagen";
          }
          if (bAngeboteGeplante)
          {
            return "Geplante Angebote";
          }
          if (bAngebotePreisvorschlaege)
          {
            return "Preisvorschläge";
          }
          if (bAngeboteKundenanfragen)
          {
            return "Kundenanfragen";
          }
          if (bAngeboteKundenfeedback)
          {
            return "Kundenfeedback";
          }
          if (bBestellungen)
          {
            return "Bestellungen";
          }
          if (bBestellungenOffene)
          {
            return "Offene Bestellungen";
          }
          if (bBestellungenAbgeschlossene)
          {
            return "Abgeschlossene Bestellungen";
          }
          throw oInvalidModeException;
        }
      }
      #endregion

      #region Fields

      /// <summary>
      /// Holds each flag that is currently true; a flag is never added twice because set only adds
      /// when get reports it absent.
      /// </summary>
      private List<Modes> lValues = new List<Modes>();
      /// <summary>
      /// Holds each flag changed once on this instance; a second real change to one of these
      /// throws.
      /// </summary>
      private List<Modes> lChanged = new List<Modes>();

      /// <summary>
      /// Static, so the same exception instance is thrown by every Mode that reports an invalid
      /// mode.
      /// </summary>
      public static readonly Exception oInvalidModeException = new Exception("Ungültiger eBay-Modus!");
      private Exception oSecondChangeException = new Exception("Eine Basis-Property darf nur 1mal geändert werden!");

      #endregion

      #region Methods

      /// <summary>
      /// Copies the flag values into a new list, so later changes to either object do not affect
      /// the other. lChanged is not copied, so each flag on the copy may be changed once again.
      /// </summary>
      public Mode getCopy()
      {
        return new Mode()
        {
          lValues = new List<Modes>(lValues)
        };
      }

      /// <summary>
      /// Builds a fresh Mode that keeps only the running-listing and template flags, sets
      /// bPlattform, and takes bMassenUpdate from the argument. Assigning false on a fresh instance
      /// matches the current value, so it records no change.
      /// </summary>
      public Mode takeOverLaufendeAngeboteAngebotsvorlagen(bool bMassenUpdate)
      {
        return new Mode()
        {
          bPlattform = true,
          bMassenUpdate = bMassenUpdate,
          bAngeboteLaufende = bAngeboteLaufende,
          bAngeboteVorlagen = bAngeboteVorlagen
        };
      }

      /// <summary>
      /// Guard for callers that only handle running listings or listing templates; it throws unless
      /// at least one of the two is set.
      /// </summary>
      public void checkLaufendeAngeboteOrAngebotsVorlagen()
      {
        if (!bAngeboteLaufende && !bAngeboteVorlagen)
        {
          throw oInvalidModeException;
        }
      }

      private bool get(Modes eMode)
      {
        return lValues.Contains(eMode);
      }

      /// <summary>
      /// Assigning a flag its current value is a no-op and does not count as a change. On a new
      /// Mode, bNeu = true adds it and records it, and bNeu = true again does nothing. A following
      /// bNeu = false then throws.
      /// </summary>
      private void set(Modes eMode, bool bValue)
      {
        bool bCurrentValue = get(eMode);
        if (bValue != bCurrentValue)
        {
          if (lChanged.Contains(eMode))
          {
            throw oSecondChangeException;
          }
          else
          {
            if (bValue)
            {
              lValues.Add(eMode);
            }
            else
            {
              lValues.Remove(eMode);
            }
            // Recorded only after an actual change, so the first real change is allowed and the
            // next one is refused.
            lChanged.Add(eMode);
          }
        }
      }

      #endregion
    }

    #endregion
  }
}
