/*
 * Holds the German header name strings for the eBay list views as public constants, sorted by
 * listing, display, shipping, return, sold-item, checkout and buyer-address areas. It also holds
 * default column widths and one public header field per column, covering auctions, orders, best
 * offers, message contents and internal customer lists. Each header field stays null until some
 * code assigns it. The list view in lv drives the one computed check, which tests its object type
 * against three types. A private counter hands out increasing numbers, one per read.
 */
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;
using talteNor.cylatroListViewEx;


namespace melveFen.Classes
{
    /// <summary>
    /// Klasse für Hilfsfunktionen
    /// </summary>
    public partial class EbayHelper
    {
        

        /// <summary>
        /// Helpfunktionen für die Headerdefinitionen
        /// </summary>
        public partial class HeaderHelper
        {
            #region Headers Erklärungen

            /// <summary>
            /// These are const strings, so any assembly that uses them compiles the literal into
            /// its own code; after a value changes, those assemblies only see the new text once
            /// they are rebuilt.
            /// </summary>
            public const string cHeaderNameAngebotstitel = "Angebotstitel";
            public const string cHeaderNameAngebotsmenge = "Angebotsmenge";
            public const string cHeaderNameAngebotspreis = "Angebotspreis";

            //## Vorlage

            //# Vorlage


            public const string cHeaderNameVorlagenname = "Vorlagenname";
            

            //# AppSettings

            
            public const string cHeaderNameVerknuepfungZuKatalogdatenAktiv = "Verknüpfung zu Katalogdaten aktiv";
            

            //## Anzeige

            public const string cHeaderNameStartzeit = "Startzeit";
            public const string cHeaderNameEndzeit = "Endzeit";
            /// <summary>
            /// The identifiers spell umlauts as "ae", "oe" and "ue", but the values keep the real
            /// characters, such as "ä" in "Besucherzähler". Text compared against these values must
            /// use the umlaut form.
            /// </summary>
            public const string cHeaderNameBesucherzaehler = "Besucherzähler";
            public const string cHeaderNameZahlungshinweis = "Zahlungshinweis";
            public const string cHeaderNamePaypalEmail = "PayPal-Email";
            

            //## Versand

            public const string cHeaderNameBearbeitungszeit = "Bearbeitungszeit";
            /// <summary>
            /// The "(Artikel)" suffix on the postcode and country values keeps them apart from the
            /// plain "PLZ" and "Land" values in the buyer block below. Both pairs would otherwise
            /// be the same string.
            /// </summary>
            public const string cHeaderNameArtikelstandort = "Artikelstandort";
            public const string cHeaderNamePlzArtikel = "PLZ (Artikel)";
            public const string cHeaderNameLandArtikel = "Land (Artikel)";
            public const string cHeaderNameSchnellversand = "Schnellversand";
            public const string cHeaderNameVersandkostenUebernimmtVerkaeufer = "Versandkosten übernimmt Verkäufer";
            /// <summary>
            /// The domestic and international rules differ only in the text in brackets, so each
            /// name stays unique when both columns are shown.
            /// </summary>
            public const string cHeaderNameVersandregelInland = "Versandregel (Inland)";
            public const string cHeaderNameVersandregelInternational = "Versandregel (International)";
            

            //## Rückgabe

            public const string cHeaderNameRuecknahmeAkzeptiert = "Rücknahme akzeptiert";
            


            // ebay.m.listed
            public const string cHeaderNameBenutzer = "Benutzer";
            /// <summary>
            /// The number, bid count and bidder count names sit under the listed-items group, after
            /// the "Benutzer" name, and match the oHeaderAngebotsnummer, oHeaderAnzahlGebote and
            /// oHeaderAnzahlBietender fields.
            /// </summary>
            public const string cHeaderNameAngebotsnummer = "Angebotsnummer";
            public const string cHeaderNameAnzahlGebote = "Anzahl Gebote";
            public const string cHeaderNameAnzahlBietender = "Anzahl Bietender";


            // eBay.m.sold
            public const string cHeaderNameTransaktionsnummer = "Transaktionsnummer";
            /// <summary>
            /// A single "Versandkosten" value is defined here. Further down,
            /// oHeaderVersandkostenTransaction and oHeaderVersandkostenCheckout are declared as two
            /// separate header fields.
            /// </summary>
            public const string cHeaderNameVerkaufsmenge = "Verkaufsmenge";
            public const string cHeaderNameVersandkosten = "Versandkosten";
            public const string cHeaderNameTransaktionspreis = "Transaktionspreis";
            public const string cHeaderNameGebuehren = "Gebühren";
            
            
            // eBay.p.listed / eBay.p.ended / eBay.p.sold
            public const string cHeaderNameTyp = "Angebotstyp";



