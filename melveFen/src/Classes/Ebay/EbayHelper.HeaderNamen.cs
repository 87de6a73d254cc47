/*
 * Holds the fixed header captions, header widths and per-header field slots that an eBay list view
 * of type cylatroListViewEx is built from, along with the state used while its columns are
 * assembled. The const and static readonly strings are the column captions; the static readonly
 * ones are built from shorter captions plus a "-Käufer" suffix. The private fields keep the target
 * list view, the headers created so far, the string values recorded for each header, and a running
 * column index. nNextHeaderIndex advances that index by one on every read.
 * bIsEbayAlienItemAffected depends on oListView being set first, since it reads the list view's
 * cylatroObjectType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroListViewEx;
using prireTec.classes.solsaTec;
using lormeDor;
using mellaRel.melveFenResources;

namespace melveFen.Classes.Ebay
{
    /// <summary>
    /// The helper to use: contains predefined stuff
    /// </summary>
    public partial class EbayHelper
    {
        /// <summary>
        /// The header helper
        /// </summary>
        public partial class HeaderHelper
        {
            /// <summary>
            /// These captions are const, so the C# compiler copies their values into every assembly
            /// that references them. After changing a value, any referencing assembly must be
            /// rebuilt, or it keeps showing the old text.
            /// </summary>
            public const string cHeaderNameAngebotstitel = "Angebotstitel";
            public const string cHeaderNameAngebotsmenge = "Angebotsmenge";
            public const string cHeaderNameAngebotspreis = "Angebotspreis";

            /// <summary>
            /// Like the rest of this block, this is a plain string with no behaviour. Any code that
            /// looks a header up by caption must use exactly this spelling, including umlauts and
            /// spaces.
            /// </summary>
            public const string cHeaderNameVorlagenname = "Vorlagenname";
            /// <summary>
            /// The caption contains spaces and the umlaut "ü". A comparison against a version
            /// without the umlaut or with other spacing will not match.
            /// </summary>
            public const string cHeaderNameVerknuepfungZuKatalogdatenAktiv = "Verknüpfung zu Katalogdaten aktiv";

            public const string cHeaderNameStartzeit = "Startzeit";
            public const string cHeaderNameEndzeit = "Endzeit";
            public const string cHeaderNameBesucherzaehler = "Besucherzähler";
            public const string cHeaderNameZahlungshinweis = "Zahlungshinweis";
            public const string cHeaderNamePaypalEmail = "PayPal-Email";
            public const string cHeaderNameBearbeitungszeit = "Bearbeitungszeit";
            public const string cHeaderNameArtikelstandort = "Artikelstandort";
            /// <summary>
            /// The parenthesised "(Artikel)" suffix sets this caption apart from the bare cPlz and
            /// cLand values further down. Without it, the two would be identical strings.
            /// </summary>
            public const string cHeaderNamePlzArtikel = "PLZ (Artikel)";
            public const string cHeaderNameLandArtikel = "Land (Artikel)";
            public const string cHeaderNameSchnellversand = "Schnellversand";
            public const string cHeaderNameVersandkostenUebernimmtVerkaeufer = "Versandkosten übernimmt Verkäufer";
            public const string cHeaderNameVersandregelInland = "Versandregel (Inland)";
            public const string cHeaderNameVersandregelInternational = "Versandregel (International)";
            public const string cHeaderNameRuecknahmeAkzeptiert = "Rücknahme akzeptiert";

            public const string cHeaderNameBenutzer = "Benutzer";
            public const string cHeaderNameAngebotsnummer = "Angebotsnummer";
            public const string cHeaderNameAnzahlGebote = "Anzahl Gebote";
            public const string cHeaderNameAnzahlBietender = "Anzahl Bietender";
            public const string cHeaderNameTransaktionsnummer = "Transaktionsnummer";
            public const string cHeaderNameVerkaufsmenge = "Verkaufsmenge";
            public const string cHeaderNameVersandkosten = "Versandkosten";
            public const string cHeaderNameTransaktionspreis = "Transaktionspreis";
            public const string cHeaderNameGebuehren = "Gebühren";
            /// <summary>
            /// The field is named Typ but its caption is "Angebotstyp". Code that searches by
            /// caption has to use the value, not the name.
            /// </summary>
            public const string cHeaderNameTyp = "Angebotstyp";


            /// <summary>
            /// Unlike the display captions above, this value has no spaces or umlauts. It is
            /// public, while the "kItem" value below is private to this class.
            /// </summary>
            public const string cOverfillEbayTransactionCheckout = "nEbayTransactionCheckOut";
            private const string cItemKeyColumn = "kItem";

            /// <summary>
            /// These short captions are the bases that the "-Käufer" static readonly names at the
            /// bottom repeat as literals. Because those names do not reference these constants,
            /// editing one here does not change its buyer variant.
            /// </summary>
            public const string cName = "Name";
            public const string cEbayName = "eBay-Name";
            public const string cStrasse = "Straße";
            public const string cStrasse1 = "Straße 1";
            public const string cStrasse2 = "Straße 2";
            public const string cOrt = "Ort";
            public const string cPlz = "PLZ";
            public const string cLand = "Land";
            /// <summary>
            /// The "SA " prefixed set repeats the plain address captions with that prefix. It is
            /// kept as a separate set of constants.
            /// </summary>
            public const string cSaName = "SA Name";
            public const string cSaStrasse = "SA Straße";
            public const string cSaStrasse1 = "SA Straße 1";
            public const string cSaStrasse2 = "SA Straße 2";
            public const string cSaOrt = "SA Ort";
            public const string cSaPlz = "SA PLZ";
            public const string cSaLand = "SA Land";

            /// <summary>
            /// nHeaderSizeNamesShort and nHeaderSizeDefault are both 170, and nHeaderSizeNamesLong
            /// and nHeaderSizeWide are both 325. They are separate constants, so changing one
            /// member of a pair leaves the other as it was. Of these, only nHeaderSizeNamesLong is
            /// visible outside the class.
            /// </summary>
            private const int nHeaderSizeNamesShort = 170;
            public const int nHeaderSizeNamesLong = 325;


            private const int nHeaderSizeDefault = 170;
            private const int nHeaderSizeWide = 325;
            /// <summary>
            /// At 135, this is the smallest of the width values, below the 170 default and the 325
            /// wide value.
            /// </summary>
            private const int nHeaderSizeNarrow = 135;

            /// <summary>
            /// This is the list view whose columns are being described. bIsEbayAlienItemAffected
            /// dereferences it without a null check, so reading that property before this field is
            /// set throws a NullReferenceException.
            /// </summary>
            private cylatroListViewEx oListView;
            /// <summary>
            /// Each header is added to this list once it has been created. The list starts as null
            /// until it is assigned.
            /// </summary>
            private List<cylatroListViewExHeader> oHeaders;
            /// <summary>
            /// This maps each header object to a list of strings. Because the keys are header
            /// instances, two distinct header objects with the same caption are still separate
            /// keys.
            /// </summary>
            private Dictionary<cylatroListViewExHeader, List<string>> oHeaderValues;
            /// <summary>
            /// This is an int field with a default of 0. It is only meant to be advanced through
            /// nNextHeaderIndex.
            /// </summary>
            private int nHeaderIndex;

            /// <summary>
            /// Returns true only when the list view's cylatroObjectType is exactly one of the three
            /// listed types. For example, a list view typed cylatroEbay_checkout gives true.
            /// Enumerable.Contains compares Type objects for equality, so a type derived from one
            /// of the three does not match. A new three-element array is allocated on every read.
            /// </summary>
            public bool bIsEbayAlienItemAffected
            {
                // This attribute tells the JIT never to inline the getter. The getter therefore
                // stays a separate method, for instance in stack traces.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return new[]
                    {
                        typeof(cylatroEbay_bestoffer),
                        typeof(cylatroEbay_transaction),
                        typeof(cylatroEbay_checkout)
                    }.Contains(oListView.cylatroObjectType);
                }
            }

            /// <summary>
            /// This property has a side effect. The post-increment returns the current value and
            /// then adds one, so successive reads starting from 0 yield 0, 1, 2 and so on.
            /// Inspecting it in a debugger watch window also advances the counter and shifts every
            /// later index. Reading it twice for one column uses up two indexes.
            /// </summary>
            private int nNextHeaderIndex
            {
                get
                {
                    // nHeaderIndex++ hands back the value from before the increment. Changing this
                    // to ++nHeaderIndex would make the first index 1 instead of 0.
                    return nHeaderIndex++;
                }
            }

            /// <summary>
            /// These public header fields are reference slots that stay null until something
            /// assigns them. Many of them correspond by name to a caption constant, such as
            /// oHeaderAngebotstitel and cHeaderNameAngebotstitel, but that link is not enforced in
            /// code.
            /// </summary>
            public cylatroListViewExHeader oHeaderAngebotstitel;
            public cylatroListViewExHeader oHeaderTyp;
            public cylatroListViewExHeader oHeaderBenutzer;
            public cylatroListViewExHeader oHeaderAngebotspreis;
            public cylatroListViewExHeader oHeaderSofortkaufpreis;
            public cylatroListViewExHeader oHeaderAngebotsmenge;
            public cylatroListViewExHeader oHeaderGeplanteStartzeit;
            public cylatroListViewExHeader oHeaderDauer;
            public cylatroListViewExHeader oHeaderBestand;
            public cylatroListViewExHeader oHeaderAktuellerPreis;
            public cylatroListViewExHeader oHeaderHoechstbietender;
            public cylatroListViewExHeader oHeaderAnzahlBietender;
            public cylatroListViewExHeader oHeaderAnzahlGebote;
            public cylatroListViewExHeader oHeaderAngebotsnummer;
            public cylatroListViewExHeader oHeaderStartzeit;
            public cylatroListViewExHeader oHeaderEndzeit;
            public cylatroListViewExHeader oHeaderArtikelnummer;
            public cylatroListViewExHeader oHeaderUntertitel;
            public cylatroListViewExHeader oHeaderVorlagenname;
            public cylatroListViewExHeader oHeaderBesucherzaehler;
            public cylatroListViewExHeader oHeaderSofortUndNeu;
            public cylatroListViewExHeader oHeaderLot;
            public cylatroListViewExHeader oHeaderMindestpreis;
            /// <summary>
            /// The suffixes EbayItem, Checkout, BestOffer, Transaction and DataMemberMessageIn keep
            /// headers with similar base names, such as Preisvorschlag, Waehrung, Zahlungsart and
            /// InterneNummer, as separate objects. Each field can then refer to its own column.
            /// </summary>
            public cylatroListViewExHeader oHeaderPreisvorschlagEbayItem;
            public cylatroListViewExHeader oHeaderPreisvorschlagMininum;
            public cylatroListViewExHeader oHeaderWaehrungEbayItem;
            public cylatroListViewExHeader oHeaderZahlungsartEbayItem;
            public cylatroListViewExHeader oHeaderPaypalEmail;
            public cylatroListViewExHeader oHeaderArtikelstandort;
            public cylatroListViewExHeader oHeaderLandArtikel;
            public cylatroListViewExHeader oHeaderPlattform;
            public cylatroListViewExHeader oHeaderUrl;
            public cylatroListViewExHeader oHeaderLagerKleinerNull;
            public cylatroListViewExHeader oHeaderGebuehren;
            public cylatroListViewExHeader oHeaderUmsatzsteuer;
            public cylatroListViewExHeader oHeaderGalerie;
            public cylatroListViewExHeader oHeaderSku;
            public cylatroListViewExHeader oHeaderFeatures;
            public cylatroListViewExHeader oHeaderInterneNummerEbayOrAlienItem;
            public cylatroListViewExHeader oHeaderVerfuegbar;
            public cylatroListViewExHeader oHeaderAnzahlVerkauft;
            public cylatroListViewExHeader oHeaderReserviert;
            public cylatroListViewExHeader oHeaderArtikelpreis;
            public cylatroListViewExHeader oHeaderPlzArtikel;
            public cylatroListViewExHeader oHeaderVerknuepfungZuKatalogdatenAktiv;
            public cylatroListViewExHeader oHeaderBearbeitungszeit;
            public cylatroListViewExHeader oHeaderSchnellversand;
            public cylatroListViewExHeader oHeaderVersandkostenUebernimmtVerkaeufer;
            public cylatroListViewExHeader oHeaderRuecknahmeAkzeptiert;
            public cylatroListViewExHeader oHeaderZahlungshinweis;
            public cylatroListViewExHeader oHeaderShipToLocations;
            public cylatroListViewExHeader oHeaderVariationenAktiv;
            public cylatroListViewExHeader oHeaderKategorieArtikel;
            public cylatroListViewExHeader oHeaderGewicht;
            public cylatroListViewExHeader oHeaderPremiumBilder;
            public cylatroListViewExHeader oHeaderPreisvorschlagAutoAccept;
            public cylatroListViewExHeader oHeaderLetzteAngebotsnummer;
            /// <summary>
            /// oHeaderCheckout and the transaction and buyer fields below are separate from the
            /// item fields above. They are plain fields, so several of them can point to the same
            /// header object if they are assigned that way.
            /// </summary>
            public cylatroListViewExHeader oHeaderCheckout;
            public cylatroListViewExHeader oHeaderTransaktionsnummer;
            public cylatroListViewExHeader oHeaderBezahlt;
            public cylatroListViewExHeader oHeaderVersendet;
            public cylatroListViewExHeader oHeaderVerkaufsmenge;
            public cylatroListViewExHeader oHeaderTransaktionspreis;
            public cylatroListViewExHeader oHeaderNameKaeufer;
            public cylatroListViewExHeader oHeaderEbayNameKaeufer;
            public cylatroListViewExHeader oHeaderStrasseKaeufer;
            public cylatroListViewExHeader oHeaderStrasse1Kaeufer;
            public cylatroListViewExHeader oHeaderStrasse2Kaeufer;
            public cylatroListViewExHeader oHeaderOrtKaeufer;
            public cylatroListViewExHeader oHeaderPlzKaeufer;
            public cylatroListViewExHeader oHeaderLandKaeufer;
            /// <summary>
            /// Each SA buyer field has a matching cHeaderName...Kaeufer string, except
            /// oHeaderSaStaatProvinzKaeufer. That field has no caption declared among these
            /// members.
            /// </summary>
            public cylatroListViewExHeader oHeaderSaNameKaeufer;
            public cylatroListViewExHeader oHeaderSaStrasseKaeufer;
            public cylatroListViewExHeader oHeaderSaStrasse1Kaeufer;
            public cylatroListViewExHeader oHeaderSaStrasse2Kaeufer;
            public cylatroListViewExHeader oHeaderSaOrtKaeufer;
            public cylatroListViewExHeader oHeaderSaPlzKaeufer;
            public cylatroListViewExHeader oHeaderSaStaatProvinzKaeufer;
            public cylatroListViewExHeader oHeaderSaLandKaeufer;
            public cylatroListViewExHeader oHeaderKaufdatum;
            public cylatroListViewExHeader oHeaderVersandkostenTransaction;
            public cylatroListViewExHeader oHeaderBewertungKunde;
            public cylatroListViewExHeader oHeaderEigeneBewertung;
            public cylatroListViewExHeader oHeaderAuftragsnummer;
            public cylatroListViewExHeader oHeaderAuftragsdatum;
            public cylatroListViewExHeader oHeaderRechnungsnummer;
            public cylatroListViewExHeader oHeaderRechnungsdatum;
            /// <summary>
            /// The planning fields form a group of six, from Planungsstart through
            /// AlleXTageUhrzeit. Like every other header field here, they hold only a header
            /// reference and no schedule data.
            /// </summary>
            public cylatroListViewExHeader oHeaderPlanungsstart;
            public cylatroListViewExHeader oHeaderStatusPlanung;
            public cylatroListViewExHeader oHeaderAlleXTage;
            public cylatroListViewExHeader oHeaderPlanungsname;
            public cylatroListViewExHeader oHeaderPlanungsende;
            public cylatroListViewExHeader oHeaderAlleXTageUhrzeit;
            public cylatroListViewExHeader oHeaderEbayNameVerkaeufer;
            public cylatroListViewExHeader oHeaderInterneNummerCheckout;
            public cylatroListViewExHeader oHeaderVerwendungszweck;
            /// <summary>
            /// The Liefer fields form their own address group, distinct from the Kaeufer and SA
            /// Kaeufer groups above. Filling one group does not fill the others.
            /// </summary>
            public cylatroListViewExHeader oHeaderLieferAnrede;
            public cylatroListViewExHeader oHeaderLieferVorname;
            public cylatroListViewExHeader oHeaderLieferNachname;
            public cylatroListViewExHeader oHeaderLieferNamenszusatz;
            public cylatroListViewExHeader oHeaderLieferStrasse;
            public cylatroListViewExHeader oHeaderLieferAdresszusatz;
            public cylatroListViewExHeader oHeaderLieferPLZ;
            public cylatroListViewExHeader oHeaderLieferOrt;
            public cylatroListViewExHeader oHeaderLieferOrtszusatz;
            public cylatroListViewExHeader oHeaderLieferLand;
            public cylatroListViewExHeader oHeaderLieferTel;
            public cylatroListViewExHeader oHeaderLieferFax;
            public cylatroListViewExHeader oHeaderLieferHandy;
            /// <summary>
            /// The payment fields are header slots only. Any values shown for them would be stored
            /// per header in oHeaderValues or in the list view, not in these fields.
            /// </summary>
            public cylatroListViewExHeader oHeaderZahlungsartCheckout;
            public cylatroListViewExHeader oHeaderZahlungBankName;
            public cylatroListViewExHeader oHeaderZahlungBLZ;
            public cylatroListViewExHeader oHeaderZahlungKontoNr;
            public cylatroListViewExHeader oHeaderZahlungKartenNr;
            public cylatroListViewExHeader oHeaderZahlungGueltigkeit;
            public cylatroListViewExHeader oHeaderZahlungCVV;
            public cylatroListViewExHeader oHeaderZahlungKartenTyp;
            public cylatroListViewExHeader oHeaderZahlungInhaber;
            public cylatroListViewExHeader oHeaderVersandkostenCheckout;
            public cylatroListViewExHeader oHeaderErstelltAm;
            public cylatroListViewExHeader oHeaderAbgeschlossenAm;
            public cylatroListViewExHeader oHeaderAnzahlPositionen;
            public cylatroListViewExHeader oHeaderSumme;
            public cylatroListViewExHeader oHeaderVersandArt;
            public cylatroListViewExHeader oHeaderTel;
            public cylatroListViewExHeader oHeaderFax;
            public cylatroListViewExHeader oHeaderMobil;
            public cylatroListViewExHeader oHeaderEmailCheckout;
            public cylatroListViewExHeader oHeaderKommentar;
            public cylatroListViewExHeader oHeaderFirma;
            public cylatroListViewExHeader oHeaderLieferFirma;
            public cylatroListViewExHeader oHeaderUStID;
            public cylatroListViewExHeader oHeaderAdresszusatz;
            public cylatroListViewExHeader oHeaderAnrede;
            public cylatroListViewExHeader oHeaderVorname;
            public cylatroListViewExHeader oHeaderNachname;
            public cylatroListViewExHeader oHeaderPaymentStatus;
            public cylatroListViewExHeader oHeaderPlzCheckout;
            public cylatroListViewExHeader oHeaderOrtCheckout;
            public cylatroListViewExHeader oHeaderLandCheckout;
            public cylatroListViewExHeader oHeaderStrasseCheckout;
            /// <summary>
            /// These fields carry a BestOffer suffix or belong to the offer group, which matches
            /// cylatroEbay_bestoffer, one of the three types checked by bIsEbayAlienItemAffected.
            /// oHeaderEbayNameKaeuferBestOffer is a different field from oHeaderEbayNameKaeufer.
            /// </summary>
            public cylatroListViewExHeader oHeaderPreisvorschlagBestOffer;
            public cylatroListViewExHeader oHeaderAnzahlEbayBestOffer;
            public cylatroListViewExHeader oHeaderGegenpreis;
            public cylatroListViewExHeader oHeaderGegenanzahl;
            public cylatroListViewExHeader oHeaderNachricht;
            public cylatroListViewExHeader oHeaderAblaufszeit;
            public cylatroListViewExHeader oHeaderEmailBestOffer;
            public cylatroListViewExHeader oHeaderPreisvorschlagsnummer;
            public cylatroListViewExHeader oHeaderWaehrungEbayBestOffer;
            public cylatroListViewExHeader oHeaderFeedbackScore;
            public cylatroListViewExHeader oHeaderEbayNameKaeuferBestOffer;
            public cylatroListViewExHeader oHeaderGegennachricht;
            public cylatroListViewExHeader oHeaderMaximaleMenge;
            /// <summary>
            /// This group ends with oHeaderAktiv, the last header field. Unlike the variation and
            /// catalog flags above, it has no matching caption constant.
            /// </summary>
            public cylatroListViewExHeader oHeaderVersendetAm;
            public cylatroListViewExHeader oHeaderBetreff;
            public cylatroListViewExHeader oHeaderOeffentlich;
            public cylatroListViewExHeader oHeaderAbsender;
            public cylatroListViewExHeader oHeaderInterneNummerEbayDataMemberMessageIn;
            public cylatroListViewExHeader oHeaderInterneNummerTransaktion;
            public cylatroListViewExHeader oHeaderDesignvorlage;
            public cylatroListViewExHeader oHeaderAktiv;

            /// <summary>
            /// These names are static readonly rather than const. The concatenation folds into one
            /// string, but C# still does not treat the field as a compile-time constant, so it
            /// cannot be used in a switch case label or an attribute argument. For example,
            /// cHeaderNameStrasse1Kaeufer is "Straße" + " 1" + "-Käufer", which gives "Straße
            /// 1-Käufer".
            /// </summary>
            public static readonly string cHeaderNameNameKaeufer = "Name" + "-Käufer";
            public static readonly string cHeaderNameEbayNameKaeufer = "eBay-Name" + "-Käufer";
            /// <summary>
            /// This is the only derived name that ends in "-Verkäufer" instead of "-Käufer". It
            /// gives "eBay-Name-Verkäufer" and pairs with oHeaderEbayNameVerkaeufer.
            /// </summary>
            public static readonly string cHeaderNameEbayNameVerkaeufer = "eBay-Name" + "-Verkäufer";
            public static readonly string cHeaderNameStrasseKaeufer = "Straße" + "-Käufer";
            public static readonly string cHeaderNameStrasse1Kaeufer = "Straße" + " 1" + "-Käufer";
            public static readonly string cHeaderNameStrasse2Kaeufer = "Straße" + " 2" + "-Käufer";
            public static readonly string cHeaderNameOrtKaeufer = "Ort" + "-Käufer";
            public static readonly string cHeaderNamePlzKaeufer = "PLZ" + "-Käufer";
            public static readonly string cHeaderNameLandKaeufer = "Land" + "-Käufer";
            /// <summary>
            /// The SA variants append the same suffix after the "SA " prefix. For example,
            /// cHeaderNameSaPlzKaeufer gives "SA PLZ-Käufer", which is different from both cSaPlz
            /// ("SA PLZ") and cHeaderNamePlzKaeufer ("PLZ-Käufer").
            /// </summary>
            public static readonly string cHeaderNameSaNameKaeufer = "SA Name" + "-Käufer";
            public static readonly string cHeaderNameSaStrasseKaeufer = "SA Straße" + "-Käufer";
            public static readonly string cHeaderNameSaStrasse1Kaeufer = "SA Straße" + " 1" + "-Käufer";
            public static readonly string cHeaderNameSaStrasse2Kaeufer = "SA Straße" + " 2" + "-Käufer";
            public static readonly string cHeaderNameSaOrtKaeufer = "SA Ort" + "-Käufer";
            public static readonly string cHeaderNameSaPlzKaeufer = "SA PLZ" + "-Käufer";
            public static readonly string cHeaderNameSaLandKaeufer = "SA Land" + "-Käufer";

        }
    }
}
