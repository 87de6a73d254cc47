namespace melveFen.Forms.ArtikelVerwaltung.Resources {
    public partial class Artikeldetails {
        
        public static string ArtikelVariationWertSichtbarkeitView_InitializeLocalizations_Uebergeordneter_Aufpreis___netto {
            get {
                return ResourceManager.GetString("ArtikelVariationWertSichtbarkeitView_InitializeLocalizations_Uebergeordneter_Aufpreis___netto", resourceCulture);
            }
        }
        
        public static string ArtikelVariationWertSichtbarkeitView_InitializeLocalizations_Uebergeordneter_Aufpreis__brutto {
            get {
                return ResourceManager.GetString("ArtikelVariationWertSichtbarkeitView_InitializeLocalizations_Uebergeordneter_Aufpreis__brutto", resourceCulture);
            }
        }
        
        public static string ArtikelVariationWertSichtbarkeitView_Tab_CYLATRO_Wawi {
            get {
                return ResourceManager.GetString("ArtikelVariationWertSichtbarkeitView_Tab_CYLATRO_Wawi", resourceCulture);
            }
        }
        
        public static string ArtikelVariationWertSpracheSpalte {
            get {
                return ResourceManager.GetString("ArtikelVariationWertSpracheSpalte", resourceCulture);
            }
        }
        
        public static string ArtikelVariatonWertSichtbarkeitHauptViewModel_SichtbarkeitAendernNichtMoeglich {
            get {
                return ResourceManager.GetString("ArtikelVariatonWertSichtbarkeitHauptViewModel_SichtbarkeitAendernNichtMoeglich", resourceCulture);
            }
        }
        
        public static string ArtikelzustandLoeschen_Abfrage {
            get {
                return ResourceManager.GetString("ArtikelzustandLoeschen_Abfrage", resourceCulture);
            }
        }
        
        public static string ArtikelzustandLoeschen_LoeschenNichtMoeglich {
            get {
                return ResourceManager.GetString("ArtikelzustandLoeschen_LoeschenNichtMoeglich", resourceCulture);
            }
        }
        
        public static string ArtikelzustandLoeschen_LoeschenNichtMoeglich_FehlendesRecht_ArtikelLoeschen_Text {
            get {
                return ResourceManager.GetString("ArtikelzustandLoeschen_LoeschenNichtMoeglich_FehlendesRecht_ArtikelLoeschen_Text", resourceCulture);
            }
        }
        
        public static string ArtikelzustandLoeschen_LoeschenNichtMoeglich_Titel {
            get {
                return ResourceManager.GetString("ArtikelzustandLoeschen_LoeschenNichtMoeglich_Titel", resourceCulture);
            }
        }
        
        public static string ArtikelzustandLoeschen_ZustandsartikelLoeschen_Log {
            get {
                return ResourceManager.GetString("ArtikelzustandLoeschen_ZustandsartikelLoeschen_Log", resourceCulture);
            }
        }
        
        public static string BilderZuArtikelHinzufuegen_AusAnderemArtikel_FilterBereich_ButtonAlleArtikelLaden {
            get {
                return ResourceManager.GetString("BilderZuArtikelHinzufuegen_AusAnderemArtikel_FilterBereich_ButtonAlleArtikelLaden", resourceCulture);
            }
        }
        
        public static string BilderZuArtikelHinzufuegen_AusAnderemArtikel_FilterBereich_CheckBoxVarkombisAnzeigenLabel {
            get {
                return ResourceManager.GetString("BilderZuArtikelHinzufuegen_AusAnderemArtikel_FilterBereich_CheckBoxVarkombisAnzeigenLabel", resourceCulture);
            }
        }
        
        public static string BilderZuArtikelHinzufuegen_AusAnderemArtikel_FilterBereich_EANHANUPCSuchfeld_Leertext {
            get {
                return ResourceManager.GetString("BilderZuArtikelHinzufuegen_AusAnderemArtikel_FilterBereich_EANHANUPCSuchfeld_Leertext", resourceCulture);
            }
        }
        
        public static string BilderZuArtikelHinzufuegen_AusAnderemArtikel_FilterBereich_NameNummerSuchfeld_Leertext {
            get {
                return ResourceManager.GetString("BilderZuArtikelHinzufuegen_AusAnderemArtikel_FilterBereich_NameNummerSuchfeld_Leertext", resourceCulture);
            }
        }
        
        public static string BilderZuArtikelHinzufuegen_AusAnderemArtikel_GroupBoxFilterUeberschrift {
            get {
                return ResourceManager.GetString("BilderZuArtikelHinzufuegen_AusAnderemArtikel_GroupBoxFilterUeberschrift", resourceCulture);
            }
        }
        
        public static string DarstellungstypModel_DisplayName_nicht_erlaubt {
            get {
                return ResourceManager.GetString("DarstellungstypModel_DisplayName_nicht_erlaubt", resourceCulture);
            }
        }
        
        public static string DateiTypController_CreateDateiTyp_dateityp {
            get {
                return ResourceManager.GetString("DateiTypController_CreateDateiTyp_dateityp", resourceCulture);
            }
        }
        
        public static string DateiTypController_ViewOnDeleteDateiTyp_Dateityp_Bereits_Zugewiesen {
            get {
                return ResourceManager.GetString("DateiTypController_ViewOnDeleteDateiTyp_Dateityp_Bereits_Zugewiesen", resourceCulture);
            }
        }
        
        public static string Dialog_ArtikelExistiertNichtMehr {
            get {
                return ResourceManager.GetString("Dialog_ArtikelExistiertNichtMehr", resourceCulture);
            }
        }
        
        public static string Dialog_KundenpreiseNichtSichtbar_Warnung {
            get {
                return ResourceManager.GetString("Dialog_KundenpreiseNichtSichtbar_Warnung", resourceCulture);
            }
        }
        
        public static string Dialog_KundenpreiseNichtSichtbar_Titel {
            get {
                return ResourceManager.GetString("Dialog_KundenpreiseNichtSichtbar_Titel", resourceCulture);
            }
        }
        
        public static string Dialog_ArtikelHatBestandUndVarkombis_Title {
            get {
                return ResourceManager.GetString("Dialog_ArtikelHatBestandUndVarkombis_Title", resourceCulture);
            }
        }
        
        public static string Dialog_ArtikelInaktivSchalten_NichtMoeglich_KeineOffenenEbayAngebote {
            get {
                return ResourceManager.GetString("Dialog_ArtikelInaktivSchalten_NichtMoeglich_KeineOffenenEbayAngebote", resourceCulture);
            }
        }
        
        public static string Dialog_ArtikelInaktivSchalten_NichtMoeglich_OffeneEbayAngebote {
            get {
                return ResourceManager.GetString("Dialog_ArtikelInaktivSchalten_NichtMoeglich_OffeneEbayAngebote", resourceCulture);
            }
        }
        
        public static string Dialog_ArtikelInaktivSchalten_NichtMoeglich_OffeneEbayAngebote_Varkombis {
            get {
                return ResourceManager.GetString("Dialog_ArtikelInaktivSchalten_NichtMoeglich_OffeneEbayAngebote_Varkombis", resourceCulture);
            }
        }
        
        public static string Dialog_ArtikelstatistikOeffnen_FehlendesRecht {
            get {
                return ResourceManager.GetString("Dialog_ArtikelstatistikOeffnen_FehlendesRecht", resourceCulture);
            }
        }
        
        public static string Dialog_Button_Artikelhistorie {
            get {
                return ResourceManager.GetString("Dialog_Button_Artikelhistorie", resourceCulture);
            }
        }
        
        public static string Dialog_Button_Artikelstatistik {
            get {
                return ResourceManager.GetString("Dialog_Button_Artikelstatistik", resourceCulture);
            }
        }
        
        public static string Dialog_Header_Doku {
            get {
                return ResourceManager.GetString("Dialog_Header_Doku", resourceCulture);
            }
        }
        
        public static string Dialog_Header_Titel_ArtikelBearbeiten {
            get {
                return ResourceManager.GetString("Dialog_Header_Titel_ArtikelBearbeiten", resourceCulture);
            }
        }
        
        public static string Dialog_Header_Titel_NeuerArtikel {
            get {
                return ResourceManager.GetString("Dialog_Header_Titel_NeuerArtikel", resourceCulture);
            }
        }
        
        public static string Dialog_Header_WebshopBadge_Verfuegbarkeitsanfragen_KeineVorhanden_Text {
            get {
                return ResourceManager.GetString("Dialog_Header_WebshopBadge_Verfuegbarkeitsanfragen_KeineVorhanden_Text", resourceCulture);
            }
        }
        
        public static string Dialog_Header_WebshopBadge_Verfuegbarkeitsanfragen_Title {
            get {
                return ResourceManager.GetString("Dialog_Header_WebshopBadge_Verfuegbarkeitsanfragen_Title", resourceCulture);
            }
        }
        
        public static string Dialog_Header_WebshopBadge_Verfuegbarkeitsanfragen_Vorhanden_FormatText {
            get {
                return ResourceManager.GetString("Dialog_Header_WebshopBadge_Verfuegbarkeitsanfragen_Vorhanden_FormatText", resourceCulture);
            }
        }
        
        public static string Dialog_KeineBerechtigung {
            get {
                return ResourceManager.GetString("Dialog_KeineBerechtigung", resourceCulture);
            }
        }
        
        public static string Dialog_PreiskalkulationBeimSpeichernOeffnen {
            get {
                return ResourceManager.GetString("Dialog_PreiskalkulationBeimSpeichernOeffnen", resourceCulture);
            }
        }
        
        public static string Dialog_Speichern_ChangeTabAndShowError_Eingabe_Prüfen {
            get {
                return ResourceManager.GetString("Dialog_Speichern_ChangeTabAndShowError_Eingabe_Prüfen", resourceCulture);
            }
        }
        
        public static string Dialog_Speichern_ChangeTabAndShowError_Ungültige_Eingabe {
            get {
                return ResourceManager.GetString("Dialog_Speichern_ChangeTabAndShowError_Ungültige_Eingabe", resourceCulture);
            }
        }
        
        public static string Dialog_Speichern_LagerbestandWirdGenullt {
            get {
                return ResourceManager.GetString("Dialog_Speichern_LagerbestandWirdGenullt", resourceCulture);
            }
        }
        
        public static string Dialog_Speichern_Validationsfehler_Gutschein_DigitalerGutscheinBrauchtWert {
            get {
                return ResourceManager.GetString("Dialog_Speichern_Validationsfehler_Gutschein_DigitalerGutscheinBrauchtWert", resourceCulture);
            }
        }
        
        public static string Dialog_Speichern_Validationsfehler_Gutschein_HatFalscheVariationen {
            get {
                return ResourceManager.GetString("Dialog_Speichern_Validationsfehler_Gutschein_HatFalscheVariationen", resourceCulture);
            }
        }
        
        public static string Dialog_Speichern_Validationsfehler_Gutschein_HatKeineSteuerklasse {
            get {
                return ResourceManager.GetString("Dialog_Speichern_Validationsfehler_Gutschein_HatKeineSteuerklasse", resourceCulture);
            }
        }
        
        public static string Dialog_Speichern_Validationsfehler_Gutschein_IstCharge {
            get {
                return ResourceManager.GetString("Dialog_Speichern_Validationsfehler_Gutschein_IstCharge", resourceCulture);
            }
        }
        
        public static string Dialog_Speichern_Validationsfehler_Gutschein_IstDraderio {
            get {
                return ResourceManager.GetString("Dialog_Speichern_Validationsfehler_Gutschein_IstDraderio", resourceCulture);
            }
        }
        
        public static string Dialog_Speichern_Validationsfehler_Gutschein_IstKeinSeriennummernartikel {
            get {
                return ResourceManager.GetString("Dialog_Speichern_Validationsfehler_Gutschein_IstKeinSeriennummernartikel", resourceCulture);
            }
        }
        
        public static string Dialog_Speichern_Validationsfehler_Gutschein_IstMhd {
            get {
                return ResourceManager.GetString("Dialog_Speichern_Validationsfehler_Gutschein_IstMhd", resourceCulture);
            }
        }
        
        public static string Dialog_Speichern_Validationsfehler_Gutschein_IstStueckliste {
            get {
                return ResourceManager.GetString("Dialog_Speichern_Validationsfehler_Gutschein_IstStueckliste", resourceCulture);
            }
        }
        
        public static string Dialog_Speichern_Validationsfehler_Gutschein_IstVarkombiVater {
            get {
                return ResourceManager.GetString("Dialog_Speichern_Validationsfehler_Gutschein_IstVarkombiVater", resourceCulture);
            }
        }
        
        public static string Dialog_Speichern_Validationsfehler_Gutschein_KeinVorlagenset {
            get {
                return ResourceManager.GetString("Dialog_Speichern_Validationsfehler_Gutschein_KeinVorlagenset", resourceCulture);
            }
        }
        
        public static string Dialog_Speichern_Validationsfehler_Gutschein_Title {
            get {
                return ResourceManager.GetString("Dialog_Speichern_Validationsfehler_Gutschein_Title", resourceCulture);
            }
        }
        
        public static string Dialog_Speichern_Validationsfehler_Gutschein_VerfolgtSeriennummern {
            get {
                return ResourceManager.GetString("Dialog_Speichern_Validationsfehler_Gutschein_VerfolgtSeriennummern", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Allgemein_Headerbeschreibung {
            get {
                return ResourceManager.GetString("Dialog_Tab_Allgemein_Headerbeschreibung", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Attribute_Headerbeschreibung {
            get {
                return ResourceManager.GetString("Dialog_Tab_Attribute_Headerbeschreibung", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Beschreibung_Headerbeschreibung {
            get {
                return ResourceManager.GetString("Dialog_Tab_Beschreibung_Headerbeschreibung", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Bestaende_Headerbeschreibung {
            get {
                return ResourceManager.GetString("Dialog_Tab_Bestaende_Headerbeschreibung", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Bilder_Headerbeschreibung {
            get {
                return ResourceManager.GetString("Dialog_Tab_Bilder_Headerbeschreibung", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Dateien_Headerbeschreibung {
            get {
                return ResourceManager.GetString("Dialog_Tab_Dateien_Headerbeschreibung", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Freifelder_Headerbeschreibung {
            get {
                return ResourceManager.GetString("Dialog_Tab_Freifelder_Headerbeschreibung", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Header_Allgemein {
            get {
                return ResourceManager.GetString("Dialog_Tab_Header_Allgemein", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Header_AttributeMerkmale {
            get {
                return ResourceManager.GetString("Dialog_Tab_Header_AttributeMerkmale", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Header_Beschreibung {
            get {
                return ResourceManager.GetString("Dialog_Tab_Header_Beschreibung", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Header_Bestandsuebersicht {
            get {
                return ResourceManager.GetString("Dialog_Tab_Header_Bestandsuebersicht", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Header_Bilder {
            get {
                return ResourceManager.GetString("Dialog_Tab_Header_Bilder", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Header_Dateien {
            get {
                return ResourceManager.GetString("Dialog_Tab_Header_Dateien", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Header_EigeneFelder {
            get {
                return ResourceManager.GetString("Dialog_Tab_Header_EigeneFelder", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Header_Lieferanten {
            get {
                return ResourceManager.GetString("Dialog_Tab_Header_Lieferanten", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Header_Sonderpreise {
            get {
                return ResourceManager.GetString("Dialog_Tab_Header_Sonderpreise", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Header_Sonstiges {
            get {
                return ResourceManager.GetString("Dialog_Tab_Header_Sonstiges", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Header_StuecklisteKonfigurator {
            get {
                return ResourceManager.GetString("Dialog_Tab_Header_StuecklisteKonfigurator", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Header_Variationen {
            get {
                return ResourceManager.GetString("Dialog_Tab_Header_Variationen", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Header_Variationskombinationen {
            get {
                return ResourceManager.GetString("Dialog_Tab_Header_Variationskombinationen", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Header_Verkaufskanaele {
            get {
                return ResourceManager.GetString("Dialog_Tab_Header_Verkaufskanaele", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Header_Verpackungen {
            get {
                return ResourceManager.GetString("Dialog_Tab_Header_Verpackungen", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Lieferanten_Headerbeschreibung {
            get {
                return ResourceManager.GetString("Dialog_Tab_Lieferanten_Headerbeschreibung", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Sonderpreise_Headerbeschreibung {
            get {
                return ResourceManager.GetString("Dialog_Tab_Sonderpreise_Headerbeschreibung", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Sonstiges_Headerbeschreibung {
            get {
                return ResourceManager.GetString("Dialog_Tab_Sonstiges_Headerbeschreibung", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_StuecklisteKonfigurator_Headerbeschreibung {
            get {
                return ResourceManager.GetString("Dialog_Tab_StuecklisteKonfigurator_Headerbeschreibung", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Variationen_Headerbeschreibung {
            get {
                return ResourceManager.GetString("Dialog_Tab_Variationen_Headerbeschreibung", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Varkombi_Headerbeschreibung {
            get {
                return ResourceManager.GetString("Dialog_Tab_Varkombi_Headerbeschreibung", resourceCulture);
            }
        }
        
        public static string Dialog_Tab_Verkaufskanaele_Headerbeschreibung {
            get {
                return ResourceManager.GetString("Dialog_Tab_Verkaufskanaele_Headerbeschreibung", resourceCulture);
            }
        }
        
        public static string Dialog_TabVarkombis_WennVorselektiertBeimOeffnen {
            get {
                return ResourceManager.GetString("Dialog_TabVarkombis_WennVorselektiertBeimOeffnen", resourceCulture);
            }
        }
        
        public static string Dialog_Titel {
            get {
                return ResourceManager.GetString("Dialog_Titel", resourceCulture);
            }
        }
        
        public static string Dialog_WennSchliessenOhneSpeichern_Button_Abbrechen {
            get {
                return ResourceManager.GetString("Dialog_WennSchliessenOhneSpeichern_Button_Abbrechen", resourceCulture);
            }
        }
        
        public static string Dialog_WennSchliessenOhneSpeichern_Button_NichtSpeichern {
            get {
                return ResourceManager.GetString("Dialog_WennSchliessenOhneSpeichern_Button_NichtSpeichern", resourceCulture);
            }
        }
        
        public static string Dialog_WennSchliessenOhneSpeichern_Button_Speichern {
            get {
                return ResourceManager.GetString("Dialog_WennSchliessenOhneSpeichern_Button_Speichern", resourceCulture);
            }
        }
        
        public static string Dialog_WennSchliessenOhneSpeichern_Text {
            get {
                return ResourceManager.GetString("Dialog_WennSchliessenOhneSpeichern_Text", resourceCulture);
            }
        }
        
        public static string Dialog_WennSchliessenOhneSpeichern_Titel {
            get {
                return ResourceManager.GetString("Dialog_WennSchliessenOhneSpeichern_Titel", resourceCulture);
            }
        }
        
        public static string Dialog_WennSpeichern_Datenbank_ArtikelBereitsGeloescht {
            get {
                return ResourceManager.GetString("Dialog_WennSpeichern_Datenbank_ArtikelBereitsGeloescht", resourceCulture);
            }
        }
        
        public static string Dialog_WennSpeichern_Datenbank_DoppelteArtikelnummer {
            get {
                return ResourceManager.GetString("Dialog_WennSpeichern_Datenbank_DoppelteArtikelnummer", resourceCulture);
            }
        }
        
        public static string Dialog_WennSpeichern_KundengruppenSichtbarkeitVererben_Text {
            get {
                return ResourceManager.GetString("Dialog_WennSpeichern_KundengruppenSichtbarkeitVererben_Text", resourceCulture);
            }
        }
        
        public static string Dialog_WennSpeichern_KundengruppenSichtbarkeitVererben_Titel {
            get {
                return ResourceManager.GetString("Dialog_WennSpeichern_KundengruppenSichtbarkeitVererben_Titel", resourceCulture);
            }
        }
        
        public static string Dialog_WennSpeichern_WennArtikelnummerExistiert {
            get {
                return ResourceManager.GetString("Dialog_WennSpeichern_WennArtikelnummerExistiert", resourceCulture);
            }
        }
        
        public static string Dialog_WennSpeichern_WennArtikelTeilbarSeinMussHeader {
            get {
                return ResourceManager.GetString("Dialog_WennSpeichern_WennArtikelTeilbarSeinMussHeader", resourceCulture);
            }
        }
        
        public static string Dialog_WennSpeichern_WennArtikelTeilbarSeinMussText {
            get {
                return ResourceManager.GetString("Dialog_WennSpeichern_WennArtikelTeilbarSeinMussText", resourceCulture);
            }
        }
        
        public static string Dialog_WennSpeichern_WennBilderFuerWebshopExistieren_WennFalscheNummerierung {
            get {
                return ResourceManager.GetString("Dialog_WennSpeichern_WennBilderFuerWebshopExistieren_WennFalscheNummerierung", resourceCulture);
            }
        }
        
        public static string Dialog_WennSpeichern_WennEbay_WennBilderExistieren_NummerNichtFortlaufend {
            get {
                return ResourceManager.GetString("Dialog_WennSpeichern_WennEbay_WennBilderExistieren_NummerNichtFortlaufend", resourceCulture);
            }
        }
        
        public static string Dialog_WennSpeichern_WennMetakeywordsZuLang_Text {
            get {
                return ResourceManager.GetString("Dialog_WennSpeichern_WennMetakeywordsZuLang_Text", resourceCulture);
            }
        }
        
        public static string Dialog_WennSpeichern_WennMetakeywordsZuLang_Titel {
            get {
                return ResourceManager.GetString("Dialog_WennSpeichern_WennMetakeywordsZuLang_Titel", resourceCulture);
            }
        }
        
        public static string Dialog_WennSpeichern_WennVarkombiVater_WennShopSichtbarkeitGeaendert {
            get {
                return ResourceManager.GetString("Dialog_WennSpeichern_WennVarkombiVater_WennShopSichtbarkeitGeaendert", resourceCulture);
            }
        }
        
        public static string DialogOeffnen_GesperrtDurchAnderenBenutzer_Bindewort_Und {
            get {
                return ResourceManager.GetString("DialogOeffnen_GesperrtDurchAnderenBenutzer_Bindewort_Und", resourceCulture);
            }
        }
        
        public static string DialogOeffnen_GesperrtDurchAnderenBenutzer_Caption {
            get {
                return ResourceManager.GetString("DialogOeffnen_GesperrtDurchAnderenBenutzer_Caption", resourceCulture);
            }
        }
        
        public static string DialogOeffnen_GesperrtDurchAnderenBenutzer_ContinueButton_Text {
            get {
                return ResourceManager.GetString("DialogOeffnen_GesperrtDurchAnderenBenutzer_ContinueButton_Text", resourceCulture);
            }
        }
        
        public static string DialogOeffnen_GesperrtDurchAnderenBenutzer_Text_Plural {
            get {
                return ResourceManager.GetString("DialogOeffnen_GesperrtDurchAnderenBenutzer_Text_Plural", resourceCulture);
            }
        }
        
        public static string DialogOeffnen_GesperrtDurchAnderenBenutzer_Text_Singular {
            get {
                return ResourceManager.GetString("DialogOeffnen_GesperrtDurchAnderenBenutzer_Text_Singular", resourceCulture);
            }
        }
        
        public static string EditGlobaleStaffelPreiseController_ActionBeforeCloseRun_Die_Staffelung_der_einzelnen_Preise_muss_eindeutig_sein__Bitte_ändern_Sie_Ihre_Eingabe {
            get {
                return ResourceManager.GetString("EditGlobaleStaffelPreiseController_ActionBeforeCloseRun_Die_Staffelung_der_einzelnen_Preise_muss_eindeutig_sein__Bitte_ändern_Sie_Ihre_Eingabe", resourceCulture);
            }
        }
        
        public static string EditKundenStaffelPreiseController_ActionBeforeCloseRun_Die_Staffelung_der_einzelnen_Preise_muss_eindeutig_sein__Bitte_ändern_Sie_Ihre_Eingabe {
            get {
                return ResourceManager.GetString("EditKundenStaffelPreiseController_ActionBeforeCloseRun_Die_Staffelung_der_einzelnen_Preise_muss_eindeutig_sein__Bitte_ändern_Sie_Ihre_Eingabe", resourceCulture);
            }
        }
        
        public static string EditStaffelPreiseController_ActionBeforeClose_Run_Die_Staffelung_der_einzelnen_Preise_muss_eindeutig_sein__Bitte_ändern_Sie_Ihre_Eingabe {
            get {
                return ResourceManager.GetString("EditStaffelPreiseController_ActionBeforeClose_Run_Die_Staffelung_der_einzelnen_Preise_muss_eindeutig_sein__Bitte_ändern_Sie_Ihre_Eingabe", resourceCulture);
            }
        }
        
        public static string KategorieDetails_Beschreibungen_Lizenzpruefung_FehlendeLizenz_Caption {
            get {
                return ResourceManager.GetString("KategorieDetails_Beschreibungen_Lizenzpruefung_FehlendeLizenz_Caption", resourceCulture);
            }
        }
        
        public static string KategorieDetails_Beschreibungen_Lizenzpruefung_FehlendeLizenz_Text {
            get {
                return ResourceManager.GetString("KategorieDetails_Beschreibungen_Lizenzpruefung_FehlendeLizenz_Text", resourceCulture);
            }
        }
        
        public static string MassenVariationskombinationenErstellenController_ShowSummary_Fuer_Artikel_wurden_Variationskombinationen_erstellt {
            get {
                return ResourceManager.GetString("MassenVariationskombinationenErstellenController_ShowSummary_Fuer_Artikel_wurden_Variationskombinationen_erstellt", resourceCulture);
            }
        }
        
        public static string MassenVariationskombinationenErstellenController_ShowSummary_Nicht_erstellte_VarKombis {
            get {
                return ResourceManager.GetString("MassenVariationskombinationenErstellenController_ShowSummary_Nicht_erstellte_VarKombis", resourceCulture);
            }
        }
        
        public static string MassenVariationskombinationenErstellenView_InitializeLocalizations_Dokumentation {
            get {
                return ResourceManager.GetString("MassenVariationskombinationenErstellenView_InitializeLocalizations_Dokumentation", resourceCulture);
            }
        }
        
        public static string MassenVariationskombinationenErstellenView_InitializeLocalizations_Header_Variationskombinationen_erstellen {
            get {
                return ResourceManager.GetString("MassenVariationskombinationenErstellenView_InitializeLocalizations_Header_Variationskombinationen_erstellen", resourceCulture);
            }
        }
        
        public static string MassenVariationskombinationenErstellenView_InitializeLocalizations_Variationskombinationen_erstellen {
            get {
                return ResourceManager.GetString("MassenVariationskombinationenErstellenView_InitializeLocalizations_Variationskombinationen_erstellen", resourceCulture);
            }
        }
        
        public static string MassenVariationsKombinationenErstellenViewModel_CreateAll_Variationskombinationen_werden_erstellt {
            get {
                return ResourceManager.GetString("MassenVariationsKombinationenErstellenViewModel_CreateAll_Variationskombinationen_werden_erstellt", resourceCulture);
            }
        }
        
        public static string MedienDateienBrowserView_OnFormClosing_Sie_müssen_eine_Datei_wählen_ {
            get {
                return ResourceManager.GetString("MedienDateienBrowserView_OnFormClosing_Sie_müssen_eine_Datei_wählen_", resourceCulture);
            }
        }
        
        public static string OnlineProductIdRepository_SaveSPlattformInWawiDb_Marktplätze_aus {
            get {
                return ResourceManager.GetString("OnlineProductIdRepository_SaveSPlattformInWawiDb_Marktplätze_aus", resourceCulture);
            }
        }
        
        public static string ProductFeatureSelectorViewModel_AllFeatureGroupItem_Alle_Merkmale {
            get {
                return ResourceManager.GetString("ProductFeatureSelectorViewModel_AllFeatureGroupItem_Alle_Merkmale", resourceCulture);
            }
        }
        
        public static string Speichern_Abfrage_ArtikelbestandNichtTeilbar_HatGeteiltenBestand_Nachricht {
            get {
                return ResourceManager.GetString("Speichern_Abfrage_ArtikelbestandNichtTeilbar_HatGeteiltenBestand_Nachricht", resourceCulture);
            }
        }
        
        public static string Speichern_Abfrage_ArtikelbestandNichtTeilbar_HatGeteiltenBestand_Titel {
            get {
                return ResourceManager.GetString("Speichern_Abfrage_ArtikelbestandNichtTeilbar_HatGeteiltenBestand_Titel", resourceCulture);
            }
        }
        
        public static string Speichern_Abfrage_FalscheSortiernummernBeiBildern_Caption {
            get {
                return ResourceManager.GetString("Speichern_Abfrage_FalscheSortiernummernBeiBildern_Caption", resourceCulture);
            }
        }
        
        public static string Speichern_Abfrage_FalscheSortiernummernBeiBildern_Text {
            get {
                return ResourceManager.GetString("Speichern_Abfrage_FalscheSortiernummernBeiBildern_Text", resourceCulture);
            }
        }
        
        public static string Speichern_Abfrage_WebshopsOhneHauptbild {
            get {
                return ResourceManager.GetString("Speichern_Abfrage_WebshopsOhneHauptbild", resourceCulture);
            }
        }
        
        public static string Speichern_Dialog_FehlerhafteEpids_Content {
            get {
                return ResourceManager.GetString("Speichern_Dialog_FehlerhafteEpids_Content", resourceCulture);
            }
        }
        
        public static string Speichern_Dialog_FehlerhafteEpids_Header {
            get {
                return ResourceManager.GetString("Speichern_Dialog_FehlerhafteEpids_Header", resourceCulture);
            }
        }
        
        public static string Speichern_Dialog_GrundpreisEinheit_Unvollstaendig_Caption {
            get {
                return ResourceManager.GetString("Speichern_Dialog_GrundpreisEinheit_Unvollstaendig_Caption", resourceCulture);
            }
        }
        
        public static string Speichern_Dialog_GrundpreisEinheit_Unvollstaendig_Text {
            get {
                return ResourceManager.GetString("Speichern_Dialog_GrundpreisEinheit_Unvollstaendig_Text", resourceCulture);
            }
        }
        
        public static string Speichern_Dialog_KeineKategorie_Header {
            get {
                return ResourceManager.GetString("Speichern_Dialog_KeineKategorie_Header", resourceCulture);
            }
        }
        
        public static string Speichern_Dialog_KeineKategorie_Text {
            get {
                return ResourceManager.GetString("Speichern_Dialog_KeineKategorie_Text", resourceCulture);
            }
        }
        
        public static string Speichern_Dialog_WarengruppeUngueltig_Header {
            get {
                return ResourceManager.GetString("Speichern_Dialog_WarengruppeUngueltig_Header", resourceCulture);
            }
        }
    }
}