            // eBay.m.checkout
            //## Buyer
            public const string cOverfillEbayTransactionCheckout = "nEbayTransactionCheckOut";
            /// <summary>
            /// The value of cOverfillEbayTransactionCheckout, declared just above, is written like
            /// an identifier, unlike the readable captions around it. The buyer names from here to
            /// "Land" form one address block.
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
            /// The "SA " block repeats the buyer block one for one (Name, Straße, Straße 1, Straße
            /// 2, Ort, PLZ, Land), each value with the prefix and a space. "eBay-Name" has no "SA "
            /// counterpart.
            /// </summary>
            public const string cSaName = "SA Name";
            public const string cSaStrasse = "SA Straße";
            public const string cSaStrasse1 = "SA Straße 1";
            public const string cSaStrasse2 = "SA Straße 2";
            public const string cSaOrt = "SA Ort";
            public const string cSaPlz = "SA PLZ";
            public const string cSaLand = "SA Land";



            #endregion

            
            /// <summary>
            /// Standardstring für eBay-Item
            /// </summary>
            private const string cAnyEbayItemField = "kItem";

            
            /// <summary>
            /// Standardgroesse für Spaltennamen
            /// </summary>
            private const int nHeaderSizeNamesShort = 170;

            /// <summary>
            /// Standardgroesse für Spaltennamen
            /// </summary>
            public const int nHeaderSizeNamesLong = 325;

            /// <summary>
            /// Standardgroesse für Spaltenwerte
            /// </summary>
            private const int nHeaderSizeMessagesShort = 170;

            /// <summary>
            /// Standardgroesse für Spaltenwerte
            /// </summary>
            private const int nHeaderSizeMessagesLong = 325;


            /// <summary>
            /// The date-time width of 135 is the smallest of the width constants. The short and
            /// long widths for names and for messages hold the same numbers (170 and 325) but are
            /// declared apart, so each can change alone. Of these widths, only nHeaderSizeNamesLong
            /// is public.
            /// </summary>
            private const int nHeaderSizeDateTime = 135;

            /// <summary>
            /// bIsEbayAlienItemAffected reads cylatroObjectType through this field, so lv must hold
            /// an instance before that property is read. Otherwise the read throws a
            /// NullReferenceException.
            /// </summary>
            private talteNor.cylatroListViewEx.cylatroListViewEx lv;

            /// <summary>
            /// The field starts at the int default of 0 and is only changed through nNewNumber,
            /// which raises it by one on each read.
            /// </summary>
            private int _nNewNumber;



            //Auktion
            public cylatroListViewExHeader oHeaderAngebotstitel;
            /// <summary>
            /// Every header field below is public and mutable, and starts as null. Assigning a new
            /// header object replaces the reference for all code that reads the field later.
            /// </summary>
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
            /// The two best-offer settings of an item, the offer itself and its minimum, are
            /// separate columns. The oHeaderPreisvorschlagAutoAccept field further down adds a
            /// third.
            /// </summary>
            public cylatroListViewExHeader oHeaderPreisvorschlagEbayItem;
            public cylatroListViewExHeader oHeaderPreisvorschlagMininum;
            /// <summary>
            /// The "EbayItem" suffix keeps the item currency and payment type apart from
            /// oHeaderWaehrungEbayBestOffer and oHeaderZahlungsartCheckout, which have the same
            /// base names in other groups.
            /// </summary>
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
            /// <summary>
            /// This field's name puts eBay and alien items together, while bIsEbayAlienItemAffected
            /// tests the object type of the list view.
            /// </summary>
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

            //Bestellung
            public cylatroListViewExHeader oHeaderCheckout;
            /// <summary>
            /// The "Kaeufer" fields follow the buyer constants above: plain fields for the main
            /// address, and "Sa" fields for the "SA " block.
            /// </summary>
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
            public cylatroListViewExHeader oHeaderSaNameKaeufer;
            public cylatroListViewExHeader oHeaderSaStrasseKaeufer;
            public cylatroListViewExHeader oHeaderSaStrasse1Kaeufer;
            public cylatroListViewExHeader oHeaderSaStrasse2Kaeufer;
            public cylatroListViewExHeader oHeaderSaOrtKaeufer;
            public cylatroListViewExHeader oHeaderSaPlzKaeufer;
            /// <summary>
            /// The state or province field has no matching string constant in this class, unlike
            /// the other "Sa" buyer fields.
            /// </summary>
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
            public cylatroListViewExHeader oHeaderPlanungsstart;
            public cylatroListViewExHeader oHeaderStatusPlanung;

            /// <summary>
            /// The "AlleXTage" fields for days and time of day are declared with the planning name
            /// and end fields, next to the planning start and status fields above.
            /// </summary>
            public cylatroListViewExHeader oHeaderAlleXTage;
            public cylatroListViewExHeader oHeaderPlanungsname;
            public cylatroListViewExHeader oHeaderPlanungsende;
            public cylatroListViewExHeader oHeaderAlleXTageUhrzeit;


