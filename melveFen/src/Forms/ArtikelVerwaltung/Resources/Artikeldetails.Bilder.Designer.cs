namespace melveFen.Forms.ArtikelVerwaltung.Resources {
    public partial class Artikeldetails {
        
        public static string TabBilder_Export_Fehler_Text {
            get {
                return ResourceManager.GetString("TabBilder_Export_Fehler_Text", resourceCulture);
            }
        }
        
        public static string TabBilder_Export_Fehler_Titel {
            get {
                return ResourceManager.GetString("TabBilder_Export_Fehler_Titel", resourceCulture);
            }
        }
        
        public static string TabBilder_Fehler_FehlerBeimLadenDesBildes {
            get {
                return ResourceManager.GetString("TabBilder_Fehler_FehlerBeimLadenDesBildes", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_AndereQuellen_BildformatNichtUnterstuetzt {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_AndereQuellen_BildformatNichtUnterstuetzt", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_AndereQuellen_Fehler {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_AndereQuellen_Fehler", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_AndereQuellen_FolgendeBilderWurdenNichtImportiert {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_AndereQuellen_FolgendeBilderWurdenNichtImportiert", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_AusDatei_Titel {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_AusDatei_Titel", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_BildBereitsVorhanden {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_BildBereitsVorhanden", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeAuswahlvorschlag_Header {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeAuswahlvorschlag_Header", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeAuswahlvorschlag_Tabelle_Artikelname {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeAuswahlvorschlag_Tabelle_Artikelname", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeAuswahlvorschlag_Tabelle_Artikelnummer {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeAuswahlvorschlag_Tabelle_Artikelnummer", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeAuswahlvorschlag_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeAuswahlvorschlag_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_ButtonEntfernen {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_ButtonEntfernen", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Header {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Header", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Tabelle_Aenderungsdatum {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Tabelle_Aenderungsdatum", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Tabelle_Anlagedatum {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Tabelle_Anlagedatum", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Tabelle_Aufloesung {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Tabelle_Aufloesung", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Tabelle_Bildvorschau {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Tabelle_Bildvorschau", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Tabelle_GroesseInKb {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Tabelle_GroesseInKb", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Tabelle_VonArtikelname {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Tabelle_VonArtikelname", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Tabelle_VonArtikelnummer {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Tabelle_VonArtikelnummer", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeFilter_CheckboxVarkombisAnzeigen {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeFilter_CheckboxVarkombisAnzeigen", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeFilter_Header {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeFilter_Header", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeFilter_TextBox_NameArtikelnummer_Wasserzeichen {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeFilter_TextBox_NameArtikelnummer_Wasserzeichen", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeFilter_TextBoxEAN_HAN_UPC_Wasserzeichen {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeFilter_TextBoxEAN-HAN-UPC_Wasserzeichen", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeKategorien_Header {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeKategorien_Header", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeVorschau_ButtonAuswaehlen {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeVorschau_ButtonAuswaehlen", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeVorschau_Header {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeVorschau_Header", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeVorschau_Tabelle_Aenderungsdatum {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeVorschau_Tabelle_Aenderungsdatum", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeVorschau_Tabelle_Anlagedatum {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeVorschau_Tabelle_Anlagedatum", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeVorschau_Tabelle_Aufloesung {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeVorschau_Tabelle_Aufloesung", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeVorschau_Tabelle_GroesseInKb {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeVorschau_Tabelle_GroesseInKb", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_GruppeVorschau_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_GruppeVorschau_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_Header_Beschreibung {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_Header_Beschreibung", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_Header_Doku {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_Header_Doku", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_Header_Titel {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_Header_Titel", resourceCulture);
            }
        }
        
        public static string TabBilder_Hinzufuegen_VonArtikel_Titel {
            get {
                return ResourceManager.GetString("TabBilder_Hinzufuegen_VonArtikel_Titel", resourceCulture);
            }
        }
        
        public static string TabBilder_TabAlle_Header {
            get {
                return ResourceManager.GetString("TabBilder_TabAlle_Header", resourceCulture);
            }
        }
        
        public static string TabBilder_TabAmazon_Header {
            get {
                return ResourceManager.GetString("TabBilder_TabAmazon_Header", resourceCulture);
            }
        }
        
        public static string TabBilder_TabAusgabe_Header {
            get {
                return ResourceManager.GetString("TabBilder_TabAusgabe_Header", resourceCulture);
            }
        }
        
        public static string TabBilder_TabEbay_Header {
            get {
                return ResourceManager.GetString("TabBilder_TabEbay_Header", resourceCulture);
            }
        }
        
        public static string TabBilder_TabEbay_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabBilder_TabEbay_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabBilder_TabEbay_TabelleEbayUsers_Bezeichnung {
            get {
                return ResourceManager.GetString("TabBilder_TabEbay_TabelleEbayUsers_Bezeichnung", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_Aenderungsdatum {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_Aenderungsdatum", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_Alternativtext {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_Alternativtext", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_Anlagedatum {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_Anlagedatum", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_Aufloesung {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_Aufloesung", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_Bildname {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_Bildname", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_GroesseInKb {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_GroesseInKb", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_Kontextmenue_SendenAbbrechen {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_Kontextmenue_SendenAbbrechen", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_Nummer {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_Nummer", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_Nummer_NachAnpassungDurchBenutzer_DoppeltVorhanden_Text {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_Nummer_NachAnpassungDurchBenutzer_DoppeltVorhanden_Text", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_Nummer_NachAnpassungDurchBenutzer_DoppeltVorhanden_Titel {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_Nummer_NachAnpassungDurchBenutzer_DoppeltVorhanden_Titel", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_1 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_1", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_10 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_10", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_2 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_2", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_3 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_3", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_4 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_4", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_5 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_5", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_6 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_6", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_7 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_7", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_8 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_8", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_9 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Amazon_Wert_BildNummer_9", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_1 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_1", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_10 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_10", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_11 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_11", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_12 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_12", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_2 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_2", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_3 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_3", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_4 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_4", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_5 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_5", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_6 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_6", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_7 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_7", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_8 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_8", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_9 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Ebay_Wert_BildNummer_9", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Wawi_Wert_BildNummer_1 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Wawi_Wert_BildNummer_1", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Webshops_Wert_BildNummer_1 {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Webshops_Wert_BildNummer_1", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_NummerText_Wert_ungenutzt {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_NummerText_Wert_ungenutzt", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_Status_Wert_Ausstehend {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_Status_Wert_Ausstehend", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_Status_Wert_Erfolgreich {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_Status_Wert_Erfolgreich", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabBilder_Tabelle_Wasserzeichen_WennLeer_Alternativ {
            get {
                return ResourceManager.GetString("TabBilder_Tabelle_Wasserzeichen_WennLeer_Alternativ", resourceCulture);
            }
        }
        
        public static string TabBilder_TabellePlattformen_AuchVerwendenFuer {
            get {
                return ResourceManager.GetString("TabBilder_TabellePlattformen_AuchVerwendenFuer", resourceCulture);
            }
        }
        
        public static string TabBilder_TabellePlattformen_AuchVerwendenFuer_WertAmazon {
            get {
                return ResourceManager.GetString("TabBilder_TabellePlattformen_AuchVerwendenFuer_WertAmazon", resourceCulture);
            }
        }
        
        public static string TabBilder_TabellePlattformen_AuchVerwendenFuer_WertEbay {
            get {
                return ResourceManager.GetString("TabBilder_TabellePlattformen_AuchVerwendenFuer_WertEbay", resourceCulture);
            }
        }
        
        public static string TabBilder_TabellePlattformen_AuchVerwendenFuer_WertOnlineshop {
            get {
                return ResourceManager.GetString("TabBilder_TabellePlattformen_AuchVerwendenFuer_WertOnlineshop", resourceCulture);
            }
        }
        
        public static string TabBilder_TabOnlineshops_Header {
            get {
                return ResourceManager.GetString("TabBilder_TabOnlineshops_Header", resourceCulture);
            }
        }
        
        public static string TabBilder_TabOnlineshops_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabBilder_TabOnlineshops_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabBilder_TabOnlineshops_TabelleShops_Bezeichnung {
            get {
                return ResourceManager.GetString("TabBilder_TabOnlineshops_TabelleShops_Bezeichnung", resourceCulture);
            }
        }
        
        public static string TabBilder_TabWmsPacktisch_Header {
            get {
                return ResourceManager.GetString("TabBilder_TabWmsPacktisch_Header", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DateiformateBearbeiten_Header_Beschreibung {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DateiformateBearbeiten_Header_Beschreibung", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DateiformateBearbeiten_Header_Doku {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DateiformateBearbeiten_Header_Doku", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DateiformateBearbeiten_Header_Titel {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DateiformateBearbeiten_Header_Titel", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DateiformateBearbeiten_LinkeSeite_ButtonAnlegen {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DateiformateBearbeiten_LinkeSeite_ButtonAnlegen", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DateiformateBearbeiten_LinkeSeite_ButtonLoeschen {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DateiformateBearbeiten_LinkeSeite_ButtonLoeschen", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DateiformateBearbeiten_LinkeSeite_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DateiformateBearbeiten_LinkeSeite_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DateiformateBearbeiten_RechteSeite_Gruppenheader {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DateiformateBearbeiten_RechteSeite_Gruppenheader", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DateiformateBearbeiten_RechteSeite_LabelDateiformat {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DateiformateBearbeiten_RechteSeite_LabelDateiformat", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DateiformateBearbeiten_Titel {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DateiformateBearbeiten_Titel", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DownloadDateiHinzufuegen_Button_HtmlEditor {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DownloadDateiHinzufuegen_Button_HtmlEditor", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DownloadDateiHinzufuegen_Combobox_Onlineshops_Fallback {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DownloadDateiHinzufuegen_Combobox_Onlineshops_Fallback", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DownloadDateiHinzufuegen_Gruppe_Einstellungen_CheckboxAnzahl {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DownloadDateiHinzufuegen_Gruppe_Einstellungen_CheckboxAnzahl", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DownloadDateiHinzufuegen_Gruppe_Einstellungen_CheckboxVerfuegbarkeit {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DownloadDateiHinzufuegen_Gruppe_Einstellungen_CheckboxVerfuegbarkeit", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DownloadDateiHinzufuegen_Gruppe_Einstellungen_Header {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DownloadDateiHinzufuegen_Gruppe_Einstellungen_Header", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DownloadDateiHinzufuegen_Gruppe_Einstellungen_Label_DownloadsBeschraenken {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DownloadDateiHinzufuegen_Gruppe_Einstellungen_Label_DownloadsBeschraenken", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DownloadDateiHinzufuegen_Gruppe_Einstellungen_Label_TageBeschraenken {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DownloadDateiHinzufuegen_Gruppe_Einstellungen_Label_TageBeschraenken", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DownloadDateiHinzufuegen_Hauptgruppe_Header {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DownloadDateiHinzufuegen_Hauptgruppe_Header", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DownloadDateiHinzufuegen_Header_Beschreibung {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DownloadDateiHinzufuegen_Header_Beschreibung", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DownloadDateiHinzufuegen_Header_Doku {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DownloadDateiHinzufuegen_Header_Doku", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DownloadDateiHinzufuegen_Header_Titel {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DownloadDateiHinzufuegen_Header_Titel", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DownloadDateiHinzufuegen_Label_Datei {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DownloadDateiHinzufuegen_Label_Datei", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DownloadDateiHinzufuegen_Label_Name {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DownloadDateiHinzufuegen_Label_Name", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DownloadDateiHinzufuegen_Label_Onlineshop {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DownloadDateiHinzufuegen_Label_Onlineshop", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DownloadDateiHinzufuegen_Label_Sprache {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DownloadDateiHinzufuegen_Label_Sprache", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DownloadDateiHinzufuegen_Label_Vorschaubild {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DownloadDateiHinzufuegen_Label_Vorschaubild", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DownloadDateiHinzufuegen_Validation_KeineDatei {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DownloadDateiHinzufuegen_Validation_KeineDatei", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DownloadDateiHinzufuegen_Validation_KeineID {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DownloadDateiHinzufuegen_Validation_KeineID", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_DownloadDateiHinzufuegen_Validation_KeinOnlineshop {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_DownloadDateiHinzufuegen_Validation_KeinOnlineshop", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiAuswaehlen_Beschreibung {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiAuswaehlen_Beschreibung", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiAuswaehlen_Button_MediendateienAktualisieren {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiAuswaehlen_Button_MediendateienAktualisieren", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiAuswaehlen_Doku {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiAuswaehlen_Doku", resourceCulture);
            }
        }
    }
}
