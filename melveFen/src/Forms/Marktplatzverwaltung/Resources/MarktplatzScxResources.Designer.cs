namespace melveFen.Forms.Marktplatzverwaltung.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie ResGen
    // mit der Option /str erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MarktplatzScxResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MarktplatzScxResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzScxResources", typeof(MarktplatzScxResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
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
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angebot aufrufen ähnelt.
        /// </summary>
        public static string Button_Angebot_Aufrufen {
            get {
                return ResourceManager.GetString("Button_Angebot_Aufrufen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angebot beenden ähnelt.
        /// </summary>
        public static string Button_Angebot_Beenden {
            get {
                return ResourceManager.GetString("Button_Angebot_Beenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angebot löschen ähnelt.
        /// </summary>
        public static string Button_Angebot_Loeschen {
            get {
                return ResourceManager.GetString("Button_Angebot_Loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel öffnen ähnelt.
        /// </summary>
        public static string Button_Artikel_Oeffnen {
            get {
                return ResourceManager.GetString("Button_Artikel_Oeffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel zuweisen ähnelt.
        /// </summary>
        public static string Button_Artikel_Zuweisen {
            get {
                return ResourceManager.GetString("Button_Artikel_Zuweisen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf Marktplatz aktualisieren ähnelt.
        /// </summary>
        public static string Button_Auf_Marktplatz_Aktualisieren {
            get {
                return ResourceManager.GetString("Button_Auf_Marktplatz_Aktualisieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag öffnen ähnelt.
        /// </summary>
        public static string Button_Auftrag_Oeffnen {
            get {
                return ResourceManager.GetString("Button_Auftrag_Oeffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestand ähnelt.
        /// </summary>
        public static string Button_ToolStripMenuItem_Bestand {
            get {
                return ResourceManager.GetString("Button_ToolStripMenuItem_Bestand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wichtige Ereignisse als Erledigt kennzeichnen ähnelt.
        /// </summary>
        public static string Button_Wichtige_Ereignisse_Als_Erledigt_Kennzeichnen {
            get {
                return ResourceManager.GetString("Button_Wichtige_Ereignisse_Als_Erledigt_Kennzeichnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wichtige Ereignisse Fehlermeldung öffnen ähnelt.
        /// </summary>
        public static string Button_Wichtige_Ereignisse_Fehlermeldung_Oeffnen {
            get {
                return ResourceManager.GetString("Button_Wichtige_Ereignisse_Fehlermeldung_Oeffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wichtige Ereignisse löschen ähnelt.
        /// </summary>
        public static string Button_Wichtige_Ereignisse_Löschen {
            get {
                return ResourceManager.GetString("Button_Wichtige_Ereignisse_Löschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wichtige Ereignisse Referenz öffnen ähnelt.
        /// </summary>
        public static string Button_Wichtige_Ereignisse_Referenz_Oeffnen {
            get {
                return ResourceManager.GetString("Button_Wichtige_Ereignisse_Referenz_Oeffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es sind keine Angebote vorhanden. ähnelt.
        /// </summary>
        public static string DataListView_EmptyListMessage {
            get {
                return ResourceManager.GetString("DataListView_EmptyListMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wichtige Ereignisse anzeigen ähnelt.
        /// </summary>
        public static string DialogHeader_Wichtige_Ereignisse_Detail_Description {
            get {
                return ResourceManager.GetString("DialogHeader_Wichtige_Ereignisse_Detail_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wichtige Ereignisse ähnelt.
        /// </summary>
        public static string DialogHeader_Wichtige_Ereignisse_Detail_Titel {
            get {
                return ResourceManager.GetString("DialogHeader_Wichtige_Ereignisse_Detail_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe ähnelt.
        /// </summary>
        public static string Groupbox_Angebotsfehler {
            get {
                return ResourceManager.GetString("Groupbox_Angebotsfehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Angebot {0} ist nicht vorhanden ähnelt.
        /// </summary>
        public static string Interne_Angebotsnummer_Nicht_vorhanden {
            get {
                return ResourceManager.GetString("Interne_Angebotsnummer_Nicht_vorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ablaufdatum ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Ablaufdatum {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Ablaufdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Account ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Account {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Account", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktiv seit ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_AktivSeit {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_AktivSeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angebot aktualisiert ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Angebot_aktualisiert {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Angebot_aktualisiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angebotsnummer ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Angebotsnummer {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Angebotsnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschreibung ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Angebotstitel {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Angebotstitel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angefordert ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Angefordert {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Angefordert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelgewicht ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Artikelgewicht {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Artikelgewicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ASIN ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_ASIN {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_ASIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeitungszeit ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Bearbeitungszeit {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Bearbeitungszeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bereich ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Bereich {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Bereich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestand aktualisiert ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Bestand_aktualisiert {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Bestand_aktualisiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bis ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Bis {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Bis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Marktplatz ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Channel {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Channel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angebots-ID beim Marktplatz  ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_ChannelOfferId {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_ChannelOfferId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldungscode ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Code {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datum ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Datum {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Datum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EK-Netto ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_EKNetto {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_EKNetto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellt ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Erstellt {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Erstellt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GTIN ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_GTIN {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_GTIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HAN ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_HAN {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_HAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hersteller ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Hersteller {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Hersteller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In Aufträgen ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_InAufträgen {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_InAufträgen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VK Netto ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_IndividuellerVkNetto {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_IndividuellerVkNetto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CYLATRO-Wawi-Artikelnummer ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Interne_Nummer {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Interne_Nummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ISBN ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_ISBN {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_ISBN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kategorie ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Kategorie {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Kategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kategoriename ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Kategoriename {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Kategoriename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Max. Best. ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_MaximalerBestand {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_MaximalerBestand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Meldung {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Meldung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Message {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Min. Best. ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_MindestBestand {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_MindestBestand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Preis aktualisiert ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Preis_aktualisiert {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Preis_aktualisiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Referenz ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Referenz {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Referenz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldungsnummer ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_ReportId {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_ReportId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldungstyp ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Reporttyp {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Reporttyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bewertung ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Severity {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Severity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SKU ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_SKU {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_SKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Status {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Statusrückmeldung erhalten ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Statusrueckmeldung_erhalten {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Statusrueckmeldung_erhalten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verf. Bestand ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_VerfügbarerBestand {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_VerfügbarerBestand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verkaufskanalmenge ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_VerkaufskanalMenge {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_VerkaufskanalMenge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VK-Netto ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_VkNetto {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_VkNetto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Von {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Von", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Währung ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Währung {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Währung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelnummer ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_WawiArtikelnummer {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_WawiArtikelnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wawi-Status ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_WawiStatus {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_WawiStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Wichtigeereignissenummer {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Wichtigeereignissenummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zulauf ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Zulauf {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Zulauf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zulauf lieferbar am ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_ZulaufVerfügbarAm {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_ZulaufVerfügbarAm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuletzt übermittelter Preis ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_ZuletztUebermittelterPreis {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_ZuletztUebermittelterPreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel entfernen ähnelt.
        /// </summary>
        public static string MarktplatzScxResources_Button_RemoveItemFromExternalOffer {
            get {
                return ResourceManager.GetString("MarktplatzScxResources_Button_RemoveItemFromExternalOffer", resourceCulture);
            }
        }
        
        public static string MarktplatzScxResources_ToolStripMenuItem_Max_Bestand {
            get {
                return ResourceManager.GetString("MarktplatzScxResources.ToolStripMenuItem_Max_Bestand", resourceCulture);
            }
        }
        
        public static string MarktplatzScxResources_ToolStripMenuItem_Min_Bestand {
            get {
                return ResourceManager.GetString("MarktplatzScxResources.ToolStripMenuItem_Min_Bestand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &amp;Zuordnung löschen ähnelt.
        /// </summary>
        public static string MarktplatzScxResources_ToolStripMenuItem_RemoveItemFromExternalOffer {
            get {
                return ResourceManager.GetString("MarktplatzScxResources_ToolStripMenuItem_RemoveItemFromExternalOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuordnung löschen ähnelt.
        /// </summary>
        public static string MessageBox_SCX_Angebot_Loeschen_Button {
            get {
                return ResourceManager.GetString("MessageBox_SCX_Angebot_Loeschen_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll das Angebot zum zugewiesenen Artikel gelöscht werden? ähnelt.
        /// </summary>
        public static string MessageBox_SCX_Angebot_Loeschen_Text {
            get {
                return ResourceManager.GetString("MessageBox_SCX_Angebot_Loeschen_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuordnung löschen? ähnelt.
        /// </summary>
        public static string MessageBox_SCX_Angebot_Loeschen_Titel {
            get {
                return ResourceManager.GetString("MessageBox_SCX_Angebot_Loeschen_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die und Angebotsdaten entfernen ähnelt.
        /// </summary>
        public static string MessageBox_SCX_Angebot_Loeschen_UndAngebotsdatenEntfernen_Button {
            get {
                return ResourceManager.GetString("MessageBox_SCX_Angebot_Loeschen_UndAngebotsdatenEntfernen_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur Zuordnung entfernen ähnelt.
        /// </summary>
        public static string MessageBox_SCX_Fremdangebot_Artikel_Entfernen_NurZuordnung_Button {
            get {
                return ResourceManager.GetString("MessageBox_SCX_Fremdangebot_Artikel_Entfernen_NurZuordnung_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll die Zuordnung des Artikels zum Angebotsportal entfernt werden? ähnelt.
        /// </summary>
        public static string MessageBox_SCX_Fremdangebot_Artikel_Entfernen_Text {
            get {
                return ResourceManager.GetString("MessageBox_SCX_Fremdangebot_Artikel_Entfernen_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel vom Portal löschen ähnelt.
        /// </summary>
        public static string MessageBox_SCX_Fremdangebot_Artikel_Entfernen_Titel {
            get {
                return ResourceManager.GetString("MessageBox_SCX_Fremdangebot_Artikel_Entfernen_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuordnung und Angebotsdaten entfernen ähnelt.
        /// </summary>
        public static string MessageBox_SCX_Fremdangebot_Artikel_Entfernen_ZuordnungUndDaten_Button {
            get {
                return ResourceManager.GetString("MessageBox_SCX_Fremdangebot_Artikel_Entfernen_ZuordnungUndDaten_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Angebot {0} beenden? ähnelt.
        /// </summary>
        public static string MessageBox_SCX_Angebot_Beenden {
            get {
                return ResourceManager.GetString("MessageBox_SCX_Angebot_Beenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angebote beenden ähnelt.
        /// </summary>
        public static string MessageBox_SCX_Angebot_Beenden_Titel {
            get {
                return ResourceManager.GetString("MessageBox_SCX_Angebot_Beenden_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Angebote {0} beenden? ähnelt.
        /// </summary>
        public static string MessageBox_SCX_Angebot_Beenden_UndWeitere {
            get {
                return ResourceManager.GetString("MessageBox_SCX_Angebot_Beenden_UndWeitere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Artikel ist bereits einem Angebot zugewiesen. ähnelt.
        /// </summary>
        public static string MessageBox_SCX_Fremdangebote_Zuweisen_Bereits_Einem_Artikel_Zugewiesen {
            get {
                return ResourceManager.GetString("MessageBox_SCX_Fremdangebote_Zuweisen_Bereits_Einem_Artikel_Zugewiesen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Kategorie des Angebots kann dem Artikel nicht zugeordnet werden. ähnelt.
        /// </summary>
        public static string MessageBox_SCX_Fremdangebote_Zuweisen_Keine_Gueltige_Kategorie {
            get {
                return ResourceManager.GetString("MessageBox_SCX_Fremdangebote_Zuweisen_Keine_Gueltige_Kategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuordnungen wirklich löschen? ähnelt.
        /// </summary>
        public static string MessageBox_Zuordnungen_Wirklich_Loeschen {
            get {
                return ResourceManager.GetString("MessageBox_Zuordnungen_Wirklich_Loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bericht erstellen ähnelt.
        /// </summary>
        public static string ScxReportControl_Button_Neuen_Bericht_Erstellen {
            get {
                return ResourceManager.GetString("ScxReportControl_Button_Neuen_Bericht_Erstellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wichtige Ereignisse ähnelt.
        /// </summary>
        public static string ScxWichtigeEreignisseMessageForm_Titel {
            get {
                return ResourceManager.GetString("ScxWichtigeEreignisseMessageForm_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angebot suchen ähnelt.
        /// </summary>
        public static string SearchTextBox_SCXAngebote {
            get {
                return ResourceManager.GetString("SearchTextBox_SCXAngebote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hier können Sie die Liste der Fremdangebote filtern. Der Filter kann nach Artikelnummer, Angebotsnummer, HAN, EAN oder Angebotstitel erfolgen. ähnelt.
        /// </summary>
        public static string SearchTextBox_SCXAngebote_ToolTip {
            get {
                return ResourceManager.GetString("SearchTextBox_SCXAngebote_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kategorie für die Filterung des Angeboteszeitraums nach Artikelnummer, Angebotsnummer, HAN, EAN oder Angebotstitel ähnelt.
        /// </summary>
        public static string SearchTextBox_SCXAngeboteKategorie {
            get {
                return ResourceManager.GetString("SearchTextBox_SCXAngeboteKategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag suchen ähnelt.
        /// </summary>
        public static string SearchTextBox_SCXAuftrag {
            get {
                return ResourceManager.GetString("SearchTextBox_SCXAuftrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wichtige Ereignisse ähnelt.
        /// </summary>
        public static string SearchTextBox_SCXWichtigeEreignisse {
            get {
                return ResourceManager.GetString("SearchTextBox_SCXWichtigeEreignisse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angebot auf Marktplatz aktualisieren ähnelt.
        /// </summary>
        public static string ToolStripMenuItem_Aktualisieren_Angebot {
            get {
                return ResourceManager.GetString("ToolStripMenuItem_Aktualisieren_Angebot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestand auf Marktplatz ähnelt.
        /// </summary>
        public static string ToolStripMenuItem_Aktualisieren_Bestand {
            get {
                return ResourceManager.GetString("ToolStripMenuItem_Aktualisieren_Bestand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &amp;Angebot aufrufen ähnelt.
        /// </summary>
        public static string ToolStripMenuItem_Angebot_Aufrufen {
            get {
                return ResourceManager.GetString("ToolStripMenuItem_Angebot_Aufrufen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angebot beenden ähnelt.
        /// </summary>
        public static string ToolStripMenuItem_Angebot_Beenden {
            get {
                return ResourceManager.GetString("ToolStripMenuItem_Angebot_Beenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &amp;Angebot löschen ähnelt.
        /// </summary>
        public static string ToolStripMenuItem_Angebot_Loeschen {
            get {
                return ResourceManager.GetString("ToolStripMenuItem_Angebot_Loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Oeffne Artikel: ähnelt.
        /// </summary>
        public static string ToolStripMenuItem_Artikel_Oeffnen {
            get {
                return ResourceManager.GetString("ToolStripMenuItem_Artikel_Oeffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel zuweisen ähnelt.
        /// </summary>
        public static string ToolStripMenuItem_Artikel_Zuweisen {
            get {
                return ResourceManager.GetString("ToolStripMenuItem_Artikel_Zuweisen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &amp;Auftrag öffnen ähnelt.
        /// </summary>
        public static string ToolStripMenuItem_Auftrag_Oeffnen {
            get {
                return ResourceManager.GetString("ToolStripMenuItem_Auftrag_Oeffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wichtige Ereignisse Fehlermeldung öffnen ähnelt.
        /// </summary>
        public static string ToolStripMenuItem_Wichtige_Ereignisse_Fehlermeldung_Oeffnen {
            get {
                return ResourceManager.GetString("ToolStripMenuItem_Wichtige_Ereignisse_Fehlermeldung_Oeffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wichtige Ereignisse löschen ähnelt.
        /// </summary>
        public static string ToolStripMenuItem_Wichtige_Ereignisse_Loeschen {
            get {
                return ResourceManager.GetString("ToolStripMenuItem_Wichtige_Ereignisse_Loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wichtige Ereignisse als Erledigt kennzeichnen ähnelt.
        /// </summary>
        public static string ToolStripMenuItem_Wichtige_Ereignisse_Markieren {
            get {
                return ResourceManager.GetString("ToolStripMenuItem_Wichtige_Ereignisse_Markieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wichtige Ereignisse Referenz öffnen ähnelt.
        /// </summary>
        public static string ToolStripMenuItem_Wichtige_Ereignisse_Referenz_Oeffnen {
            get {
                return ResourceManager.GetString("ToolStripMenuItem_Wichtige_Ereignisse_Referenz_Oeffnen", resourceCulture);
            }
        }
    }
}
