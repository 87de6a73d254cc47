namespace melveFen.Forms.ArtikelVerwaltung.Resources {
    
    
    public partial class Artikeldetails {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TabSonderpreise_TabAmazon_HeaderText ähnelt.
        /// </summary>
        public static string TabSonderpreise_TabAmazon_HeaderText {
            get {
                return ResourceManager.GetString("TabSonderpreise_TabAmazon_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Account ähnelt.
        /// </summary>
        public static string TabSonderpreise_TabAmazon_Tabelle_Account {
            get {
                return ResourceManager.GetString("TabSonderpreise_TabAmazon_Tabelle_Account", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktueller Preis ähnelt.
        /// </summary>
        public static string TabSonderpreise_TabAmazon_Tabelle_AktuellerPreis {
            get {
                return ResourceManager.GetString("TabSonderpreise_TabAmazon_Tabelle_AktuellerPreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angebotsname ähnelt.
        /// </summary>
        public static string TabSonderpreise_TabAmazon_Tabelle_AngebotsName {
            get {
                return ResourceManager.GetString("TabSonderpreise_TabAmazon_Tabelle_AngebotsName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Enddatum ähnelt.
        /// </summary>
        public static string TabSonderpreise_TabAmazon_Tabelle_Enddatum {
            get {
                return ResourceManager.GetString("TabSonderpreise_TabAmazon_Tabelle_Enddatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Marktplatz ähnelt.
        /// </summary>
        public static string TabSonderpreise_TabAmazon_Tabelle_Marktplatz {
            get {
                return ResourceManager.GetString("TabSonderpreise_TabAmazon_Tabelle_Marktplatz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Preis ähnelt.
        /// </summary>
        public static string TabSonderpreise_TabAmazon_Tabelle_NeuerPreis {
            get {
                return ResourceManager.GetString("TabSonderpreise_TabAmazon_Tabelle_NeuerPreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SellerSKU ähnelt.
        /// </summary>
        public static string TabSonderpreise_TabAmazon_Tabelle_SellerSku {
            get {
                return ResourceManager.GetString("TabSonderpreise_TabAmazon_Tabelle_SellerSku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Startdatum ähnelt.
        /// </summary>
        public static string TabSonderpreise_TabAmazon_Tabelle_Startdatum {
            get {
                return ResourceManager.GetString("TabSonderpreise_TabAmazon_Tabelle_Startdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Währung ähnelt.
        /// </summary>
        public static string TabSonderpreise_TabAmazon_Tabelle_Waehrung {
            get {
                return ResourceManager.GetString("TabSonderpreise_TabAmazon_Tabelle_Waehrung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Apa Deaktivieren ähnelt.
        /// </summary>
        public static string TabSonderpreise_TabAmazon_WennApaAktiv_MessageBox_Button_ApaDeaktivieren {
            get {
                return ResourceManager.GetString("TabSonderpreise_TabAmazon_WennApaAktiv_MessageBox_Button_ApaDeaktivieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sonderpreis Deaktivieren ähnelt.
        /// </summary>
        public static string TabSonderpreise_TabAmazon_WennApaAktiv_MessageBox_Button_SonderpreisDeaktivieren {
            get {
                return ResourceManager.GetString("TabSonderpreise_TabAmazon_WennApaAktiv_MessageBox_Button_SonderpreisDeaktivieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Sonderpreis kann nicht hinzugefügt werden, solange Amazon Preisalarm aktiviert ist. Deaktivieren Sie dazu den Preisalarm.
        ///
        ///Wollen Sie die Apa deaktivieren oder alle Preise der markierten Artikel für den Amazonaccount entfernen? ähnelt.
        /// </summary>
        public static string TabSonderpreise_TabAmazon_WennApaAktiv_MessageBox_Text {
            get {
                return ResourceManager.GetString("TabSonderpreise_TabAmazon_WennApaAktiv_MessageBox_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Amazon Preisalarm (Apa)! ähnelt.
        /// </summary>
        public static string TabSonderpreise_TabAmazon_WennApaAktiv_MessageBox_Titel {
            get {
                return ResourceManager.GetString("TabSonderpreise_TabAmazon_WennApaAktiv_MessageBox_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EPID Verwaltung ähnelt.
        /// </summary>
        public static string TabSonstiges_EpidVerwaltung_Groupheader {
            get {
                return ResourceManager.GetString("TabSonstiges_EpidVerwaltung_Groupheader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EPID ähnelt.
        /// </summary>
        public static string TabSonstiges_EpidVerwaltung_Tabelle_Epid {
            get {
                return ResourceManager.GetString("TabSonstiges_EpidVerwaltung_Tabelle_Epid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Marktplatz ähnelt.
        /// </summary>
        public static string TabSonstiges_EpidVerwaltung_Tabelle_Marktplatz {
            get {
                return ResourceManager.GetString("TabSonstiges_EpidVerwaltung_Tabelle_Marktplatz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;Name von Artikel kopieren&gt; ähnelt.
        /// </summary>
        public static string TabSonstiges_EpidVerwaltung_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabSonstiges_EpidVerwaltung_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll die Besonderheit wieder an den Artikel zurückgegeben werden? ähnelt.
        /// </summary>
        public static string TabSonstiges_SondertypSwitchBackFromKartonage_WarningMessageBox_Message {
            get {
                return ResourceManager.GetString("TabSonstiges_SondertypSwitchBackFromKartonage_WarningMessageBox_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sonderartikel zurück zum Artikel? ähnelt.
        /// </summary>
        public static string TabSonstiges_SondertypSwitchBackFromKartonage_WarningMessageBox_Title {
            get {
                return ResourceManager.GetString("TabSonstiges_SondertypSwitchBackFromKartonage_WarningMessageBox_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;Name von Artikel kopieren&gt; ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Konfigurator_Ausgewaehlte_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Konfigurator_Ausgewaehlte_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwalten ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Konfigurator_Button_Verwalten {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Konfigurator_Button_Verwalten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfigurator ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Konfigurator_Header {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Konfigurator_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgewählte: ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Konfigurator_Label_Ausgewaehlte {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Konfigurator_Label_Ausgewaehlte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfügbare: ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Konfigurator_Label_Verfuegbare {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Konfigurator_Label_Verfuegbare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Konfigurator_Tabelle_Kommentar {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Konfigurator_Tabelle_Kommentar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfigurationsgruppe ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Konfigurator_Tabelle_Konfigurationsgruppe {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Konfigurator_Tabelle_Konfigurationsgruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Position ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Konfigurator_Tabelle_Position {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Konfigurator_Tabelle_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;Name von Artikel kopieren&gt; ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Konfigurator_Verfuegbare_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Konfigurator_Verfuegbare_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entfernen ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Button_Entfernen {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Button_Entfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Button_Hinzufuegen {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Button_Hinzufuegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Berechnen/Übernehmen ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Button_VkUebernehmen {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Button_VkUebernehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vereinfachte Preisberechnung ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Checkbox {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Checkbox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stückliste ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Header {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die vereinfachte Preisberechnung ist für einen Artikel nur zulässig, wenn alle Komponenten Lagerartikel sind. ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Hinweistext {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Hinweistext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Tabelle_Anzahl {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Tabelle_Anzahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelname ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Tabelle_Artikelname {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Tabelle_Artikelname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel-Nr. ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Tabelle_ArtNr {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Tabelle_ArtNr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fußzeile ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Tabelle_Fußzeile {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Tabelle_Fußzeile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fußzeile (erweitert) ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Tabelle_Fußzeile_Erweitert {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Tabelle_Fußzeile_Erweitert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kost. Gew. ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Tabelle_Gewicht {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Tabelle_Gewicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Tabelle_Kommentar {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Tabelle_Kommentar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktionen ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Tabelle_Kontextmenue {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Tabelle_Kontextmenue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagerartikel? ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Tabelle_Lagerartikel {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Tabelle_Lagerartikel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überverkäufe ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Tabelle_UeberverkaeufeMoeglich {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Tabelle_UeberverkaeufeMoeglich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfügbarkeit ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Tabelle_VerfuegbarerBestand {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Tabelle_VerfuegbarerBestand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VK brutto ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Tabelle_VKBrutto {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Tabelle_VKBrutto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VK netto ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Tabelle_VKNetto {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Tabelle_VKNetto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;Name von Artikel kopieren&gt; ähnelt.
        /// </summary>
        public static string TabStuecklisteKonfigurator_Stueckliste_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabStuecklisteKonfigurator_Stueckliste_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string TabVarKombis_Bildvorschau_Header_Doku {
            get {
                return ResourceManager.GetString("TabVarKombis_Bildvorschau_Header_Doku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bilder der Variationskombination ähnelt.
        /// </summary>
        public static string TabVarKombis_Bildvorschau_Header_Titel {
            get {
                return ResourceManager.GetString("TabVarKombis_Bildvorschau_Header_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Änderungsdatum ähnelt.
        /// </summary>
        public static string TabVarKombis_Bildvorschau_Tabelle_Aenderungsdatum {
            get {
                return ResourceManager.GetString("TabVarKombis_Bildvorschau_Tabelle_Aenderungsdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlagedatum ähnelt.
        /// </summary>
        public static string TabVarKombis_Bildvorschau_Tabelle_Anlagedatum {
            get {
                return ResourceManager.GetString("TabVarKombis_Bildvorschau_Tabelle_Anlagedatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auflösung ähnelt.
        /// </summary>
        public static string TabVarKombis_Bildvorschau_Tabelle_Aufloesung {
            get {
                return ResourceManager.GetString("TabVarKombis_Bildvorschau_Tabelle_Aufloesung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Größe in kByte ähnelt.
        /// </summary>
        public static string TabVarKombis_Bildvorschau_Tabelle_GroesseInKb {
            get {
                return ResourceManager.GetString("TabVarKombis_Bildvorschau_Tabelle_GroesseInKb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nummer ähnelt.
        /// </summary>
        public static string TabVarKombis_Bildvorschau_Tabelle_Nummer {
            get {
                return ResourceManager.GetString("TabVarKombis_Bildvorschau_Tabelle_Nummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;Name von Artikel kopieren&gt; ähnelt.
        /// </summary>
        public static string TabVarKombis_Bildvorschau_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabVarKombis_Bildvorschau_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überverkäufe ähnelt.
        /// </summary>
        public static string UeberverkaeufeControl_InitializeLocalizations_CheckBox_UeberVerkaeufeMoeglich_Text {
            get {
                return ResourceManager.GetString("UeberverkaeufeControl_InitializeLocalizations_CheckBox_UeberVerkaeufeMoeglich_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string ArtikelVm_UeberverkaeufeError_Titel {
            get {
                return ResourceManager.GetString("ArtikelVm_UeberverkaeufeError_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;Keine Platform&gt; ähnelt.
        /// </summary>
        public static string UeberverkaeufeControl_InitializeLocalizations_PlatformenListe_LeerText {
            get {
                return ResourceManager.GetString("UeberverkaeufeControl_InitializeLocalizations_PlatformenListe_LeerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel-Nr. ähnelt.
        /// </summary>
        public static string VariationsKombinationAuswahlColumnDefinition_ArtNr {
            get {
                return ResourceManager.GetString("VariationsKombinationAuswahlColumnDefinition_ArtNr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle markierten Variationskombinationen werden gelöscht. Fortfahren? ähnelt.
        /// </summary>
        public static string VariationsKombinationenErstellenControllerBase_DeleteSelectedVariationsKombinationenOnRun_Alle_markierten_Variationskombinationen_werden_geloescht {
            get {
                return ResourceManager.GetString("VariationsKombinationenErstellenControllerBase_DeleteSelectedVariationsKombinationenOnRun_Alle_markierten_Variationskombinationen_werden_geloescht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string VariationsKombinationenErstellenControllerBase_DeleteSelectedVariationsKombinationenOnRun_ErrorHeader {
            get {
                return ResourceManager.GetString("VariationsKombinationenErstellenControllerBase_DeleteSelectedVariationsKombinationenOnRun_ErrorHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;Laufende EbayAngebote&gt; ähnelt.
        /// </summary>
        public static string VariationsKombinationenErstellenControllerBase_DeleteSelectedVariationsKombinationenOnRun_FehlerLaufendeEbayAngebote {
            get {
                return ResourceManager.GetString("VariationsKombinationenErstellenControllerBase_DeleteSelectedVariationsKombinationenOnRun_FehlerLaufendeEbayAngebote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daten werden vererbt... ähnelt.
        /// </summary>
        public static string VariationsKombinationenErstellenControllerBase_OnProgress_Daten_werden_vererbt {
            get {
                return ResourceManager.GetString("VariationsKombinationenErstellenControllerBase_OnProgress_Daten_werden_vererbt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daten werden vererbt... ähnelt.
        /// </summary>
        public static string VariationsKombinationenErstellenControllerBase_Vererben_Fortschritt_Daten_werden_vererbt {
            get {
                return ResourceManager.GetString("VariationsKombinationenErstellenControllerBase_Vererben_Fortschritt_Daten_werden_vererbt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string VariationsKombinationenErstellenControllerBase_ViewModelOnOnError_Header {
            get {
                return ResourceManager.GetString("VariationsKombinationenErstellenControllerBase_ViewModelOnOnError_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Variationskombination bereits vorhanden? ähnelt.
        /// </summary>
        public static string VariationsKombinationenErstellenControllerBase_ViewModelOnOnExistingVarKombi_ErrorHeader_Variationskombination_bereits_vorhanden_ {
            get {
                return ResourceManager.GetString("VariationsKombinationenErstellenControllerBase_ViewModelOnOnExistingVarKombi_ErrorHeader_Variationskombination_bereits_vorhanden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es existiert bereits eine Variationskombination mit diesen Eigenschaften! ähnelt.
        /// </summary>
        public static string VariationsKombinationenErstellenControllerBase_ViewModelOnOnExistingVarKombi_ErrorText_Variationskombination_bereits_vorhanden_ {
            get {
                return ResourceManager.GetString("VariationsKombinationenErstellenControllerBase_ViewModelOnOnExistingVarKombi_ErrorT" +
                        "ext_Variationskombination_bereits_vorhanden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Stellen ähnelt.
        /// </summary>
        public static string VariationskombinationenErstellenOptionsControl_InitializeLocalizations_Anzahl_Stellen {
            get {
                return ResourceManager.GetString("VariationskombinationenErstellenOptionsControl_InitializeLocalizations_Anzahl_Stellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bildoptionen: ähnelt.
        /// </summary>
        public static string VariationskombinationenErstellenOptionsControl_InitializeLocalizations_Bildoptionen {
            get {
                return ResourceManager.GetString("VariationskombinationenErstellenOptionsControl_InitializeLocalizations_Bildoptionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fortlaufende Nummer ähnelt.
        /// </summary>
        public static string VariationskombinationenErstellenOptionsControl_InitializeLocalizations_Fortlaufende_Nummer {
            get {
                return ResourceManager.GetString("VariationskombinationenErstellenOptionsControl_InitializeLocalizations_Fortlaufende_Nummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusammengesetzt aus Variationsartikelnummer + -name ähnelt.
        /// </summary>
        public static string VariationskombinationenErstellenOptionsControl_InitializeLocalizations_Zusammengesetzt_aus_Variationsartikelnummer_name {
            get {
                return ResourceManager.GetString("VariationskombinationenErstellenOptionsControl_InitializeLocalizations_Zusammengesetzt" +
                        "_aus_Variationsartikelnummer_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusammensetzung der Artikelnummer ähnelt.
        /// </summary>
        public static string VariationskombinationenErstellenOptionsControl_InitializeLocalizations_Zusammensetzung_der_Artikelnummer {
            get {
                return ResourceManager.GetString("VariationskombinationenErstellenOptionsControl_InitializeLocalizations_Zusammensetzun" +
                        "g_der_Artikelnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string VariationsKombinationenErstellenView_InitializeLocalizations_Dokumentation {
            get {
                return ResourceManager.GetString("VariationsKombinationenErstellenView_InitializeLocalizations_Dokumentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorhandene Variationskombinationen werden geladen... ähnelt.
        /// </summary>
        public static string VariationsKombinationenErstellenViewModel_LoadData_Progress_Lade_vorhandene_Variationskombinationen {
            get {
                return ResourceManager.GetString("VariationsKombinationenErstellenViewModel_LoadData_Progress_Lade_vorhandene_Variation" +
                        "skombinationen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Variationskombinationen werden gespeichert... ähnelt.
        /// </summary>
        public static string VariationsKombinationenErstellenViewModel_SaveToDatabase_Progress_Variationskombinationen_werden_gespeichert {
            get {
                return ResourceManager.GetString("VariationsKombinationenErstellenViewModel_SaveToDatabase_Progress_Variationskombinatio" +
                        "nen_werden_gespeichert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Variationskombinationen werden aktualisiert... ähnelt.
        /// </summary>
        public static string VariationsKombinationenErstellenViewModel_UpdateChildArtikel_Progress_Variationskombinationen_werden_aktualisiert {
            get {
                return ResourceManager.GetString("VariationsKombinationenErstellenViewModel_UpdateChildArtikel_Progress_Variationskombina" +
                        "tionen_werden_aktualisiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Variationskombinationen gespeichert ähnelt.
        /// </summary>
        public static string VariationsKombinationenSchreiben_UpdateSaveProgress_Variationskombinationen_gespeichert {
            get {
                return ResourceManager.GetString("VariationsKombinationenSchreiben_UpdateSaveProgress_Variationskombinationen_gespeicher" +
                        "t", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktualisiere... ähnelt.
        /// </summary>
        public static string VariationsKombinationenSchreiben_UpdateVarKombiInUiWithValuesFromParent_Progress_Aktualisiere {
            get {
                return ResourceManager.GetString("VariationsKombinationenSchreiben_UpdateVarKombiInUiWithValuesFromParent_Progress_Aktua" +
                        "lisiere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellen ähnelt.
        /// </summary>
        public static string VariationsKombinationenSelector_InitializeLocalizations_ButtonErstellen {
            get {
                return ResourceManager.GetString("VariationsKombinationenSelector_InitializeLocalizations_ButtonErstellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Variationen angelegt! ähnelt.
        /// </summary>
        public static string VariationsKombinationenSelector_InitializeLocalizations_List_Empty {
            get {
                return ResourceManager.GetString("VariationsKombinationenSelector_InitializeLocalizations_List_Empty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für die Variationskombination ist bereits eine EAN vorhanden. ähnelt.
        /// </summary>
        public static string VariationsKombinationenUebersicht_EanVerwaltung_Click_Fuer_die_Variationskombination_ist_bereits_eine_EAN_vorhanden {
            get {
                return ResourceManager.GetString("VariationsKombinationenUebersicht_EanVerwaltung_Click_Fuer_die_Variationskombination" +
                        "_ist_bereits_eine_EAN_vorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vererben ähnelt.
        /// </summary>
        public static string VariationsKombinationenUebersicht_EnableDisableControls_ButtonVererben_Vererben {
            get {
                return ResourceManager.GetString("VariationsKombinationenUebersicht_EnableDisableControls_ButtonVererben_Vererben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf markierte vererben ähnelt.
        /// </summary>
        public static string VariationsKombinationenUebersicht_EnableDisableControls_ButtonVererbenMarkiert_Auf_markierte_vererben {
            get {
                return ResourceManager.GetString("VariationsKombinationenUebersicht_EnableDisableControls_ButtonVererbenMarkiert_Auf_mar" +
                        "kierte_vererben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelnummer ähnelt.
        /// </summary>
        public static string VariationsKombinationenUebersicht_InitializeLocalizations_Artikelnummer {
            get {
                return ResourceManager.GetString("VariationsKombinationenUebersicht_InitializeLocalizations_Artikelnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bezeichnung ähnelt.
        /// </summary>
        public static string VariationsKombinationenUebersicht_InitializeLocalizations_Bezeichnung {
            get {
                return ResourceManager.GetString("VariationsKombinationenUebersicht_InitializeLocalizations_Bezeichnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bilder ähnelt.
        /// </summary>
        public static string VariationsKombinationenUebersicht_InitializeLocalizations_Bilder {
            get {
                return ResourceManager.GetString("VariationsKombinationenUebersicht_InitializeLocalizations_Bilder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bildvorschau ähnelt.
        /// </summary>
        public static string VariationsKombinationenUebersicht_InitializeLocalizations_Bildvorschau {
            get {
                return ResourceManager.GetString("VariationsKombinationenUebersicht_InitializeLocalizations_Bildvorschau", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string VariationsKombinationenUebersicht_InitializeLocalizations_Button_Loeschen {
            get {
                return ResourceManager.GetString("VariationsKombinationenUebersicht_InitializeLocalizations_Button_Loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Einträge vorhanden ähnelt.
        /// </summary>
        public static string VariationsKombinationenUebersicht_InitializeLocalizations_List_Keine_Eintraege_vorhanden {
            get {
                return ResourceManager.GetString("VariationsKombinationenUebersicht_InitializeLocalizations_List_Keine_Eintraege_vorhand" +
                        "en", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Markierte Artikel aktualisieren ähnelt.
        /// </summary>
        public static string VariationsKombinationenUebersicht_InitializeLocalizations_Markierte_Artikel_aktualisieren {
            get {
                return ResourceManager.GetString("VariationsKombinationenUebersicht_InitializeLocalizations_Markierte_Artikel_aktualisie" +
                        "ren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mehrere EAN Nummern eingeben ähnelt.
        /// </summary>
        public static string VariationsKombinationenUebersicht_InitializeLocalizations_Mehrere_EAN_Nummern_eingeben {
            get {
                return ResourceManager.GetString("VariationsKombinationenUebersicht_InitializeLocalizations_Mehrere_EAN_Nummern_eingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nächste verfügbare EAN zuweisen ähnelt.
        /// </summary>
        public static string VariationsKombinationenUebersicht_InitializeLocalizations_Naechste_verfuegbare_EAN_zuweisen {
            get {
                return ResourceManager.GetString("VariationsKombinationenUebersicht_InitializeLocalizations_Naechste_verfuegbare_EAN_zu" +
                        "weisen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht vorhandene Kombinationen erstellen ähnelt.
        /// </summary>
        public static string VariationsKombinationenUebersicht_InitializeLocalizations_Nicht_vorhandene_Kombinationen_erstellen {
            get {
                return ResourceManager.GetString("VariationsKombinationenUebersicht_InitializeLocalizations_Nicht_vorhandene_Kombinatione" +
                        "n_erstellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Preise ähnelt.
        /// </summary>
        public static string VariationsKombinationenUebersicht_InitializeLocalizations_Preise {
            get {
                return ResourceManager.GetString("VariationsKombinationenUebersicht_InitializeLocalizations_Preise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Variationen ähnelt.
        /// </summary>
        public static string VariationsKombinationenUebersicht_InitializeLocalizations_Vererben {
            get {
                return ResourceManager.GetString("VariationsKombinationenUebersicht_InitializeLocalizations_Vererben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel ähnelt.
        /// </summary>
        public static string VariationsKombinationUebersichtDefinition_Artikelname {
            get {
                return ResourceManager.GetString("VariationsKombinationUebersichtDefinition_Artikelname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ArtikelNr ähnelt.
        /// </summary>
        public static string VariationsKombinationUebersichtDefinition_ArtNr {
            get {
                return ResourceManager.GetString("VariationsKombinationUebersichtDefinition_ArtNr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestand ähnelt.
        /// </summary>
        public static string VariationsKombinationUebersichtDefinition_Bestand {
            get {
                return ResourceManager.GetString("VariationsKombinationUebersichtDefinition_Bestand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BruttoPreis ähnelt.
        /// </summary>
        public static string VariationsKombinationUebersichtDefinition_BruttoPreis {
            get {
                return ResourceManager.GetString("VariationsKombinationUebersichtDefinition_BruttoPreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ean ähnelt.
        /// </summary>
        public static string VariationsKombinationUebersichtDefinition_Ean {
            get {
                return ResourceManager.GetString("VariationsKombinationUebersichtDefinition_Ean", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gewicht ähnelt.
        /// </summary>
        public static string VariationsKombinationUebersichtDefinition_Gewicht {
            get {
                return ResourceManager.GetString("VariationsKombinationUebersichtDefinition_Gewicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        public static string VariationsKombinationUebersichtDefinition_Status {
            get {
                return ResourceManager.GetString("VariationsKombinationUebersichtDefinition_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellt ähnelt.
        /// </summary>
        public static string VariationsKombinationUebersichtDefinition_Status_Erstellt {
            get {
                return ResourceManager.GetString("VariationsKombinationUebersichtDefinition_Status_Erstellt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wird erstellt ähnelt.
        /// </summary>
        public static string VariationsKombinationUebersichtDefinition_Status_Wird_erstellt {
            get {
                return ResourceManager.GetString("VariationsKombinationUebersichtDefinition_Status_Wird_erstellt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestandsbenachrichtigung ähnelt.
        /// </summary>
        public static string VerfuegbarkeitsAnfragen_Header_Beschreibung {
            get {
                return ResourceManager.GetString("VerfuegbarkeitsAnfragen_Header_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string VerfuegbarkeitsAnfragen_Header_Doku {
            get {
                return ResourceManager.GetString("VerfuegbarkeitsAnfragen_Header_Doku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;Name von Artikel kopieren&gt; ähnelt.
        /// </summary>
        public static string VerfuegbarkeitsAnfragen_Header_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("VerfuegbarkeitsAnfragen_Header_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel ähnelt.
        /// </summary>
        public static string VerfuegbarkeitsAnfragen_Header_Titel {
            get {
                return ResourceManager.GetString("VerfuegbarkeitsAnfragen_Header_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;Keine Formel vorhanden&gt; ähnelt.
        /// </summary>
        public static string VergleichspreisKalkulator_ParseFormel_KeineFormelVorhanden {
            get {
                return ResourceManager.GetString("VergleichspreisKalkulator_ParseFormel_KeineFormelVorhanden", resourceCulture);
            }
        }
    }
}
