namespace melveFen.Forms.Browser.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class BrowserResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BrowserResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte, von dieser Klasse verwendete ResourceManager-Instanz zurück.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Browser.Resources.BrowserResources", typeof(BrowserResources).Assembly);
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
        
        public static string BrowserGen_BaumKategorien_AlleArtikel {
            get {
                return ResourceManager.GetString("BrowserGen_BaumKategorien_AlleArtikel", resourceCulture);
            }
        }
        
        public static string BrowserGen_BaumKategorien_AlleKunden {
            get {
                return ResourceManager.GetString("BrowserGen_BaumKategorien_AlleKunden", resourceCulture);
            }
        }
        
        public static string BrowserGen_ButtonAbbrechen {
            get {
                return ResourceManager.GetString("BrowserGen_ButtonAbbrechen", resourceCulture);
            }
        }
        
        public static string BrowserGen_ButtonAuswahlLeeren {
            get {
                return ResourceManager.GetString("BrowserGen_ButtonAuswahlLeeren", resourceCulture);
            }
        }
        
        public static string BrowserGen_ButtonAuswahlUebernehmen {
            get {
                return ResourceManager.GetString("BrowserGen_ButtonAuswahlUebernehmen", resourceCulture);
            }
        }
        
        public static string BrowserGen_ButtonHinzufuegenClick_KeineEintraegeAusgewaehlt {
            get {
                return ResourceManager.GetString("BrowserGen_ButtonHinzufuegenClick_KeineEintraegeAusgewaehlt", resourceCulture);
            }
        }
        
        public static string BrowserGen_ButtonMarkierteEntfernen {
            get {
                return ResourceManager.GetString("BrowserGen_ButtonMarkierteEntfernen", resourceCulture);
            }
        }
        
        public static string BrowserGen_ButtonVarkombiKinderWaehlen {
            get {
                return ResourceManager.GetString("BrowserGen_ButtonVarkombiKinderWaehlen", resourceCulture);
            }
        }
        
        public static string BrowserGen_Checkbox_VariationskombinationenAnzeigen {
            get {
                return ResourceManager.GetString("BrowserGen_Checkbox_VariationskombinationenAnzeigen", resourceCulture);
            }
        }
        
        public static string BrowserGen_Dialog_Titel_Artikel {
            get {
                return ResourceManager.GetString("BrowserGen_Dialog_Titel_Artikel", resourceCulture);
            }
        }
        
        public static string BrowserGen_Dialog_Titel_Kunden {
            get {
                return ResourceManager.GetString("BrowserGen_Dialog_Titel_Kunden", resourceCulture);
            }
        }
        
        public static string BrowserGen_Dialog_Titel_Lieferanten {
            get {
                return ResourceManager.GetString("BrowserGen_Dialog_Titel_Lieferanten", resourceCulture);
            }
        }
        
        public static string BrowserGen_GridTooltip_KeineLagerfuehrungAktiv {
            get {
                return ResourceManager.GetString("BrowserGen_GridTooltip_KeineLagerfuehrungAktiv", resourceCulture);
            }
        }
        
        public static string BrowserGen_GridTooltip_LagerfuehrungAktiv {
            get {
                return ResourceManager.GetString("BrowserGen_GridTooltip_LagerfuehrungAktiv", resourceCulture);
            }
        }
        
        public static string BrowserGen_GridTooltip_VarkombiVaterartikel {
            get {
                return ResourceManager.GetString("BrowserGen_GridTooltip_VarkombiVaterartikel", resourceCulture);
            }
        }
        
        public static string BrowserGen_GroupBox_Filter {
            get {
                return ResourceManager.GetString("BrowserGen_GroupBox_Filter", resourceCulture);
            }
        }
        
        public static string BrowserGen_GroupBox_Gruppen {
            get {
                return ResourceManager.GetString("BrowserGen_GroupBox_Gruppen", resourceCulture);
            }
        }
        
        public static string BrowserGen_GroupBox_Kategorien {
            get {
                return ResourceManager.GetString("BrowserGen_GroupBox_Kategorien", resourceCulture);
            }
        }
        
        public static string BrowserGen_GroupBoxUnten_Auswahl {
            get {
                return ResourceManager.GetString("BrowserGen_GroupBoxUnten_Auswahl", resourceCulture);
            }
        }
        
        public static string BrowserGen_Header_ArtikelNachschlagen {
            get {
                return ResourceManager.GetString("BrowserGen_Header_ArtikelNachschlagen", resourceCulture);
            }
        }
        
        public static string BrowserGen_Header_Beschreibung {
            get {
                return ResourceManager.GetString("BrowserGen_Header_Beschreibung", resourceCulture);
            }
        }
        
        public static string BrowserGen_Header_Doku {
            get {
                return ResourceManager.GetString("BrowserGen_Header_Doku", resourceCulture);
            }
        }
        
        public static string BrowserGen_Header_KundenBeschreibung {
            get {
                return ResourceManager.GetString("BrowserGen_Header_KundenBeschreibung", resourceCulture);
            }
        }
        
        public static string BrowserGen_Header_KundenNachschlagen {
            get {
                return ResourceManager.GetString("BrowserGen_Header_KundenNachschlagen", resourceCulture);
            }
        }
        
        public static string BrowserGen_Header_LieferantenNachschlagen {
            get {
                return ResourceManager.GetString("BrowserGen_Header_LieferantenNachschlagen", resourceCulture);
            }
        }
        
        public static string BrowserGen_InitializeLocalizations_ArtNr__Name__ISBN {
            get {
                return ResourceManager.GetString("BrowserGen_InitializeLocalizations_ArtNr__Name__ISBN", resourceCulture);
            }
        }
        
        public static string BrowserGen_InitializeLocalizations_EeeAN__HAN__UPC {
            get {
                return ResourceManager.GetString("BrowserGen_InitializeLocalizations_EeeAN__HAN__UPC", resourceCulture);
            }
        }
        
        public static string BrowserGen_KontextMenue_AuswahlLeeren {
            get {
                return ResourceManager.GetString("BrowserGen_KontextMenue_AuswahlLeeren", resourceCulture);
            }
        }
        
        public static string BrowserGen_KontextMenue_InAuswahlUebernehmen {
            get {
                return ResourceManager.GetString("BrowserGen_KontextMenue_InAuswahlUebernehmen", resourceCulture);
            }
        }
        
        public static string BrowserGen_KontextMenue_Loeschen {
            get {
                return ResourceManager.GetString("BrowserGen_KontextMenue_Loeschen", resourceCulture);
            }
        }
        
        public static string BrowserGen_Liste_Doppelklick_Meldung_LagerfuehrungAktiv {
            get {
                return ResourceManager.GetString("BrowserGen_Liste_Doppelklick_Meldung_LagerfuehrungAktiv", resourceCulture);
            }
        }
        
        public static string BrowserGen_Liste_Doppelklick_Meldung_LagerfuehrungInaktiv {
            get {
                return ResourceManager.GetString("BrowserGen_Liste_Doppelklick_Meldung_LagerfuehrungInaktiv", resourceCulture);
            }
        }
        
        public static string BrowserGen_Liste_Doppelklick_Meldung_VariantenKoennenNichtUebernommenWerden {
            get {
                return ResourceManager.GetString("BrowserGen_Liste_Doppelklick_Meldung_VariantenKoennenNichtUebernommenWerden", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Anzahl {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Anzahl", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Artikelname {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Artikelname", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Artikelnummer {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Artikelnummer", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Debitorennummer {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Debitorennummer", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_DropShipping {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_DropShipping", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_EAN {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_EAN", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_EigeneKundennummer {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_EigeneKundennummer", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Firma {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Firma", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Gewicht {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Gewicht", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_HAN {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_HAN", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_ISBN {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_ISBN", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Kontakt {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Kontakt", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Kundennummer {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Kundennummer", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Lagerbestand {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Lagerbestand", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Lagerbestand_Eigen {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Lagerbestand_Eigen", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_LagerbestandStartlager {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_LagerbestandStartlager", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Land {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Land", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_LiefArtNr {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_LiefArtNr", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Lieferantennummer {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Lieferantennummer", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Menge {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Menge", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Nachname {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Nachname", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Name {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Name", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Ort {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Ort", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_PLZ {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_PLZ", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Reserviert {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Reserviert", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Strasse {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Strasse", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_UPC {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_UPC", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Verfuegbar {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Verfuegbar", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_VKNetto {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_VKNetto", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Vorname {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Vorname", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenkopf_Waehrung {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenkopf_Waehrung", resourceCulture);
            }
        }
        
        public static string BrowserGen_Spaltenwert_DropShipping_Ja {
            get {
                return ResourceManager.GetString("BrowserGen_Spaltenwert_DropShipping_Ja", resourceCulture);
            }
        }
        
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
        
        public static string BrowserGen_TextUeber_GridAuswahlvorschlag {
            get {
                return ResourceManager.GetString("BrowserGen_TextUeber_GridAuswahlvorschlag", resourceCulture);
            }
        }
        
        public static string GenericObjectBrowserView_FensterTitel {
            get {
                return ResourceManager.GetString("GenericObjectBrowserView_FensterTitel", resourceCulture);
            }
        }
        
        public static string GenericObjectBrowserView_NachDerSuche_NurDieErstenXItemsWerdenAngezeigt {
            get {
                return ResourceManager.GetString("GenericObjectBrowserView_NachDerSuche_NurDieErstenXItemsWerdenAngezeigt", resourceCulture);
            }
        }
        
        public static string KategorieBrowserView_Header_Beschreibung {
            get {
                return ResourceManager.GetString("KategorieBrowserView_Header_Beschreibung", resourceCulture);
            }
        }
        
        public static string KategorieBrowserView_Header_Titel {
            get {
                return ResourceManager.GetString("KategorieBrowserView_Header_Titel", resourceCulture);
            }
        }
        
        public static string KategorieSelectorView_KategorienBaum_Hauptknoten {
            get {
                return ResourceManager.GetString("KategorieSelectorView_KategorienBaum_Hauptknoten", resourceCulture);
            }
        }
        
        public static string KategorieSelectorView_KategorienWerdenGeladen {
            get {
                return ResourceManager.GetString("KategorieSelectorView_KategorienWerdenGeladen", resourceCulture);
            }
        }
        
        public static string ObjectSearchView_LeereListeLabel {
            get {
                return ResourceManager.GetString("ObjectSearchView_LeereListeLabel", resourceCulture);
            }
        }
        
        public static string ObjectSearchView_SuchenButton {
            get {
                return ResourceManager.GetString("ObjectSearchView_SuchenButton", resourceCulture);
            }
        }
        
        public static string ObjectSelectionView_ButtonEntfernen {
            get {
                return ResourceManager.GetString("ObjectSelectionView_ButtonEntfernen", resourceCulture);
            }
        }
        
        public static string ObjectSelectionView_ButtonHinzufuegen {
            get {
                return ResourceManager.GetString("ObjectSelectionView_ButtonHinzufuegen", resourceCulture);
            }
        }
        
        public static string ObjectSelectionView_LeereListeText {
            get {
                return ResourceManager.GetString("ObjectSelectionView_LeereListeText", resourceCulture);
            }
        }
        
        public static string VarkombiKinderNachschlagen_BeimOeffnen_KeineArtikelGefunden_MessageBox {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_BeimOeffnen_KeineArtikelGefunden_MessageBox", resourceCulture);
            }
        }
        
        public static string VarkombiKinderNachschlagen_DialogHeader_Beschreibung {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_DialogHeader_Beschreibung", resourceCulture);
            }
        }
        
        public static string VarkombiKinderNachschlagen_DialogHeader_Dokumentation {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_DialogHeader_Dokumentation", resourceCulture);
            }
        }
        
        public static string VarkombiKinderNachschlagen_Fenster_Titel {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Fenster_Titel", resourceCulture);
            }
        }
        
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_Artikelnummer {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_Artikelnummer", resourceCulture);
            }
        }
        
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_DialogHeader_Titel_MitLieferant {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_DialogHeader_Titel_MitLieferant", resourceCulture);
            }
        }
        
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_DialogHeader_Titel_OhneLieferant {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_DialogHeader_Titel_OhneLieferant", resourceCulture);
            }
        }
        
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
        
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_HAN {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_HAN", resourceCulture);
            }
        }
        
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_ISBN {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_ISBN", resourceCulture);
            }
        }
        
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_Lagerbestand {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_Lagerbestand", resourceCulture);
            }
        }
        
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_Name {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_Name", resourceCulture);
            }
        }
        
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_Reserviert {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_Reserviert", resourceCulture);
            }
        }
        
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_UPC {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_UPC", resourceCulture);
            }
        }
        
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_Verfuegbar {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_Verfuegbar", resourceCulture);
            }
        }
        
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_VKBrutto {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_VKBrutto", resourceCulture);
            }
        }
        
        public static string VarkombiKinderNachschlagen_Spaltenueberschrift_VKNetto {
            get {
                return ResourceManager.GetString("VarkombiKinderNachschlagen_Spaltenueberschrift_VKNetto", resourceCulture);
            }
        }
    }
}
