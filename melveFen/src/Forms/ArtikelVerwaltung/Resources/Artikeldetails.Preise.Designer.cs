namespace melveFen.Forms.ArtikelVerwaltung.Resources {
    public partial class Artikeldetails {
        
        public static string Speichern_Dialog_WarengruppeUngueltig_Text {
            get {
                return ResourceManager.GetString("Speichern_Dialog_WarengruppeUngueltig_Text", resourceCulture);
            }
        }
        
        public static string Speichern_EigeneFelderNichtValide_Caption {
            get {
                return ResourceManager.GetString("Speichern_EigeneFelderNichtValide_Caption", resourceCulture);
            }
        }
        
        public static string Speichern_EigeneFelderNichtValide_Text_Plural {
            get {
                return ResourceManager.GetString("Speichern_EigeneFelderNichtValide_Text_Plural", resourceCulture);
            }
        }
        
        public static string Speichern_EigeneFelderNichtValide_Text_Singular {
            get {
                return ResourceManager.GetString("Speichern_EigeneFelderNichtValide_Text_Singular", resourceCulture);
            }
        }
        
        public static string Speichern_Teilmengen_Dimensionen_NichtValide_Caption {
            get {
                return ResourceManager.GetString("Speichern_Teilmengen_Dimensionen_NichtValide_Caption", resourceCulture);
            }
        }
        
        public static string Speichern_Teilmengen_Dimensionen_NichtValide_Text {
            get {
                return ResourceManager.GetString("Speichern_Teilmengen_Dimensionen_NichtValide_Text", resourceCulture);
            }
        }
        
        public static string Speichern_Teilmengen_NichtHinterlegt_Caption {
            get {
                return ResourceManager.GetString("Speichern_Teilmengen_NichtHinterlegt_Caption", resourceCulture);
            }
        }
        
        public static string Speichern_Teilmengen_NichtHinterlegt_Text {
            get {
                return ResourceManager.GetString("Speichern_Teilmengen_NichtHinterlegt_Text", resourceCulture);
            }
        }
        
        public static string Stueckliste_ArtikelAusStuecklisteEntfernen_BenutzerbestaetigungEinholen_Text {
            get {
                return ResourceManager.GetString("Stueckliste_ArtikelAusStuecklisteEntfernen_BenutzerbestaetigungEinholen_Text", resourceCulture);
            }
        }
        
        public static string Stueckliste_Fehlermeldung_StuecklistenkomponenteKannKeineStuecklisteWerden_Text {
            get {
                return ResourceManager.GetString("Stueckliste_Fehlermeldung_StuecklistenkomponenteKannKeineStuecklisteWerden_Text", resourceCulture);
            }
        }
        
        public static string StuecklisteArtikelauswahl_FehlerInDerAuswahl_GeoeffneterArtikel {
            get {
                return ResourceManager.GetString("StuecklisteArtikelauswahl_FehlerInDerAuswahl_GeoeffneterArtikel", resourceCulture);
            }
        }
        
        public static string StuecklisteArtikelauswahl_FehlerInDerAuswahl_GeteilteMengeUnteilbarerArtikel {
            get {
                return ResourceManager.GetString("StuecklisteArtikelauswahl_FehlerInDerAuswahl_GeteilteMengeUnteilbarerArtikel", resourceCulture);
            }
        }
        
        public static string StuecklisteArtikelauswahl_FehlerInDerAuswahl_Inaktiv {
            get {
                return ResourceManager.GetString("StuecklisteArtikelauswahl_FehlerInDerAuswahl_Inaktiv", resourceCulture);
            }
        }
        
        public static string StuecklisteArtikelauswahl_FehlerInDerAuswahl_KonfiArtikel {
            get {
                return ResourceManager.GetString("StuecklisteArtikelauswahl_FehlerInDerAuswahl_KonfiArtikel", resourceCulture);
            }
        }
        
        public static string StuecklisteArtikelauswahl_FehlerInDerAuswahl_Stuecklistenvater {
            get {
                return ResourceManager.GetString("StuecklisteArtikelauswahl_FehlerInDerAuswahl_Stuecklistenvater", resourceCulture);
            }
        }
        
        public static string StuecklisteArtikelauswahl_FehlerInDerAuswahl_VarkombiVater {
            get {
                return ResourceManager.GetString("StuecklisteArtikelauswahl_FehlerInDerAuswahl_VarkombiVater", resourceCulture);
            }
        }
        
        public static string TabAllgemein_DetailTabUeberverkaeufe_Tabelle_SpaltePlattform_Ueberschrift {
            get {
                return ResourceManager.GetString("TabAllgemein_DetailTabUeberverkaeufe_Tabelle_SpaltePlattform_Ueberschrift", resourceCulture);
            }
        }
        
        public static string TabAllgemein_KategorieEntfernen_LetzteKategorieMussBestehenBleiben_Message {
            get {
                return ResourceManager.GetString("TabAllgemein_KategorieEntfernen_LetzteKategorieMussBestehenBleiben_Message", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Kategorisierung_Entfernen {
            get {
                return ResourceManager.GetString("TabAllgemein_Kategorisierung_Entfernen", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Kategorisierung_Header {
            get {
                return ResourceManager.GetString("TabAllgemein_Kategorisierung_Header", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Kategorisierung_Kategorien {
            get {
                return ResourceManager.GetString("TabAllgemein_Kategorisierung_Kategorien", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Kategorisierung_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabAllgemein_Kategorisierung_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Kategorisierung_Verwalten {
            get {
                return ResourceManager.GetString("TabAllgemein_Kategorisierung_Verwalten", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Kategorisierung_Warengruppe {
            get {
                return ResourceManager.GetString("TabAllgemein_Kategorisierung_Warengruppe", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Kunden_KundenIndivPreiseBearbeiten_KeinKundeAusgewählt_Message {
            get {
                return ResourceManager.GetString("TabAllgemein_Kunden_KundenIndivPreiseBearbeiten_KeinKundeAusgewählt_Message", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Amazon_Account {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Amazon_Account", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Amazon_AktuellerPreis {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Amazon_AktuellerPreis", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Amazon_Angebotsname {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Amazon_Angebotsname", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Amazon_ASIN {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Amazon_ASIN", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Amazon_Marktplatz {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Amazon_Marktplatz", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Amazon_NeuEingestellteAngebote {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Amazon_NeuEingestellteAngebote", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Amazon_NeuerPreis {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Amazon_NeuerPreis", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Amazon_SKU {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Amazon_SKU", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Amazon_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Amazon_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Amazon_Waehrung {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Amazon_Waehrung", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_BruttoVk {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_BruttoVk", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Ebay_Account {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Ebay_Account", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Ebay_Angebotsnummer {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Ebay_Angebotsnummer", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Ebay_Endzeit {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Ebay_Endzeit", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Ebay_Marktplatz {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Ebay_Marktplatz", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Ebay_Name {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Ebay_Name", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Ebay_Preis {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Ebay_Preis", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Ebay_PreiseFuerNeue {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Ebay_PreiseFuerNeue", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Ebay_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Ebay_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Ebay_VorlageOeffnen {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Ebay_VorlageOeffnen", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Ebay_Waehrung {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Ebay_Waehrung", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Header {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Header", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_InitializeLocalizations_CheckBoxAktivieren_Text {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_InitializeLocalizations_CheckBoxAktivieren_Text", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_InitializeLocalizations_CheckBoxEnde_Text {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_InitializeLocalizations_CheckBoxEnde_Text", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_InitializeLocalizations_CheckBoxLageranzahl_Text {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_InitializeLocalizations_CheckBoxLageranzahl_Text", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_InitializeLocalizations_GroupBoxEinstellungen_Ueberschrift {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_InitializeLocalizations_GroupBoxEinstellungen_Ueberschrift", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Kosten {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Kosten", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Kunden_AktuellerVkText_ErsterTeil {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Kunden_AktuellerVkText_ErsterTeil", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Kunden_Bearbeiten {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Kunden_Bearbeiten", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Kunden_BruttopreisAnzeigen {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Kunden_BruttopreisAnzeigen", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Kunden_Entfernen {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Kunden_Entfernen", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Kunden_Hinzufuegen {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Kunden_Hinzufuegen", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Kunden_IndividuellerVKColumnText_ErsterTeil {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Kunden_IndividuellerVKColumnText_ErsterTeil", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Kunden_Kunden {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Kunden_Kunden", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Kunden_Kundengruppen_StandardText_Anhang {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Kunden_Kundengruppen_StandardText_Anhang", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Kunden_Kundenpreise {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Kunden_Kundenpreise", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Kunden_Marktplatz {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Kunden_Marktplatz", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Kunden_NettopreisAnzeigen {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Kunden_NettopreisAnzeigen", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Kunden_Suchfeld {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Kunden_Suchfeld", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Kunden_Tabelle_AktuellerVk {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Kunden_Tabelle_AktuellerVk", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Kunden_Tabelle_Firma {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Kunden_Tabelle_Firma", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Kunden_Tabelle_IndividuellerVk {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Kunden_Tabelle_IndividuellerVk", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Kunden_Tabelle_Kundennummer {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Kunden_Tabelle_Kundennummer", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Kunden_Tabelle_Name {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Kunden_Tabelle_Name", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Kunden_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Kunden_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_LetzterEK_ {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_LetzterEK_", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_LetzterEK_Kein {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_LetzterEK_Kein", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Meldung_NettoEkGeaendert {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Meldung_NettoEkGeaendert", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_NettoEKDurchschnitt {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_NettoEKDurchschnitt", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_NettoVk {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_NettoVk", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_PreisInVerkaufskanalwaehrung {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_PreisInVerkaufskanalwaehrung", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_PreisInVerkaufskanalwaehrungToolTip {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_PreisInVerkaufskanalwaehrungToolTip", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_PreisInVerkaufskanalwährung {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_PreisInVerkaufskanalwährung", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_ShopPreise_Tabelle_Spalte_AktuellerPreis {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_ShopPreise_Tabelle_Spalte_AktuellerPreis", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_ShopPreise_Tabelle_Spalte_IndividuellerVk {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_ShopPreise_Tabelle_Spalte_IndividuellerVk", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_ShopPreise_Tabelle_Spalte_Kundengruppe {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_ShopPreise_Tabelle_Spalte_Kundengruppe", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_ShopPreise_Tabelle_Spalte_Sichtbarkeit {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_ShopPreise_Tabelle_Spalte_Sichtbarkeit", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Sonderpreisliste_SpalteBrutto_Ueberschrift {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Sonderpreisliste_SpalteBrutto_Ueberschrift", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Sonderpreisliste_SpalteKundengruppe_Ueberschrift {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Sonderpreisliste_SpalteKundengruppe_Ueberschrift", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Sonderpreisliste_SpalteNetto_Ueberschrift {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Sonderpreisliste_SpalteNetto_Ueberschrift", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Sonderpreisliste_SpalteSteuersatz_Ueberschrift {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Sonderpreisliste_SpalteSteuersatz_Ueberschrift", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Anlegen {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Anlegen", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_ArtikelpreisNutzen {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_ArtikelpreisNutzen", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_ArtilkelStandardVk {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_ArtilkelStandardVk", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_AutomBerechnung {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_AutomBerechnung", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Brutto {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Brutto", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Eingabeart {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Eingabeart", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_EinzelVk {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_EinzelVk", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_FesterAbweichenderPreis {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_FesterAbweichenderPreis", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Festpreis {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Festpreis", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Header_Beschreibung {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Header_Beschreibung", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Header_Beschreibung_Alternativ {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Header_Beschreibung_Alternativ", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Header_Doku {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Header_Doku", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Header_Titel {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Header_Titel", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Header_Titel_Alternativ {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Header_Titel_Alternativ", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Loeschen {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Loeschen", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Netto {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Netto", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Speichern {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Speichern", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Staffelpreise {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Staffelpreise", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_StandardVkVerringern {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_StandardVkVerringern", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Tabelle_AbMenge {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Tabelle_AbMenge", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Tabelle_BruttoVk {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Tabelle_BruttoVk", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Tabelle_BruttoVkProzent {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Tabelle_BruttoVkProzent", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Tabelle_Nachlass {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Tabelle_Nachlass", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Tabelle_NettoVk {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Tabelle_NettoVk", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Tabelle_NettoVkProzent {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Tabelle_NettoVkProzent", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProArtikel_Titel {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProArtikel_Titel", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_Anlegen {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_Anlegen", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_ArtikelVkNutzen {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_ArtikelVkNutzen", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_AutoBerechnung {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_AutoBerechnung", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_Brutto {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_Brutto", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_Eingabeart {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_Eingabeart", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_EinzelVk {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_EinzelVk", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_FesterWert {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_FesterWert", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_Festpreis {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_Festpreis", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_Header_Beschreibung {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_Header_Beschreibung", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_Header_Beschreibung_Alternativ {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_Header_Beschreibung_Alternativ", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_Header_Doku {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_Header_Doku", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_Header_Titel {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_Header_Titel", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_Header_Titel_Alternativ {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_Header_Titel_Alternativ", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_Loeschen {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_Loeschen", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_Netto {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_Netto", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_Speichern {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_Speichern", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_Staffelpreise {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_Staffelpreise", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_StandardpreisNutzen {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_StandardpreisNutzen", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_StandardVkVerringern {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_StandardVkVerringern", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_Tabelle_AbMenge {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_Tabelle_AbMenge", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_Tabelle_BruttoVk {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_Tabelle_BruttoVk", resourceCulture);
            }
        }
        
        public static string TabAllgemein_Preise_Staffelpreise_ProKunde_Tabelle_Nachlass {
            get {
                return ResourceManager.GetString("TabAllgemein_Preise_Staffelpreise_ProKunde_Tabelle_Nachlass", resourceCulture);
            }
        }
    }
}
