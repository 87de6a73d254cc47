namespace melveFen.Forms.Beschaffung.Lieferantenverwaltung.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class LieferantenverwaltungResources {
        
        private static global::System.Resources.ResourceManager _resourceMan;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        internal LieferantenverwaltungResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Beschaffung.Lieferantenverwaltung.Resources.LieferantenverwaltungResources", typeof(LieferantenverwaltungResources).Assembly);
                    _resourceMan = temp;
                }
                return _resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        public static string Ansprechpartner_Button_Abbrechen {
            get {
                return ResourceManager.GetString("Ansprechpartner_Button_Abbrechen", _resourceCulture);
            }
        }
        
        public static string Ansprechpartner_Button_Speichern {
            get {
                return ResourceManager.GetString("Ansprechpartner_Button_Speichern", _resourceCulture);
            }
        }
        
        public static string Ansprechpartner_Header_Description {
            get {
                return ResourceManager.GetString("Ansprechpartner_Header_Description", _resourceCulture);
            }
        }
        
        public static string Ansprechpartner_Header_Description_Ansprechpartner_Aendern {
            get {
                return ResourceManager.GetString("Ansprechpartner_Header_Description_Ansprechpartner_Aendern", _resourceCulture);
            }
        }
        
        public static string Ansprechpartner_Header_Description_Ansprechpartner_Hinzufuegen {
            get {
                return ResourceManager.GetString("Ansprechpartner_Header_Description_Ansprechpartner_Hinzufuegen", _resourceCulture);
            }
        }
        
        public static string Ansprechpartner_Header_HelpText {
            get {
                return ResourceManager.GetString("Ansprechpartner_Header_HelpText", _resourceCulture);
            }
        }
        
        public static string Ansprechpartner_Header_Und_Form_Text {
            get {
                return ResourceManager.GetString("Ansprechpartner_Header_Und_Form_Text", _resourceCulture);
            }
        }
        
        public static string Ansprechpartner_Label_Abteilung {
            get {
                return ResourceManager.GetString("Ansprechpartner_Label_Abteilung", _resourceCulture);
            }
        }
        
        public static string Ansprechpartner_Label_Anrede {
            get {
                return ResourceManager.GetString("Ansprechpartner_Label_Anrede", _resourceCulture);
            }
        }
        
        public static string Ansprechpartner_Label_EMail {
            get {
                return ResourceManager.GetString("Ansprechpartner_Label_EMail", _resourceCulture);
            }
        }
        
        public static string Ansprechpartner_Label_Fax {
            get {
                return ResourceManager.GetString("Ansprechpartner_Label_Fax", _resourceCulture);
            }
        }
        
        public static string Ansprechpartner_Label_Mobil {
            get {
                return ResourceManager.GetString("Ansprechpartner_Label_Mobil", _resourceCulture);
            }
        }
        
        public static string Ansprechpartner_Label_Name {
            get {
                return ResourceManager.GetString("Ansprechpartner_Label_Name", _resourceCulture);
            }
        }
        
        public static string Ansprechpartner_Label_Telefon {
            get {
                return ResourceManager.GetString("Ansprechpartner_Label_Telefon", _resourceCulture);
            }
        }
        
        public static string Ansprechpartner_Label_Vorname {
            get {
                return ResourceManager.GetString("Ansprechpartner_Label_Vorname", _resourceCulture);
            }
        }
        
        public static string Ansprechpartner_MessageBox_Anrede_Vorname_Nachname_Pflichtfeld {
            get {
                return ResourceManager.GetString("Ansprechpartner_MessageBox_Anrede_Vorname_Nachname_Pflichtfeld", _resourceCulture);
            }
        }
        
        public static string Ansprechpartner_MessageBox_Ungueltige_EMail {
            get {
                return ResourceManager.GetString("Ansprechpartner_MessageBox_Ungueltige_EMail", _resourceCulture);
            }
        }
        
        public static string Bankverbindung_DocumentationLink {
            get {
                return ResourceManager.GetString("Bankverbindung_DocumentationLink", _resourceCulture);
            }
        }
        
        public static string LieferantBankverbindungAdd_Button_Hinzufuegen {
            get {
                return ResourceManager.GetString("LieferantBankverbindungAdd_Button_Hinzufuegen", _resourceCulture);
            }
        }
        
        public static string LieferantBankverbindungAdd_Button_Schliessen {
            get {
                return ResourceManager.GetString("LieferantBankverbindungAdd_Button_Schliessen", _resourceCulture);
            }
        }
        
        public static string LieferantBankverbindungAdd_Form_Text {
            get {
                return ResourceManager.GetString("LieferantBankverbindungAdd_Form_Text", _resourceCulture);
            }
        }
        
        public static string LieferantBankverbindungAdd_GroupBox_Bankverbindung {
            get {
                return ResourceManager.GetString("LieferantBankverbindungAdd_GroupBox_Bankverbindung", _resourceCulture);
            }
        }
        
        public static string LieferantBankverbindungAdd_Header_Description {
            get {
                return ResourceManager.GetString("LieferantBankverbindungAdd_Header_Description", _resourceCulture);
            }
        }
        
        public static string LieferantBankverbindungAdd_Header_Hotlink {
            get {
                return ResourceManager.GetString("LieferantBankverbindungAdd_Header_Hotlink", _resourceCulture);
            }
        }
        
        public static string LieferantBankverbindungAdd_Header_Title {
            get {
                return ResourceManager.GetString("LieferantBankverbindungAdd_Header_Title", _resourceCulture);
            }
        }
        
        public static string LieferantBankverbindungAdd_Label_BIC {
            get {
                return ResourceManager.GetString("LieferantBankverbindungAdd_Label_BIC", _resourceCulture);
            }
        }
        
        public static string LieferantBankverbindungAdd_Label_BLZ {
            get {
                return ResourceManager.GetString("LieferantBankverbindungAdd_Label_BLZ", _resourceCulture);
            }
        }
        
        public static string LieferantBankverbindungAdd_Label_IBAN {
            get {
                return ResourceManager.GetString("LieferantBankverbindungAdd_Label_IBAN", _resourceCulture);
            }
        }
        
        public static string LieferantBankverbindungAdd_Label_Institut {
            get {
                return ResourceManager.GetString("LieferantBankverbindungAdd_Label_Institut", _resourceCulture);
            }
        }
        
        public static string LieferantBankverbindungAdd_Label_Kontoinhaber {
            get {
                return ResourceManager.GetString("LieferantBankverbindungAdd_Label_Kontoinhaber", _resourceCulture);
            }
        }
        
        public static string LieferantBankverbindungAdd_Label_KontoNr {
            get {
                return ResourceManager.GetString("LieferantBankverbindungAdd_Label_KontoNr", _resourceCulture);
            }
        }
        
        public static string Lieferanten_Button_Anlegen {
            get {
                return ResourceManager.GetString("Lieferanten_Button_Anlegen", _resourceCulture);
            }
        }
        
        public static string Lieferanten_Button_Bestellung_Loeschen {
            get {
                return ResourceManager.GetString("Lieferanten_Button_Bestellung_Loeschen", _resourceCulture);
            }
        }
        
        public static string Lieferanten_Button_Filter_loesen {
            get {
                return ResourceManager.GetString("Lieferanten_Button_Filter_loesen", _resourceCulture);
            }
        }
        
        public static string Lieferanten_Button_Nachricht_Senden {
            get {
                return ResourceManager.GetString("Lieferanten_Button_Nachricht_Senden", _resourceCulture);
            }
        }
        
        public static string Lieferanten_Button_Oeffnen {
            get {
                return ResourceManager.GetString("Lieferanten_Button_Oeffnen", _resourceCulture);
            }
        }
        
        public static string Lieferanten_Button_Preisanfrage {
            get {
                return ResourceManager.GetString("Lieferanten_Button_Preisanfrage", _resourceCulture);
            }
        }
        
        public static string Lieferanten_Button_Und_ToolStripMenuItem_Bearbeiten {
            get {
                return ResourceManager.GetString("Lieferanten_Button_Und_ToolStripMenuItem_Bearbeiten", _resourceCulture);
            }
        }
        
        public static string Lieferanten_Button_Und_ToolStripMenuItem_Bestellen {
            get {
                return ResourceManager.GetString("Lieferanten_Button_Und_ToolStripMenuItem_Bestellen", _resourceCulture);
            }
        }
        
        public static string Lieferanten_Button_Und_ToolStripMenuItem_Loeschen {
            get {
                return ResourceManager.GetString("Lieferanten_Button_Und_ToolStripMenuItem_Loeschen", _resourceCulture);
            }
        }
        
        public static string Lieferanten_Button_VCS_Abgleich {
            get {
                return ResourceManager.GetString("Lieferanten_Button_VCS_Abgleich", _resourceCulture);
            }
        }
        
        public static string Lieferanten_Form_Text {
            get {
                return ResourceManager.GetString("Lieferanten_Form_Text", _resourceCulture);
            }
        }
        
        public static string Lieferanten_GroupBox_Ansprechpartner {
            get {
                return ResourceManager.GetString("Lieferanten_GroupBox_Ansprechpartner", _resourceCulture);
            }
        }
        
        public static string Lieferanten_GroupBox_Getaetigte_Bestellungen {
            get {
                return ResourceManager.GetString("Lieferanten_GroupBox_Getaetigte_Bestellungen", _resourceCulture);
            }
        }
        
        public static string Lieferanten_Label_Summary {
            get {
                return ResourceManager.GetString("Lieferanten_Label_Summary", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListView_Anzahl_Lieferanten {
            get {
                return ResourceManager.GetString("Lieferanten_ListView_Anzahl_Lieferanten", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExColor_Status {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExColor_Status", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExFilter_Aktiv {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExFilter_Aktiv", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExFilter_Firma {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExFilter_Firma", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Abteilung {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Abteilung", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Anmerkung {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Anmerkung", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Anrede {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Anrede", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Bestellnummer {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Bestellnummer", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Eigene_Kundennummer {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Eigene_Kundennummer", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_EMail {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_EMail", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Erstellt {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Erstellt", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Fax {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Fax", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Firma {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Firma", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Firmenzusatz {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Firmenzusatz", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Kontakt {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Kontakt", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Land {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Land", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Lieferantennummer {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Lieferantennummer", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Mobil {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Mobil", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Name {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Name", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Ort {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Ort", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_PLZ {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_PLZ", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Sprache_Des_Lieferanten {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Sprache_Des_Lieferanten", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Status {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Status", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Strasse {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Strasse", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Telefon {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Telefon", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Telefon_Durchwahl {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Telefon_Durchwahl", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Telefon_Zentrale {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Telefon_Zentrale", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_ValueMappings_Ja {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_ValueMappings_Ja", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_ValueMappings_Nein {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_ValueMappings_Nein", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ListViewExHeader_Vorname {
            get {
                return ResourceManager.GetString("Lieferanten_ListViewExHeader_Vorname", _resourceCulture);
            }
        }
        
        public static string Lieferanten_MessageBox_Bestellungen_Konnten_Nicht_Geloescht_werden {
            get {
                return ResourceManager.GetString("Lieferanten_MessageBox_Bestellungen_Konnten_Nicht_Geloescht werden", _resourceCulture);
            }
        }
        
        public static string Lieferanten_MessageBox_Eindeutigen_Lieferanten_Auswaehlen {
            get {
                return ResourceManager.GetString("Lieferanten_MessageBox_Eindeutigen_Lieferanten_Auswaehlen", _resourceCulture);
            }
        }
        
        public static string Lieferanten_MessageBox_Frage_Lieferant_Loeschen {
            get {
                return ResourceManager.GetString("Lieferanten_MessageBox_Frage_Lieferant_Loeschen", _resourceCulture);
            }
        }
        
        public static string Lieferanten_MessageBox_Frage_Markierte_Bestellungen_Loeschen {
            get {
                return ResourceManager.GetString("Lieferanten_MessageBox_Frage_Markierte_Bestellungen_Loeschen", _resourceCulture);
            }
        }
        
        public static string Lieferanten_MessageBox_Frage_Markierte_Lieferanten_Loeschen {
            get {
                return ResourceManager.GetString("Lieferanten_MessageBox_Frage_Markierte_Lieferanten_Loeschen", _resourceCulture);
            }
        }
        
        public static string Lieferanten_MessageBox_Frage_Markierten_Lieferant_Loeschen {
            get {
                return ResourceManager.GetString("Lieferanten_MessageBox_Frage_Markierten_Lieferant_Loeschen", _resourceCulture);
            }
        }
        
        public static string Lieferanten_MessageBox_Genau_Ein_Lieferant_Muss_Ausgewaehlt_Sein {
            get {
                return ResourceManager.GetString("Lieferanten_MessageBox_Genau_Ein_Lieferant_Muss_Ausgewaehlt_Sein", _resourceCulture);
            }
        }
        
        public static string Lieferanten_MessageBox_CYLATRO_Fulfillment_Network_Lieferant_Loeschen {
            get {
                return ResourceManager.GetString("Lieferanten_MessageBox_CYLATRO_Fulfillment_Network_Lieferant_Loeschen", _resourceCulture);
            }
        }
        
        public static string Lieferanten_MessageBox_CYLATRO_Fulfillment_Network_Lieferanten_Loeschen {
            get {
                return ResourceManager.GetString("Lieferanten_MessageBox_CYLATRO_Fulfillment_Network_Lieferanten_Loeschen", _resourceCulture);
            }
        }
        
        public static string Lieferanten_MessageBox_Kann_Nur_Eine_Bestellung_Auf_Einmal_Geoeffnet_Werden {
            get {
                return ResourceManager.GetString("Lieferanten_MessageBox_Kann_Nur_Eine_Bestellung_Auf_Einmal_Geoeffnet_Werden", _resourceCulture);
            }
        }
        
        public static string Lieferanten_MessageBox_Kein_Lieferant_Zum_Loeschen_Ausgewaehlt {
            get {
                return ResourceManager.GetString("Lieferanten_MessageBox_Kein_Lieferant_Zum_Loeschen_Ausgewaehlt", _resourceCulture);
            }
        }
        
        public static string Lieferanten_MessageBox_Keine_Bestellung_Zum_Oeffnen_Markiert {
            get {
                return ResourceManager.GetString("Lieferanten_MessageBox_Keine_Bestellung_Zum_Oeffnen_Markiert", _resourceCulture);
            }
        }
        
        public static string Lieferanten_MessageBox_Keine_Bestellungen_Zum_Loeschen_Markiert {
            get {
                return ResourceManager.GetString("Lieferanten_MessageBox_Keine_Bestellungen_Zum_Loeschen_Markiert", _resourceCulture);
            }
        }
        
        public static string Lieferanten_MessageBox_Lieferant__Kann_Nicht_Geloescht_Werden {
            get {
                return ResourceManager.GetString("Lieferanten_MessageBox_Lieferant:_Kann_Nicht_Geloescht_Werden", _resourceCulture);
            }
        }
        
        public static string Lieferanten_MessageBox_Lieferant_Loeschen_Error {
            get {
                return ResourceManager.GetString("Lieferanten_MessageBox_Lieferant_Loeschen_Error", _resourceCulture);
            }
        }
        
        public static string Lieferanten_MessageBox_Lieferant_Loeschen_Error_Caption {
            get {
                return ResourceManager.GetString("Lieferanten_MessageBox_Lieferant_Loeschen_Error_Caption", _resourceCulture);
            }
        }
        
        public static string Lieferanten_MessageBox_VCS_Migration_Beenden {
            get {
                return ResourceManager.GetString("Lieferanten_MessageBox_VCS_Migration_Beenden", _resourceCulture);
            }
        }
        
        public static string Lieferanten_MessageBox_VCS_Migration_Gestartet {
            get {
                return ResourceManager.GetString("Lieferanten_MessageBox_VCS_Migration_Gestartet", _resourceCulture);
            }
        }
        
        public static string Lieferanten_MessageBox_VCS_Migration_Starten {
            get {
                return ResourceManager.GetString("Lieferanten_MessageBox_VCS_Migration_Starten", _resourceCulture);
            }
        }
        
        public static string Lieferanten_TextBox_Lieferant_Daten {
            get {
                return ResourceManager.GetString("Lieferanten_TextBox_Lieferant_Daten", _resourceCulture);
            }
        }
        
        public static string Lieferanten_TextBox_Lieferant_Daten_Initial_Value {
            get {
                return ResourceManager.GetString("Lieferanten_TextBox_Lieferant_Daten_Initial_Value", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ToolStripMenuItem_Hinzufuegen {
            get {
                return ResourceManager.GetString("Lieferanten_ToolStripMenuItem_Hinzufuegen", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ToolStripMenuItem_Nachricht_Senden {
            get {
                return ResourceManager.GetString("Lieferanten_ToolStripMenuItem_Nachricht_Senden", _resourceCulture);
            }
        }
        
        public static string Lieferanten_ToolStripMenuItem_Preisanfrage {
            get {
                return ResourceManager.GetString("Lieferanten_ToolStripMenuItem_Preisanfrage", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Button_Dropshipping_Lieferant_Setzen {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Button_Dropshipping_Lieferant_Setzen", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Button_Footer_Abbrechen {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Button_Footer_Abbrechen", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Button_Lieferant_Entfernen {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Button_Lieferant_Entfernen", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Button_Loeschen {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Button_Loeschen", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Button_Standardlieferant_Setzen {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Button_Standardlieferant_Setzen", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Button_Zuordnen {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Button_Zuordnen", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_CheckBox_Dropshipping_Moeglich {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_CheckBox_Dropshipping_Moeglich", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_CheckBox_Lagerbestand_Hinzufuegen {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_CheckBox_Lagerbestand_Hinzufuegen", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Footer_Button_Speichern {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Footer_Button_Speichern", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_GroupBox_Lieferant_Hinzufuegen {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_GroupBox_Lieferant_Hinzufuegen", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_GroupBox_Lieferanteneinstellungen {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_GroupBox_Lieferanteneinstellungen", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_GroupBox_Staffelpreise {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_GroupBox_Staffelpreise", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_GroupBox_Von_Folgenden_Lieferanten {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_GroupBox_Von_Folgenden_Lieferanten", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Header_Fenster_Lieferanten_Zuordnen {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Header_Fenster_Lieferanten_Zuordnen", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Header_HelpText {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Header_HelpText", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Header_HelpText_Dokumentation {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Header_HelpText_Dokumentation", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Header_Text_Artikel_Lieferanten_Zuordnen {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Header_Text_Artikel_Lieferanten_Zuordnen", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Header_Text_Lieferanten_Zuordnen {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Header_Text_Lieferanten_Zuordnen", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_HeaderDescription_Lieferanten_Pro_Artikel_Verwalten {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_HeaderDescription_Lieferanten_Pro_Artikel_Verwalten", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Label_Abnahmeintervall {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Label_Abnahmeintervall", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Label_Aenderung_Lieferantenbestandes {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Label_Aenderung_Lieferantenbestandes", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Label_EKNetto {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Label_EKNetto", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Label_Kommentar {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Label_Kommentar", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Label_Lieferant_Artikelname {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Label_Lieferant_Artikelname", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Label_Lieferant_Artikelnummer {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Label_Lieferant_Artikelnummer", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Label_Lieferantenbestand {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Label_Lieferantenbestand", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Label_Lieferzeit_In_Tagen {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Label_Lieferzeit_In_Tagen", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Label_Mindestabnahme {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Label_Mindestabnahme", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Lief_Artikel_Value_Ab {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Lief_Artikel_Value_Ab", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_Lieferant_Unterstützt_Kein_Dropshipping {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_Lieferant_Unterstützt_Kein_Dropshipping", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_ListViewExHeader_Ab_Menge {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_ListViewExHeader_Ab_Menge", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_ListViewExHeader_Abnahmeintervall {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_ListViewExHeader_Abnahmeintervall", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_ListViewExHeader_Dropshipping {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_ListViewExHeader_Dropshipping", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_ListViewExHeader_EK_Netto {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_ListViewExHeader_EK_Netto", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_ListViewExHeader_Kommentar {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_ListViewExHeader_Kommentar", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_ListViewExHeader_Lief_Artikelnummer {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_ListViewExHeader_Lief_Artikelnummer", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_ListViewExHeader_Lief_Artkelname {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_ListViewExHeader_Lief_Artkelname", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_ListViewExHeader_Lief_Bestand {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_ListViewExHeader_Lief_Bestand", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_ListViewExHeader_Lieferant {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_ListViewExHeader_Lieferant", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_ListViewExHeader_Lieferzeit {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_ListViewExHeader_Lieferzeit", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_ListViewExHeader_Mindestabnahme {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_ListViewExHeader_Mindestabnahme", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_ListViewExHeader_Staffel1 {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_ListViewExHeader_Staffel1", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_ListViewExHeader_Staffel2 {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_ListViewExHeader_Staffel2", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_ListViewExHeader_Staffel3 {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_ListViewExHeader_Staffel3", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_ListViewExHeader_Staffel4 {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_ListViewExHeader_Staffel4", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_ListViewExHeader_Staffel5 {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_ListViewExHeader_Staffel5", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_ListViewExHeader_Value_Ja {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_ListViewExHeader_Value_Ja", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_ListViewExHeader_Value_Nein {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_ListViewExHeader_Value_Nein", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_ListViewExHeader_Waehrung {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_ListViewExHeader_Waehrung", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_MessageBox_Artikel_Ohne_Lagerbestand {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_MessageBox_Artikel_Ohne_Lagerbestand", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_MessageBox_Befindet_Sich_In_Der_Liste {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_MessageBox_Befindet_Sich_In_Der_Liste", _resourceCulture);
            }
        }
        
        public static string LieferantenArtikelZuordnung_MessageBox_Keinen_Lieferanten_Zum_Hinzufügen {
            get {
                return ResourceManager.GetString("LieferantenArtikelZuordnung_MessageBox_Keinen_Lieferanten_Zum_Hinzufügen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Bearbeiten {
            get {
                return ResourceManager.GetString("LieferantenDetails_Bearbeiten", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Button_Abbrechen {
            get {
                return ResourceManager.GetString("LieferantenDetails_Button_Abbrechen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Button_Alle {
            get {
                return ResourceManager.GetString("LieferantenDetails_Button_Alle", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Button_Etiketten_Drucken {
            get {
                return ResourceManager.GetString("LieferantenDetails_Button_Etiketten_Drucken", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Button_Lieferlaender_Leeren {
            get {
                return ResourceManager.GetString("LieferantenDetails_Button_Lieferlaender_Leeren", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Button_Nachricht_ansehen {
            get {
                return ResourceManager.GetString("LieferantenDetails_Button_Nachricht_ansehen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Button_Nachricht_Loeschen {
            get {
                return ResourceManager.GetString("LieferantenDetails_Button_Nachricht_Loeschen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Button_Nachricht_Senden {
            get {
                return ResourceManager.GetString("LieferantenDetails_Button_Nachricht_Senden", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Button_Speichern {
            get {
                return ResourceManager.GetString("LieferantenDetails_Button_Speichern", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Button_Statistik {
            get {
                return ResourceManager.GetString("LieferantenDetails_Button_Statistik", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_CheckBox_Dropshipping {
            get {
                return ResourceManager.GetString("LieferantenDetails_CheckBox_Dropshipping", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_CheckBox_USt_Frei {
            get {
                return ResourceManager.GetString("LieferantenDetails_CheckBox_USt_Frei", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_CheckBox_Versandfrei_Ab {
            get {
                return ResourceManager.GetString("LieferantenDetails_CheckBox_Versandfrei_Ab", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ComboBox_Dropshipping_Bei_Nachname {
            get {
                return ResourceManager.GetString("LieferantenDetails_ComboBox_Dropshipping_Bei_Nachname", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ComboBox_Einkaufsliste_Sperren {
            get {
                return ResourceManager.GetString("LieferantenDetails_ComboBox_Einkaufsliste_Sperren", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Form_Text {
            get {
                return ResourceManager.GetString("LieferantenDetails_Form_Text", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_GroupBox_Anmerkung {
            get {
                return ResourceManager.GetString("LieferantenDetails_GroupBox_Anmerkung", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_GroupBox_Bankverbindungen {
            get {
                return ResourceManager.GetString("LieferantenDetails_GroupBox_Bankverbindungen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_GroupBox_Erlaubte_Lieferland {
            get {
                return ResourceManager.GetString("LieferantenDetails_GroupBox_Erlaubte_Lieferland", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_GroupBox_Hinweis {
            get {
                return ResourceManager.GetString("LieferantenDetails_GroupBox_Hinweis", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_GroupBox_Lieferbedingungen {
            get {
                return ResourceManager.GetString("LieferantenDetails_GroupBox_Lieferbedingungen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_GroupBox_Rabattstaffel {
            get {
                return ResourceManager.GetString("LieferantenDetails_GroupBox_Rabattstaffel", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Hinzufuegen {
            get {
                return ResourceManager.GetString("LieferantenDetails_Hinzufuegen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Adresszusatz {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Adresszusatz", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Anrede {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Anrede", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Ansprechpartner {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Ansprechpartner", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Email {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Email", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Firma {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Firma", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Firma_Standard {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Firma_Standard", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Firmenzusatz {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Firmenzusatz", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Frachtkosten {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Frachtkosten", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Kontakt {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Kontakt", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_KreditorenNr {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_KreditorenNr", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Kunden_Nr {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Kunden_Nr", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Lager {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Lager", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Land {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Land", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Lieferantennummer {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Lieferantennummer", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Lieferzeit {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Lieferzeit", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Mindermengenzuschlag {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Mindermengenzuschlag", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Mindestbestellwert {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Mindestbestellwert", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_MwSt_Freiposition {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_MwSt_Freiposition", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Nachname {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Nachname", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Oeffnen {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Oeffnen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Ort {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Ort", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_PLZ {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_PLZ", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Punkte {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Punkte", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Skonto_Bis {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Skonto_Bis", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Skonto_In_Prozent {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Skonto_In_Prozent", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Sprache {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Sprache", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Status {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Status", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Strasse {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Strasse", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Tage {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Tage", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Telefon_Durchwahl {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Telefon_Durchwahl", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Telefon_Zentrale {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Telefon_Zentrale", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_USt_IdNr {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_USt_IdNr", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Vorname {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Vorname", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Waehrung {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Waehrung", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Website {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Website", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Label_Zahlungsziel {
            get {
                return ResourceManager.GetString("LieferantenDetails_Label_Zahlungsziel", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Lable_Fax {
            get {
                return ResourceManager.GetString("LieferantenDetails_Lable_Fax", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_LieferantenHeader_Description {
            get {
                return ResourceManager.GetString("LieferantenDetails_LieferantenHeader_Description", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_LieferantenHeader_Hotlink {
            get {
                return ResourceManager.GetString("LieferantenDetails_LieferantenHeader_Hotlink", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_LieferantenHeader_Title {
            get {
                return ResourceManager.GetString("LieferantenDetails_LieferantenHeader_Title", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ListViewExHeader_Ab_Wert {
            get {
                return ResourceManager.GetString("LieferantenDetails_ListViewExHeader_Ab_Wert", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ListViewExHeader_Abteilung {
            get {
                return ResourceManager.GetString("LieferantenDetails_ListViewExHeader_Abteilung", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ListViewExHeader_Als_Fax {
            get {
                return ResourceManager.GetString("LieferantenDetails_ListViewExHeader_Als_Fax", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ListViewExHeader_Als_Mail {
            get {
                return ResourceManager.GetString("LieferantenDetails_ListViewExHeader_Als_Mail", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ListViewExHeader_Betreff {
            get {
                return ResourceManager.GetString("LieferantenDetails_ListViewExHeader_Betreff", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ListViewExHeader_BIC {
            get {
                return ResourceManager.GetString("LieferantenDetails_ListViewExHeader_BIC", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ListViewExHeader_BLZ {
            get {
                return ResourceManager.GetString("LieferantenDetails_ListViewExHeader_BLZ", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ListViewExHeader_EMail {
            get {
                return ResourceManager.GetString("LieferantenDetails_ListViewExHeader_EMail", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ListViewExHeader_Fax {
            get {
                return ResourceManager.GetString("LieferantenDetails_ListViewExHeader_Fax", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ListViewExHeader_IBAN {
            get {
                return ResourceManager.GetString("LieferantenDetails_ListViewExHeader_IBAN", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ListViewExHeader_Inhaber {
            get {
                return ResourceManager.GetString("LieferantenDetails_ListViewExHeader_Inhaber", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ListViewExHeader_Institut {
            get {
                return ResourceManager.GetString("LieferantenDetails_ListViewExHeader_Institut", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ListViewExHeader_KontoNr {
            get {
                return ResourceManager.GetString("LieferantenDetails_ListViewExHeader_KontoNr", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ListViewExHeader_Lieferland {
            get {
                return ResourceManager.GetString("LieferantenDetails_ListViewExHeader_Lieferland", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ListViewExHeader_Mobil {
            get {
                return ResourceManager.GetString("LieferantenDetails_ListViewExHeader_Mobil", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ListViewExHeader_Name {
            get {
                return ResourceManager.GetString("LieferantenDetails_ListViewExHeader_Name", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ListViewExHeader_Rabatt_In_Prozent {
            get {
                return ResourceManager.GetString("LieferantenDetails_ListViewExHeader_Rabatt_In_Prozent", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ListViewExHeader_Telefonnummer {
            get {
                return ResourceManager.GetString("LieferantenDetails_ListViewExHeader_Telefonnummer", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_Loeschen {
            get {
                return ResourceManager.GetString("LieferantenDetails_Loeschen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Abspeichern_Land_Fehler {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Abspeichern_Land_Fehler", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Abspeichern_Sprache_Fehler {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Abspeichern_Sprache_Fehler", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Abspeichern_Waehrung_Fehler {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Abspeichern_Waehrung_Fehler", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Adresszusatz_Max_Zeichen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Adresszusatz_Max_Zeichen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Ansprechpartner_Auswaehlen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Ansprechpartner_Auswaehlen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Ansprechpartner_Loeschen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Ansprechpartner_Loeschen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Artikel_Dropshipping_Aktivieren {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Artikel_Dropshipping_Aktivieren", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Bankverbindung_Loeschen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Bankverbindung_Loeschen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Bitte_markieren_Rabattstaffel {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Bitte_markieren_Rabattstaffel", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Bitte_markieren_Rabattstaffel_Title {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Bitte_markieren_Rabattstaffel_Title", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Bitte_waehlen_bearbeiten {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Bitte_waehlen_bearbeiten", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Bitte_waehlen_loeschen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Bitte_waehlen_loeschen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_EMail_Max_Zeichen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_EMail_Max_Zeichen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_FaxNr_Max_Zeichen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_FaxNr_Max_Zeichen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Fehler_Lagerzuweisung {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Fehler_Lagerzuweisung", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Fehler_Uebermittlung_Fulfillment {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Fehler_Uebermittlung_Fulfillment", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Firma_Max_Zeichen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Firma_Max_Zeichen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Firma_Pflichtfeld {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Firma_Pflichtfeld", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Firmenzusatz_Max_Zeichen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Firmenzusatz_Max_Zeichen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Frage_Nachricht_Loeschen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Frage_Nachricht_Loeschen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Genau_Eine_Nachricht {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Genau_Eine_Nachricht", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Keine_Nachricht_Markiert {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Keine_Nachricht_Markiert", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Keine_Verbindung_Fulfillment_Network {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Keine_Verbindung_Fulfillment_Network", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Kontakt_Max_Zeichen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Kontakt_Max_Zeichen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_KreditorenNr_Ungueltig {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_KreditorenNr_Ungueltig", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Kundennummer_Max_Zeichen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Kundennummer_Max_Zeichen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Land_Geaendert {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Land_Geaendert", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Lieferant_Bereits_Artikeln_Zugeordnet {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Lieferant_Bereits_Artikeln_Zugeordnet", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Lieferant_Kein_Dropshipping {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Lieferant_Kein_Dropshipping", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Lieferantenetikett_Keine_Vorlage {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Lieferantenetikett_Keine_Vorlage", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Lieferantennummer_Max_Zeichen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Lieferantennummer_Max_Zeichen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Lieferantenstatistik_Fehler {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Lieferantenstatistik_Fehler", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Ort_Max_Zeichen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Ort_Max_Zeichen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Ort_Pflichtfeld {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Ort_Pflichtfeld", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_PLZ_Max_Zeichen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_PLZ_Max_Zeichen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_PLZ_Pflichtfeld {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_PLZ_Pflichtfeld", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Status_Max_Zeichen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Status_Max_Zeichen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Strasse_Max_Zeichen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Strasse_Max_Zeichen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Strasse_Pflichtfeld {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Strasse_Pflichtfeld", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Telefonnummer_Durchwahl_Max_Zeichen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Telefonnummer_Durchwahl_Max_Zeichen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Telefonnummer_Max_Zeichen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Telefonnummer_Max_Zeichen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_Ungueltige_EMail {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_Ungueltige_EMail", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_URL_Max_Zeichen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_URL_Max_Zeichen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_URL_Ungueltig {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_URL_Ungueltig", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_MessageBox_UstId_Max_Zeichen {
            get {
                return ResourceManager.GetString("LieferantenDetails_MessageBox_UstId_Max_Zeichen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_PLZ_Ort_Suche {
            get {
                return ResourceManager.GetString("LieferantenDetails_PLZ_Ort_Suche", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_TabPage_Allgemein {
            get {
                return ResourceManager.GetString("LieferantenDetails_TabPage_Allgemein", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_TabPage_Fulfillment_Network {
            get {
                return ResourceManager.GetString("LieferantenDetails_TabPage_Fulfillment_Network", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_TabPage_Konditionen {
            get {
                return ResourceManager.GetString("LieferantenDetails_TabPage_Konditionen", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_TabPage_Nachrichten {
            get {
                return ResourceManager.GetString("LieferantenDetails_TabPage_Nachrichten", _resourceCulture);
            }
        }
        
        public static string LieferantenDetails_ToolStripMenuItem_Loeschen {
            get {
                return ResourceManager.GetString("LieferantenDetails_ToolStripMenuItem_Loeschen", _resourceCulture);
            }
        }
        
        public static string Lieferantenstammdaten_Ansprechpartner_DocumentationLink {
            get {
                return ResourceManager.GetString("Lieferantenstammdaten_Ansprechpartner_DocumentationLink", _resourceCulture);
            }
        }
        
        public static string Lieferantenstammdaten_Bankverbindung_waehlen {
            get {
                return ResourceManager.GetString("Lieferantenstammdaten_Bankverbindung_waehlen", _resourceCulture);
            }
        }
        
        public static string Lieferantenstammdaten_Header_Title_Lieferant_Bearbeiten {
            get {
                return ResourceManager.GetString("Lieferantenstammdaten_Header_Title_Lieferant_Bearbeiten", _resourceCulture);
            }
        }
        
        public static string Lieferantenstammdaten_MessageBox_Max_Zeichen {
            get {
                return ResourceManager.GetString("Lieferantenstammdaten_MessageBox_Max_Zeichen", _resourceCulture);
            }
        }
        
        public static string Lieferantenstammdaten_Sind_Sie_sich_sicher {
            get {
                return ResourceManager.GetString("Lieferantenstammdaten_Sind_Sie_sich_sicher", _resourceCulture);
            }
        }
        
        public static string NachrichtLogLieferant_Button_Loeschen {
            get {
                return ResourceManager.GetString("NachrichtLogLieferant_Button_Loeschen", _resourceCulture);
            }
        }
        
        public static string NachrichtLogLieferant_Button_Oeffnen {
            get {
                return ResourceManager.GetString("NachrichtLogLieferant_Button_Oeffnen", _resourceCulture);
            }
        }
        
        public static string NachrichtLogLieferant_Header_Fenster_Text {
            get {
                return ResourceManager.GetString("NachrichtLogLieferant_Header_Fenster_Text", _resourceCulture);
            }
        }
        
        public static string NachrichtLogLieferant_Header_HelpText_Dokumentation {
            get {
                return ResourceManager.GetString("NachrichtLogLieferant_Header_HelpText_Dokumentation", _resourceCulture);
            }
        }
        
        public static string NachrichtLogLieferant_Header_HelpText_Hilfe {
            get {
                return ResourceManager.GetString("NachrichtLogLieferant_Header_HelpText_Hilfe", _resourceCulture);
            }
        }
        
        public static string NachrichtLogLieferant_Header_Text_Nachrichten_Des_Lieferanten {
            get {
                return ResourceManager.GetString("NachrichtLogLieferant_Header_Text_Nachrichten_Des_Lieferanten", _resourceCulture);
            }
        }
        
        public static string NachrichtLogLieferant_HeaderDescription_Nachrichten_An_Lieferanten {
            get {
                return ResourceManager.GetString("NachrichtLogLieferant_HeaderDescription_Nachrichten_An_Lieferanten", _resourceCulture);
            }
        }
        
        public static string NachrichtLogLieferant_Label_CylatroSummary {
            get {
                return ResourceManager.GetString("NachrichtLogLieferant_Label_CylatroSummary", _resourceCulture);
            }
        }
        
        public static string NachrichtLogLieferant_ListViewExHeader_Als_Fax {
            get {
                return ResourceManager.GetString("NachrichtLogLieferant_ListViewExHeader_Als_Fax", _resourceCulture);
            }
        }
        
        public static string NachrichtLogLieferant_ListViewExHeader_Als_Mail {
            get {
                return ResourceManager.GetString("NachrichtLogLieferant_ListViewExHeader_Als_Mail", _resourceCulture);
            }
        }
        
        public static string NachrichtLogLieferant_ListViewExHeader_Anzahl_Nachrichten {
            get {
                return ResourceManager.GetString("NachrichtLogLieferant_ListViewExHeader_Anzahl_Nachrichten", _resourceCulture);
            }
        }
        
        public static string NachrichtLogLieferant_ListviewExHeader_Betreff {
            get {
                return ResourceManager.GetString("NachrichtLogLieferant_ListviewExHeader_Betreff", _resourceCulture);
            }
        }
        
        public static string NachrichtLogLieferant_MessageBox_Genau_Eine_Nachricht {
            get {
                return ResourceManager.GetString("NachrichtLogLieferant_MessageBox_Genau_Eine_Nachricht", _resourceCulture);
            }
        }
        
        public static string NachrichtLogLieferant_ToolStrip_Loeschen {
            get {
                return ResourceManager.GetString("NachrichtLogLieferant_ToolStrip_Loeschen", _resourceCulture);
            }
        }
        
        public static string NachrichtLogLieferant_ToolStrip_Nachricht_Einsehen {
            get {
                return ResourceManager.GetString("NachrichtLogLieferant_ToolStrip_Nachricht_Einsehen", _resourceCulture);
            }
        }
        
        public static string NachrichtShowLieferant_Button_Close {
            get {
                return ResourceManager.GetString("NachrichtShowLieferant_Button_Close", _resourceCulture);
            }
        }
        
        public static string NachrichtShowLieferant_Button_HTML {
            get {
                return ResourceManager.GetString("NachrichtShowLieferant_Button_HTML", _resourceCulture);
            }
        }
        
        public static string NachrichtShowLieferant_CheckBox_HTML_Anzeigen {
            get {
                return ResourceManager.GetString("NachrichtShowLieferant_CheckBox_HTML_Anzeigen", _resourceCulture);
            }
        }
        
        public static string NachrichtShowLieferant_Header_Description {
            get {
                return ResourceManager.GetString("NachrichtShowLieferant_Header_Description", _resourceCulture);
            }
        }
        
        public static string NachrichtShowLieferant_Header_HelpText {
            get {
                return ResourceManager.GetString("NachrichtShowLieferant_Header_HelpText", _resourceCulture);
            }
        }
        
        public static string NachrichtShowLieferant_Header_Und_Form_Text {
            get {
                return ResourceManager.GetString("NachrichtShowLieferant_Header_Und_Form_Text", _resourceCulture);
            }
        }
        
        public static string NachrichtShowLieferant_Label_Betreff {
            get {
                return ResourceManager.GetString("NachrichtShowLieferant_Label_Betreff", _resourceCulture);
            }
        }
        
        public static string NachrichtShowLieferant_Label_Nachricht {
            get {
                return ResourceManager.GetString("NachrichtShowLieferant_Label_Nachricht", _resourceCulture);
            }
        }
        
        public static string NachrichtVersandenVorschau_Button_Footer_Schliessen {
            get {
                return ResourceManager.GetString("NachrichtVersandenVorschau_Button_Footer_Schliessen", _resourceCulture);
            }
        }
        
        public static string NachrichtVersandenVorschau_Header_Fenster_Vorschau_Der_Nachricht {
            get {
                return ResourceManager.GetString("NachrichtVersandenVorschau_Header_Fenster_Vorschau_Der_Nachricht", _resourceCulture);
            }
        }
        
        public static string NachrichtVersandenVorschau_Label_Betreff {
            get {
                return ResourceManager.GetString("NachrichtVersandenVorschau_Label_Betreff", _resourceCulture);
            }
        }
        
        public static string NachrichtVersandenVorschau_Label_Nachricht {
            get {
                return ResourceManager.GetString("NachrichtVersandenVorschau_Label_Nachricht", _resourceCulture);
            }
        }
        
        public static string Postleitzahlen_Button_Abbrechen {
            get {
                return ResourceManager.GetString("Postleitzahlen_Button_Abbrechen", _resourceCulture);
            }
        }
        
        public static string Postleitzahlen_Button_Eintrag_Loeschen {
            get {
                return ResourceManager.GetString("Postleitzahlen_Button_Eintrag_Loeschen", _resourceCulture);
            }
        }
        
        public static string Postleitzahlen_Button_Hinzufuegen {
            get {
                return ResourceManager.GetString("Postleitzahlen_Button_Hinzufuegen", _resourceCulture);
            }
        }
        
        public static string Postleitzahlen_Button_OK {
            get {
                return ResourceManager.GetString("Postleitzahlen_Button_OK", _resourceCulture);
            }
        }
        
        public static string Postleitzahlen_GroupBox_PLZ_Ort {
            get {
                return ResourceManager.GetString("Postleitzahlen_GroupBox_PLZ_Ort", _resourceCulture);
            }
        }
        
        public static string Postleitzahlen_Header_Description {
            get {
                return ResourceManager.GetString("Postleitzahlen_Header_Description", _resourceCulture);
            }
        }
        
        public static string Postleitzahlen_Header_HelpText {
            get {
                return ResourceManager.GetString("Postleitzahlen_Header_HelpText", _resourceCulture);
            }
        }
        
        public static string Postleitzahlen_Header_PLZ_Ort_Suche {
            get {
                return ResourceManager.GetString("Postleitzahlen_Header_PLZ_Ort_Suche", _resourceCulture);
            }
        }
        
        public static string Postleitzahlen_Label_Land {
            get {
                return ResourceManager.GetString("Postleitzahlen_Label_Land", _resourceCulture);
            }
        }
        
        public static string Postleitzahlen_Label_Ort {
            get {
                return ResourceManager.GetString("Postleitzahlen_Label_Ort", _resourceCulture);
            }
        }
        
        public static string Postleitzahlen_Label_PLZ {
            get {
                return ResourceManager.GetString("Postleitzahlen_Label_PLZ", _resourceCulture);
            }
        }
        
        public static string Postleitzahlen_ListViewExHeader_Land {
            get {
                return ResourceManager.GetString("Postleitzahlen_ListViewExHeader_Land", _resourceCulture);
            }
        }
        
        public static string Postleitzahlen_ListViewExHeader_Ort {
            get {
                return ResourceManager.GetString("Postleitzahlen_ListViewExHeader_Ort", _resourceCulture);
            }
        }
        
        public static string Postleitzahlen_ListViewExHeader_PLZ {
            get {
                return ResourceManager.GetString("Postleitzahlen_ListViewExHeader_PLZ", _resourceCulture);
            }
        }
        
        public static string Postleitzahlen_MessageBox_Alle_Drei_Felder_Ausfuellen {
            get {
                return ResourceManager.GetString("Postleitzahlen_MessageBox_Alle_Drei_Felder_Ausfuellen", _resourceCulture);
            }
        }
        
        public static string Postleitzahlen_MessageBox_Datensatz_Auswaehlen {
            get {
                return ResourceManager.GetString("Postleitzahlen_MessageBox_Datensatz_Auswaehlen", _resourceCulture);
            }
        }
        
        public static string Postleitzahlen_MessageBox_Datensatz_Auswaehlen_Loeschen {
            get {
                return ResourceManager.GetString("Postleitzahlen_MessageBox_Datensatz_Auswaehlen_Loeschen", _resourceCulture);
            }
        }
        
        public static string Postleitzahlen_MessageBox_Eintrag_Speichern_Fehler {
            get {
                return ResourceManager.GetString("Postleitzahlen_MessageBox_Eintrag_Speichern_Fehler", _resourceCulture);
            }
        }
        
        public static string Postleitzahlen_MessageBox_Identischer_Datensatz {
            get {
                return ResourceManager.GetString("Postleitzahlen_MessageBox_Identischer_Datensatz", _resourceCulture);
            }
        }
        
        public static string PostleitzahlenAnlegen_Button_Abbrechen {
            get {
                return ResourceManager.GetString("PostleitzahlenAnlegen_Button_Abbrechen", _resourceCulture);
            }
        }
        
        public static string PostleitzahlenAnlegen_Button_OK {
            get {
                return ResourceManager.GetString("PostleitzahlenAnlegen_Button_OK", _resourceCulture);
            }
        }
        
        public static string PostleitzahlenAnlegen_Header_Description {
            get {
                return ResourceManager.GetString("PostleitzahlenAnlegen_Header_Description", _resourceCulture);
            }
        }
        
        public static string PostleitzahlenAnlegen_Header_HelpText {
            get {
                return ResourceManager.GetString("PostleitzahlenAnlegen_Header_HelpText", _resourceCulture);
            }
        }
        
        public static string PostleitzahlenAnlegen_Header_Und_Form_Text {
            get {
                return ResourceManager.GetString("PostleitzahlenAnlegen_Header_Und_Form_Text", _resourceCulture);
            }
        }
        
        public static string PostleitzahlenAnlegen_HelpUrl {
            get {
                return ResourceManager.GetString("PostleitzahlenAnlegen_HelpUrl", _resourceCulture);
            }
        }
        
        public static string PostleitzahlenAnlegen_Label_Land {
            get {
                return ResourceManager.GetString("PostleitzahlenAnlegen_Label_Land", _resourceCulture);
            }
        }
        
        public static string PostleitzahlenAnlegen_Label_Ort {
            get {
                return ResourceManager.GetString("PostleitzahlenAnlegen_Label_Ort", _resourceCulture);
            }
        }
        
        public static string PostleitzahlenAnlegen_Label_PLZ {
            get {
                return ResourceManager.GetString("PostleitzahlenAnlegen_Label_PLZ", _resourceCulture);
            }
        }
    }
}
