namespace melveFen.Forms.ArtikelVerwaltung.Resources {
    public partial class Artikeldetails {

        public static string TabAllgemein_TabMasseGewicht_Einheit_kg {
            get {
                return ResourceManager.GetString("TabAllgemein_TabMasseGewicht_Einheit_kg", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabMasseGewicht_Gewicht {
            get {
                return ResourceManager.GetString("TabAllgemein_TabMasseGewicht_Gewicht", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabMasseGewicht_Header {
            get {
                return ResourceManager.GetString("TabAllgemein_TabMasseGewicht_Header", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabMasseGewicht_Hoehe {
            get {
                return ResourceManager.GetString("TabAllgemein_TabMasseGewicht_Hoehe", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabMasseGewicht_Laenge {
            get {
                return ResourceManager.GetString("TabAllgemein_TabMasseGewicht_Laenge", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabMasseGewicht_Masse {
            get {
                return ResourceManager.GetString("TabAllgemein_TabMasseGewicht_Masse", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabMasseGewicht_Versandgewicht {
            get {
                return ResourceManager.GetString("TabAllgemein_TabMasseGewicht_Versandgewicht", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabOnlineshops_Aendern {
            get {
                return ResourceManager.GetString("TabAllgemein_TabOnlineshops_Aendern", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabOnlineshops_Aendern_DatumVonHeute {
            get {
                return ResourceManager.GetString("TabAllgemein_TabOnlineshops_Aendern_DatumVonHeute", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabOnlineshops_Aendern_ErstellungsdatumArtikel {
            get {
                return ResourceManager.GetString("TabAllgemein_TabOnlineshops_Aendern_ErstellungsdatumArtikel", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabOnlineshops_ArtikelHervorheben {
            get {
                return ResourceManager.GetString("TabAllgemein_TabOnlineshops_ArtikelHervorheben", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabOnlineshops_Header {
            get {
                return ResourceManager.GetString("TabAllgemein_TabOnlineshops_Header", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabOnlineshops_NeuImSortimentSeit {
            get {
                return ResourceManager.GetString("TabAllgemein_TabOnlineshops_NeuImSortimentSeit", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabOnlineshops_Tabelle_Shop {
            get {
                return ResourceManager.GetString("TabAllgemein_TabOnlineshops_Tabelle_Shop", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabOnlineshops_Tabelle_Status {
            get {
                return ResourceManager.GetString("TabAllgemein_TabOnlineshops_Tabelle_Status", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabOnlineshops_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabAllgemein_TabOnlineshops_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabOnlineshops_TopArtikel {
            get {
                return ResourceManager.GetString("TabAllgemein_TabOnlineshops_TopArtikel", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabPreisvergleich_Header {
            get {
                return ResourceManager.GetString("TabAllgemein_TabPreisvergleich_Header", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabSonstigeZustaende_Artikelnummer {
            get {
                return ResourceManager.GetString("TabAllgemein_TabSonstigeZustaende_Artikelnummer", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabSonstigeZustaende_Bestand {
            get {
                return ResourceManager.GetString("TabAllgemein_TabSonstigeZustaende_Bestand", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabSonstigeZustaende_Header {
            get {
                return ResourceManager.GetString("TabAllgemein_TabSonstigeZustaende_Header", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabSonstigeZustaende_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabAllgemein_TabSonstigeZustaende_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabSonstigeZustaende_Warenlager {
            get {
                return ResourceManager.GetString("TabAllgemein_TabSonstigeZustaende_Warenlager", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabSonstigeZustaende_Zustand {
            get {
                return ResourceManager.GetString("TabAllgemein_TabSonstigeZustaende_Zustand", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabTeilmengen_Header {
            get {
                return ResourceManager.GetString("TabAllgemein_TabTeilmengen_Header", resourceCulture);
            }
        }
        
        public static string TabAllgemein_TabUeberverkaeufe_Header {
            get {
                return ResourceManager.GetString("TabAllgemein_TabUeberverkaeufe_Header", resourceCulture);
            }
        }
        
        public static string TabAttribute_Artikelmerkmale {
            get {
                return ResourceManager.GetString("TabAttribute_Artikelmerkmale", resourceCulture);
            }
        }
        
        public static string TabAttribute_ButtonLoeschen {
            get {
                return ResourceManager.GetString("TabAttribute_ButtonLoeschen", resourceCulture);
            }
        }
        
        public static string TabAttribute_ButtonVerwalten {
            get {
                return ResourceManager.GetString("TabAttribute_ButtonVerwalten", resourceCulture);
            }
        }
        
        public static string TabAttribute_ButtonWertAendern {
            get {
                return ResourceManager.GetString("TabAttribute_ButtonWertAendern", resourceCulture);
            }
        }
        
        public static string TabAttribute_ButtonZuweisen {
            get {
                return ResourceManager.GetString("TabAttribute_ButtonZuweisen", resourceCulture);
            }
        }
        
        public static string TabAttribute_DialogHinzufuegen_ButtonAbbrechen {
            get {
                return ResourceManager.GetString("TabAttribute_DialogHinzufuegen_ButtonAbbrechen", resourceCulture);
            }
        }
        
        public static string TabAttribute_DialogHinzufuegen_Header_Beschreibung {
            get {
                return ResourceManager.GetString("TabAttribute_DialogHinzufuegen_Header_Beschreibung", resourceCulture);
            }
        }
        
        public static string TabAttribute_DialogHinzufuegen_Header_Beschreibung_AttributGesetzt {
            get {
                return ResourceManager.GetString("TabAttribute_DialogHinzufuegen_Header_Beschreibung_AttributGesetzt", resourceCulture);
            }
        }
        
        public static string TabAttribute_DialogHinzufuegen_Header_Doku {
            get {
                return ResourceManager.GetString("TabAttribute_DialogHinzufuegen_Header_Doku", resourceCulture);
            }
        }
        
        public static string TabAttribute_DialogHinzufuegen_Header_Titel {
            get {
                return ResourceManager.GetString("TabAttribute_DialogHinzufuegen_Header_Titel", resourceCulture);
            }
        }
        
        public static string TabAttribute_DialogHinzufuegen_Header_Titel_AttributGesetzt {
            get {
                return ResourceManager.GetString("TabAttribute_DialogHinzufuegen_Header_Titel_AttributGesetzt", resourceCulture);
            }
        }
        
        public static string TabAttribute_DialogHinzufuegen_Titel {
            get {
                return ResourceManager.GetString("TabAttribute_DialogHinzufuegen_Titel", resourceCulture);
            }
        }
        
        public static string TabAttribute_DialogHinzufuegenWerteAendern_Beschreibungstext {
            get {
                return ResourceManager.GetString("TabAttribute_DialogHinzufuegenWerteAendern_Beschreibungstext", resourceCulture);
            }
        }
        
        public static string TabAttribute_DialogHinzufuegenWerteAendern_GlobalerAttributwert {
            get {
                return ResourceManager.GetString("TabAttribute_DialogHinzufuegenWerteAendern_GlobalerAttributwert", resourceCulture);
            }
        }
        
        public static string TabAttribute_DialogHinzufuegenWerteAendern_KeineBeschreibungVorhanden {
            get {
                return ResourceManager.GetString("TabAttribute_DialogHinzufuegenWerteAendern_KeineBeschreibungVorhanden", resourceCulture);
            }
        }
        
        public static string TabAttribute_DialogHinzufuegenWerteAendern_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabAttribute_DialogHinzufuegenWerteAendern_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabAttribute_DialogHinzufuegenWerteAendern_WertUeberschreibenGroup {
            get {
                return ResourceManager.GetString("TabAttribute_DialogHinzufuegenWerteAendern_WertUeberschreibenGroup", resourceCulture);
            }
        }
        
        public static string TabAttribute_DialogWerteAendern_Header_Beschreibung {
            get {
                return ResourceManager.GetString("TabAttribute_DialogWerteAendern_Header_Beschreibung", resourceCulture);
            }
        }
        
        public static string TabAttribute_DialogWerteAendern_Header_Titel {
            get {
                return ResourceManager.GetString("TabAttribute_DialogWerteAendern_Header_Titel", resourceCulture);
            }
        }
        
        public static string TabAttribute_DialogWerteAendern_Titel {
            get {
                return ResourceManager.GetString("TabAttribute_DialogWerteAendern_Titel", resourceCulture);
            }
        }
        
        public static string TabAttribute_Groupbox_Header {
            get {
                return ResourceManager.GetString("TabAttribute_Groupbox_Header", resourceCulture);
            }
        }
        
        public static string TabAttribute_Tabelle_Attribut {
            get {
                return ResourceManager.GetString("TabAttribute_Tabelle_Attribut", resourceCulture);
            }
        }
        
        public static string TabAttribute_Tabelle_Attributgruppe {
            get {
                return ResourceManager.GetString("TabAttribute_Tabelle_Attributgruppe", resourceCulture);
            }
        }
        
        public static string TabAttribute_Tabelle_Beschreibung {
            get {
                return ResourceManager.GetString("TabAttribute_Tabelle_Beschreibung", resourceCulture);
            }
        }
        
        public static string TabAttribute_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabAttribute_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_AusgabewegeListe_InitializeLocalizations_ListeLeer {
            get {
                return ResourceManager.GetString("TabBeschreibung_AusgabewegeListe_InitializeLocalizations_ListeLeer", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_AusgabewegeTabelleLinks_GruppenHeader {
            get {
                return ResourceManager.GetString("TabBeschreibung_AusgabewegeTabelleLinks_GruppenHeader", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_AusgabewegeTabelleLinks_Header_Name {
            get {
                return ResourceManager.GetString("TabBeschreibung_AusgabewegeTabelleLinks_Header_Name", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_ButtonHinzufuegen_InitializeLocalizations_Text {
            get {
                return ResourceManager.GetString("TabBeschreibung_ButtonHinzufuegen_InitializeLocalizations_Text", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_ButtonLoeschen_InitializeLocalizations_Text {
            get {
                return ResourceManager.GetString("TabBeschreibung_ButtonLoeschen_InitializeLocalizations_Text", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_Dialog_AusgabewegHinzufuegen_DialogTitel {
            get {
                return ResourceManager.GetString("TabBeschreibung_Dialog_AusgabewegHinzufuegen_DialogTitel", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_Dialog_AusgabewegHinzufuegen_Header_Beschreibung {
            get {
                return ResourceManager.GetString("TabBeschreibung_Dialog_AusgabewegHinzufuegen_Header_Beschreibung", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_Dialog_AusgabewegHinzufuegen_Header_Doku {
            get {
                return ResourceManager.GetString("TabBeschreibung_Dialog_AusgabewegHinzufuegen_Header_Doku", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_Dialog_AusgabewegHinzufuegen_Header_Titel {
            get {
                return ResourceManager.GetString("TabBeschreibung_Dialog_AusgabewegHinzufuegen_Header_Titel", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_Dialog_AusgabewegHinzufuegen_Liste_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabBeschreibung_Dialog_AusgabewegHinzufuegen_Liste_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_Dialog_TexteUebernehmenVon_Header_Beschreibung {
            get {
                return ResourceManager.GetString("TabBeschreibung_Dialog_TexteUebernehmenVon_Header_Beschreibung", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_Dialog_TexteUebernehmenVon_Header_Doku {
            get {
                return ResourceManager.GetString("TabBeschreibung_Dialog_TexteUebernehmenVon_Header_Doku", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_Dialog_TexteUebernehmenVon_Header_Titel {
            get {
                return ResourceManager.GetString("TabBeschreibung_Dialog_TexteUebernehmenVon_Header_Titel", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_Dialog_TexteUebernehmenVon_LabelAusgabeweg {
            get {
                return ResourceManager.GetString("TabBeschreibung_Dialog_TexteUebernehmenVon_LabelAusgabeweg", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_Dialog_TexteUebernehmenVon_LabelSprache {
            get {
                return ResourceManager.GetString("TabBeschreibung_Dialog_TexteUebernehmenVon_LabelSprache", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_GruppeRechts_Oben_Button_TexteUebernehmenVon {
            get {
                return ResourceManager.GetString("TabBeschreibung_GruppeRechts_Oben_Button_TexteUebernehmenVon", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_GruppeRechts_Oben_Label_Artikelname {
            get {
                return ResourceManager.GetString("TabBeschreibung_GruppeRechts_Oben_Label_Artikelname", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_GruppeRechts_Oben_LabelArtikelname_Fallback {
            get {
                return ResourceManager.GetString("TabBeschreibung_GruppeRechts_Oben_LabelArtikelname_Fallback", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_GruppeRechts_Oben_LabelSprache {
            get {
                return ResourceManager.GetString("TabBeschreibung_GruppeRechts_Oben_LabelSprache", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_GruppeRechts_Oben_TextboxName_WennLeer {
            get {
                return ResourceManager.GetString("TabBeschreibung_GruppeRechts_Oben_TextboxName_WennLeer", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_GruppeRechts_TabBeschreibung_Beschreibung_ButtonHTMLEditor {
            get {
                return ResourceManager.GetString("TabBeschreibung_GruppeRechts_TabBeschreibung_Beschreibung_ButtonHTMLEditor", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_GruppeRechts_TabBeschreibung_Beschreibung_GelbesAusrufezeichen_Tooltip {
            get {
                return ResourceManager.GetString("TabBeschreibung_GruppeRechts_TabBeschreibung_Beschreibung_GelbesAusrufezeichen_Tooltip", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_GruppeRechts_TabBeschreibung_Beschreibung_HTMLInhalt_FalscheZeichen {
            get {
                return ResourceManager.GetString("TabBeschreibung_GruppeRechts_TabBeschreibung_Beschreibung_HTMLInhalt_FalscheZeichen", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_GruppeRechts_TabBeschreibung_Beschreibung_Label {
            get {
                return ResourceManager.GetString("TabBeschreibung_GruppeRechts_TabBeschreibung_Beschreibung_Label", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_GruppeRechts_TabBeschreibung_Kurzbeschreibung_ButtonHTMLEditor {
            get {
                return ResourceManager.GetString("TabBeschreibung_GruppeRechts_TabBeschreibung_Kurzbeschreibung_ButtonHTMLEditor", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_GruppeRechts_TabBeschreibung_Kurzbeschreibung_GelbesAusrufezeichen_Tooltip {
            get {
                return ResourceManager.GetString("TabBeschreibung_GruppeRechts_TabBeschreibung_Kurzbeschreibung_GelbesAusrufezeichen_Tooltip", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_GruppeRechts_TabBeschreibung_Kurzbeschreibung_Label {
            get {
                return ResourceManager.GetString("TabBeschreibung_GruppeRechts_TabBeschreibung_Kurzbeschreibung_Label", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_GruppeRechts_Unten_Tabs_TabBeschreibung_Header {
            get {
                return ResourceManager.GetString("TabBeschreibung_GruppeRechts_Unten_Tabs_TabBeschreibung_Header", resourceCulture);
            }
        }
        
        public static string TabBeschreibung_GruppeRechts_Unten_Tabs_TabMetadaten_Header {
            get {
                return ResourceManager.GetString("TabBeschreibung_GruppeRechts_Unten_Tabs_TabMetadaten_Header", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_AufEinkaufsliste {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_AufEinkaufsliste", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Charge {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Charge", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_ChargeMhdTabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_ChargeMhdTabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_ChargenMHD {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_ChargenMHD", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_FbaHistorie {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_FbaHistorie", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Gesperrt {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Gesperrt", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_ImZulauf {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_ImZulauf", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_InStreckenlagern {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_InStreckenlagern", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Lagerbestaende {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Lagerbestaende", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Lagerbestand {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Lagerbestand", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Lieferantenbestaende {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Lieferantenbestaende", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Lieferantenbestaende_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Lieferantenbestaende_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Meldung_ErstNachSpeichernAktualisiert {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Meldung_ErstNachSpeichernAktualisiert", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_MHD {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_MHD", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_MHDChargenSN {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_MHDChargenSN", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Reserviert {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Reserviert", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Seriennummer {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Seriennummer", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Seriennummern {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Seriennummern", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Seriennummern_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Seriennummern_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_SeriennummernAusbuchen {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_SeriennummernAusbuchen", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Artikel {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Artikel", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Artikelnummer {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Artikelnummer", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Artikelvariation {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Artikelvariation", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Auftragsnummer {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Auftragsnummer", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Auktionsnummer {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Auktionsnummer", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Bestand {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Bestand", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Bestellnummer {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Bestellnummer", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_EntsprichtStueckliste {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_EntsprichtStueckliste", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_EntsprichtVerfuegbarInStueckliste {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_EntsprichtVerfuegbarInStueckliste", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_ErstelltAm {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_ErstelltAm", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Firma {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Firma", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Geliefert {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Geliefert", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Hinweis {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Hinweis", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_InStueckliste {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_InStueckliste", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_IstStueckliste {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_IstStueckliste", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Kommentar1 {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Kommentar1", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Kommentar2 {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Kommentar2", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Kunde {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Kunde", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Lager {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Lager", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Lagerplatz {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Lagerplatz", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Lieferant {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Lieferant", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Menge {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Menge", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Offen {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Offen", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Plattform {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Plattform", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Plattform_Amazon {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Plattform_Amazon", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Plattform_eBayAuktion {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Plattform_eBayAuktion", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Plattform_eBayTransaktion {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Plattform_eBayTransaktion", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Plattform_geloeschterShop {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Plattform_geloeschterShop", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Plattform_Wawi {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Plattform_Wawi", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Validation_Gesperrt {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Validation_Gesperrt", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_Validation_Gesperrt_Tooltip {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_Validation_Gesperrt_Tooltip", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Tabelle_VorraussichtlichesLieferdatum {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Tabelle_VorraussichtlichesLieferdatum", resourceCulture);
            }
        }
        
        public static string TabBestanduebersicht_Verfuegbar {
            get {
                return ResourceManager.GetString("TabBestanduebersicht_Verfuegbar", resourceCulture);
            }
        }
        
        public static string TabBilder_Bildimport_Fehler_MaximaleBildgroesseUeberschritten {
            get {
                return ResourceManager.GetString("TabBilder_Bildimport_Fehler_MaximaleBildgroesseUeberschritten", resourceCulture);
            }
        }
        
        public static string TabBilder_Button_ErneutSenden {
            get {
                return ResourceManager.GetString("TabBilder_Button_ErneutSenden", resourceCulture);
            }
        }
        
        public static string TabBilder_Button_Ersetzen {
            get {
                return ResourceManager.GetString("TabBilder_Button_Ersetzen", resourceCulture);
            }
        }
        
        public static string TabBilder_Button_Exportieren {
            get {
                return ResourceManager.GetString("TabBilder_Button_Exportieren", resourceCulture);
            }
        }
        
        public static string TabBilder_Button_Hinzufuegen {
            get {
                return ResourceManager.GetString("TabBilder_Button_Hinzufuegen", resourceCulture);
            }
        }
        
        public static string TabBilder_Button_Hinzufuegen_AndereQuellen {
            get {
                return ResourceManager.GetString("TabBilder_Button_Hinzufuegen_AndereQuellen", resourceCulture);
            }
        }
        
        public static string TabBilder_Button_Hinzufuegen_AusDatei {
            get {
                return ResourceManager.GetString("TabBilder_Button_Hinzufuegen_AusDatei", resourceCulture);
            }
        }
        
        public static string TabBilder_Button_Hinzufuegen_VonArtikel {
            get {
                return ResourceManager.GetString("TabBilder_Button_Hinzufuegen_VonArtikel", resourceCulture);
            }
        }
        
        public static string TabBilder_Button_Loeschen {
            get {
                return ResourceManager.GetString("TabBilder_Button_Loeschen", resourceCulture);
            }
        }
        
        public static string TabBilder_Button_SortierungUebernehmen {
            get {
                return ResourceManager.GetString("TabBilder_Button_SortierungUebernehmen", resourceCulture);
            }
        }
        
        public static string TabBilder_Ersetzen_Titel {
            get {
                return ResourceManager.GetString("TabBilder_Ersetzen_Titel", resourceCulture);
            }
        }
    }
}
