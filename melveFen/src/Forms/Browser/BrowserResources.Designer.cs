namespace melveFen.Forms.Browser {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class BrowserResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BrowserResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Browser.BrowserResources", typeof(BrowserResources).Assembly);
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
        ///   Ähnelt einer lokalisierten Zeichenfolge wie ***.
        /// </summary>
        public static string BrowserGen_BaumKategorien_AlleArtikel {
            get {
                return ResourceManager.GetString("BrowserGen_BaumKategorien_AlleArtikel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie ***.
        /// </summary>
        public static string BrowserGen_BaumKategorien_AlleKunden {
            get {
                return ResourceManager.GetString("BrowserGen_BaumKategorien_AlleKunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Abbrechen.
        /// </summary>
        public static string BrowserGen_ButtonAbbrechen {
            get {
                return ResourceManager.GetString("BrowserGen_ButtonAbbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Auswahl leeren.
        /// </summary>
        public static string BrowserGen_ButtonAuswahlLeeren {
            get {
                return ResourceManager.GetString("BrowserGen_ButtonAuswahlLeeren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Auswahl übernehmen.
        /// </summary>
        public static string BrowserGen_ButtonAuswahlUebernehmen {
            get {
                return ResourceManager.GetString("BrowserGen_ButtonAuswahlUebernehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Es wurde kein Eintrag aus deem Suchergebnis ausgewählt..
        /// </summary>
        public static string BrowserGen_ButtonHinzufuegenClick_KeineEintraegeAusgewaehlt {
            get {
                return ResourceManager.GetString("BrowserGen_ButtonHinzufuegenClick_KeineEintraegeAusgewaehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie ***.
        /// </summary>
        public static string BrowserGen_ButtonMarkierteEntfernen {
            get {
                return ResourceManager.GetString("BrowserGen_ButtonMarkierteEntfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Varkombi-Kinder wählen.
        /// </summary>
        public static string BrowserGen_ButtonVarkombiKinderWaehlen {
            get {
                return ResourceManager.GetString("BrowserGen_ButtonVarkombiKinderWaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Variationskombinationen anzeigen.
        /// </summary>
        public static string BrowserGen_Checkbox_VariationskombinationenAnzeigen {
            get {
                return ResourceManager.GetString("BrowserGen_Checkbox_VariationskombinationenAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Artikel auswählen.
        /// </summary>
        public static string BrowserGen_Dialog_Titel_Artikel {
            get {
                return ResourceManager.GetString("BrowserGen_Dialog_Titel_Artikel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Kunden auswählen.
        /// </summary>
        public static string BrowserGen_Dialog_Titel_Kunden {
            get {
                return ResourceManager.GetString("BrowserGen_Dialog_Titel_Kunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Lieferanten auswählen.
        /// </summary>
        public static string BrowserGen_Dialog_Titel_Lieferanten {
            get {
                return ResourceManager.GetString("BrowserGen_Dialog_Titel_Lieferanten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Lagerführung in der CYLATRO-Merchant-Warenwirtschaft ist nicht aktiviert..
        /// </summary>
        public static string BrowserGen_GridTooltip_KeineLagerfuehrungAktiv {
            get {
                return ResourceManager.GetString("BrowserGen_GridTooltip_KeineLagerfuehrungAktiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Lagerführung in CYLATRO-Merchant-Warenwirtschaft ist aktiviert..
        /// </summary>
        public static string BrowserGen_GridTooltip_LagerfuehrungAktiv {
            get {
                return ResourceManager.GetString("BrowserGen_GridTooltip_LagerfuehrungAktiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Dieser Artikel ist ein Varkombi-Vater. .
        /// </summary>
        public static string BrowserGen_GridTooltip_VarkombiVaterartikel {
            get {
                return ResourceManager.GetString("BrowserGen_GridTooltip_VarkombiVaterartikel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Filter.
        /// </summary>
        public static string BrowserGen_GroupBox_Filter {
            get {
                return ResourceManager.GetString("BrowserGen_GroupBox_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Gruppen.
        /// </summary>
        public static string BrowserGen_GroupBox_Gruppen {
            get {
                return ResourceManager.GetString("BrowserGen_GroupBox_Gruppen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Kategorien.
        /// </summary>
        public static string BrowserGen_GroupBox_Kategorien {
            get {
                return ResourceManager.GetString("BrowserGen_GroupBox_Kategorien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Auswahl:.
        /// </summary>
        public static string BrowserGen_GroupBoxUnten_Auswahl {
            get {
                return ResourceManager.GetString("BrowserGen_GroupBoxUnten_Auswahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Artikel nachschlagen.
        /// </summary>
        public static string BrowserGen_Header_ArtikelNachschlagen {
            get {
                return ResourceManager.GetString("BrowserGen_Header_ArtikelNachschlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie ***.
        /// </summary>
        public static string BrowserGen_Header_Beschreibung {
            get {
                return ResourceManager.GetString("BrowserGen_Header_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie ***.
        /// </summary>
        public static string BrowserGen_Header_Doku {
            get {
                return ResourceManager.GetString("BrowserGen_Header_Doku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Kunden nachschlagen.
        /// </summary>
        public static string BrowserGen_Header_KundenNachschlagen {
            get {
                return ResourceManager.GetString("BrowserGen_Header_KundenNachschlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Lieferanten nachschlagen.
        /// </summary>
        public static string BrowserGen_Header_LieferantenNachschlagen {
            get {
                return ResourceManager.GetString("BrowserGen_Header_LieferantenNachschlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Auswahl leeren.
        /// </summary>
        public static string BrowserGen_KontextMenue_AuswahlLeeren {
            get {
                return ResourceManager.GetString("BrowserGen_KontextMenue_AuswahlLeeren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie In Auswahl übernehmen.
        /// </summary>
        public static string BrowserGen_KontextMenue_InAuswahlUebernehmen {
            get {
                return ResourceManager.GetString("BrowserGen_KontextMenue_InAuswahlUebernehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Löschen.
        /// </summary>
        public static string BrowserGen_KontextMenue_Loeschen {
            get {
                return ResourceManager.GetString("BrowserGen_KontextMenue_Loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Lagerführung in der CYLATRO-Warenwirtschaft ist aktiviert.
        ///Der Lagerbestand im Listenelement wird dementsprechend auf &quot;unbeschränkt&quot; gesetzt.
        ///Die Lagerbestands-Checkbox wird daher deaktiviert. .
        /// </summary>
        public static string BrowserGen_Liste_Doppelklick_Meldung_LagerfuehrungAktiv {
            get {
                return ResourceManager.GetString("BrowserGen_Liste_Doppelklick_Meldung_LagerfuehrungAktiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Die Lagerführung in der CYLATRO-Merchant-Warenwirtschaft ist nicht aktiviert.
        ///Wir empfehlen Ihnen die Lagerführung in der CYLATRO-Merchant-Warenwirtschaft zu aktiveren. 
        ///
        ///Danach ist dieser Artikel bzw. dessen Lagerbestandänderungen im Shop relevant.
        ///Ohne CYLATRO-Merchant-Warenwirtschaft müssen Sie den Lagerbestand auch weiterhin im ***** erhöhen..
        /// </summary>
        public static string BrowserGen_Liste_Doppelklick_Meldung_LagerfuehrungInaktiv {
            get {
                return ResourceManager.GetString("BrowserGen_Liste_Doppelklick_Meldung_LagerfuehrungInaktiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Der Eintrag ist ein Varkombi-Vaterartikel.
        ///
        ///Varkombi-Vaterartikel können für einen individuell erstellten Artikel nicht verwendet werden, da die Variationsmatrix inkonsistent würde.
        ///Die im  ***** verwendeten Varkombi-Kinder müssen allerdings der Artikeleigenschaft im  ***** zugeordnet sein, um entsprechend wie Artikel behandelt zu werden..
        /// </summary>
        public static string BrowserGen_Liste_Doppelklick_Meldung_VariantenKoennenNichtUebernommenWerden {
            get {
                return ResourceManager.GetString("BrowserGen_Liste_Doppelklick_Meldung_VariantenKoennenNichtUebernommenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Anzahl.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Anzahl {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Anzahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Artikelname.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Artikelname {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Artikelname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Artikelnummer.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Artikelnummer {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Artikelnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Debitorennummer.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Debitorennummer {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Debitorennummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Drop-Shipping.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_DropShipping {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_DropShipping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie EAN.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_EAN {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_EAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Firma.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Firma {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Firma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Gewicht.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Gewicht {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Gewicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie HAN.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_HAN {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_HAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie ISBN.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_ISBN {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_ISBN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Kontakt.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Kontakt {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Kontakt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Kundennummer.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Kundennummer {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Kundennummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Lagerbestand.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Lagerbestand {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Lagerbestand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Lagerbestand Eigen.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Lagerbestand_Eigen {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Lagerbestand_Eigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Lagerbestand Start.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_LagerbestandStartlager {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_LagerbestandStartlager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Land.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Land {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Land", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Lief.-Art.Nr..
        /// </summary>
        public static string BrowserGen_Spaltenkopf_LiefArtNr {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_LiefArtNr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Lieferantennummer.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Lieferantennummer {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Lieferantennummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Menge.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Menge {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Menge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Nachname.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Nachname {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Nachname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Name.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Name {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Ort.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Ort {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Ort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie PLZ.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_PLZ {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_PLZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Reserviert.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Reserviert {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Reserviert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Strasse.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Strasse {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Strasse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie UPC.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_UPC {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_UPC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Verfügbar.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Verfuegbar {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Verfuegbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie VK Netto.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_VKNetto {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_VKNetto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Vorname.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Vorname {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Vorname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Währung.
        /// </summary>
        public static string BrowserGen_Spaltenkopf_Waehrung {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Waehrung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Ja.
        /// </summary>
        public static string BrowserGen_Spaltenwert_DropShipping_Ja {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenwert_DropShipping_Ja", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Nein.
        /// </summary>
        public static string BrowserGen_Spaltenwert_DropShipping_Nein {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenwert_DropShipping_Nein", resourceCulture);
            }
        }
        
        public static string BrowserGen_TabelleAuswahl_EditierenBeendet_AbnahmeintervallBeachten {
            get {
                return ResourceManager.GetString("BrowserGen_TabelleAuswahl_EditierenBeendet_AbnahmeintervallBeachten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie In diesem Grid wird der Zielwert des aktiven Datensatzes der darüber liegenden Tabelle angezeigt.Die in diesem Grid aufgelisteten Einträge passen sich an den Kontext an, der durch die Welten&quot;Artikel&quot;, &quot;Lieferanten&quot;, &quot;Kunden&quot; im linken Teil des Fensters vorgegeben wird.
        ///
        ///In der oben liegenden Tabelle (also der &quot;Auswahlliste&quot;) kann ein Datensatz durch linken Mausklick auf einen Eintrag in diesem Grid uebernommen werden. .
        /// </summary>
        public static string BrowserGen_TextUeber_GridAuswahlvorschlag {
            get {
                return ResourceManager.GetString("BrowserGen_TextUeber_GridAuswahlvorschlag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie *** Artikelbrowser *** (ALT).
        /// </summary>
        public static string GenericObjectBrowserView_FensterTitel {
            get {
                return ResourceManager.GetString("GenericObjectBrowserView_FensterTitel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Nach Ihrer Suche wurden zu viele Ergebnisse gefunden.
        ///
        ///Es werden deshalb nur die ersten {0} Ergebnisse angezeigt.
        ///
        ///Verfeinern Sie die Suche für eine bessere Übersichtlichkeit..
        /// </summary>
        public static string GenericObjectBrowserView_NachDerSuche_NurDieErstenXItemsWerdenAngezeigt {
            get {
                return ResourceManager.GetString("GenericObjectBrowserView_NachDerSuche_NurDieErstenXItemsWerdenAngezeigt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Bitte wählen Sie die gewünschte Kategorie aus. .
        /// </summary>
        public static string KategorieBrowserView_Header_Beschreibung {
            get {
                return ResourceManager.GetString("KategorieBrowserView_Header_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Kategorieauswahl.
        /// </summary>
        public static string KategorieBrowserView_Header_Titel {
            get {
                return ResourceManager.GetString("KategorieBrowserView_Header_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Haupteinträge.
        /// </summary>
        public static string KategorieSelectorView_KategorienBaum_Hauptknoten {
            get {
                return ResourceManager.GetString("KategorieSelectorView_KategorienBaum_Hauptknoten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Inhalte werden geladen....
        /// </summary>
        public static string KategorieSelectorView_KategorienWerdenGeladen {
            get {
                return ResourceManager.GetString("KategorieSelectorView_KategorienWerdenGeladen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Ihre Suche ergab keine Treffer.
        ///
        ///Bitte passen Sie ggf. die Filter- und Sucheinstellungen an..
        /// </summary>
        public static string ObjectSearchView_LeereListeLabel {
            get {
                return ResourceManager.GetString("ObjectSearchView_LeereListeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Suchen....
        /// </summary>
        public static string ObjectSearchView_SuchenButton {
            get {
                return ResourceManager.GetString("ObjectSearchView_SuchenButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Entfernen.
        /// </summary>
        public static string ObjectSelectionView_ButtonEntfernen {
            get {
                return ResourceManager.GetString("ObjectSelectionView_ButtonEntfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Hinzufügen.
        /// </summary>
        public static string ObjectSelectionView_ButtonHinzufuegen {
            get {
                return ResourceManager.GetString("ObjectSelectionView_ButtonHinzufuegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Liste ist leer.
        /// </summary>
        public static string ObjectSelectionView_LeereListeText {
            get {
                return ResourceManager.GetString("ObjectSelectionView_LeereListeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Es wurden keine Artikel gefunden.
        /// </summary>
        public static string VarkombiKinderNachschlagen_BeimOeffnen_KeineArtikelGefunden_MessageBox {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_BeimOeffnen_KeineArtikelGefunden_MessageBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Auflistung der Varkombi-kinder-Artikel..
        /// </summary>
        public static string VarkombiKinderNachschlagen_DialogHeader_Beschreibung {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_DialogHeader_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Der aktuelle Filter für die DB-Abfrage stört die Auflistung der Varkombi-kinder-Artikel nicht..
        /// </summary>
        public static string VarkombiKinderNachschlagen_DialogHeader_Dokumentation {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_DialogHeader_Dokumentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Auflistung der Varkombi-kinder-Artikel.
        /// </summary>
        public static string VarkombiKinderNachschlagen_Fenster_Titel {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Fenster_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Artikelnummer.
        /// </summary>
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_Artikelnummer {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_Artikelnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Sie können hier einen der Artikel dieses Lieferanten wählen ({0}).
        /// </summary>
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_DialogHeader_Titel_MitLieferant {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_DialogHeader_Titel_MitLieferant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Sie können hier einen der Varkombi-kinder-Artikel aller Lieferanten wählen..
        /// </summary>
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_DialogHeader_Titel_OhneLieferant {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_DialogHeader_Titel_OhneLieferant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie EAN.
        /// </summary>
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_EAN {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_EAN", resourceCulture);
            }
        }
        
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_Gewicht {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_Gewicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie HAN.
        /// </summary>
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_HAN {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_HAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie ISBN.
        /// </summary>
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_ISBN {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_ISBN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Lagerbestand.
        /// </summary>
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_Lagerbestand {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_Lagerbestand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Name.
        /// </summary>
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_Name {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Reserviert.
        /// </summary>
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_Reserviert {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_Reserviert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie UPC.
        /// </summary>
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_UPC {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_UPC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie Verfügbar.
        /// </summary>
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_Verfuegbar {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_Verfuegbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie VK Brutto.
        /// </summary>
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_VKBrutto {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_VKBrutto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ähnelt einer lokalisierten Zeichenfolge wie VK Netto.
        /// </summary>
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_VKNetto {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_VKNetto", resourceCulture);
            }
        }
    }
}
