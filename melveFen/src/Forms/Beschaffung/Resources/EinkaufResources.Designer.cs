namespace melveFen.Forms.Beschaffung.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class EinkaufResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EinkaufResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Beschaffung.Resources.EinkaufResources", typeof(EinkaufResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen
        ///   Thread für alle Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ArtikelEinkaufsliste_Button_Bestellen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_Button_Bestellen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_Button_Delete {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_Button_Delete", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_Button_Lieferantenzuordnung {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_Button_Lieferantenzuordnung", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_Button_Standard_Lieferant_Setzen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_Button_Standard_Lieferant_Setzen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_Form_Text {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_Form_Text", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Abnahmeintervall {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Abnahmeintervall", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Artikelnummer {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Artikelnummer", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Auf_Einkaufsliste {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Auf_Einkaufsliste", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Benutzer {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Benutzer", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Bestand_Bei_Lieferant {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Bestand_Bei_Lieferant", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Bestellmenge {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Bestellmenge", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Durchschnitt_EK_Netto {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Durchschnitt_EK_Netto", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_EAN {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_EAN", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Eigener_Bestand {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Eigener_Bestand", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_EK_Netto {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_EK_Netto", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Erstellt_Am {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Erstellt_Am", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Fehlbestand {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Fehlbestand", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Guenstigster_Lieferant {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Guenstigster_Lieferant", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_HAN {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_HAN", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Hinweis {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Hinweis", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Im_Zulauf {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Im_Zulauf", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Lieferant {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Lieferant", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Lieferzeit {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Lieferzeit", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Mindestabnahme {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Mindestabnahme", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Mindestbestand {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Mindestbestand", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Name {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Name", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Reserviert {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Reserviert", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Schnellster_Lieferant {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Schnellster_Lieferant", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Standard_Lieferant {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Standard_Lieferant", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Summe_EK_Netto {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Summe_EK_Netto", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Verfuegbar {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Verfuegbar", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ListViewExHeader_Waehrung {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ListViewExHeader_Waehrung", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_MessageBox_Artikel_Markieren_Fuer_Lieferantenzuordnung {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_MessageBox_Artikel_Markieren_Fuer_Lieferantenzuordnung", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_MessageBox_Artikelstatistik_Fehlendes_Recht {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_MessageBox_Artikelstatistik_Fehlendes_Recht", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_MessageBox_Keine_Artikel_Markiert {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_MessageBox_Keine_Artikel_Markiert", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_MessageBox_Keine_Artikel_Zum_Loeschen_Ausgewaehlt {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_MessageBox_Keine_Artikel_Zum_Loeschen_Ausgewaehlt", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_MessageBox_Statistik_Kann_Nur_Fuer_Einen_Artikel_Aufgerufen_Werden {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_MessageBox_Statistik_Kann_Nur_Fuer_Einen_Artikel_Aufgerufen_Werden", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ToolStripMenuItem_Artikel_Lieferanten_Zuweisen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ToolStripMenuItem_Artikel_Lieferanten_Zuweisen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ToolStripMenuItem_Artikel_Oeffnen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ToolStripMenuItem_Artikel_Oeffnen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ToolStripMenuItem_Artikelstatistik_Aufrufen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ToolStripMenuItem_Artikelstatistik_Aufrufen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ToolStripMenuItem_Bestellung_Fuer_Alle_Erzeugen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ToolStripMenuItem_Bestellung_Fuer_Alle_Erzeugen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ToolStripMenuItem_Bestellung_Fuer_Markierte_Erzeugen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ToolStripMenuItem_Bestellung_Fuer_Markierte_Erzeugen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ToolStripMenuItem_Bestimmten_Lieferanten_Setzen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ToolStripMenuItem_Bestimmten_Lieferanten_Setzen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ToolStripMenuItem_Entfernen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ToolStripMenuItem_Entfernen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ToolStripMenuItem_Guenstigsten_Lieferanten_Setzen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ToolStripMenuItem_Guenstigsten_Lieferanten_Setzen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ToolStripMenuItem_Schnellsten_Lieferanten_Setzen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ToolStripMenuItem_Schnellsten_Lieferanten_Setzen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ToolStripMenuItem_Standard_Lieferanten_Setzen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ToolStripMenuItem_Standard_Lieferanten_Setzen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufsliste_ToolStripMenuItem_Suche_Standard_Wert {
            get {
                return ResourceManager.GetString("ArtikelEinkaufsliste_ToolStripMenuItem_Suche_Standard_Wert", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteAddMultiArtikel_Button_Anzahl_Setzen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteAddMultiArtikel_Button_Anzahl_Setzen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteAddMultiArtikel_Button_Hinzufuegen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteAddMultiArtikel_Button_Hinzufuegen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteAddMultiArtikel_Footer_Button_Abbrechen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteAddMultiArtikel_Footer_Button_Abbrechen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteAddMultiArtikel_Footer_Button_OK {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteAddMultiArtikel_Footer_Button_OK", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteAddMultiArtikel_GroupBox_Artikel_Manuell_Hinzufuegen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteAddMultiArtikel_GroupBox_Artikel_Manuell_Hinzufuegen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteAddMultiArtikel_Header_Description_Welcher_Artikel_Auf_Einkaufsliste {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteAddMultiArtikel_Header_Description_Welcher_Artikel_Auf_Einkaufsliste", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteAddMultiArtikel_Header_Title {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteAddMultiArtikel_Header_Title", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteAddMultiArtikel_Hotlink_Title_Dokumentation {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteAddMultiArtikel_Hotlink_Title_Dokumentation", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteAddMultiArtikel_Label_Artikel_Werden_Gebucht {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteAddMultiArtikel_Label_Artikel_Werden_Gebucht", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteAddMultiArtikel_Label_Artikelnummer {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteAddMultiArtikel_Label_Artikelnummer", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteAddMultiArtikel_Label_Menge {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteAddMultiArtikel_Label_Menge", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteAddMultiArtikel_Label_Selektion_Der_Zeile {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteAddMultiArtikel_Label_Selektion_Der_Zeile", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteAddMultiArtikel_Meldung_Frage_Zusammenfassem_Artikel {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteAddMultiArtikel_Meldung_Frage_Zusammenfassem_Artikel", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteAddMultiArtikel_Title_Text_Artikel_Vorbereiten {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteAddMultiArtikel_Title_Text_Artikel_Vorbereiten", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteAddMultiArtikel_ToolStrip_Artikel_Oeffnen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteAddMultiArtikel_ToolStrip_Artikel_Oeffnen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_Button_Bestellen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_Button_Bestellen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_Button_Close {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_Button_Close", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_CheckBox_Preisanfrage_Erstellen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_CheckBox_Preisanfrage_Erstellen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_CheckBox_Standardlager_Des_Lieferanten_Nutzen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_CheckBox_Standardlager_Des_Lieferanten_Nutzen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_GroupBox_Lieferantenbestellungen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_GroupBox_Lieferantenbestellungen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_GroupBox_Positionen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_GroupBox_Positionen", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_Header_Description {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_Header_Description", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_Header_HelpText {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_Header_HelpText", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_Header_Und_Form_Text {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_Header_Und_Form_Text", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_Hinweis {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_Hinweis", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_Label_Warenlager {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_Label_Warenlager", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_LiestViewExHeader_Aktuelle_Staffel {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_LiestViewExHeader_Aktuelle_Staffel", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_LiestViewExHeader_ArtikelNr {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_LiestViewExHeader_ArtikelNr", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_LiestViewExHeader_EK_Gesamt {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_LiestViewExHeader_EK_Gesamt", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_LiestViewExHeader_EK_Netto {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_LiestViewExHeader_EK_Netto", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_LiestViewExHeader_Gesamtbestellmenge {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_LiestViewExHeader_Gesamtbestellmenge", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_LiestViewExHeader_Lieferant {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_LiestViewExHeader_Lieferant", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_LiestViewExHeader_Lieferant_ArtikelNr {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_LiestViewExHeader_Lieferant_ArtikelNr", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_LiestViewExHeader_Menge {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_LiestViewExHeader_Menge", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_LiestViewExHeader_Mindestbestellwert {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_LiestViewExHeader_Mindestbestellwert", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_LiestViewExHeader_Naechste_Staffel {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_LiestViewExHeader_Naechste_Staffel", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_LiestViewExHeader_Name {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_LiestViewExHeader_Name", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_LiestViewExHeader_Standardlager {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_LiestViewExHeader_Standardlager", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_LiestViewExHeader_Versandfrei_Ab {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_LiestViewExHeader_Versandfrei_Ab", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_MessageBox_Fehler_Mit_Warenlager {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_MessageBox_Fehler_Mit_Warenlager", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_MessageBox_Mindenstens_Ein_Lieferant {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_MessageBox_Mindenstens_Ein_Lieferant", resourceCulture);
            }
        }
        
        public static string ArtikelEinkaufslisteBestellen_MessageBox_Ungueltige_Lieferatendaten {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_MessageBox_Ungueltige_Lieferatendaten", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_GenauEineBestellungMussMarkiertSein {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_GenauEineBestellungMussMarkiertSein", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_KeineAktivenLieferantenGepflegt {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_KeineAktivenLieferantenGepflegt", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_KeineEinzelnePositionZurErinnerungGewaehltAlleOffenenPositionenErinnernFrage {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_KeineEinzelnePositionZurErinnerungGewaehltAlleOffenenPositionenErinnernFrage", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_KeinenAuftragZumOeffnenGefunden {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_KeinenAuftragZumOeffnenGefunden", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_KeinerDerArtikelKannAufDieEinkaufslisteGesetztWerden {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_KeinerDerArtikelKannAufDieEinkaufslisteGesetztWerden", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_LageraenderungNichtBeiBestellungenInBearbeitungOderAbgeschlossen {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_LageraenderungNichtBeiBestellungenInBearbeitungOderAbgeschlossen", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_LieferscheinEbenfallsLoeschenFrage {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_LieferscheinEbenfallsLoeschenFrage", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_MarkierteArtikelAuchFuerBestellvorschlaegeDeaktivierenFrage {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_MarkierteArtikelAuchFuerBestellvorschlaegeDeaktivierenFrage", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_MarkierteBestellungenAbschliessenFrage {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_MarkierteBestellungenAbschliessenFrage", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_MarkierteBestellungenAlsOffenDupliziert {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_MarkierteBestellungenAlsOffenDupliziert", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_MarkierteBestellungenDupliziert {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_MarkierteBestellungenDupliziert", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_MarkierteBestellungenLoeschenFrage {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_MarkierteBestellungenLoeschenFrage", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_MarkiertePreisanfragenAlsOffenDupliziert {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_MarkiertePreisanfragenAlsOffenDupliziert", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_MarkiertePreisanfragenDupliziert {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_MarkiertePreisanfragenDupliziert", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_MarkierterArtikelKannNichtGeoeffnetWerden {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_MarkierterArtikelKannNichtGeoeffnetWerden", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_MindestensEineBestellungMussMarkiertSein {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_MindestensEineBestellungMussMarkiertSein", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_OffeneLieferscheineZuDropshippingErmitteltLieferscheineVersendenFrage {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_OffeneLieferscheineZuDropshippingErmitteltLieferscheineVersendenFrage", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_RestlicheMengeStornierenFrage_Einzahl {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_RestlicheMengeStornierenFrage_Einzahl", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_RestlicheMengeStornierenFrage_Mehrzahl {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_RestlicheMengeStornierenFrage_Mehrzahl", resourceCulture);
            }
        }
        
        public static string Beschaffungsverwaltung_BestellungenListe_VersendeteBestellungenKoennenNichtGeloeschtWerden {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_BestellungenListe_VersendeteBestellungenKoennenNichtGeloeschtWerden", resourceCulture);
            }
        }
        
        public static string BestellVorschlaegeEinstellungen_Bedarf_Wird_Kalkuliert {
            get {
                return ResourceManager.GetString("BestellVorschlaegeEinstellungen_Bedarf_Wird_Kalkuliert", resourceCulture);
            }
        }
        
        public static string BestellVorschlaegeEinstellungen_Button_Abbrechen {
            get {
                return ResourceManager.GetString("BestellVorschlaegeEinstellungen_Button_Abbrechen", resourceCulture);
            }
        }
        
        public static string BestellVorschlaegeEinstellungen_Button_Uebernehmen {
            get {
                return ResourceManager.GetString("BestellVorschlaegeEinstellungen_Button_Uebernehmen", resourceCulture);
            }
        }
        
        public static string BestellVorschlaegeEinstellungen_Form_Text {
            get {
                return ResourceManager.GetString("BestellVorschlaegeEinstellungen_Form_Text", resourceCulture);
            }
        }
        
        public static string BestellVorschlaegeEinstellungen_Header_Description {
            get {
                return ResourceManager.GetString("BestellVorschlaegeEinstellungen_Header_Description", resourceCulture);
            }
        }
        
        public static string BestellVorschlaegeEinstellungen_Header_HelpText {
            get {
                return ResourceManager.GetString("BestellVorschlaegeEinstellungen_Header_HelpText", resourceCulture);
            }
        }
        
        public static string BestellVorschlaegeEinstellungen_Header_Text {
            get {
                return ResourceManager.GetString("BestellVorschlaegeEinstellungen_Header_Text", resourceCulture);
            }
        }
        
        public static string BestellVorschlaegeEinstellungen_Label_Bedarfsermittlung_Bis {
            get {
                return ResourceManager.GetString("BestellVorschlaegeEinstellungen_Label_Bedarfsermittlung_Bis", resourceCulture);
            }
        }
        
        public static string BestellVorschlaegeEinstellungen_Label_Bedarfsermittlung_Von {
            get {
                return ResourceManager.GetString("BestellVorschlaegeEinstellungen_Label_Bedarfsermittlung_Von", resourceCulture);
            }
        }
        
        public static string BestellVorschlaegeEinstellungen_Label_Enddatum_Nicht_In_Zukunft {
            get {
                return ResourceManager.GetString("BestellVorschlaegeEinstellungen_Label_Enddatum_Nicht_In_Zukunft", resourceCulture);
            }
        }
        
        public static string BestellVorschlaegeEinstellungen_Label_Startdatum_Muss_Vor_Enddatum_Liegen {
            get {
                return ResourceManager.GetString("BestellVorschlaegeEinstellungen_Label_Startdatum_Muss_Vor_Enddatum_Liegen", resourceCulture);
            }
        }
        
        public static string EingangsrechnungsPositionHelperClass_MessageBox_Amazon_FBA_Beachten {
            get {
                return ResourceManager.GetString("EingangsrechnungsPositionHelperClass_MessageBox_Amazon_FBA_Beachten", resourceCulture);
            }
        }
        
        public static string EingangsrechnungsPositionHelperClass_MessageBox_Fehler_Beim_Verbuchen {
            get {
                return ResourceManager.GetString("EingangsrechnungsPositionHelperClass_MessageBox_Fehler_Beim_Verbuchen", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_Abgeschlossen {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_Abgeschlossen", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_Bestellungen {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_Bestellungen", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_Bestellvorschlaege {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_Bestellvorschlaege", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_Dropshipping_Abgeschlossen {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_Dropshipping_Abgeschlossen", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_Dropshipping_Offen {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_Dropshipping_Offen", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_Eingangsrechnungen {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_Eingangsrechnungen", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_Einkaufsliste {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_Einkaufsliste", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_Gebucht {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_Gebucht", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_Gesendete_Dropshippingbestellungen {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_Gesendete_Dropshippingbestellungen", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_In_Bearbeitung {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_In_Bearbeitung", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_Lieferanten {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_Lieferanten", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_Offen {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_Offen", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_Preisanfragen {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_Preisanfragen", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_Rueckstandserinnerung_Bestellungen_Rueckstanderinnerung_Senden {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_Rueckstandserinnerung_Bestellungen_Rueckstanderinnerung_Senden", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_Teilgeliefert {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_Teilgeliefert", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_ToolTip_Abgeschlossene_Bestellungen {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_ToolTip_Abgeschlossene_Bestellungen", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_ToolTip_Abgeschlossene_Dropshippingbestellungen {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_ToolTip_Abgeschlossene_Dropshippingbestellungen", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_ToolTip_Bestellungen_Bei_Lieferanten {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_ToolTip_Bestellungen_Bei_Lieferanten", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_ToolTip_Bestellungen_Lieferanten_Bearbeitet_Werden {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_ToolTip_Bestellungen_Lieferanten_Bearbeitet_Werden", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_ToolTip_Bestellungen_Rueckstandserinnerung {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_ToolTip_Bestellungen_Rueckstandserinnerung", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_ToolTip_Bestellungen_Teilgeliefert {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_ToolTip_Bestellungen_Teilgeliefert", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_ToolTip_Bestellvorschlaege_der_Wawi {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_ToolTip_Bestellvorschlaege_der_Wawi", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_ToolTip_Dropshipping_Gesendet {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_ToolTip_Dropshipping_Gesendet", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_ToolTip_Einkaufsliste {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_ToolTip_Einkaufsliste", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_ToolTip_Freigegeben {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_ToolTip_Freigegeben", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_ToolTip_Freigegebene_Bestellungen {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_ToolTip_Freigegebene_Bestellungen", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_ToolTip_Gesendete_dropshippingbestellungen {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_ToolTip_Gesendete_dropshippingbestellungen", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_ToolTip_Lieferanten_Editieren {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_ToolTip_Lieferanten_Editieren", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_ToolTip_Offene_Bestellungen {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_ToolTip_Offene_Bestellungen", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_ToolTip_Offene_Dropshippingbestellungen {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_ToolTip_Offene_Dropshippingbestellungen", resourceCulture);
            }
        }
        
        public static string EinkaufVerwaltung_TreeNode_ToolTip_Preisanfragen_An_Lieferanten {
            get {
                return ResourceManager.GetString("EinkaufVerwaltung_TreeNode_ToolTip_Preisanfragen_An_Lieferanten", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_Button_Ansehen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_Button_Ansehen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_Button_Ausgabe {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_Button_Ausgabe", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_Button_Bestellung_Abschliessen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_Button_Bestellung_Abschliessen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_Button_Bestellung_Erzeugen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_Button_Bestellung_Erzeugen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_Button_Delete {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_Button_Delete", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_Button_Duplizieren {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_Button_Duplizieren", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_Button_Eingangsrechnung {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_Button_Eingangsrechnung", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_Button_In_Bearbeitung {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_Button_In_Bearbeitung", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_Button_Remind {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_Button_Remind", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_Button_Wareneingang {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_Button_Wareneingang", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_Button_Workflow_Ereignis_Ausloesen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_Button_Workflow_Ereignis_Ausloesen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_CheckBox_Nur_Unbestaetigte {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_CheckBox_Nur_Unbestaetigte", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ComboBoxItem_Alle_Status {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ComboBoxItem_Alle_Status", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ComboBoxItem_Ueberfaellig {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ComboBoxItem_Ueberfaellig", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_LiestViewExFilter_DropshippingKunde {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_LiestViewExFilter_DropshippingKunde", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_LiestViewExFilter_Keine_Umlagerung_Anzeigen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_LiestViewExFilter_Keine_Umlagerung_Anzeigen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_LiestViewExHeader_Alter_Der_Bestellung_In_Tagen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_LiestViewExHeader_Alter_Der_Bestellung_In_Tagen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_LiestViewExHeader_Bestaetigt {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_LiestViewExHeader_Bestaetigt", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_LiestViewExHeader_BestellNr {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_LiestViewExHeader_BestellNr", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_LiestViewExHeader_Druck_Am {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_LiestViewExHeader_Druck_Am", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_LiestViewExHeader_EMail_Am {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_LiestViewExHeader_EMail_Am", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_LiestViewExHeader_Erstellt_Am {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_LiestViewExHeader_Erstellt_Am", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_LiestViewExHeader_Fax_Am {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_LiestViewExHeader_Fax_Am", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_LiestViewExHeader_Fremdbelegnummer {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_LiestViewExHeader_Fremdbelegnummer", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_LiestViewExHeader_Kommentar {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_LiestViewExHeader_Kommentar", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_LiestViewExHeader_Lieferant {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_LiestViewExHeader_Lieferant", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_LiestViewExHeader_Lieferdatum {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_LiestViewExHeader_Lieferdatum", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_LiestViewExHeader_PreisanfrageNr {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_LiestViewExHeader_PreisanfrageNr", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_LiestViewExHeader_Status {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_LiestViewExHeader_Status", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_LiestViewExHeader_Summe_Netto {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_LiestViewExHeader_Summe_Netto", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExColor_Eingangsrechnung_Vorhanden {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExColor_Eingangsrechnung_Vorhanden", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExColor_Manuell_Abgeschlossene_Bestellungen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExColor_Manuell_Abgeschlossene_Bestellungen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExFilter_BestellStati {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExFilter_BestellStati", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExFilter_Bestellung {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExFilter_Bestellung", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExFilter_Keine_Preisanfragen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExFilter_Keine_Preisanfragen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Anlagebenutzer {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Anlagebenutzer", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_ArtikelNr {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_ArtikelNr", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Bereits_Geliefert {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Bereits_Geliefert", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Bezugs_Auftrag_Nummer {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Bezugs_Auftrag_Nummer", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Druckanmerkung {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Druckanmerkung", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_EK_Netto {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_EK_Netto", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_EK_Netto_Durchschnitt {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_EK_Netto_Durchschnitt", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_EK_Netto_Gesamt {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_EK_Netto_Gesamt", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Export_Am {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Export_Am", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Firma_Kunde {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Firma_Kunde", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Gesamtmenge {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Gesamtmenge", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_HAN {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_HAN", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Hinwes {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Hinwes", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Kundennummer {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Kundennummer", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Lager {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Lager", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Lieferant_Artikel_Nr {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Lieferant_Artikel_Nr", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Menge {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Menge", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Menge_Geliefert {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Menge_Geliefert", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_MwSt {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_MwSt", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Name {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Name", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Name_Beim_Lieferanten {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Name_Beim_Lieferanten", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Name_Kunde {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Name_Kunde", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Nummer_Position {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Nummer_Position", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Prozent_Geliefert {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Prozent_Geliefert", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Summe_Brutto {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Summe_Brutto", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Typ {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Typ", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Vorname_Kunde {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Vorname_Kunde", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ListViewExHeader_Zuletzt_Angemahnt {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ListViewExHeader_Zuletzt_Angemahnt", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Auch_Fuer_Bestellvorschlaege_Deaktivieren {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Auch_Fuer_Bestellvorschlaege_Deaktivieren", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Bestellungen_Dupliziert {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Bestellungen_Dupliziert", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Eindeutige_Lieferantenbestellung {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Eindeutige_Lieferantenbestellung", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Eine_Bestellung_Markiert {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Eine_Bestellung_Markiert", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Eine_Bestellung_Markiert_Sein {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Eine_Bestellung_Markiert_Sein", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Kein_Auftrag_Zum_Oeffnen_Vorhanden {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Kein_Auftrag_Zum_Oeffnen_Vorhanden", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Kein_Betroffener_Artikel_Auf_Einkaufsliste {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Kein_Betroffener_Artikel_Auf_Einkaufsliste", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Keine_Bestellung_Ausgewaehlt {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Keine_Bestellung_Ausgewaehlt", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Keine_Erinnerung_Ausgewaehlt {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Keine_Erinnerung_Ausgewaehlt", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Lager_Aendern {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Lager_Aendern", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Lieferanten_Bestellung_Auswaehlen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Lieferanten_Bestellung_Auswaehlen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Lieferantenbestellung_Ebenfalls_Loeschen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Lieferantenbestellung_Ebenfalls_Loeschen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Lieferantenbestellungen_Mit_Datum_Dupliziert {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Lieferantenbestellungen_Mit_Datum_Dupliziert", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Markierte_Bestellungen_Loeschen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Markierte_Bestellungen_Loeschen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Mindenstens_Eine_Preisanfrage {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Mindenstens_Eine_Preisanfrage", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Nach_Umwandlung_Loeschen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Nach_Umwandlung_Loeschen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Nicht_Versendet_Koennen_Geloescht_Werden {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Nicht_Versendet_Koennen_Geloescht_Werden", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Nicht_Zum_Selben_Lieferanten {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Nicht_Zum_Selben_Lieferanten", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Offene_Lieferscheine_Ermittelt {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Offene_Lieferscheine_Ermittelt", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Position_Bereits_In_Anderen_Eingangsrechnungen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Position_Bereits_In_Anderen_Eingangsrechnungen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_MessageBox_Sicher_Vorgang_Nicht_Rueckgaengig {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_MessageBox_Sicher_Vorgang_Nicht_Rueckgaengig", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_TextBox_Artikel_EAN_Hinweis {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_TextBox_Artikel_EAN_Hinweis", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_TextBox_BestellNr_LiefNr_Lieferant {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_TextBox_BestellNr_LiefNr_Lieferant", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_TextBox_Kunde {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_TextBox_Kunde", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Abschließen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Abschließen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Alle_Positionen_Uebernehmen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Alle_Positionen_Uebernehmen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Artikel_Oeffnen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Artikel_Oeffnen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Auftrag_Bestaetigen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Auftrag_Bestaetigen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Auftrag_Des_Kunden_Oeffnen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Auftrag_Des_Kunden_Oeffnen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Bearbeiten {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Bearbeiten", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Dropshipping {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Dropshipping", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Duplizieren {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Duplizieren", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Eingangsrechnungen_Erfassen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Eingangsrechnungen_Erfassen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Einkaufen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Einkaufen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Freigeben {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Freigeben", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_In_Bearbeitung {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_In_Bearbeitung", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Lager {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Lager", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Lieferant {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Lieferant", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Loeschen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Loeschen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Nicht_Gelieferte_Artikel_Auf_Einkaufsliste {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Nicht_Gelieferte_Artikel_Auf_Einkaufsliste", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Nur_Gelieferte_Positionen_Uebernehmen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Nur_Gelieferte_Positionen_Uebernehmen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Oeffnen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Oeffnen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Position_Nicht_Mehr_Lieferbar {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Position_Nicht_Mehr_Lieferbar", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Rueckstandserinnerungen_Senden {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Rueckstandserinnerungen_Senden", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Status_Aendern {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Status_Aendern", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Status_Bestaetigt {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Status_Bestaetigt", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Status_Unbestaetigt {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Status_Unbestaetigt", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Wareneingang_Durchfuehren {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Wareneingang_Durchfuehren", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolStripMenuItem_Workflow_Ereignis_Ausloesen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolStripMenuItem_Workflow_Ereignis_Ausloesen", resourceCulture);
            }
        }
        
        public static string LieferantenBestellungen_ToolTip_Abschliessen {
            get {
                return ResourceManager.GetString("LieferantenBestellungen_ToolTip_Abschliessen", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_Bis_Mindestlagerbestand_Erreicht {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_Bis_Mindestlagerbestand_Erreicht", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_Button_Auf_Einkaufsliste {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_Button_Auf_Einkaufsliste", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_Button_Vorschlaege_Generieren {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_Button_Vorschlaege_Generieren", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_CheckBox_Bedarf_Kalkulieren {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_CheckBox_Bedarf_Kalkulieren", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_CheckBox_Bezahlte_Auftraege {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_CheckBox_Bezahlte_Auftraege", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_CheckBox_Fehlbestaende {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_CheckBox_Fehlbestaende", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_CheckBox_Lieferanten_Bestaende_Beruecksichtigen {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_CheckBox_Lieferanten_Bestaende_Beruecksichtigen", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_CheckBox_Verfuegbarkeitsanfrage {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_CheckBox_Verfuegbarkeitsanfrage", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_Form_Text {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_Form_Text", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_GroupBox_Bedarf_Kalkulieren {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_GroupBox_Bedarf_Kalkulieren", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_GroupBox_Bestellvorschlaege_Generieren {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_GroupBox_Bestellvorschlaege_Generieren", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_Label_Bedarf_Kalkulieren {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_Label_Bedarf_Kalkulieren", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_Label_Bestellvorschlaege {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_Label_Bestellvorschlaege", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_Label_Fuer_Artikel_Ab_Bedarf {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_Label_Fuer_Artikel_Ab_Bedarf", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_Label_CYLATROSummary_Funktioniert_Nicht {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_Label_CYLATROSummary_Funktioniert_Nicht", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_Label_Stueck_Im_Zeitraum {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_Label_Stueck_Im_Zeitraum", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_Label_Tage_Voraus {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_Label_Tage_Voraus", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_Label_Vorschlaege_Auf_Lieferanten_Beschraenken {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_Label_Vorschlaege_Auf_Lieferanten_Beschraenken", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListView_HelpUrl {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListView_HelpUrl", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExColor_Fehlbestand {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExColor_Fehlbestand", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExFilter_Artikelnummer {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExFilter_Artikelnummer", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExHeader_Artikelnummer {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExHeader_Artikelnummer", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExHeader_Berechnung {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExHeader_Berechnung", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExHeader_Bestand {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExHeader_Bestand", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExHeader_Bestellmenge {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExHeader_Bestellmenge", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExHeader_Bestellmenge_EK_Liste {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExHeader_Bestellmenge_EK_Liste", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExHeader_Durchschnitt_EK_Netto {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExHeader_Durchschnitt_EK_Netto", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExHeader_Durchschnitt_Tagesverbrauch {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExHeader_Durchschnitt_Tagesverbrauch", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExHeader_EAN {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExHeader_EAN", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExHeader_Fehlbestand {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExHeader_Fehlbestand", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExHeader_HAN {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExHeader_HAN", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExHeader_Menge_Auf_Einkaufsliste {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExHeader_Menge_Auf_Einkaufsliste", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExHeader_Mindestbestand {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExHeader_Mindestbestand", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExHeader_Name {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExHeader_Name", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExHeader_Reserviert {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExHeader_Reserviert", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExHeader_Verbrauch {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExHeader_Verbrauch", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExHeader_Verbrauch_X_Tage {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExHeader_Verbrauch_X_Tage", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExHeader_Verfuegbar {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExHeader_Verfuegbar", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExHeader_Verfuegbare_Anfragen {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExHeader_Verfuegbare_Anfragen", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExHeader_Zulauf {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExHeader_Zulauf", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewExSubColorObject_Fehlbestand {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewExSubColorObject_Fehlbestand", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ListViewFilter_Artikelname {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ListViewFilter_Artikelname", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_MessageBox_Ignorieren_Einkauf_Keine_Artikel {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_MessageBox_Ignorieren_Einkauf_Keine_Artikel", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_MessageBox_Keinen_Artikel_Markiert {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_MessageBox_Keinen_Artikel_Markiert", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_MessageBox_Negative_Bestellmenge {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_MessageBox_Negative_Bestellmenge", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_Mittleren_Bedarf_Kalkulieren {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_Mittleren_Bedarf_Kalkulieren", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_TextBox_Artikelname {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_TextBox_Artikelname", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_TextBox_Artikelnummer {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_TextBox_Artikelnummer", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_TextBox_EAN {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_TextBox_EAN", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ToolStripMenuItem_Alle_Auf_Einkaufsliste_Uebernehmen {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ToolStripMenuItem_Alle_Auf_Einkaufsliste_Uebernehmen", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ToolStripMenuItem_Artikel_Ignorieren {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ToolStripMenuItem_Artikel_Ignorieren", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ToolStripMenuItem_Artikel_Oeffnen {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ToolStripMenuItem_Artikel_Oeffnen", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ToolStripMenuItem_Markierte_Auf_Einkaufliste_Uebernehmen {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ToolStripMenuItem_Markierte_Auf_Einkaufliste_Uebernehmen", resourceCulture);
            }
        }
        
        public static string WarenLagerBestellVorschlaegeALT_ToolStripMenuItem_Markierte_Auf_Einkaufsliste {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_ToolStripMenuItem_Markierte_Auf_Einkaufsliste", resourceCulture);
            }
        }
    }
}
