namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Resources {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class BestandsveraenderungenResources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal BestandsveraenderungenResources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Resources.BestandsveraenderungenResources", typeof(BestandsveraenderungenResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        public static string Inventur_Button_Alle_Ist_Ohne_Eintrag {
            get {
                return ResourceManager.GetString("Inventur_Button_Alle_Ist_Ohne_Eintrag", resourceCulture);
            }
        }
        public static string Inventur_Button_Differenzliste_Drucken {
            get {
                return ResourceManager.GetString("Inventur_Button_Differenzliste_Drucken", resourceCulture);
            }
        }
        public static string Inventur_Button_Filter_Loeschen {
            get {
                return ResourceManager.GetString("Inventur_Button_Filter_Loeschen", resourceCulture);
            }
        }
        public static string Inventur_Button_Footer_Buchen {
            get {
                return ResourceManager.GetString("Inventur_Button_Footer_Buchen", resourceCulture);
            }
        }
        public static string Inventur_Button_Footer_Schliessen {
            get {
                return ResourceManager.GetString("Inventur_Button_Footer_Schliessen", resourceCulture);
            }
        }
        public static string Inventur_Button_Inventurliste_Drucken {
            get {
                return ResourceManager.GetString("Inventur_Button_Inventurliste_Drucken", resourceCulture);
            }
        }
        public static string Inventur_Button_Null_Bestanende_Entfernen {
            get {
                return ResourceManager.GetString("Inventur_Button_Null_Bestanende_Entfernen", resourceCulture);
            }
        }
        public static string Inventur_Button_Zusaetzliche_Filter {
            get {
                return ResourceManager.GetString("Inventur_Button_Zusaetzliche_Filter", resourceCulture);
            }
        }
        public static string Inventur_CheckBox_Keine_Variationsartikel {
            get {
                return ResourceManager.GetString("Inventur_CheckBox_Keine_Variationsartikel", resourceCulture);
            }
        }
        public static string Inventur_CheckBox_Nur_Gebuchte_Anzeigen {
            get {
                return ResourceManager.GetString("Inventur_CheckBox_Nur_Gebuchte_Anzeigen", resourceCulture);
            }
        }
        public static string Inventur_CheckBox_Nur_Groesser_Null {
            get {
                return ResourceManager.GetString("Inventur_CheckBox_Nur_Groesser_Null", resourceCulture);
            }
        }
        public static string Inventur_GroupBox_Filter {
            get {
                return ResourceManager.GetString("Inventur_GroupBox_Filter", resourceCulture);
            }
        }
        public static string Inventur_Header_HeaderDescription {
            get {
                return ResourceManager.GetString("Inventur_Header_HeaderDescription", resourceCulture);
            }
        }
        public static string Inventur_Header_HeaderTitle {
            get {
                return ResourceManager.GetString("Inventur_Header_HeaderTitle", resourceCulture);
            }
        }
        public static string Inventur_Header_HotLinkTitle {
            get {
                return ResourceManager.GetString("Inventur_Header_HotLinkTitle", resourceCulture);
            }
        }
        public static string Inventur_Header_Value_Ja {
            get {
                return ResourceManager.GetString("Inventur_Header_Value_Ja", resourceCulture);
            }
        }
        public static string Inventur_Header_Value_Nein {
            get {
                return ResourceManager.GetString("Inventur_Header_Value_Nein", resourceCulture);
            }
        }
        public static string Inventur_Label_Artikel {
            get {
                return ResourceManager.GetString("Inventur_Label_Artikel", resourceCulture);
            }
        }
        public static string Inventur_Label_Fortschritt {
            get {
                return ResourceManager.GetString("Inventur_Label_Fortschritt", resourceCulture);
            }
        }
        public static string Inventur_Label_Lager {
            get {
                return ResourceManager.GetString("Inventur_Label_Lager", resourceCulture);
            }
        }
        public static string Inventur_ListViewEx_Artikel_In_Lager {
            get {
                return ResourceManager.GetString("Inventur_ListViewEx_Artikel_In_Lager", resourceCulture);
            }
        }
        public static string Inventur_ListViewEx_Artikelname {
            get {
                return ResourceManager.GetString("Inventur_ListViewEx_Artikelname", resourceCulture);
            }
        }
        public static string Inventur_ListViewEx_Artikelnummer {
            get {
                return ResourceManager.GetString("Inventur_ListViewEx_Artikelnummer", resourceCulture);
            }
        }
        public static string Inventur_ListViewEx_EAN {
            get {
                return ResourceManager.GetString("Inventur_ListViewEx_EAN", resourceCulture);
            }
        }
        public static string Inventur_ListViewEx_EK {
            get {
                return ResourceManager.GetString("Inventur_ListViewEx_EK", resourceCulture);
            }
        }
        public static string Inventur_ListViewEx_HAN {
            get {
                return ResourceManager.GetString("Inventur_ListViewEx_HAN", resourceCulture);
            }
        }
        public static string Inventur_ListViewEx_Ist_Bestand {
            get {
                return ResourceManager.GetString("Inventur_ListViewEx_Ist_Bestand", resourceCulture);
            }
        }
        public static string Inventur_ListViewEx_Letzte_Inventur {
            get {
                return ResourceManager.GetString("Inventur_ListViewEx_Letzte_Inventur", resourceCulture);
            }
        }
        public static string Inventur_ListViewEx_Soll_Bestand {
            get {
                return ResourceManager.GetString("Inventur_ListViewEx_Soll_Bestand", resourceCulture);
            }
        }
        public static string Inventur_ListViewExFilter_Aktiv {
            get {
                return ResourceManager.GetString("Inventur_ListViewExFilter_Aktiv", resourceCulture);
            }
        }
        public static string Inventur_ListViewExFilter_AktiveLaeger {
            get {
                return ResourceManager.GetString("Inventur_ListViewExFilter_AktiveLaeger", resourceCulture);
            }
        }
        public static string Inventur_ListViewExFilter_Bestand_Nicht_Null {
            get {
                return ResourceManager.GetString("Inventur_ListViewExFilter_Bestand_Nicht_Null", resourceCulture);
            }
        }
        public static string Inventur_ListViewExFilter_KeinFulfillment {
            get {
                return ResourceManager.GetString("Inventur_ListViewExFilter_KeinFulfillment", resourceCulture);
            }
        }
        public static string Inventur_ListViewExFilter_KeinWMS {
            get {
                return ResourceManager.GetString("Inventur_ListViewExFilter_KeinWMS", resourceCulture);
            }
        }
        public static string Inventur_ListViewExFilter_Lagerartikel {
            get {
                return ResourceManager.GetString("Inventur_ListViewExFilter_Lagerartikel", resourceCulture);
            }
        }
        public static string Inventur_ListViewExFilter_Nur_Artikel_In_Lager {
            get {
                return ResourceManager.GetString("Inventur_ListViewExFilter_Nur_Artikel_In_Lager", resourceCulture);
            }
        }
        public static string Inventur_ListViewExFilter_Stueckliste {
            get {
                return ResourceManager.GetString("Inventur_ListViewExFilter_Stueckliste", resourceCulture);
            }
        }
        public static string Inventur_ListViewExFilter_Variationsartikel {
            get {
                return ResourceManager.GetString("Inventur_ListViewExFilter_Variationsartikel", resourceCulture);
            }
        }
        public static string Inventur_ListViewExFilter_VarKombiVater {
            get {
                return ResourceManager.GetString("Inventur_ListViewExFilter_VarKombiVater", resourceCulture);
            }
        }
        public static string Inventur_ListViewExFilter_Warenlager {
            get {
                return ResourceManager.GetString("Inventur_ListViewExFilter_Warenlager", resourceCulture);
            }
        }
        public static string Inventur_ListViewExFilter_WarenLagerPlatzTyp {
            get {
                return ResourceManager.GetString("Inventur_ListViewExFilter_WarenLagerPlatzTyp", resourceCulture);
            }
        }
        public static string Inventur_MessageBoox_Eintraege_Ohne_Ist_Auf_Null {
            get {
                return ResourceManager.GetString("Inventur_MessageBoox_Eintraege_Ohne_Ist_Auf_Null", resourceCulture);
            }
        }
        public static string Inventur_MessageBox_Anzahl_Artikel_Anbinden {
            get {
                return ResourceManager.GetString("Inventur_MessageBox_Anzahl_Artikel_Anbinden", resourceCulture);
            }
        }
        public static string Inventur_MessageBox_Eintraege_Rueckgaengig {
            get {
                return ResourceManager.GetString("Inventur_MessageBox_Eintraege_Rueckgaengig", resourceCulture);
            }
        }
        public static string Inventur_MessageBox_Fortfahren {
            get {
                return ResourceManager.GetString("Inventur_MessageBox_Fortfahren", resourceCulture);
            }
        }
        public static string Inventur_MessageBox_Fortfahren_Ist_Bestand {
            get {
                return ResourceManager.GetString("Inventur_MessageBox_Fortfahren_Ist_Bestand", resourceCulture);
            }
        }
        public static string Inventur_MessageBox_Inventur {
            get {
                return ResourceManager.GetString("Inventur_MessageBox_Inventur", resourceCulture);
            }
        }
        public static string Inventur_MessageBox_Inventur_Abgeschlossen {
            get {
                return ResourceManager.GetString("Inventur_MessageBox_Inventur_Abgeschlossen", resourceCulture);
            }
        }
        public static string Inventur_MessageBox_Inventur_Ermittelt {
            get {
                return ResourceManager.GetString("Inventur_MessageBox_Inventur_Ermittelt", resourceCulture);
            }
        }
        public static string Inventur_MessageBox_Keine_Ist_Bestanede {
            get {
                return ResourceManager.GetString("Inventur_MessageBox_Keine_Ist_Bestanede", resourceCulture);
            }
        }
        public static string Inventur_MessageBox_Zusaetzliche_Filter_Entfernen {
            get {
                return ResourceManager.GetString("Inventur_MessageBox_Zusaetzliche_Filter_Entfernen", resourceCulture);
            }
        }
        public static string Inventur_String_Text_Lager {
            get {
                return ResourceManager.GetString("Inventur_String_Text_Lager", resourceCulture);
            }
        }
        public static string Inventur_TextBox_Artikel_EAN {
            get {
                return ResourceManager.GetString("Inventur_TextBox_Artikel_EAN", resourceCulture);
            }
        }
        public static string Inventur_ToolStrip_Artikel_Oeffnen {
            get {
                return ResourceManager.GetString("Inventur_ToolStrip_Artikel_Oeffnen", resourceCulture);
            }
        }
        public static string Inventur_ToolStrip_Button_Druckt_Differenzliste {
            get {
                return ResourceManager.GetString("Inventur_ToolStrip_Button_Druckt_Differenzliste", resourceCulture);
            }
        }
        public static string Inventur_ToolStrip_Button_Druckt_Inventurliste {
            get {
                return ResourceManager.GetString("Inventur_ToolStrip_Button_Druckt_Inventurliste", resourceCulture);
            }
        }
        public static string Inventur_ToolStrip_Button_Entfernt_Filter {
            get {
                return ResourceManager.GetString("Inventur_ToolStrip_Button_Entfernt_Filter", resourceCulture);
            }
        }
        public static string Inventur_ToolStrip_Button_Filter_Definiert {
            get {
                return ResourceManager.GetString("Inventur_ToolStrip_Button_Filter_Definiert", resourceCulture);
            }
        }
        public static string InventurDetails_InventurDetails_Abbrechen {
            get {
                return ResourceManager.GetString("InventurDetails_InventurDetails_Abbrechen", resourceCulture);
            }
        }
        public static string InventurDetails_InventurDetails_OK {
            get {
                return ResourceManager.GetString("InventurDetails_InventurDetails_OK", resourceCulture);
            }
        }
        public static string InventurDifferenzlisteDrucken_Button_Footer_Abbrechen {
            get {
                return ResourceManager.GetString("InventurDifferenzlisteDrucken_Button_Footer_Abbrechen", resourceCulture);
            }
        }
        public static string InventurDifferenzlisteDrucken_Button_Footer_OK {
            get {
                return ResourceManager.GetString("InventurDifferenzlisteDrucken_Button_Footer_OK", resourceCulture);
            }
        }
        public static string InventurDifferenzlisteDrucken_GroupBox_Zeitraum {
            get {
                return ResourceManager.GetString("InventurDifferenzlisteDrucken_GroupBox_Zeitraum", resourceCulture);
            }
        }
        public static string InventurDifferenzlisteDrucken_Gueltiger_Zeitraum {
            get {
                return ResourceManager.GetString("InventurDifferenzlisteDrucken_Gueltiger_Zeitraum", resourceCulture);
            }
        }
        public static string InventurDifferenzlisteDrucken_Header_HeaderDescription {
            get {
                return ResourceManager.GetString("InventurDifferenzlisteDrucken_Header_HeaderDescription", resourceCulture);
            }
        }
        public static string InventurDifferenzlisteDrucken_Header_HeaderTitle {
            get {
                return ResourceManager.GetString("InventurDifferenzlisteDrucken_Header_HeaderTitle", resourceCulture);
            }
        }
        public static string InventurDifferenzlisteDrucken_Header_HotLinkTitle {
            get {
                return ResourceManager.GetString("InventurDifferenzlisteDrucken_Header_HotLinkTitle", resourceCulture);
            }
        }
        public static string InventurDifferenzlisteDrucken_Label_Bis {
            get {
                return ResourceManager.GetString("InventurDifferenzlisteDrucken_Label_Bis", resourceCulture);
            }
        }
        public static string InventurDifferenzlisteDrucken_Label_Von {
            get {
                return ResourceManager.GetString("InventurDifferenzlisteDrucken_Label_Von", resourceCulture);
            }
        }
        public static string InventurDifferenzlisteDrucken_String_Text_Lager {
            get {
                return ResourceManager.GetString("InventurDifferenzlisteDrucken_String_Text_Lager", resourceCulture);
            }
        }
        public static string InventurDrucken_Button_Footer_Abbrechen {
            get {
                return ResourceManager.GetString("InventurDrucken_Button_Footer_Abbrechen", resourceCulture);
            }
        }
        public static string InventurDrucken_Button_Footer_Drucken {
            get {
                return ResourceManager.GetString("InventurDrucken_Button_Footer_Drucken", resourceCulture);
            }
        }
        public static string InventurDrucken_CheckBox_Artikelname {
            get {
                return ResourceManager.GetString("InventurDrucken_CheckBox_Artikelname", resourceCulture);
            }
        }
        public static string InventurDrucken_CheckBox_Artikelnummer {
            get {
                return ResourceManager.GetString("InventurDrucken_CheckBox_Artikelnummer", resourceCulture);
            }
        }
        public static string InventurDrucken_CheckBox_ASIN {
            get {
                return ResourceManager.GetString("InventurDrucken_CheckBox_ASIN", resourceCulture);
            }
        }
        public static string InventurDrucken_CheckBox_EAN {
            get {
                return ResourceManager.GetString("InventurDrucken_CheckBox_EAN", resourceCulture);
            }
        }
        public static string InventurDrucken_CheckBox_HAN {
            get {
                return ResourceManager.GetString("InventurDrucken_CheckBox_HAN", resourceCulture);
            }
        }
        public static string InventurDrucken_CheckBox_Lieferantenartikelnummer {
            get {
                return ResourceManager.GetString("InventurDrucken_CheckBox_Lieferantenartikelnummer", resourceCulture);
            }
        }
        public static string InventurDrucken_CheckBox_Seriennummern_Anzeigen {
            get {
                return ResourceManager.GetString("InventurDrucken_CheckBox_Seriennummern_Anzeigen", resourceCulture);
            }
        }
        public static string InventurDrucken_CheckBox_UPC {
            get {
                return ResourceManager.GetString("InventurDrucken_CheckBox_UPC", resourceCulture);
            }
        }
        public static string InventurDrucken_GroupBox_Artikelueberschrift {
            get {
                return ResourceManager.GetString("InventurDrucken_GroupBox_Artikelueberschrift", resourceCulture);
            }
        }
        public static string InventurDrucken_GroupBox_Formatierung {
            get {
                return ResourceManager.GetString("InventurDrucken_GroupBox_Formatierung", resourceCulture);
            }
        }
        public static string InventurDrucken_GroupBox_Hilfe {
            get {
                return ResourceManager.GetString("InventurDrucken_GroupBox_Hilfe", resourceCulture);
            }
        }
        public static string InventurDrucken_GroupBox_Sonstiges {
            get {
                return ResourceManager.GetString("InventurDrucken_GroupBox_Sonstiges", resourceCulture);
            }
        }
        public static string InventurDrucken_Header_HeaderDescription {
            get {
                return ResourceManager.GetString("InventurDrucken_Header_HeaderDescription", resourceCulture);
            }
        }
        public static string InventurDrucken_Header_HeaderTitle {
            get {
                return ResourceManager.GetString("InventurDrucken_Header_HeaderTitle", resourceCulture);
            }
        }
        public static string InventurDrucken_Header_HotLinkTitle {
            get {
                return ResourceManager.GetString("InventurDrucken_Header_HotLinkTitle", resourceCulture);
            }
        }
        public static string InventurDrucken_Label_Artikelinfos {
            get {
                return ResourceManager.GetString("InventurDrucken_Label_Artikelinfos", resourceCulture);
            }
        }
        public static string InventurDrucken_Label_Freifelder {
            get {
                return ResourceManager.GetString("InventurDrucken_Label_Freifelder", resourceCulture);
            }
        }
        public static string InventurDrucken_Label_Kommentar {
            get {
                return ResourceManager.GetString("InventurDrucken_Label_Kommentar", resourceCulture);
            }
        }
        public static string InventurDrucken_Label_Maus_Bewegen {
            get {
                return ResourceManager.GetString("InventurDrucken_Label_Maus_Bewegen", resourceCulture);
            }
        }
        public static string InventurDrucken_Label_Zeilenabstand {
            get {
                return ResourceManager.GetString("InventurDrucken_Label_Zeilenabstand", resourceCulture);
            }
        }
        public static string InventurDrucken_RadioButton_Gross {
            get {
                return ResourceManager.GetString("InventurDrucken_RadioButton_Gross", resourceCulture);
            }
        }
        public static string InventurDrucken_RadioButton_Klein {
            get {
                return ResourceManager.GetString("InventurDrucken_RadioButton_Klein", resourceCulture);
            }
        }
        public static string InventurDrucken_RadioButton_Nebeneinander {
            get {
                return ResourceManager.GetString("InventurDrucken_RadioButton_Nebeneinander", resourceCulture);
            }
        }
        public static string InventurDrucken_RadioButton_Normal {
            get {
                return ResourceManager.GetString("InventurDrucken_RadioButton_Normal", resourceCulture);
            }
        }
        public static string InventurDrucken_RadioButton_Untereinander {
            get {
                return ResourceManager.GetString("InventurDrucken_RadioButton_Untereinander", resourceCulture);
            }
        }
        public static string InventurDrucken_String_Artikelinformationen {
            get {
                return ResourceManager.GetString("InventurDrucken_String_Artikelinformationen", resourceCulture);
            }
        }
        public static string InventurDrucken_String_Artikelnummer_Des_Standardlieferanten {
            get {
                return ResourceManager.GetString("InventurDrucken_String_Artikelnummer_Des_Standardlieferanten", resourceCulture);
            }
        }
        public static string InventurDrucken_String_Freifelder {
            get {
                return ResourceManager.GetString("InventurDrucken_String_Freifelder", resourceCulture);
            }
        }
        public static string InventurDrucken_String_Seriennummerartikeln {
            get {
                return ResourceManager.GetString("InventurDrucken_String_Seriennummerartikeln", resourceCulture);
            }
        }
        public static string InventurDrucken_String_Text_Im_Kopfbereich {
            get {
                return ResourceManager.GetString("InventurDrucken_String_Text_Im_Kopfbereich", resourceCulture);
            }
        }
        public static string InventurDrucken_String_Text_Lager {
            get {
                return ResourceManager.GetString("InventurDrucken_String_Text_Lager", resourceCulture);
            }
        }
        public static string InventurDrucken_String_Zeigt_Artikelnamen {
            get {
                return ResourceManager.GetString("InventurDrucken_String_Zeigt_Artikelnamen", resourceCulture);
            }
        }
        public static string InventurDrucken_String_Zeigt_Artikelnummer {
            get {
                return ResourceManager.GetString("InventurDrucken_String_Zeigt_Artikelnummer", resourceCulture);
            }
        }
        public static string InventurDrucken_String_Zeigt_ASIN {
            get {
                return ResourceManager.GetString("InventurDrucken_String_Zeigt_ASIN", resourceCulture);
            }
        }
        public static string InventurDrucken_String_Zeigt_EAN {
            get {
                return ResourceManager.GetString("InventurDrucken_String_Zeigt_EAN", resourceCulture);
            }
        }
        public static string InventurDrucken_String_Zeigt_HAN {
            get {
                return ResourceManager.GetString("InventurDrucken_String_Zeigt_HAN", resourceCulture);
            }
        }
        public static string InventurDrucken_String_Zeigt_UPC {
            get {
                return ResourceManager.GetString("InventurDrucken_String_Zeigt_UPC", resourceCulture);
            }
        }
        public static string InventurDrucken_String_Zeilenabstand {
            get {
                return ResourceManager.GetString("InventurDrucken_String_Zeilenabstand", resourceCulture);
            }
        }
        public static string InventurFilter_Button_Footer_Abbrechen {
            get {
                return ResourceManager.GetString("InventurFilter_Button_Footer_Abbrechen", resourceCulture);
            }
        }
        public static string InventurFilter_Button_Footer_Speichern {
            get {
                return ResourceManager.GetString("InventurFilter_Button_Footer_Speichern", resourceCulture);
            }
        }
        public static string InventurFilter_getFilter_Artikelsortierung {
            get {
                return ResourceManager.GetString("InventurFilter_getFilter_Artikelsortierung", resourceCulture);
            }
        }
        public static string InventurFilter_GroupBox_Artikelbereich {
            get {
                return ResourceManager.GetString("InventurFilter_GroupBox_Artikelbereich", resourceCulture);
            }
        }
        public static string InventurFilter_GroupBox_Hersteller {
            get {
                return ResourceManager.GetString("InventurFilter_GroupBox_Hersteller", resourceCulture);
            }
        }
        public static string InventurFilter_GroupBox_Kategorie {
            get {
                return ResourceManager.GetString("InventurFilter_GroupBox_Kategorie", resourceCulture);
            }
        }
        public static string InventurFilter_GroupBox_Warengruppe {
            get {
                return ResourceManager.GetString("InventurFilter_GroupBox_Warengruppe", resourceCulture);
            }
        }
        public static string InventurFilter_Header_HeaderDescription {
            get {
                return ResourceManager.GetString("InventurFilter_Header_HeaderDescription", resourceCulture);
            }
        }
        public static string InventurFilter_Header_HeaderTitle {
            get {
                return ResourceManager.GetString("InventurFilter_Header_HeaderTitle", resourceCulture);
            }
        }
        public static string InventurFilter_Header_HotLinkTitle {
            get {
                return ResourceManager.GetString("InventurFilter_Header_HotLinkTitle", resourceCulture);
            }
        }
        public static string InventurFilter_InitializeLocalizations____ {
            get {
                return ResourceManager.GetString("InventurFilter_InitializeLocalizations____", resourceCulture);
            }
        }
        public static string InventurFilter_Label_Bis {
            get {
                return ResourceManager.GetString("InventurFilter_Label_Bis", resourceCulture);
            }
        }
        public static string InventurFilter_Label_Hersteller_Im_Filter {
            get {
                return ResourceManager.GetString("InventurFilter_Label_Hersteller_Im_Filter", resourceCulture);
            }
        }
        public static string InventurFilter_Label_Hnweis {
            get {
                return ResourceManager.GetString("InventurFilter_Label_Hnweis", resourceCulture);
            }
        }
        public static string InventurFilter_Label_Kategorie_Im_Filter {
            get {
                return ResourceManager.GetString("InventurFilter_Label_Kategorie_Im_Filter", resourceCulture);
            }
        }
        public static string InventurFilter_Label_Verfuegbare_Hersteller {
            get {
                return ResourceManager.GetString("InventurFilter_Label_Verfuegbare_Hersteller", resourceCulture);
            }
        }
        public static string InventurFilter_Label_Verfuegbare_Kategorien {
            get {
                return ResourceManager.GetString("InventurFilter_Label_Verfuegbare_Kategorien", resourceCulture);
            }
        }
        public static string InventurFilter_Label_Verfuegbare_Warengruppen {
            get {
                return ResourceManager.GetString("InventurFilter_Label_Verfuegbare_Warengruppen", resourceCulture);
            }
        }
        public static string InventurFilter_Label_Von {
            get {
                return ResourceManager.GetString("InventurFilter_Label_Von", resourceCulture);
            }
        }
        public static string InventurFilter_Label_Warengruppen_Im_Filter {
            get {
                return ResourceManager.GetString("InventurFilter_Label_Warengruppen_Im_Filter", resourceCulture);
            }
        }
        public static string InventurFilter_ListViewExHeader_Hersteller {
            get {
                return ResourceManager.GetString("InventurFilter_ListViewExHeader_Hersteller", resourceCulture);
            }
        }
        public static string InventurFilter_ListViewExHeader_Kategorie {
            get {
                return ResourceManager.GetString("InventurFilter_ListViewExHeader_Kategorie", resourceCulture);
            }
        }
        public static string InventurFilter_ListViewExHeader_Warengruppe {
            get {
                return ResourceManager.GetString("InventurFilter_ListViewExHeader_Warengruppe", resourceCulture);
            }
        }
        public static string InventurFilter_String_Text_Lager {
            get {
                return ResourceManager.GetString("InventurFilter_String_Text_Lager", resourceCulture);
            }
        }
        public static string InventurPicklistenHinweisForm_Button_Fehlerhafte_Pickliste {
            get {
                return ResourceManager.GetString("InventurPicklistenHinweisForm_Button_Fehlerhafte_Pickliste", resourceCulture);
            }
        }
        public static string InventurPicklistenHinweisForm_Button_Footer_OK {
            get {
                return ResourceManager.GetString("InventurPicklistenHinweisForm_Button_Footer_OK", resourceCulture);
            }
        }
        public static string InventurPicklistenHinweisForm_Header_HeaderDescription {
            get {
                return ResourceManager.GetString("InventurPicklistenHinweisForm_Header_HeaderDescription", resourceCulture);
            }
        }
        public static string InventurPicklistenHinweisForm_Header_HelpText {
            get {
                return ResourceManager.GetString("InventurPicklistenHinweisForm_Header_HelpText", resourceCulture);
            }
        }
        public static string InventurPicklistenHinweisForm_Header_Text_Inventur_Nicht_Moeglich {
            get {
                return ResourceManager.GetString("InventurPicklistenHinweisForm_Header_Text_Inventur_Nicht_Moeglich", resourceCulture);
            }
        }
        public static string InventurPicklistenHinweisForm_Label_Hinweis_Text {
            get {
                return ResourceManager.GetString("InventurPicklistenHinweisForm_Label_Hinweis_Text", resourceCulture);
            }
        }
        public static string InventurPicklistenHinweisForm_ListView_Empty_Keine_Eintraege {
            get {
                return ResourceManager.GetString("InventurPicklistenHinweisForm_ListView_Empty_Keine_Eintraege", resourceCulture);
            }
        }
        public static string InventurPicklistenHinweisForm_String_Text_Hinweis {
            get {
                return ResourceManager.GetString("InventurPicklistenHinweisForm_String_Text_Hinweis", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Button_Artikel {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Button_Artikel", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Button_Bestand {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Button_Bestand", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Button_Buchung_Speichern {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Button_Buchung_Speichern", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Button_Footer_Schließen {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Button_Footer_Schließen", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Button_Historie {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Button_Historie", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Fehler_Artikel_Arbeitet_Nicht_Mit_Lagerbestaenden {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Fehler_Artikel_Arbeitet_Nicht_Mit_Lagerbestaenden", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Fehler_Artikel_Ist_In_Eine_Stueckliste {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Fehler_Artikel_Ist_In_Eine_Stueckliste", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Fehler_Artikel_Ist_Variationsartikel {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Fehler_Artikel_Ist_Variationsartikel", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Fehler_Aus_Charge {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Fehler_Aus_Charge", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Fehler_Aus_MHD {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Fehler_Aus_MHD", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Fehler_Buchungsmenge_Groesser_Null {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Fehler_Buchungsmenge_Groesser_Null", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Fehler_Charge_Auswaehlen {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Fehler_Charge_Auswaehlen", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Fehler_Charge_Kleiner_Als_Buchungsmenge {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Fehler_Charge_Kleiner_Als_Buchungsmenge", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Fehler_Gueltige_Artikelnummer {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Fehler_Gueltige_Artikelnummer", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Fehler_Gueltige_Menge {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Fehler_Gueltige_Menge", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Fehler_Gueltiges_Quellager_Oder_Ziellager {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Fehler_Gueltiges_Quellager_Oder_Ziellager", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Fehler_MHD_Auswaehlen {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Fehler_MHD_Auswaehlen", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Fehler_MHD_Kleiner_Als_Buchungsmenge {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Fehler_MHD_Kleiner_Als_Buchungsmenge", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Fehler_Nur_Ganzzahlige_Buchungen {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Fehler_Nur_Ganzzahlige_Buchungen", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Fehler_Quellager_Nicht_Kleiner_Null {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Fehler_Quellager_Nicht_Kleiner_Null", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Fehler_TeilmengenArtikel {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Fehler_TeilmengenArtikel", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Fehler_Variation_Des_Artikels {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Fehler_Variation_Des_Artikels", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_GroupBox_Artikelauswahl {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_GroupBox_Artikelauswahl", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_GroupBox_Ausgangsbuchung {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_GroupBox_Ausgangsbuchung", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_GroupBox_Buchung {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_GroupBox_Buchung", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_GroupBox_Eingangsbuchung {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_GroupBox_Eingangsbuchung", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_GroupBox_Letzte_100 {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_GroupBox_Letzte_100", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Header_HeaderDescription {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Header_HeaderDescription", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Header_HeaderTitle {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Header_HeaderTitle", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Header_HotLinkTitle {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Header_HotLinkTitle", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Label_Artikel {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Label_Artikel", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Label_Charge {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Label_Charge", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Label_Chargenartikel {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Label_Chargenartikel", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Label_Gesamdbestand {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Label_Gesamdbestand", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Label_Lager_Bestand {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Label_Lager_Bestand", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Label_Menge {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Label_Menge", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Label_MHD {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Label_MHD", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Label_MHD_Artikel {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Label_MHD_Artikel", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Label_Text {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Label_Text", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ListViewExHeader_Artikelnummer {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ListViewExHeader_Artikelnummer", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ListViewExHeader_Benutzer {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ListViewExHeader_Benutzer", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ListViewExHeader_Buchungsart {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ListViewExHeader_Buchungsart", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ListViewExHeader_Buchungsdatum {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ListViewExHeader_Buchungsdatum", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ListViewExHeader_Buchungsmenge {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ListViewExHeader_Buchungsmenge", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ListViewExHeader_Einkaufspreis {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ListViewExHeader_Einkaufspreis", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ListViewExHeader_Kommentar {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ListViewExHeader_Kommentar", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ListViewExHeader_Lagerbestand {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ListViewExHeader_Lagerbestand", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Message_Ausgangsrechnung_Zielbuchung {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Message_Ausgangsrechnung_Zielbuchung", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Message_Bestand_Vermindern {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Message_Bestand_Vermindern", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Message_Korrekturen_Umbuchen {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Message_Korrekturen_Umbuchen", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Message_Links_Nach_Rechts {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Message_Links_Nach_Rechts", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Message_Quellbuchung_Leer {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Message_Quellbuchung_Leer", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Message_Quelle_Ziel_Fuellen {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Message_Quelle_Ziel_Fuellen", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_MessageBox_Artikel_Nicht_Gebucht {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_MessageBox_Artikel_Nicht_Gebucht", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_MessageBox_Gueltiges_Datum {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_MessageBox_Gueltiges_Datum", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_MessageBox_CYLATRO_WAWI {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_MessageBox_CYLATRO_WAWI", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_Seriennummern_Artikel_Nicht_Unterstuetzt {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_Seriennummern_Artikel_Nicht_Unterstuetzt", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_StrinBuilder_Vorgang_Wiederholen {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_StrinBuilder_Vorgang_Wiederholen", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_String_Text_Lager {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_String_Text_Lager", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_StringBuilder_Fulfillment_Partner_Lieferantendetails_Zuweisen {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_StringBuilder_Fulfillment_Partner_Lieferantendetails_Zuweisen", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_StringBuilder_Fulfillment_Partner_Nicht_Zugewiesen {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_StringBuilder_Fulfillment_Partner_Nicht_Zugewiesen", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_StringBuilder_Lager_Auswaehlen {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_StringBuilder_Lager_Auswaehlen", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_TextBox_Artikelnummer_EAN {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_TextBox_Artikelnummer_EAN", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ToolTip_Button_ALT_G {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ToolTip_Button_ALT_G", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ToolTip_Button_ALT_S {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ToolTip_Button_ALT_S", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ToolTip_Button_Enthaelt_Charge {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ToolTip_Button_Enthaelt_Charge", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ToolTip_Button_Nachschlagen_Charge {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ToolTip_Button_Nachschlagen_Charge", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ToolTip_Button_Nachschlagen_Charge_Quellager {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ToolTip_Button_Nachschlagen_Charge_Quellager", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ToolTip_Button_Nachschlagen_MHD {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ToolTip_Button_Nachschlagen_MHD", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ToolTip_Button_Nachschlagen_MHD_Quellager {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ToolTip_Button_Nachschlagen_MHD_Quellager", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ToolTip_Button_Tastenkombinationen {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ToolTip_Button_Tastenkombinationen", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ToolTip_TextBox_Buchungstext_Auto_Generiert {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ToolTip_TextBox_Buchungstext_Auto_Generiert", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ToolTip_TextBox_Charge_Abgebucht {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ToolTip_TextBox_Charge_Abgebucht", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ToolTip_TextBox_Enthaelt_MHD {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ToolTip_TextBox_Enthaelt_MHD", resourceCulture);
            }
        }
        public static string Korrekturbuchungen_ToolTip_TextBox_Enthaelt_MHD_Abgebucht {
            get {
                return ResourceManager.GetString("Korrekturbuchungen_ToolTip_TextBox_Enthaelt_MHD_Abgebucht", resourceCulture);
            }
        }
        public static string ListView_Inventur_Column_Benutzer {
            get {
                return ResourceManager.GetString("ListView_Inventur_Column_Benutzer", resourceCulture);
            }
        }
        public static string ListView_Inventur_Column_Hinweis {
            get {
                return ResourceManager.GetString("ListView_Inventur_Column_Hinweis", resourceCulture);
            }
        }
        public static string ListView_Inventur_Column_Pickliste {
            get {
                return ResourceManager.GetString("ListView_Inventur_Column_Pickliste", resourceCulture);
            }
        }
        public static string ListView_Inventur_Column_Warenlager {
            get {
                return ResourceManager.GetString("ListView_Inventur_Column_Warenlager", resourceCulture);
            }
        }
        public static string MHDChargeNachschlagen_Button_Footer_Abbrechen {
            get {
                return ResourceManager.GetString("MHDChargeNachschlagen_Button_Footer_Abbrechen", resourceCulture);
            }
        }
        public static string MHDChargeNachschlagen_Button_Footer_Auswaehlen {
            get {
                return ResourceManager.GetString("MHDChargeNachschlagen_Button_Footer_Auswaehlen", resourceCulture);
            }
        }
        public static string MHDChargeNachschlagen_Dialog_Header_Description {
            get {
                return ResourceManager.GetString("MHDChargeNachschlagen_Dialog_Header_Description", resourceCulture);
            }
        }
        public static string MHDChargeNachschlagen_DialogHeader_Charge_Nachschlagen {
            get {
                return ResourceManager.GetString("MHDChargeNachschlagen_DialogHeader_Charge_Nachschlagen", resourceCulture);
            }
        }
        public static string MHDChargeNachschlagen_DialogHeader_Description_Keine_Charge {
            get {
                return ResourceManager.GetString("MHDChargeNachschlagen_DialogHeader_Description_Keine_Charge", resourceCulture);
            }
        }
        public static string MHDChargeNachschlagen_DialogHeader_MHD_Nachschlagen {
            get {
                return ResourceManager.GetString("MHDChargeNachschlagen_DialogHeader_MHD_Nachschlagen", resourceCulture);
            }
        }
        public static string MHDChargeNachschlagen_GroupBox_Charge_Warenlager {
            get {
                return ResourceManager.GetString("MHDChargeNachschlagen_GroupBox_Charge_Warenlager", resourceCulture);
            }
        }
        public static string MHDChargeNachschlagen_GroupBox_MHD_Warenlager {
            get {
                return ResourceManager.GetString("MHDChargeNachschlagen_GroupBox_MHD_Warenlager", resourceCulture);
            }
        }
        public static string MHDChargeNachschlagen_Header_Description {
            get {
                return ResourceManager.GetString("MHDChargeNachschlagen_Header_Description", resourceCulture);
            }
        }
        public static string MHDChargeNachschlagen_Header_HelpText {
            get {
                return ResourceManager.GetString("MHDChargeNachschlagen_Header_HelpText", resourceCulture);
            }
        }
        public static string MHDChargeNachschlagen_Header_Text {
            get {
                return ResourceManager.GetString("MHDChargeNachschlagen_Header_Text", resourceCulture);
            }
        }
        public static string MHDChargeNachschlagen_ListViewExHeader_Charge {
            get {
                return ResourceManager.GetString("MHDChargeNachschlagen_ListViewExHeader_Charge", resourceCulture);
            }
        }
        public static string MHDChargeNachschlagen_ListViewExHeader_Lagerbestand {
            get {
                return ResourceManager.GetString("MHDChargeNachschlagen_ListViewExHeader_Lagerbestand", resourceCulture);
            }
        }
        public static string MHDChargeNachschlagen_ListViewExHeader_MHD {
            get {
                return ResourceManager.GetString("MHDChargeNachschlagen_ListViewExHeader_MHD", resourceCulture);
            }
        }
        public static string MHDChargeNachschlagen_String_Text_Charge_Nachschlagen {
            get {
                return ResourceManager.GetString("MHDChargeNachschlagen_String_Text_Charge_Nachschlagen", resourceCulture);
            }
        }
        public static string MHDChargeNachschlagen_String_Text_MHD_Charge_Nachschlagen {
            get {
                return ResourceManager.GetString("MHDChargeNachschlagen_String_Text_MHD_Charge_Nachschlagen", resourceCulture);
            }
        }
        public static string MHDChargeNachschlagen_String_Text_MHD_Nachschlagen {
            get {
                return ResourceManager.GetString("MHDChargeNachschlagen_String_Text_MHD_Nachschlagen", resourceCulture);
            }
        }
        public static string MHDChargeNachschlagen_String_Text_Verfuegbar {
            get {
                return ResourceManager.GetString("MHDChargeNachschlagen_String_Text_Verfuegbar", resourceCulture);
            }
        }
        public static string VariationInventur_Button_Footer_Abbrechen {
            get {
                return ResourceManager.GetString("VariationInventur_Button_Footer_Abbrechen", resourceCulture);
            }
        }
        public static string VariationInventur_Button_Footer_OK {
            get {
                return ResourceManager.GetString("VariationInventur_Button_Footer_OK", resourceCulture);
            }
        }
        public static string VariationInventur_CheckBox_Etiketten_Drucken {
            get {
                return ResourceManager.GetString("VariationInventur_CheckBox_Etiketten_Drucken", resourceCulture);
            }
        }
        public static string VariationInventur_DialogHeader_Description {
            get {
                return ResourceManager.GetString("VariationInventur_DialogHeader_Description", resourceCulture);
            }
        }
        public static string VariationInventur_DialogHeader_Text_Wareneingang {
            get {
                return ResourceManager.GetString("VariationInventur_DialogHeader_Text_Wareneingang", resourceCulture);
            }
        }
        public static string VariationInventur_Header_HeaderDescription {
            get {
                return ResourceManager.GetString("VariationInventur_Header_HeaderDescription", resourceCulture);
            }
        }
        public static string VariationInventur_Header_HelpText {
            get {
                return ResourceManager.GetString("VariationInventur_Header_HelpText", resourceCulture);
            }
        }
        public static string VariationInventur_Header_Text_Variationen {
            get {
                return ResourceManager.GetString("VariationInventur_Header_Text_Variationen", resourceCulture);
            }
        }
        public static string VariationInventur_ListViewExFilter_Lieferscheine {
            get {
                return ResourceManager.GetString("VariationInventur_ListViewExFilter_Lieferscheine", resourceCulture);
            }
        }
        public static string VariationInventur_ListViewExHeader_Artikel {
            get {
                return ResourceManager.GetString("VariationInventur_ListViewExHeader_Artikel", resourceCulture);
            }
        }
        public static string VariationInventur_ListViewExHeader_Bestand {
            get {
                return ResourceManager.GetString("VariationInventur_ListViewExHeader_Bestand", resourceCulture);
            }
        }
        public static string VariationInventur_ListViewExHeader_LagerVariation {
            get {
                return ResourceManager.GetString("VariationInventur_ListViewExHeader_LagerVariation", resourceCulture);
            }
        }
        public static string VariationInventur_ListViewExHeader_Variation {
            get {
                return ResourceManager.GetString("VariationInventur_ListViewExHeader_Variation", resourceCulture);
            }
        }
        public static string VariationInventur_ListViewExHeader_Variation_Artikel {
            get {
                return ResourceManager.GetString("VariationInventur_ListViewExHeader_Variation_Artikel", resourceCulture);
            }
        }
        public static string VariationInventur_ListViewExHeader_Wareneingang {
            get {
                return ResourceManager.GetString("VariationInventur_ListViewExHeader_Wareneingang", resourceCulture);
            }
        }
        public static string VariationInventur_ListViewExHeader_Wert {
            get {
                return ResourceManager.GetString("VariationInventur_ListViewExHeader_Wert", resourceCulture);
            }
        }
        public static string VariationInventur_MessageBox_Variation_In_Auftrag_Reserviert {
            get {
                return ResourceManager.GetString("VariationInventur_MessageBox_Variation_In_Auftrag_Reserviert", resourceCulture);
            }
        }
        public static string VariationInventur_String_Text_Inventuur_Variationsartikel {
            get {
                return ResourceManager.GetString("VariationInventur_String_Text_Inventuur_Variationsartikel", resourceCulture);
            }
        }
        public static string Wareneingang_Fehler_Teilmengenartikel {
            get {
                return ResourceManager.GetString("Wareneingang_Fehler_Teilmengenartikel", resourceCulture);
            }
        }
        public static string Wareneingang_RechnungskorrekturOderGutschrift_Fehlermeldung_IstEntwurf {
            get {
                return ResourceManager.GetString("Wareneingang_RechnungskorrekturOderGutschrift_Fehlermeldung_IstEntwurf", resourceCulture);
            }
        }
        public static string Wareneingang_Wareneingang_Abbrechen {
            get {
                return ResourceManager.GetString("Wareneingang_Wareneingang_Abbrechen", resourceCulture);
            }
        }
        public static string Wareneingang_Wareneingang_ArtNr__EAN__HAN__UPC__ISBN {
            get {
                return ResourceManager.GetString("Wareneingang_Wareneingang_ArtNr__EAN__HAN__UPC__ISBN", resourceCulture);
            }
        }
        public static string Wareneingang_Wareneingang_Bestellnummer {
            get {
                return ResourceManager.GetString("Wareneingang_Wareneingang_Bestellnummer", resourceCulture);
            }
        }
        public static string Wareneingang_Wareneingang_Buchen {
            get {
                return ResourceManager.GetString("Wareneingang_Wareneingang_Buchen", resourceCulture);
            }
        }
        public static string Wareneingang_Wareneingang_Hier_können_Sie_Ihre_Wareneingänge_anhand_Ihrer_Lieferantenbestellungen_sowie_freie_Wareneingänge_buchen_ {
            get {
                return ResourceManager.GetString("Wareneingang_Wareneingang_Hier_können_Sie_Ihre_Wareneingänge_anhand_Ihrer_Lieferantenbestellungen_sowie_freie_Wareneingänge_buchen_", resourceCulture);
            }
        }
        public static string Wareneingang_Wareneingang_Lieferant {
            get {
                return ResourceManager.GetString("Wareneingang_Wareneingang_Lieferant", resourceCulture);
            }
        }
        public static string Wareneingang_Wareneingang_Lieferscheinnummer {
            get {
                return ResourceManager.GetString("Wareneingang_Wareneingang_Lieferscheinnummer", resourceCulture);
            }
        }
        public static string Wareneingang_Wareneingang_RechnungskorrekturNr {
            get {
                return ResourceManager.GetString("Wareneingang_Wareneingang_RechnungskorrekturNr", resourceCulture);
            }
        }
    }
}
