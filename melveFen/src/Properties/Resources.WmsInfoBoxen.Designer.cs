namespace melveFen.Properties {
    
    
    public partial class Resources {
        
        public static string WEController_ErrorTextBucheAvisPaket_100002006 {
            get {
                return ResourceManager.GetString("WEController_ErrorTextBucheAvisPaket_100002006", resourceCulture);
            }
        }
        
        public static string WEController_ErrorTextBucheAvisPaket_100002007 {
            get {
                return ResourceManager.GetString("WEController_ErrorTextBucheAvisPaket_100002007", resourceCulture);
            }
        }
        
        public static string WEController_ErrorTextBucheAvisPaket_100002008 {
            get {
                return ResourceManager.GetString("WEController_ErrorTextBucheAvisPaket_100002008", resourceCulture);
            }
        }
        
        public static string WEController_ErrorTextBucheAvisPaket_100002009 {
            get {
                return ResourceManager.GetString("WEController_ErrorTextBucheAvisPaket_100002009", resourceCulture);
            }
        }
        
        public static string WEController_ErrorTextBucheAvisPaket_100002099 {
            get {
                return ResourceManager.GetString("WEController_ErrorTextBucheAvisPaket_100002099", resourceCulture);
            }
        }
        
        public static string WEController_TestAction_Error_UnerlaubterAufrufderMethodeTestActionModusUnbekannt {
            get {
                return ResourceManager.GetString("WEController_TestAction_Error_UnerlaubterAufrufderMethodeTestActionModusUnbekannt" +
                        "", resourceCulture);
            }
        }
        
        public static string WEController_TestAction_Kommentar_Text_EingehendeUmlagerungImWMSWareneingang {
            get {
                return ResourceManager.GetString("WEController_TestAction_Kommentar_Text_EingehendeUmlagerungImWMSWareneingang", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Aktiv {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Aktiv", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Anmerkung {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Anmerkung", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Artikelgewicht {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Artikelgewicht", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Artikelname {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Artikelname", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Artikelnummer {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Artikelnummer", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_ASIN {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_ASIN", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Beschreibung {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Beschreibung", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Chargenpflichtig {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Chargenpflichtig", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Dimensionen {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Dimensionen", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_EAN {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_EAN", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Einheit {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Einheit", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_EKNetto {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_EKNetto", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_EPID {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_EPID", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Erscheinungsdatum {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Erscheinungsdatum", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Erstelldatum {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Erstelldatum", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_GefahrNr {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_GefahrNr", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_HAN {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_HAN", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Herkunftsland {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Herkunftsland", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Hersteller {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Hersteller", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_ISBN {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_ISBN", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_JTLFPID {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_JTLFPID", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Kurzbeschreibung {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Kurzbeschreibung", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_LetzteModifikation {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_LetzteModifikation", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_MHDPflicht {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_MHDPflicht", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Mindestbestand {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Mindestbestand", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_SEO {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_SEO", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Serie {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Serie", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Seriennummern {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Seriennummern", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Standardlieferant {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Standardlieferant", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_StandardLieferantenartikelnummer {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_StandardLieferantenartikelnummer", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Stueckliste {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Stueckliste", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Teilbar {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Teilbar", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_UNNummer {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_UNNummer", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_UPC {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_UPC", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Verpackungseinheit {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Verpackungseinheit", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Versandgewicht {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Versandgewicht", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Versandklasse {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Versandklasse", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_VKNetto {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_VKNetto", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_VPEEinheit {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_VPEEinheit", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Artikel_Warengruppe {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Artikel_Warengruppe", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_AdressZusatz {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_AdressZusatz", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_AngelegtDurch {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_AngelegtDurch", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Anmerkung {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Anmerkung", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Artikelgewicht {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Artikelgewicht", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_AuftragspreisBrutto {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_AuftragspreisBrutto", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_AuftragspreisNetto {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_AuftragspreisNetto", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Beschreibung {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Beschreibung", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Bestellhinweis {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Bestellhinweis", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_BestellNr {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_BestellNr", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_BezahltAm {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_BezahltAm", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Druckdatum {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Druckdatum", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_EbayUsername {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_EbayUsername", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Erstellt_Am {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Erstellt_Am", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Firma {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Firma", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_FirmaEmpfänger {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_FirmaEmpfänger", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_InternetBestellung {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_InternetBestellung", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Kunde {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Kunde", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Lieferadresse {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Lieferadresse", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_LieferadresseLand {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_LieferadresseLand", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_LieferadresseOrt {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_LieferadresseOrt", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_LieferadresseStraße {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_LieferadresseStraße", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Plattform {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Plattform", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_RechnungsadresseName {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_RechnungsadresseName", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_RechnungsadresseStraße {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_RechnungsadresseStraße", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_RechnungsadresseStraßeLand {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_RechnungsadresseStraßeLand", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_RechnungsadresseStraßeOrt {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_RechnungsadresseStraßeOrt", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Shop {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Shop", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Status {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Status", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Text {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Text", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Textname {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Textname", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Typ {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Typ", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Versandart {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Versandart", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Versandgewicht {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Versandgewicht", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Versandinfo {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Versandinfo", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Verwendungszweck {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Verwendungszweck", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Zahlungsart {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Zahlungsart", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_Zusatz {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_Zusatz", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_ZusatzGewicht {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_ZusatzGewicht", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftrag_ZusatzgewichtAuftrag {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftrag_ZusatzgewichtAuftrag", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Auftragsdetails {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Auftragsdetails", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Error_GenauEineZeileMarkieren {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Error_GenauEineZeileMarkieren", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Error_KeineZeileMarkiert {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Error_KeineZeileMarkiert", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Error_KeineZeileMarkiertDeaktiv {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Error_KeineZeileMarkiertDeaktiv", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Error_TabelleUnbekannt {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Error_TabelleUnbekannt", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Header_Anzeigename {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Header_Anzeigename", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Header_Name {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Header_Name", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Header_Sortierung {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Header_Sortierung", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Text_AlleInformationen {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Text_AlleInformationen", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Text_AnzeigenInfobox {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Text_AnzeigenInfobox", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Text_AnzeigeOptionenWMS {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Text_AnzeigeOptionenWMS", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Text_ArtikelKonfigurieren {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Text_ArtikelKonfigurieren", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Text_ArtikelKonfigurierenDescription {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Text_ArtikelKonfigurierenDescription", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Text_AuftragKonfigurieren {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Text_AuftragKonfigurieren", resourceCulture);
            }
        }
        
        public static string WMS_InfoBoxen_Text_AuftragKonfigurierenDescription {
            get {
                return ResourceManager.GetString("WMS_InfoBoxen_Text_AuftragKonfigurierenDescription", resourceCulture);
            }
        }
        
        public static string WMS_Lagerbereiche_BereichsWarenlagerplaetze_Header_Platz {
            get {
                return ResourceManager.GetString("WMS_Lagerbereiche_BereichsWarenlagerplaetze_Header_Platz", resourceCulture);
            }
        }
        
        public static string WMS_Lagerbereiche_BereichsWarenlagerplaetze_Header_Typ {
            get {
                return ResourceManager.GetString("WMS_Lagerbereiche_BereichsWarenlagerplaetze_Header_Typ", resourceCulture);
            }
        }
        
        public static string WMS_Lagerbereiche_Error_LagerbeicheMax10Zeichen {
            get {
                return ResourceManager.GetString("WMS_Lagerbereiche_Error_LagerbeicheMax10Zeichen", resourceCulture);
            }
        }
        
        public static string WMS_Lagerbereiche_Filter_AlleLagerbereiche {
            get {
                return ResourceManager.GetString("WMS_Lagerbereiche_Filter_AlleLagerbereiche", resourceCulture);
            }
        }
        
        public static string WMS_Lagerbereiche_Filter_AlleOhneLagerbereiche {
            get {
                return ResourceManager.GetString("WMS_Lagerbereiche_Filter_AlleOhneLagerbereiche", resourceCulture);
            }
        }
        
        public static string WMS_Lagerbereiche_Filter_AllePlatztypen {
            get {
                return ResourceManager.GetString("WMS_Lagerbereiche_Filter_AllePlatztypen", resourceCulture);
            }
        }
        
        public static string WMS_Lagerbereiche_Filter_AlleTypen {
            get {
                return ResourceManager.GetString("WMS_Lagerbereiche_Filter_AlleTypen", resourceCulture);
            }
        }
        
        public static string WMS_Lagerbereiche_Label_Lagerplätze {
            get {
                return ResourceManager.GetString("WMS_Lagerbereiche_Label_Lagerplätze", resourceCulture);
            }
        }
        
        public static string WMS_Lagerbereiche_Text_PlätzeZuordnen {
            get {
                return ResourceManager.GetString("WMS_Lagerbereiche_Text_PlätzeZuordnen", resourceCulture);
            }
        }
        
        public static string WMS_Lagerbereiche_Warenlagerbereiche_Header_Kürzel {
            get {
                return ResourceManager.GetString("WMS_Lagerbereiche_Warenlagerbereiche_Header_Kürzel", resourceCulture);
            }
        }
        
        public static string WMS_Lagerbereiche_Warenlagerbereiche_Header_Platz {
            get {
                return ResourceManager.GetString("WMS_Lagerbereiche_Warenlagerbereiche_Header_Platz", resourceCulture);
            }
        }
        
        public static string WMS_Lagerbereiche_Warenlagerbereiche_Header_PlatzTyp {
            get {
                return ResourceManager.GetString("WMS_Lagerbereiche_Warenlagerbereiche_Header_PlatzTyp", resourceCulture);
            }
        }
        
        public static string WMS_Lagerbereiche_Warenlagerbereiche_Header_Typ {
            get {
                return ResourceManager.GetString("WMS_Lagerbereiche_Warenlagerbereiche_Header_Typ", resourceCulture);
            }
        }
        
        public static string WMS_Lagerbereiche_WarenLagerPlatz_Filter_aktiv {
            get {
                return ResourceManager.GetString("WMS_Lagerbereiche_WarenLagerPlatz_Filter_aktiv", resourceCulture);
            }
        }
        
        public static string WMS_Lagerbereiche_WarenLagerPlatz_Filter_gesperrt {
            get {
                return ResourceManager.GetString("WMS_Lagerbereiche_WarenLagerPlatz_Filter_gesperrt", resourceCulture);
            }
        }
        
        public static string WMS_Lagerbereiche_WarenLagerPlatz_Filter_Inaktiv {
            get {
                return ResourceManager.GetString("WMS_Lagerbereiche_WarenLagerPlatz_Filter_Inaktiv", resourceCulture);
            }
        }
        
        public static string WMS_Lagerbereiche_WarenLagerPlatz_Filter_InventurGesperrt {
            get {
                return ResourceManager.GetString("WMS_Lagerbereiche_WarenLagerPlatz_Filter_InventurGesperrt", resourceCulture);
            }
        }
        
        public static string WMS_Lagerbereiche_WarenLagerPlatz_Filter_Status {
            get {
                return ResourceManager.GetString("WMS_Lagerbereiche_WarenLagerPlatz_Filter_Status", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_AutomatischBoxenAnlegen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_AutomatischBoxenAnlegen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_AutomatischBoxenAnlegenAnzahlVersandboxen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_AutomatischBoxenAnlegenAnzahlVersandboxen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Label_Abteilung {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Label_Abteilung", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Label_Anrede {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Label_Anrede", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Label_Ansprechpartner {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Label_Ansprechpartner", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Label_Bundesland {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Label_Bundesland", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Label_EMail {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Label_EMail", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Label_Fax {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Label_Fax", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Label_Firma {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Label_Firma", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Label_Land {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Label_Land", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Label_Nachname {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Label_Nachname", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Label_Ort {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Label_Ort", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Label_PLZ {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Label_PLZ", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Label_Straße {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Label_Straße", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Label_Telefon {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Label_Telefon", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Label_Vorname {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Label_Vorname", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_MitDenBoxenbis {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_MitDenBoxenbis", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_AbgelaufeneMHDNichtEinbuchen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_AbgelaufeneMHDNichtEinbuchen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_Aktiv {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_Aktiv", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_AllgemeineEinstellungen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_AllgemeineEinstellungen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_AllgemeineInformationenWarenlager {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_AllgemeineInformationenWarenlager", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_AngelegtKommissionierwagenDurchführen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_AngelegtKommissionierwagenDurchführen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_AnlegenNeuerArtikel {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_AnlegenNeuerArtikel", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_AnsprechpartnersUndLageranschrift {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_AnsprechpartnersUndLageranschrift", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_AnzahlBoxenKommissionierung {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_AnzahlBoxenKommissionierung", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_ArtikeldetailsAuftragsdetailsKonfigurieren {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_ArtikeldetailsAuftragsdetailsKonfigurieren", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_AssistentFürKonfiguration {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_AssistentFürKonfiguration", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_AutomatischeAnlageEinrichtungsAssistent {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_AutomatischeAnlageEinrichtungsAssistent", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_BeispielLagerdimensionierung {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_BeispielLagerdimensionierung", resourceCulture);
            }
        }
    }
}
