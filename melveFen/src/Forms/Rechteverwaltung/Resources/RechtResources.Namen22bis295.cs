using System;

namespace melveFen.Forms.Rechteverwaltung.Resources
{
    public partial class RechtResources
    {
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eazy Shipping ähnelt.
        /// </summary>
        public static string Recht_Name_22_EazyShipping {
            // Each key literal must match its entry in the resource file exactly, including case
            // and the numeric part. Renaming the property does not rename the key, so the two have
            // to be changed together. GetString returns null for a key it cannot find, and callers
            // get that null, not an exception.
            get {
                // The second argument is passed to every lookup in this class, so all names
                // resolve against the same culture setting. When that culture is null,
                // ResourceManager uses the current UI culture of the calling thread.
                return ResourceManager.GetString("Recht_Name_22_EazyShipping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cross-Selling-Gruppen ähnelt.
        /// </summary>
        public static string Recht_Name_220_CrossSellingGruppen {
            // The properties are ordered as text, not by number: "22" sorts before "220"…"229",
            // and those come before "23". Keep this order when inserting a new name so the list
            // stays searchable.
            get {
                return ResourceManager.GetString("Recht_Name_220_CrossSellingGruppen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfigurationsgruppen ähnelt.
        /// </summary>
        public static string Recht_Name_221_Konfigurationsgruppen {
            get {
                return ResourceManager.GetString("Recht_Name_221_Konfigurationsgruppen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigene Felder ähnelt.
        /// </summary>
        public static string Recht_Name_222_EigeneFelder {
            get {
                return ResourceManager.GetString("Recht_Name_222_EigeneFelder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Attribute ähnelt.
        /// </summary>
        public static string Recht_Name_223_Attribute {
            get {
                return ResourceManager.GetString("Recht_Name_223_Attribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Merkmale ähnelt.
        /// </summary>
        public static string Recht_Name_224_Merkmale {
            get {
                return ResourceManager.GetString("Recht_Name_224_Merkmale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lager ähnelt.
        /// </summary>
        public static string Recht_Name_225_Lager {
            // This German text is the same as the one for key 231. The two rights can only be told
            // apart by their keys, never by the returned string.
            get {
                return ResourceManager.GetString("Recht_Name_225_Lager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wareneingangshistorie ähnelt.
        /// </summary>
        public static string Recht_Name_226_Wareneingangshistorie {
            get {
                return ResourceManager.GetString("Recht_Name_226_Wareneingangshistorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wareneingang ähnelt.
        /// </summary>
        public static string Recht_Name_227_Wareneingang {
            get {
                return ResourceManager.GetString("Recht_Name_227_Wareneingang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Korrektur/Umbuchung ähnelt.
        /// </summary>
        public static string Recht_Name_228_KorrekturUmbuchung {
            // Slash and spaces in the displayed text are dropped from the key. The key must stay a
            // plain identifier-like name to match the property.
            get {
                return ResourceManager.GetString("Recht_Name_228_KorrekturUmbuchung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inventur ähnelt.
        /// </summary>
        public static string Recht_Name_229_Inventur {
            // This returns the same German text as Recht_Name_29_Inventur. Code that maps a
            // displayed name back to a right cannot rely on the text being unique.
            get {
                return ResourceManager.GetString("Recht_Name_229_Inventur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pakethinzufügen ähnelt.
        /// </summary>
        public static string Recht_Name_23_Pakethinzufuegen {
            get {
                return ResourceManager.GetString("Recht_Name_23_Pakethinzufuegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagerbewertung ähnelt.
        /// </summary>
        public static string Recht_Name_230_Lagerbewertung {
            get {
                return ResourceManager.GetString("Recht_Name_230_Lagerbewertung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lager ähnelt.
        /// </summary>
        public static string Recht_Name_231_Lager {
            // This is a second "Lager" entry, distinct from key 225. A translation may give the
            // two different wording without affecting any lookup.
            get {
                return ResourceManager.GetString("Recht_Name_231_Lager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunden ähnelt.
        /// </summary>
        public static string Recht_Name_232_Kunden {
            get {
                return ResourceManager.GetString("Recht_Name_232_Kunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontodaten ähnelt.
        /// </summary>
        public static string Recht_Name_233_Kontodaten {
            get {
                return ResourceManager.GetString("Recht_Name_233_Kontodaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundengruppen ähnelt.
        /// </summary>
        public static string Recht_Name_234_Kundengruppen {
            get {
                return ResourceManager.GetString("Recht_Name_234_Kundengruppen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundenkategorien ähnelt.
        /// </summary>
        public static string Recht_Name_235_Kundenkategorien {
            get {
                return ResourceManager.GetString("Recht_Name_235_Kundenkategorien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Doublettenerkennung ähnelt.
        /// </summary>
        public static string Recht_Name_236_Doublettenerkennung {
            // The key keeps the spelling "Doublettenerkennung" exactly as stored. Correcting the
            // spelling in only one place would make GetString return null.
            get {
                return ResourceManager.GetString("Recht_Name_236_Doublettenerkennung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verkauf ähnelt.
        /// </summary>
        public static string Recht_Name_237_Verkauf {
            get {
                return ResourceManager.GetString("Recht_Name_237_Verkauf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftragsübersicht ähnelt.
        /// </summary>
        public static string Recht_Name_24_Auftragsuebersicht {
            get {
                return ResourceManager.GetString("Recht_Name_24_Auftragsuebersicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Preisliste ähnelt.
        /// </summary>
        public static string Recht_Name_240_Preisliste {
            get {
                return ResourceManager.GetString("Recht_Name_240_Preisliste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufträge (XML) ähnelt.
        /// </summary>
        public static string Recht_Name_241_Auftraegexml {
            // The displayed text contains "(XML)", but the key drops the parentheses and uses
            // lower case. Only the key string matters for the lookup.
            get {
                return ResourceManager.GetString("Recht_Name_241_Auftraegexml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftragsattribute ähnelt.
        /// </summary>
        public static string Recht_Name_242_Auftragsattribute {
            get {
                return ResourceManager.GetString("Recht_Name_242_Auftragsattribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftragsfarben ähnelt.
        /// </summary>
        public static string Recht_Name_243_Auftragsfarben {
            get {
                return ResourceManager.GetString("Recht_Name_243_Auftragsfarben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungen ähnelt.
        /// </summary>
        public static string Recht_Name_244_Zahlungen {
            get {
                return ResourceManager.GetString("Recht_Name_244_Zahlungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Offene Posten ähnelt.
        /// </summary>
        public static string Recht_Name_245_OffenePosten {
            get {
                return ResourceManager.GetString("Recht_Name_245_OffenePosten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsabgleich ähnelt.
        /// </summary>
        public static string Recht_Name_246_Zahlungsabgleich {
            get {
                return ResourceManager.GetString("Recht_Name_246_Zahlungsabgleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mahnlauf ähnelt.
        /// </summary>
        public static string Recht_Name_247_Mahnlauf {
            get {
                return ResourceManager.GetString("Recht_Name_247_Mahnlauf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Buchungsdaten veraltet ähnelt.
        /// </summary>
        public static string Recht_Name_248_Buchungsdatenveraltet {
            // Only the key is fixed here. The wording "veraltet" belongs to the resource value and
            // can change per culture without touching this code.
            get {
                return ResourceManager.GetString("Recht_Name_248_Buchungsdatenveraltet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsarten ähnelt.
        /// </summary>
        public static string Recht_Name_249_Zahlungsarten {
            get {
                return ResourceManager.GetString("Recht_Name_249_Zahlungsarten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagerplatzübersicht ähnelt.
        /// </summary>
        public static string Recht_Name_25_Lagerplatzuebersicht {
            get {
                return ResourceManager.GetString("Recht_Name_25_Lagerplatzuebersicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mahnstufen ähnelt.
        /// </summary>
        public static string Recht_Name_250_Mahnstufen {
            get {
                return ResourceManager.GetString("Recht_Name_250_Mahnstufen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versand ähnelt.
        /// </summary>
        public static string Recht_Name_251_Versand {
            get {
                return ResourceManager.GetString("Recht_Name_251_Versand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versandlistendruck ähnelt.
        /// </summary>
        public static string Recht_Name_252_Versandlistendruck {
            get {
                return ResourceManager.GetString("Recht_Name_252_Versandlistendruck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versandarten ähnelt.
        /// </summary>
        public static string Recht_Name_253_Versandarten {
            get {
                return ResourceManager.GetString("Recht_Name_253_Versandarten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versandklassen ähnelt.
        /// </summary>
        public static string Recht_Name_254_Versandklassen {
            get {
                return ResourceManager.GetString("Recht_Name_254_Versandklassen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Packtisch WMS-Ausgabe ähnelt.
        /// </summary>
        public static string Recht_Name_255_PacktischWMSAusgabe {
            get {
                return ResourceManager.GetString("Recht_Name_255_PacktischWMSAusgabe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CYLATRO Shipping Labels ähnelt.
        /// </summary>
        public static string Recht_Name_256_CYLATROShippingLabels {
            // The product name in the displayed text passes through unchanged. Translators may
            // keep it as is, since only the key is bound here.
            get {
                return ResourceManager.GetString("Recht_Name_256_CYLATROShippingLabels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versanddaten-Export ähnelt.
        /// </summary>
        public static string Recht_Name_257_VersanddatenExport {
            get {
                return ResourceManager.GetString("Recht_Name_257_VersanddatenExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versanddaten-Import ähnelt.
        /// </summary>
        public static string Recht_Name_258_VersanddatenImport {
            get {
                return ResourceManager.GetString("Recht_Name_258_VersanddatenImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Retouren ähnelt.
        /// </summary>
        public static string Recht_Name_259_Retouren {
            get {
                return ResourceManager.GetString("Recht_Name_259_Retouren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagerplätze editieren ähnelt.
        /// </summary>
        public static string Recht_Name_26_Lagerplaetzeeditieren {
            get {
                return ResourceManager.GetString("Recht_Name_26_Lagerplaetzeeditieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seriennummern ähnelt.
        /// </summary>
        public static string Recht_Name_260_Seriennummern {
            get {
                return ResourceManager.GetString("Recht_Name_260_Seriennummern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gründe ähnelt.
        /// </summary>
        public static string Recht_Name_261_Gruende {
            get {
                return ResourceManager.GetString("Recht_Name_261_Gruende", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        public static string Recht_Name_262_Status {
            get {
                return ResourceManager.GetString("Recht_Name_262_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Marktplätze ähnelt.
        /// </summary>
        public static string Recht_Name_263_Marktplaetze {
            get {
                return ResourceManager.GetString("Recht_Name_263_Marktplaetze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Amazon ähnelt.
        /// </summary>
        public static string Recht_Name_264_Amazon {
            get {
                return ResourceManager.GetString("Recht_Name_264_Amazon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konten-Anbindung ähnelt.
        /// </summary>
        public static string Recht_Name_265_KontenAnbindung {
            // This has the same German text as key 272. Each is presumably grouped under a
            // different parent right, and their keys must stay distinct.
            get {
                return ResourceManager.GetString("Recht_Name_265_KontenAnbindung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Amazon-Lister ähnelt.
        /// </summary>
        public static string Recht_Name_266_AmazonLister {
            get {
                return ResourceManager.GetString("Recht_Name_266_AmazonLister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Variationen ähnelt.
        /// </summary>
        public static string Recht_Name_267_Variationen {
            get {
                return ResourceManager.GetString("Recht_Name_267_Variationen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Variationswerte ähnelt.
        /// </summary>
        public static string Recht_Name_268_Varationswerte {
            // The key is spelled "Varationswerte" while the displayed text reads
            // "Variationswerte". The lookup uses the key as written, so the property name and key
            // must keep the same spelling.
            get {
                return ResourceManager.GetString("Recht_Name_268_Varationswerte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuordnungen entfernen ähnelt.
        /// </summary>
        public static string Recht_Name_269_Zuordnungenentfernen {
            get {
                return ResourceManager.GetString("Recht_Name_269_Zuordnungenentfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelübersicht ähnelt.
        /// </summary>
        public static string Recht_Name_27_Artikeluebersicht {
            get {
                return ResourceManager.GetString("Recht_Name_27_Artikeluebersicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorauswahl Produktkategorien ähnelt.
        /// </summary>
        public static string Recht_Name_270_VorauswahlProduktkategorien {
            get {
                return ResourceManager.GetString("Recht_Name_270_VorauswahlProduktkategorien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die eBay ähnelt.
        /// </summary>
        public static string Recht_Name_271_eBay {
            get {
                return ResourceManager.GetString("Recht_Name_271_eBay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konten-Anbindung ähnelt.
        /// </summary>
        public static string Recht_Name_272_KontenAnbindung {
            // This is a second "Konten-Anbindung", separate from key 265. Changing one value in
            // the resource file does not change the other.
            get {
                return ResourceManager.GetString("Recht_Name_272_KontenAnbindung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angebotsimport ähnelt.
        /// </summary>
        public static string Recht_Name_273_Angebotsimport {
            get {
                return ResourceManager.GetString("Recht_Name_273_Angebotsimport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Globale Angebotsvorlagen ähnelt.
        /// </summary>
        public static string Recht_Name_274_GlobaleAngebotsvorlagen {
            get {
                return ResourceManager.GetString("Recht_Name_274_GlobaleAngebotsvorlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Designvorlagen ähnelt.
        /// </summary>
        public static string Recht_Name_275_Designvorlagen {
            get {
                return ResourceManager.GetString("Recht_Name_275_Designvorlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Autom. Bewertungen ähnelt.
        /// </summary>
        public static string Recht_Name_276_AutomBewertungen {
            // The abbreviation dot in "Autom." is not part of the key. Keys here contain only
            // letters, digits and underscores.
            get {
                return ResourceManager.GetString("Recht_Name_276_AutomBewertungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die eBay Logbuch ähnelt.
        /// </summary>
        public static string Recht_Name_277_eBayLogbuch {
            get {
                return ResourceManager.GetString("Recht_Name_277_eBayLogbuch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Onlineshop ähnelt.
        /// </summary>
        public static string Recht_Name_278_Onlineshop {
            get {
                return ResourceManager.GetString("Recht_Name_278_Onlineshop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Onlineshop-Anbindung ähnelt.
        /// </summary>
        public static string Recht_Name_279_OnlineshopAnbindung {
            get {
                return ResourceManager.GetString("Recht_Name_279_OnlineshopAnbindung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel editieren ähnelt.
        /// </summary>
        public static string Recht_Name_28_Artikeleditieren {
            get {
                return ResourceManager.GetString("Recht_Name_28_Artikeleditieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellungen ähnelt.
        /// </summary>
        public static string Recht_Name_280_Bestellungen {
            get {
                return ResourceManager.GetString("Recht_Name_280_Bestellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neukunden ähnelt.
        /// </summary>
        public static string Recht_Name_281_Neukunden {
            get {
                return ResourceManager.GetString("Recht_Name_281_Neukunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfügbarkeitsanfragen ähnelt.
        /// </summary>
        public static string Recht_Name_282_Verfuegbarkeitsanfragen {
            get {
                return ResourceManager.GetString("Recht_Name_282_Verfuegbarkeitsanfragen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Onlineshop-Abgleich ähnelt.
        /// </summary>
        public static string Recht_Name_283_OnlineshopAbgleich {
            get {
                return ResourceManager.GetString("Recht_Name_283_OnlineshopAbgleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Komplettabgleich ähnelt.
        /// </summary>
        public static string Recht_Name_284_Komplettabgleich {
            get {
                return ResourceManager.GetString("Recht_Name_284_Komplettabgleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sortimentstransfer ähnelt.
        /// </summary>
        public static string Recht_Name_285_Sortimentstransfer {
            get {
                return ResourceManager.GetString("Recht_Name_285_Sortimentstransfer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Downloaddateien ähnelt.
        /// </summary>
        public static string Recht_Name_286_Downloaddateien {
            get {
                return ResourceManager.GetString("Recht_Name_286_Downloaddateien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Admin ähnelt.
        /// </summary>
        public static string Recht_Name_287_Admin {
            get {
                return ResourceManager.GetString("Recht_Name_287_Admin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmen- &amp; E-Mail-Einstellungen ähnelt.
        /// </summary>
        public static string Recht_Name_288_FirmenEMailEinstellungen {
            // In the XML doc text, "&amp;" stands for a literal ampersand. The key leaves out both
            // the ampersand and the hyphens.
            get {
                return ResourceManager.GetString("Recht_Name_288_FirmenEMailEinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzerrechte ähnelt.
        /// </summary>
        public static string Recht_Name_289_BenutzerRechte {
            // The key uses a capital "R" in "BenutzerRechte". Resource lookup by default matches
            // keys case-sensitively, so the case must match the resource entry.
            get {
                return ResourceManager.GetString("Recht_Name_289_BenutzerRechte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inventur ähnelt.
        /// </summary>
        public static string Recht_Name_29_Inventur {
            // The number 29 is a different right from 229, even though both show "Inventur". Do
            // not merge them based on their text.
            get {
                return ResourceManager.GetString("Recht_Name_29_Inventur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Globale Einstellungen ähnelt.
        /// </summary>
        public static string Recht_Name_290_GlobaleEinstellungen {
            get {
                return ResourceManager.GetString("Recht_Name_290_GlobaleEinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allgemeine Einstellungen ähnelt.
        /// </summary>
        public static string Recht_Name_291_AllgemeineEinstellungen {
            get {
                return ResourceManager.GetString("Recht_Name_291_AllgemeineEinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Länder ähnelt.
        /// </summary>
        public static string Recht_Name_292_Laender {
            get {
                return ResourceManager.GetString("Recht_Name_292_Laender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Postleitzahlen ähnelt.
        /// </summary>
        public static string Recht_Name_293_Postleitzahlen {
            get {
                return ResourceManager.GetString("Recht_Name_293_Postleitzahlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sprachen ähnelt.
        /// </summary>
        public static string Recht_Name_294_Sprachen {
            get {
                return ResourceManager.GetString("Recht_Name_294_Sprachen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Währungen ähnelt.
        /// </summary>
        public static string Recht_Name_295_Waehrungen {
            // Umlauts are written out in keys ("ae", "oe", "ue") while the displayed values keep
            // them. New keys should follow the same spelling so they match the property names.
            get {
                return ResourceManager.GetString("Recht_Name_295_Waehrungen", resourceCulture);
            }
        }
    }
}
