namespace melveFen.Forms.ArtikelVerwaltung.Resources {
    public partial class Artikeldetails {
        
        public static string TabDateien_Dialog_MedienDateiAuswaehlen_Tabelle_Onlineshops_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiAuswaehlen_Tabelle_Onlineshops_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiAuswaehlen_Titel {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiAuswaehlen_Titel", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Button_Durchsuchen {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Button_Durchsuchen", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Button_HtmlEditor {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Button_HtmlEditor", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Combobox_Webshops_Fallback {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Combobox_Webshops_Fallback", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Header_Beschreibung {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Header_Beschreibung", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Header_Doku {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Header_Doku", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Header_Titel {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Header_Titel", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Label_Attribute {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Label_Attribute", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Label_Beschreibung {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Label_Beschreibung", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Label_MedienDateien {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Label_MedienDateien", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Label_Name {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Label_Name", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Label_Onlineshops {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Label_Onlineshops", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Label_Serverdatei {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Label_Serverdatei", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Label_Sprache {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Label_Sprache", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Label_Typ {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Label_Typ", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Label_Url {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Label_Url", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Tabelle_Webshops_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Tabelle_Webshops_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Titel {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Titel", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Validation_KeineDatei {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Validation_KeineDatei", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Validation_KeineUrl {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Validation_KeineUrl", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Validation_KeinName {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Validation_KeinName", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_MedienDateiHinzufuegen_Validation_KeinOnlineshop {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_MedienDateiHinzufuegen_Validation_KeinOnlineshop", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_UploadDateiHinzufuegen_Button_DateiformatBearbeiten {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_UploadDateiHinzufuegen_Button_DateiformatBearbeiten", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_UploadDateiHinzufuegen_Button_HtmlEditor {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_UploadDateiHinzufuegen_Button_HtmlEditor", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_UploadDateiHinzufuegen_Combobox_Pflichtdatei {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_UploadDateiHinzufuegen_Combobox_Pflichtdatei", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_UploadDateiHinzufuegen_Hauptgruppe_Header {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_UploadDateiHinzufuegen_Hauptgruppe_Header", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_UploadDateiHinzufuegen_Header_Beschreibung {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_UploadDateiHinzufuegen_Header_Beschreibung", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_UploadDateiHinzufuegen_Header_Doku {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_UploadDateiHinzufuegen_Header_Doku", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_UploadDateiHinzufuegen_Header_Titel {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_UploadDateiHinzufuegen_Header_Titel", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_UploadDateiHinzufuegen_Label_Beschreibung {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_UploadDateiHinzufuegen_Label_Beschreibung", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_UploadDateiHinzufuegen_Label_Dateiformat {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_UploadDateiHinzufuegen_Label_Dateiformat", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_UploadDateiHinzufuegen_Label_Name {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_UploadDateiHinzufuegen_Label_Name", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_UploadDateiHinzufuegen_Label_Sprache {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_UploadDateiHinzufuegen_Label_Sprache", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_UploadDateiHinzufuegen_Titel {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_UploadDateiHinzufuegen_Titel", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_UploadDateiHinzufuegen_Validation_KeinDateityp {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_UploadDateiHinzufuegen_Validation_KeinDateityp", resourceCulture);
            }
        }
        
        public static string TabDateien_Dialog_UploadDateiHinzufuegen_Validation_KeinName {
            get {
                return ResourceManager.GetString("TabDateien_Dialog_UploadDateiHinzufuegen_Validation_KeinName", resourceCulture);
            }
        }
        
        public static string TabDateien_Gruppe_DownloadDateien_Button_Bearbeiten {
            get {
                return ResourceManager.GetString("TabDateien_Gruppe_DownloadDateien_Button_Bearbeiten", resourceCulture);
            }
        }
        
        public static string TabDateien_Gruppe_DownloadDateien_Button_Hinzufuegen {
            get {
                return ResourceManager.GetString("TabDateien_Gruppe_DownloadDateien_Button_Hinzufuegen", resourceCulture);
            }
        }
        
        public static string TabDateien_Gruppe_DownloadDateien_Button_Loeschen {
            get {
                return ResourceManager.GetString("TabDateien_Gruppe_DownloadDateien_Button_Loeschen", resourceCulture);
            }
        }
        
        public static string TabDateien_Gruppe_DownloadDateien_Header {
            get {
                return ResourceManager.GetString("TabDateien_Gruppe_DownloadDateien_Header", resourceCulture);
            }
        }
        
        public static string TabDateien_Gruppe_DownloadDateien_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabDateien_Gruppe_DownloadDateien_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabDateien_Gruppe_MedienDateien_Button_Bearbeiten {
            get {
                return ResourceManager.GetString("TabDateien_Gruppe_MedienDateien_Button_Bearbeiten", resourceCulture);
            }
        }
        
        public static string TabDateien_Gruppe_MedienDateien_Button_Hinzufuegen {
            get {
                return ResourceManager.GetString("TabDateien_Gruppe_MedienDateien_Button_Hinzufuegen", resourceCulture);
            }
        }
        
        public static string TabDateien_Gruppe_MedienDateien_Button_Loeschen {
            get {
                return ResourceManager.GetString("TabDateien_Gruppe_MedienDateien_Button_Loeschen", resourceCulture);
            }
        }
        
        public static string TabDateien_Gruppe_MedienDateien_Header {
            get {
                return ResourceManager.GetString("TabDateien_Gruppe_MedienDateien_Header", resourceCulture);
            }
        }
        
        public static string TabDateien_Gruppe_MedienDateien_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabDateien_Gruppe_MedienDateien_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabDateien_Gruppe_UploadDateien_Button_Bearbeiten {
            get {
                return ResourceManager.GetString("TabDateien_Gruppe_UploadDateien_Button_Bearbeiten", resourceCulture);
            }
        }
        
        public static string TabDateien_Gruppe_UploadDateien_Button_Hinzufuegen {
            get {
                return ResourceManager.GetString("TabDateien_Gruppe_UploadDateien_Button_Hinzufuegen", resourceCulture);
            }
        }
        
        public static string TabDateien_Gruppe_UploadDateien_Button_Loeschen {
            get {
                return ResourceManager.GetString("TabDateien_Gruppe_UploadDateien_Button_Loeschen", resourceCulture);
            }
        }
        
        public static string TabDateien_Gruppe_UploadDateien_Header {
            get {
                return ResourceManager.GetString("TabDateien_Gruppe_UploadDateien_Header", resourceCulture);
            }
        }
        
        public static string TabDateien_Gruppe_UploadDateien_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabDateien_Gruppe_UploadDateien_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabEigeneFelder_Wasserzeichen_KeineEigenenFelderKonfiguriert {
            get {
                return ResourceManager.GetString("TabEigeneFelder_Wasserzeichen_KeineEigenenFelderKonfiguriert", resourceCulture);
            }
        }
        
        public static string TabFulfillment_Network {
            get {
                return ResourceManager.GetString("TabFulfillment_Network", resourceCulture);
            }
        }
        
        public static string TabFulfillment_Tabelle_Name {
            get {
                return ResourceManager.GetString("TabFulfillment_Tabelle_Name", resourceCulture);
            }
        }
        
        public static string TabFulfillment_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabFulfillment_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabFulfillment_Tabelle_Wert {
            get {
                return ResourceManager.GetString("TabFulfillment_Tabelle_Wert", resourceCulture);
            }
        }
        
        public static string TabFulfillment_Warnung_BestandNichtKorrekt_Text {
            get {
                return ResourceManager.GetString("TabFulfillment_Warnung_BestandNichtKorrekt_Text", resourceCulture);
            }
        }
        
        public static string TabFulfillment_Warnung_BestandNichtKorrekt_Titel {
            get {
                return ResourceManager.GetString("TabFulfillment_Warnung_BestandNichtKorrekt_Titel", resourceCulture);
            }
        }
        
        public static string TabFulfillment_Warnung_LagerNichtVorhanden_Text {
            get {
                return ResourceManager.GetString("TabFulfillment_Warnung_LagerNichtVorhanden_Text", resourceCulture);
            }
        }
        
        public static string TabFulfillment_Warnung_LagerNichtVorhanden_Titel {
            get {
                return ResourceManager.GetString("TabFulfillment_Warnung_LagerNichtVorhanden_Titel", resourceCulture);
            }
        }
        
        public static string TabFulfillment_ZumPortal {
            get {
                return ResourceManager.GetString("TabFulfillment_ZumPortal", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_Button_Hinzufuegen {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_Button_Hinzufuegen", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_Button_Loeschen {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_Button_Loeschen", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_Checkbox_DropshippingMoeglich {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_Checkbox_DropshippingMoeglich", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_Checkbox_LieferzeitVomLieferantenBeziehen {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_Checkbox_LieferzeitVomLieferantenBeziehen", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_Checkbox_VerpackungseinheitVerwenden {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_Checkbox_VerpackungseinheitVerwenden", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_Checkbox_ZumEigenenLagerbestandHinzufuegen {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_Checkbox_ZumEigenenLagerbestandHinzufuegen", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_Dropshipping_IstAktiviert_VerpackungseinheitVerwenden_WirdAktiviert_MessageBox {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_Dropshipping_IstAktiviert_VerpackungseinheitVerwenden_WirdAktiviert" +
                        "_MessageBox", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_Groupbox_Titel {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_Groupbox_Titel", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_Groupbox_Titel_LieferantAusgewaehlt {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_Groupbox_Titel_LieferantAusgewaehlt", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_LabelAbnahmeIntervall {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_LabelAbnahmeIntervall", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_LabelArtikelname {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_LabelArtikelname", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_LabelArtikelnummer {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_LabelArtikelnummer", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_LabelKommentar {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_LabelKommentar", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_LabelLetzteAenderung {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_LabelLetzteAenderung", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_LabelLieferantenbestand {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_LabelLieferantenbestand", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_LabelLieferzeitInTagen {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_LabelLieferzeitInTagen", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_LabelMengeProVPE {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_LabelMengeProVPE", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_LabelMindestabnahme {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_LabelMindestabnahme", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_LabelNettoEK {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_LabelNettoEK", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_LabelNettoEK_WaehrungVorhanden {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_LabelNettoEK_WaehrungVorhanden", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_LabelNettoEKproVPE {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_LabelNettoEKproVPE", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_LabelStaffelpreise {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_LabelStaffelpreise", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_LabelUmstatzsteuerInProzent {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_LabelUmstatzsteuerInProzent", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_LabelVerpackungseinheit {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_LabelVerpackungseinheit", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_Tabelle_Wasserzeichen_KeineBerechtigung {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_Tabelle_Wasserzeichen_KeineBerechtigung", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_VerpackungseinheitVerwenden_IstAktiviert_Dropshipping_WirdAktiviert_MessageBox {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_VerpackungseinheitVerwenden_IstAktiviert_Dropshipping_WirdAktiviert_" +
                        "MessageBox", resourceCulture);
            }
        }
        
        public static string TabLieferanten_FormularUnten_WennVPEAktiv_BeiWechselDesLieferanten {
            get {
                return ResourceManager.GetString("TabLieferanten_FormularUnten_WennVPEAktiv_BeiWechselDesLieferanten", resourceCulture);
            }
        }
        
        public static string TabLieferanten_TabelleOben_Button_AlsStandardlieferanteSetzen {
            get {
                return ResourceManager.GetString("TabLieferanten_TabelleOben_Button_AlsStandardlieferanteSetzen", resourceCulture);
            }
        }
        
        public static string TabLieferanten_TabelleOben_Button_Hinzufuegen {
            get {
                return ResourceManager.GetString("TabLieferanten_TabelleOben_Button_Hinzufuegen", resourceCulture);
            }
        }
        
        public static string TabLieferanten_TabelleOben_Button_Loeschen {
            get {
                return ResourceManager.GetString("TabLieferanten_TabelleOben_Button_Loeschen", resourceCulture);
            }
        }
        
        public static string TabLieferanten_TabelleOben_Button_StandardDropshipper {
            get {
                return ResourceManager.GetString("TabLieferanten_TabelleOben_Button_StandardDropshipper", resourceCulture);
            }
        }
        
        public static string TabLieferanten_TabelleOben_Groupbox_Titel {
            get {
                return ResourceManager.GetString("TabLieferanten_TabelleOben_Groupbox_Titel", resourceCulture);
            }
        }
        
        public static string TabLieferanten_TabelleOben_Wasserzeichen_WennLeer_KeineLieferantenImSystem {
            get {
                return ResourceManager.GetString("TabLieferanten_TabelleOben_Wasserzeichen_WennLeer_KeineLieferantenImSystem", resourceCulture);
            }
        }
        
        public static string TabLieferanten_TabelleOben_Wasserzeichen_WennLeer_KeineLieferantenZugeordnet {
            get {
                return ResourceManager.GetString("TabLieferanten_TabelleOben_Wasserzeichen_WennLeer_KeineLieferantenZugeordnet", resourceCulture);
            }
        }
        
        public static string TabLieferanten_TabelleOben_WertZuLang_Artikelname {
            get {
                return ResourceManager.GetString("TabLieferanten_TabelleOben_WertZuLang_Artikelname", resourceCulture);
            }
        }
        
        public static string TabLieferanten_TabelleOben_WertZuLang_Artikelnummer {
            get {
                return ResourceManager.GetString("TabLieferanten_TabelleOben_WertZuLang_Artikelnummer", resourceCulture);
            }
        }
        
        public static string TabMerkmale_ButtonLoeschen {
            get {
                return ResourceManager.GetString("TabMerkmale_ButtonLoeschen", resourceCulture);
            }
        }
        
        public static string TabMerkmale_ButtonVerwalten {
            get {
                return ResourceManager.GetString("TabMerkmale_ButtonVerwalten", resourceCulture);
            }
        }
        
        public static string TabMerkmale_ButtonZuweisen {
            get {
                return ResourceManager.GetString("TabMerkmale_ButtonZuweisen", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogMerkmalZuweisen_BereitsZugewiesen {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogMerkmalZuweisen_BereitsZugewiesen", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogMerkmalZuweisen_Gruppen_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogMerkmalZuweisen_Gruppen_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogMerkmalZuweisen_Header_Beschreibung {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogMerkmalZuweisen_Header_Beschreibung", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogMerkmalZuweisen_Header_Doku {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogMerkmalZuweisen_Header_Doku", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogMerkmalZuweisen_Header_Titel {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogMerkmalZuweisen_Header_Titel", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogMerkmalZuweisen_Header_Titel_Tooltip {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogMerkmalZuweisen_Header_Titel_Tooltip", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogMerkmalZuweisen_Header_Titel_Tooltip_Text {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogMerkmalZuweisen_Header_Titel_Tooltip_Text", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogMerkmalZuweisen_Merkmale_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogMerkmalZuweisen_Merkmale_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogMerkmalZuweisen_Titel {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogMerkmalZuweisen_Titel", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogMerkmalZuweisen_Werte_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogMerkmalZuweisen_Werte_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogVerwalten_BereitsZugewieseneBelassen {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogVerwalten_BereitsZugewieseneBelassen", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogVerwalten_Header_Beschreibung {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogVerwalten_Header_Beschreibung", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogVerwalten_Header_Doku {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogVerwalten_Header_Doku", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogVerwalten_Header_Titel {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogVerwalten_Header_Titel", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogVerwalten_Loeschen {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogVerwalten_Loeschen", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogVerwalten_MerkmaleLoeschen {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogVerwalten_MerkmaleLoeschen", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogVerwalten_MerkmaleUebernehmen {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogVerwalten_MerkmaleUebernehmen", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogVerwalten_MerkmaleUebernehmen_2 {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogVerwalten_MerkmaleUebernehmen_2", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogVerwalten_Messagebox_WertBereitsVorhanden_Text {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogVerwalten_Messagebox_WertBereitsVorhanden_Text", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogVerwalten_Messagebox_WertBereitsVorhanden_Titel {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogVerwalten_Messagebox_WertBereitsVorhanden_Titel", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogVerwalten_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogVerwalten_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogVerwalten_Titel {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogVerwalten_Titel", resourceCulture);
            }
        }
        
        public static string TabMerkmale_DialogVerwalten_Zuweisen {
            get {
                return ResourceManager.GetString("TabMerkmale_DialogVerwalten_Zuweisen", resourceCulture);
            }
        }
        
        public static string TabMerkmale_Tabelle_Gruppe {
            get {
                return ResourceManager.GetString("TabMerkmale_Tabelle_Gruppe", resourceCulture);
            }
        }
        
        public static string TabMerkmale_Tabelle_Merkmal {
            get {
                return ResourceManager.GetString("TabMerkmale_Tabelle_Merkmal", resourceCulture);
            }
        }
        
        public static string TabMerkmale_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("TabMerkmale_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        public static string TabMerkmale_Tabelle_Werte {
            get {
                return ResourceManager.GetString("TabMerkmale_Tabelle_Werte", resourceCulture);
            }
        }
        
        public static string TabMerkmale_VerwaltenDialog_Tabelle_Merkmal {
            get {
                return ResourceManager.GetString("TabMerkmale_VerwaltenDialog_Tabelle_Merkmal", resourceCulture);
            }
        }
        
        public static string TabMerkmale_VerwaltenDialog_Tabelle_Wert {
            get {
                return ResourceManager.GetString("TabMerkmale_VerwaltenDialog_Tabelle_Wert", resourceCulture);
            }
        }
        
        public static string TabSeriennummern_Groupboxheader {
            get {
                return ResourceManager.GetString("TabSeriennummern_Groupboxheader", resourceCulture);
            }
        }
    }
}