            /// <summary>
            /// The checkout fields hold a full delivery address under the "Liefer" prefix. This set
            /// is separate from both the "Kaeufer" fields and the plain name and address fields
            /// further down.
            /// </summary>
            public cylatroListViewExHeader oHeaderEbayNameVerkaeufer;
            public cylatroListViewExHeader oHeaderInterneNummerCheckout;
            public cylatroListViewExHeader oHeaderVerwendungszweck;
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
            public cylatroListViewExHeader oHeaderZahlungsartCheckout;
            /// <summary>
            /// The payment fields hold bank and card details as separate columns: bank name, BLZ,
            /// account number, card number, validity, CVV, card type and holder.
            /// </summary>
            public cylatroListViewExHeader oHeaderZahlungBankName;
            public cylatroListViewExHeader oHeaderZahlungBLZ;
            public cylatroListViewExHeader oHeaderZahlungKontoNr;
            public cylatroListViewExHeader oHeaderZahlungKartenNr;
            public cylatroListViewExHeader oHeaderZahlungGueltigkeit;
            public cylatroListViewExHeader oHeaderZahlungCVV;
            public cylatroListViewExHeader oHeaderZahlungKartenTyp;
            public cylatroListViewExHeader oHeaderZahlungInhaber;
            /// <summary>
            /// The checkout shipping-cost field is a separate object from
            /// oHeaderVersandkostenTransaction in the order group. Setting one leaves the other
            /// unchanged.
            /// </summary>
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
            /// <summary>
            /// The postcode, town, country and street fields carry the "Checkout" suffix, which
            /// keeps them apart from the "Kaeufer" and "Liefer" address fields of the same kind.
            /// </summary>
            public cylatroListViewExHeader oHeaderPaymentStatus;
            public cylatroListViewExHeader oHeaderPlzCheckout;
            public cylatroListViewExHeader oHeaderOrtCheckout;
            public cylatroListViewExHeader oHeaderLandCheckout;
            public cylatroListViewExHeader oHeaderStrasseCheckout;

            //Angebote
            public cylatroListViewExHeader oHeaderPreisvorschlagBestOffer;

            /// <summary>
            /// The best-offer fields cover the buyer's offer (price, count, message) and the
            /// counter side (oHeaderGegenpreis, oHeaderGegenanzahl, oHeaderGegennachricht), plus
            /// expiry, email, offer number, currency and feedback score.
            /// </summary>
            public cylatroListViewExHeader oHeaderAnzahlEbayBestOffer;
            public cylatroListViewExHeader oHeaderGegenpreis;

            public cylatroListViewExHeader oHeaderGegenanzahl;
            public cylatroListViewExHeader oHeaderNachricht;
            public cylatroListViewExHeader oHeaderAblaufszeit;
            public cylatroListViewExHeader oHeaderEmailBestOffer;
            public cylatroListViewExHeader oHeaderPreisvorschlagsnummer;
            public cylatroListViewExHeader oHeaderWaehrungEbayBestOffer;
            public cylatroListViewExHeader oHeaderFeedbackScore;
            /// <summary>
            /// The "BestOffer" suffix keeps this buyer-name field apart from oHeaderEbayNameKaeufer
            /// in the order group.
            /// </summary>
            public cylatroListViewExHeader oHeaderEbayNameKaeuferBestOffer;
            public cylatroListViewExHeader oHeaderGegennachricht;
            public cylatroListViewExHeader oHeaderMaximaleMenge;

            // Contents aus ebay
            public cylatroListViewExHeader oHeaderVersendetAm;
            /// <summary>
            /// The message fields hold sent date, subject, a public flag and sender, next to
            /// oHeaderVersendetAm just above.
            /// </summary>
            public cylatroListViewExHeader oHeaderBetreff;
            public cylatroListViewExHeader oHeaderOeffentlich;
            public cylatroListViewExHeader oHeaderAbsender;

            //Interne Kundenlist im eBay-Plugin
            public cylatroListViewExHeader oHeaderInterneNummerEbayDataMemberMessageIn;

            //Interne Kundenlist paypal bei checkout
            public cylatroListViewExHeader oHeaderInterneNummerTransaktion;

            
            

            /// <summary>
            /// Prüft ob Alien Item-Header vorgesehen ist
            /// </summary>
            public bool bIsEbayAlienItemAffected
            {
                // A new three-element Type array is built on every read, and Enumerable.Contains
                // compares with default equality. Only an exact match to one of the three types
                // gives true, and a null object type gives false. For example, a view whose object
                // type is cylatroEbay_checkout returns true, while any type not listed returns
                // false.
                get { return new[]
                    {
                        typeof (cylatroEbay_bestoffer),

                        typeof (cylatroEbay_transaction), 

                        typeof (cylatroEbay_checkout), 
                   }.Contains(lv.cylatroObjectType);
                }                
            }

            /// <summary>
            /// Vergibt fortlaufende Nummer
            /// </summary>
            private int nNewNumber
            {
                // The post-increment returns the current value and then raises the field. Starting
                // from 0, three reads give 0, 1 and 2 and leave the field at 3. Every read changes
                // state, so the getter should not be called just to look at the value.
                get { return this._nNewNumber++; }
            }
        }

    }
}
