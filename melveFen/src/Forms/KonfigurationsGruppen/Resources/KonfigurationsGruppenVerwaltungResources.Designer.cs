namespace melveFen.Forms.KonfigurationsGruppen.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Von der Klasse "StronglyTypedResourceBuilder" automatisch generiert
    // -Klasse über ein ResGen-Tool mit der Option "/str" generiert.
    // Um eine Neuerstellung zu starten, bearbeiten Sie die .ResX-Datei und führen Sie anschließend "ResGen"
    // mit der Option /str erneut aus, oder secompilieren Sie Ihr VS-Projekt.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class KonfigurationsGruppenVerwaltungResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal KonfigurationsGruppenVerwaltungResources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.KonfigurationsGruppen.Resources.KonfigurationsGruppenVerwaltungRes" +
                            "ources", typeof(KonfigurationsGruppenVerwaltungResources).Assembly);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string ArtikelKonfigurierenView_Dialog_Footer_Button_Cancel {
            get {
                return ResourceManager.GetString("ArtikelKonfigurierenView_Dialog_Footer_Button_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OK ähnelt.
        /// </summary>
        public static string ArtikelKonfigurierenView_Dialog_Footer_Button_OK {
            get {
                return ResourceManager.GetString("ArtikelKonfigurierenView_Dialog_Footer_Button_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string ArtikelKonfigurierenView_Dialog_Header_Dokumentation_Title {
            get {
                return ResourceManager.GetString("ArtikelKonfigurierenView_Dialog_Header_Dokumentation_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geben Sie die Daten Ihrer Konfiguration ein. ähnelt.
        /// </summary>
        public static string ArtikelKonfigurierenView_Dialog_Header_Subtitle {
            get {
                return ResourceManager.GetString("ArtikelKonfigurierenView_Dialog_Header_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration ähnelt.
        /// </summary>
        public static string ArtikelKonfigurierenView_Dialog_Header_Title {
            get {
                return ResourceManager.GetString("ArtikelKonfigurierenView_Dialog_Header_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Komponenten konfigurieren ähnelt.
        /// </summary>
        public static string ArtikelKonfigurierenView_Dialog_Window_Title {
            get {
                return ResourceManager.GetString("ArtikelKonfigurierenView_Dialog_Window_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gesamt: ähnelt.
        /// </summary>
        public static string ArtikelKonfigurierenView_Label_GesamtSummeOben {
            get {
                return ResourceManager.GetString("ArtikelKonfigurierenView_Label_GesamtSummeOben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Summen: ähnelt.
        /// </summary>
        public static string ArtikelKonfigurierenView_Label_SummenOben {
            get {
                return ResourceManager.GetString("ArtikelKonfigurierenView_Label_SummenOben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AktBrutto ähnelt.
        /// </summary>
        public static string ArtikelKonfigurierenView_ListView_Columns_Header_AktBrutto {
            get {
                return ResourceManager.GetString("ArtikelKonfigurierenView_ListView_Columns_Header_AktBrutto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl ähnelt.
        /// </summary>
        public static string ArtikelKonfigurierenView_ListView_Columns_Header_Anzahl {
            get {
                return ResourceManager.GetString("ArtikelKonfigurierenView_ListView_Columns_Header_Anzahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GesamtBrutto ähnelt.
        /// </summary>
        public static string ArtikelKonfigurierenView_ListView_Columns_Header_GesamtBrutto {
            get {
                return ResourceManager.GetString("ArtikelKonfigurierenView_ListView_Columns_Header_GesamtBrutto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GesamtNetto ähnelt.
        /// </summary>
        public static string ArtikelKonfigurierenView_ListView_Columns_Header_GesamtNetto {
            get {
                return ResourceManager.GetString("ArtikelKonfigurierenView_ListView_Columns_Header_GesamtNetto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string ArtikelKonfigurierenView_ListView_Columns_Header_Name {
            get {
                return ResourceManager.GetString("ArtikelKonfigurierenView_ListView_Columns_Header_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Menge ähnelt.
        /// </summary>
        public static string ArtikelKonfigurierenView_ListView_Columns_Header_Verfuegbar {
            get {
                return ResourceManager.GetString("ArtikelKonfigurierenView_ListView_Columns_Header_Verfuegbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VkBrutto ähnelt.
        /// </summary>
        public static string ArtikelKonfigurierenView_ListView_Columns_Header_VkBrutto {
            get {
                return ResourceManager.GetString("ArtikelKonfigurierenView_ListView_Columns_Header_VkBrutto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VkNetto ähnelt.
        /// </summary>
        public static string ArtikelKonfigurierenView_ListView_Columns_Header_VkNetto {
            get {
                return ResourceManager.GetString("ArtikelKonfigurierenView_ListView_Columns_Header_VkNetto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel: &lt;0&gt;
        /// bereits zugeordnet. ähnelt.
        /// </summary>
        public static string CopyKonfigurationsGruppeView_ArtikelAlreadyPartOfGroup_MessageBox_Message {
            get {
                return ResourceManager.GetString("CopyKonfigurationsGruppeView_ArtikelAlreadyPartOfGroup_MessageBox_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string CopyKonfigurationsGruppeView_Buttons_Add {
            get {
                return ResourceManager.GetString("CopyKonfigurationsGruppeView_Buttons_Add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string CopyKonfigurationsGruppeView_Buttons_Delete {
            get {
                return ResourceManager.GetString("CopyKonfigurationsGruppeView_Buttons_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string CopyKonfigurationsGruppeView_Dialog_Header_Dokumentation_Title {
            get {
                return ResourceManager.GetString("CopyKonfigurationsGruppeView_Dialog_Header_Dokumentation_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellen Sie eine Kopie der Konfiguration für einen
        ///anderen Artikel durch Zuweisung dieser Konfiguration. ähnelt.
        /// </summary>
        public static string CopyKonfigurationsGruppeView_Dialog_Header_Subtitle {
            get {
                return ResourceManager.GetString("CopyKonfigurationsGruppeView_Dialog_Header_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration zuweisen oder duplizieren ähnelt.
        /// </summary>
        public static string CopyKonfigurationsGruppeView_Dialog_Header_Title {
            get {
                return ResourceManager.GetString("CopyKonfigurationsGruppeView_Dialog_Header_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration duplizieren und zuordnen ähnelt.
        /// </summary>
        public static string CopyKonfigurationsGruppeView_Footer_Buttons_Duplizieren {
            get {
                return ResourceManager.GetString("CopyKonfigurationsGruppeView_Footer_Buttons_Duplizieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration zuweisen ähnelt.
        /// </summary>
        public static string CopyKonfigurationsGruppeView_Footer_Buttons_Zuordnen {
            get {
                return ResourceManager.GetString("CopyKonfigurationsGruppeView_Footer_Buttons_Zuordnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kopieren nach: ähnelt.
        /// </summary>
        public static string CopyKonfigurationsGruppeView_Groupbox_KopierenNach {
            get {
                return ResourceManager.GetString("CopyKonfigurationsGruppeView_Groupbox_KopierenNach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die lesen ähnelt.
        /// </summary>
        public static string EditKomponenteView_Button_Footer {
            get {
                return ResourceManager.GetString("EditKomponenteView_Button_Footer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übernehmen ähnelt.
        /// </summary>
        public static string EditKomponenteView_Button_Footer_OK {
            get {
                return ResourceManager.GetString("EditKomponenteView_Button_Footer_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Editor ähnelt.
        /// </summary>
        public static string EditKomponenteView_ButtonHtmlEditor_Tooltip {
            get {
                return ResourceManager.GetString("EditKomponenteView_ButtonHtmlEditor_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel auswählen ähnelt.
        /// </summary>
        public static string EditKomponenteView_Buttons_ArtikelAuswaehlen {
            get {
                return ResourceManager.GetString("EditKomponenteView_Buttons_ArtikelAuswaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Preise Brutto ähnelt.
        /// </summary>
        public static string EditKomponenteView_Buttons_SwitchPreiseBrutto {
            get {
                return ResourceManager.GetString("EditKomponenteView_Buttons_SwitchPreiseBrutto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Preise Netto ähnelt.
        /// </summary>
        public static string EditKomponenteView_Buttons_SwitchPreiseNetto {
            get {
                return ResourceManager.GetString("EditKomponenteView_Buttons_SwitchPreiseNetto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string EditKomponenteView_Buttons_VerknuepfungLoesen {
            get {
                return ResourceManager.GetString("EditKomponenteView_Buttons_VerknuepfungLoesen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wenn angehakt, ist die Komponente standardmäßig immer aktiv. Außerdem
        ///wird sie in der Adhoc-Warenkorb-Konfiguration immer berücksichtigt. ähnelt.
        /// </summary>
        public static string EditKomponenteView_Checkbox_KomponenteEmpfehlen {
            get {
                return ResourceManager.GetString("EditKomponenteView_Checkbox_KomponenteEmpfehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standardmäßige Vorauswahl ähnelt.
        /// </summary>
        public static string EditKomponenteView_Checkbox_KomponenteVorauswaehlen {
            get {
                return ResourceManager.GetString("EditKomponenteView_Checkbox_KomponenteVorauswaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Multiplikator: ähnelt.
        /// </summary>
        public static string EditKomponenteView_Checkbox_Multiplikator {
            get {
                return ResourceManager.GetString("EditKomponenteView_Checkbox_Multiplikator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Namen beim Artikel verwenden ähnelt.
        /// </summary>
        public static string EditKomponenteView_Checkbox_NameVomArtikel {
            get {
                return ResourceManager.GetString("EditKomponenteView_Checkbox_NameVomArtikel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Rabattfeld wird dauerhaft angezeigt. Sinnvoll, wenn Rabatt für
        ///diese Komponente im Webshop oft angepasst werden soll, ähnelt.
        /// </summary>
        public static string EditKomponenteView_Checkbox_RabatteAnzeigen {
            get {
                return ResourceManager.GetString("EditKomponenteView_Checkbox_RabatteAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuschlag/Rabatt 'Ja oder Nein' ähnelt.
        /// </summary>
        public static string EditKomponenteView_Checkbox_ZuschlageJaNein {
            get {
                return ResourceManager.GetString("EditKomponenteView_Checkbox_ZuschlageJaNein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Preise vom Artikel: ähnelt.
        /// </summary>
        public static string EditKomponenteView_Combobox_PreiseVomArtikelBeziehen {
            get {
                return ResourceManager.GetString("EditKomponenteView_Combobox_PreiseVomArtikelBeziehen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der gewählte Artikel ist eine Artikelvariation und darf nicht
        ///zugeordnet werden. ähnelt.
        /// </summary>
        public static string EditKomponenteView_DarfKeineVariationSein_MessageBox_Message {
            get {
                return ResourceManager.GetString("EditKomponenteView_DarfKeineVariationSein_MessageBox_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der gewählte Artikel ist bereits eine konfigurierbaren Artikel und
        ///darf nicht zugeordnet werden. ähnelt.
        /// </summary>
        public static string EditKomponenteView_DarfKeinKonfiArtikelSein_MessageBox_Message {
            get {
                return ResourceManager.GetString("EditKomponenteView_DarfKeinKonfiArtikelSein_MessageBox_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der gewählte Artikel ist ein Variationsträger. Dieser darf nicht
        ///als Konfigurationsartikel zugeordnet werden. ähnelt.
        /// </summary>
        public static string EditKomponenteView_DarfKeinVaterVonVariationSein_MessageBox_Message {
            get {
                return ResourceManager.GetString("EditKomponenteView_DarfKeinVaterVonVariationSein_MessageBox_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string EditKomponenteView_Dialog_Header_Dokumentation_Link {
            get {
                return ResourceManager.GetString("EditKomponenteView_Dialog_Header_Dokumentation_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string EditKomponenteView_Dialog_Header_Dokumentation_Title {
            get {
                return ResourceManager.GetString("EditKomponenteView_Dialog_Header_Dokumentation_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Welche Eigenschaften soll die Komponente haben? ähnelt.
        /// </summary>
        public static string EditKomponenteView_Dialog_Header_Subtitle {
            get {
                return ResourceManager.GetString("EditKomponenteView_Dialog_Header_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Komponente ähnelt.
        /// </summary>
        public static string EditKomponenteView_Dialog_Header_Title {
            get {
                return ResourceManager.GetString("EditKomponenteView_Dialog_Header_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neu anlegen ähnelt.
        /// </summary>
        public static string EditKomponenteView_Dialog_Window_TItle {
            get {
                return ResourceManager.GetString("EditKomponenteView_Dialog_Window_TItle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl und Menge ähnelt.
        /// </summary>
        public static string EditKomponenteView_Groupbox_AuswahlMenge {
            get {
                return ResourceManager.GetString("EditKomponenteView_Groupbox_AuswahlMenge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzeige und Berechnung ähnelt.
        /// </summary>
        public static string EditKomponenteView_Groupbox_Einstellungen {
            get {
                return ResourceManager.GetString("EditKomponenteView_Groupbox_Einstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die mit Artikel verknüpfen ähnelt.
        /// </summary>
        public static string EditKomponenteView_Groupbox_MitArtikelVerknuepfen {
            get {
                return ResourceManager.GetString("EditKomponenteView_Groupbox_MitArtikelVerknuepfen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_Anzahl_MultiSelect {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_Anzahl_MultiSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_Anzahl_RadioOrDropDownOrCheckBox {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_Anzahl_RadioOrDropDownOrCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl einbeziehen ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_AnzahlNichtBeruecksichtigen {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_AnzahlNichtBeruecksichtigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelnummer ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_Artikelnummer {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_Artikelnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschreibung ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_Beschreibung {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bezeichnung ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_Bezeichnung {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_Bezeichnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuschlag/Rabatt Brutto ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_Brutto {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_Brutto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Farbliche Hervorhebung ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_FarblicheHervorhebung {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_FarblicheHervorhebung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Initial: ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_Initial {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration initialisieren: ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_InitializeKonfiguration {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_InitializeKonfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximum: ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_Maximum {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_Maximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minimum: ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_Minimum {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_Minimum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_Name {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur verknüpfte&lt;br&gt; Artikel ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_NurVerknuepfteArtikel {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_NurVerknuepfteArtikel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Plattform ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_Plattform {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_Plattform", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reihenfolge: ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_Reihenfolge {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_Reihenfolge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sortierung ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_Sortierung {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_Sortierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standardpreis einbeziehen ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_Standardpreis {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_Standardpreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die StdVK netto ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_StdVkNetto {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_StdVkNetto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Steuerklasse: ähnelt.
        /// </summary>
        public static string EditKomponenteView_Label_Steuerklasse {
            get {
                return ResourceManager.GetString("EditKomponenteView_Label_Steuerklasse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AktuellBrutto ähnelt.
        /// </summary>
        public static string EditKomponenteView_ListView_Columns_Header_AktuellBrutto {
            get {
                return ResourceManager.GetString("EditKomponenteView_ListView_Columns_Header_AktuellBrutto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AktuellNetto ähnelt.
        /// </summary>
        public static string EditKomponenteView_ListView_Columns_Header_AktuellNetto {
            get {
                return ResourceManager.GetString("EditKomponenteView_ListView_Columns_Header_AktuellNetto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundengruppe ähnelt.
        /// </summary>
        public static string EditKomponenteView_ListView_Columns_Header_Kundengruppe {
            get {
                return ResourceManager.GetString("EditKomponenteView_ListView_Columns_Header_Kundengruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VkBrutto ähnelt.
        /// </summary>
        public static string EditKomponenteView_ListView_Columns_Header_VkBrutto {
            get {
                return ResourceManager.GetString("EditKomponenteView_ListView_Columns_Header_VkBrutto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VkNetto ähnelt.
        /// </summary>
        public static string EditKomponenteView_ListView_Columns_Header_VkNetto {
            get {
                return ResourceManager.GetString("EditKomponenteView_ListView_Columns_Header_VkNetto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuschlag/Rabatt ähnelt.
        /// </summary>
        public static string EditKomponenteView_ListView_Columns_Header_ZuschlagRabatt {
            get {
                return ResourceManager.GetString("EditKomponenteView_ListView_Columns_Header_ZuschlagRabatt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZuschlagRabattNetto ähnelt.
        /// </summary>
        public static string EditKomponenteView_ListView_Columns_Header_ZuschlagRabattNetto {
            get {
                return ResourceManager.GetString("EditKomponenteView_ListView_Columns_Header_ZuschlagRabattNetto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betrag ähnelt.
        /// </summary>
        public static string EditKomponenteView_ListView_PreisBetrag {
            get {
                return ResourceManager.GetString("EditKomponenteView_ListView_PreisBetrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prozentual ähnelt.
        /// </summary>
        public static string EditKomponenteView_ListView_PreisProzentual {
            get {
                return ResourceManager.GetString("EditKomponenteView_ListView_PreisProzentual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es muss ein Name angegeben werden. ähnelt.
        /// </summary>
        public static string EditKomponenteView_NameFehlt_MessageBox_Message {
            get {
                return ResourceManager.GetString("EditKomponenteView_NameFehlt_MessageBox_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allgemeines ähnelt.
        /// </summary>
        public static string EditKomponenteView_TabControl_Allgemein {
            get {
                return ResourceManager.GetString("EditKomponenteView_TabControl_Allgemein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschreibung ähnelt.
        /// </summary>
        public static string EditKomponenteView_TabControl_Beschreibung {
            get {
                return ResourceManager.GetString("EditKomponenteView_TabControl_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Preisliste ähnelt.
        /// </summary>
        public static string EditKomponenteView_TabControl_Preisliste {
            get {
                return ResourceManager.GetString("EditKomponenteView_TabControl_Preisliste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die image files ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_BildAuswahl_DateiFilter {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_BildAuswahl_DateiFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bild entfernen ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_Button_RemoveImage_ToolTip {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_Button_RemoveImage_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bild exportieren ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_ButtonBildExport_ToolTip {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_ButtonBildExport_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mögliche Optionen einfügen ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_ButtonHelpOptions_ToolTip {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_ButtonHelpOptions_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bild auswählen ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_Buttons_BilderDurchsuchen {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_Buttons_BilderDurchsuchen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Editor ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_Buttons_HtmlEditor {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_Buttons_HtmlEditor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checkbox ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_ComboBox_TypAuswahl_Checkbox {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_ComboBox_TypAuswahl_Checkbox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listbox ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_ComboBox_TypAuswahl_Multiselectbox {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_ComboBox_TypAuswahl_Multiselectbox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Radiobutton ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_ComboBox_TypAuswahl_Radiobutton {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_ComboBox_TypAuswahl_Radiobutton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dropdown ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_ComboBox_TypAuswahl_Selectbox {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_ComboBox_TypAuswahl_Selectbox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_Dialog_Buttons_Abbrechen {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_Dialog_Buttons_Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_Dialog_Buttons_Speichern {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_Dialog_Buttons_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_Dialog_Header_Dokumentation_Link {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_Dialog_Header_Dokumentation_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_Dialog_Header_Dokumentation_Title {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_Dialog_Header_Dokumentation_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Welche Eigenschaften soll die Konfiguration haben? ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_Dialog_Header_Subtitle {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_Dialog_Header_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_Dialog_Header_Title {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_Dialog_Header_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neu anlegen ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_Dialog_Window_Title {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_Dialog_Window_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bild kann nicht exportiert werden. ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_FailedToExportImage_MessageBox_Message {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_FailedToExportImage_MessageBox_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Bild &lt;0&gt; konnte nicht ins Format &lt;1&gt; konvertiert werden. ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_FailedToLoadImage_MessageBox_Message {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_FailedToLoadImage_MessageBox_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_GroupBox_Gruppe {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_GroupBox_Gruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Optionen ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_GroupBox_Optionen {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_GroupBox_Optionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzeigetyp: ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_Label_AnzeigeTyp {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_Label_AnzeigeTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl: ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_Label_Auswahl {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_Label_Auswahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschreibung ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_Label_Beschreibung {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_Label_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_Label_Kommentar {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_Label_Kommentar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximal: ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_Label_Maximal {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_Label_Maximal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mindestens: ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_Label_Mindestens {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_Label_Mindestens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name: ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_Label_Name {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_Label_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sortierung ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_Label_Sortierung {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_Label_Sortierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sprache ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_Label_Sprache {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_Label_Sprache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie müssen einen Namen eingeben. ähnelt.
        /// </summary>
        public static string EditKonfigurationsGruppeView_NameNotGiven_MessageBox_Message {
            get {
                return ResourceManager.GetString("EditKonfigurationsGruppeView_NameNotGiven_MessageBox_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string HTMLEdit_Button_Footer_Abbrechen {
            get {
                return ResourceManager.GetString("HTMLEdit_Button_Footer_Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OK ähnelt.
        /// </summary>
        public static string HTMLEdit_Button_Footer_OK {
            get {
                return ResourceManager.GetString("HTMLEdit_Button_Footer_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geben Sie nachfolgend die Beschreibung ein. Nutzen Sie dabei den
        ///HTML-Editor-Bereich. ähnelt.
        /// </summary>
        public static string HTMLEdit_Header_Description {
            get {
                return ResourceManager.GetString("HTMLEdit_Header_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte geben Sie einen Hilfetext für diese Auswahl an. ähnelt.
        /// </summary>
        public static string HTMLEdit_Header_HelpText {
            get {
                return ResourceManager.GetString("HTMLEdit_Header_HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geben Sie nachfolgend den Hilfetext ein. Nutzen Sie dabei den
        ///HTML-Editor-Bereich. ähnelt.
        /// </summary>
        public static string HTMLEdit_Header_Text_HTML_Editor {
            get {
                return ResourceManager.GetString("HTMLEdit_Header_Text_HTML_Editor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Actinutz_InstallMachine ähnelt.
        /// </summary>
        public static string HTMLEdit_Header_HelpURL {
            get {
                return ResourceManager.GetString("HTMLEdit_Header_HelpURL", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Komponenten konfigurieren - Beispielanzeigen ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeAuswahlBeispieleView_Dialog_Window_Title {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeAuswahlBeispieleView_Dialog_Window_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeAuswahlBeispieleView_Dokumentation_Title {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeAuswahlBeispieleView_Dokumentation_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checkbox ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeAuswahlBeispieleView_GroupBox_Checkbox_Header {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeAuswahlBeispieleView_GroupBox_Checkbox_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listbox ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeAuswahlBeispieleView_GroupBox_MultiSelect_Header {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeAuswahlBeispieleView_GroupBox_MultiSelect_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Radiobutton ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeAuswahlBeispieleView_GroupBox_Radio_Header {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeAuswahlBeispieleView_GroupBox_Radio_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dropdown ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeAuswahlBeispieleView_GroupBox_SelectBox_Header {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeAuswahlBeispieleView_GroupBox_SelectBox_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeAuswahlBeispieleView_Header_Dokumentation_Link {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeAuswahlBeispieleView_Header_Dokumentation_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfigurationsgruppen auswählen ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeAuswahlBeispieleView_Header_Subtitle {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeAuswahlBeispieleView_Header_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Komponenten konfigurieren ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeAuswahlBeispieleView_Header_Title {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeAuswahlBeispieleView_Header_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel 1 ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeAuswahlBeispieleView_KomponenteOne_Text {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeAuswahlBeispieleView_KomponenteOne_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel 3 ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeAuswahlBeispieleView_KomponenteThree_Text {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeAuswahlBeispieleView_KomponenteThree_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel 2 ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeAuswahlBeispieleView_KomponenteTwo_Text {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeAuswahlBeispieleView_KomponenteTwo_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für die Beispielkonfiguration wurden verschiedene Auswahlschemas mit
        ///den Artikeln 1-3 gewählt. ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeAuswahlBeispieleView_Label_SelectInfo {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeAuswahlBeispieleView_Label_SelectInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel 1 ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeAuswahlBeispieleView_SelectBox_Items_ProductOne {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeAuswahlBeispieleView_SelectBox_Items_ProductOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel 3 ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeAuswahlBeispieleView_SelectBox_Items_ProductThree {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeAuswahlBeispieleView_SelectBox_Items_ProductThree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel 2 ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeAuswahlBeispieleView_SelectBox_Items_ProductTwo {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeAuswahlBeispieleView_SelectBox_Items_ProductTwo", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeiten ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeKomponentenView_Buttons_Bearbeiten {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeKomponentenView_Buttons_Bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeKomponentenView_Buttons_Hinzufuegen {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeKomponentenView_Buttons_Hinzufuegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeKomponentenView_Buttons_Loeschen {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeKomponentenView_Buttons_Loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schließen ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeKomponentenView_Buttons_Schließen {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeKomponentenView_Buttons_Schließen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeiten ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeKomponentenView_ContextMenu_Bearbeiten {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeKomponentenView_ContextMenu_Bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeKomponentenView_ContextMenu_Loeschen {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeKomponentenView_ContextMenu_Loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neu ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeKomponentenView_ContextMenu_Neu {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeKomponentenView_ContextMenu_Neu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sind Sie sicher, dass Sie alle &lt;0&gt; ausgewählten Komponenten löschen möchten? ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeKomponentenView_DeleteKomponente_MessageBox_Message {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeKomponentenView_DeleteKomponente_MessageBox_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Komponenten ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeKomponentenView_Dialog_Window_Title {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeKomponentenView_Dialog_Window_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeKomponentenView_Header_Dokumentation_Link {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeKomponentenView_Header_Dokumentation_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeKomponentenView_Header_Dokumentation_Title {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeKomponentenView_Header_Dokumentation_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestimmen Sie welche Komponenten Ihre Konfigurationsgruppen
        ///ausmachen. ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeKomponentenView_Header_Subtitle {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeKomponentenView_Header_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Komponenten ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeKomponentenView_Header_Title {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeKomponentenView_Header_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Ansicht wird ohne Konfigurationsgruppe geöffnet. Es kann daher
        ///keine Komponente angelegt oder verwaltet werden. ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeKomponentenView_KonfigurationsGruppeFehlt_MessageBox_Message {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeKomponentenView_KonfigurationsGruppeFehlt_MessageBox_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeKomponentenView_ListView_Columns_Header_Name {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeKomponentenView_ListView_Columns_Header_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neu anlegen ähnelt.
        /// </summary>
        public static string KonfigurationsGruppenVerwaltungView_Buttons_AnlegenMitHotkey {
            get {
                return ResourceManager.GetString("KonfigurationsGruppenVerwaltungView_Buttons_AnlegenMitHotkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeiten ähnelt.
        /// </summary>
        public static string KonfigurationsGruppenVerwaltungView_Buttons_Bearbeiten {
            get {
                return ResourceManager.GetString("KonfigurationsGruppenVerwaltungView_Buttons_Bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Komponenten anzeigen ähnelt.
        /// </summary>
        public static string KonfigurationsGruppenVerwaltungView_Buttons_KomponentenAnzeigen {
            get {
                return ResourceManager.GetString("KonfigurationsGruppenVerwaltungView_Buttons_KomponentenAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string KonfigurationsGruppenVerwaltungView_Buttons_Loeschen {
            get {
                return ResourceManager.GetString("KonfigurationsGruppenVerwaltungView_Buttons_Loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schließen ähnelt.
        /// </summary>
        public static string KonfigurationsGruppenVerwaltungView_Buttons_Schließen {
            get {
                return ResourceManager.GetString("KonfigurationsGruppenVerwaltungView_Buttons_Schließen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeiten ähnelt.
        /// </summary>
        public static string KonfigurationsGruppenVerwaltungView_ContextMenu_Bearbeiten {
            get {
                return ResourceManager.GetString("KonfigurationsGruppenVerwaltungView_ContextMenu_Bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Komponenten anzeigen ähnelt.
        /// </summary>
        public static string KonfigurationsGruppenVerwaltungView_ContextMenu_KomponentenAnzeigen {
            get {
                return ResourceManager.GetString("KonfigurationsGruppenVerwaltungView_ContextMenu_KomponentenAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string KonfigurationsGruppenVerwaltungView_ContextMenu_Loeschen {
            get {
                return ResourceManager.GetString("KonfigurationsGruppenVerwaltungView_ContextMenu_Loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neu ähnelt.
        /// </summary>
        public static string KonfigurationsGruppenVerwaltungView_ContextMenu_Neu {
            get {
                return ResourceManager.GetString("KonfigurationsGruppenVerwaltungView_ContextMenu_Neu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sind Sie sicher, dass Sie alle &lt;0&gt; ausgewählten Konfigurationen löschen möchten? ähnelt.
        /// </summary>
        public static string KonfigurationsGruppenVerwaltungView_DeleteGroups_MessageBox_Message {
            get {
                return ResourceManager.GetString("KonfigurationsGruppenVerwaltungView_DeleteGroups_MessageBox_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfigurationen ähnelt.
        /// </summary>
        public static string KonfigurationsGruppenVerwaltungView_Dialog_Title {
            get {
                return ResourceManager.GetString("KonfigurationsGruppenVerwaltungView_Dialog_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string KonfigurationsGruppenVerwaltungView_Header_Dokumentation_Link {
            get {
                return ResourceManager.GetString("KonfigurationsGruppenVerwaltungView_Header_Dokumentation_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string KonfigurationsGruppenVerwaltungView_Header_Dokumentation_Title {
            get {
                return ResourceManager.GetString("KonfigurationsGruppenVerwaltungView_Header_Dokumentation_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestimmen Sie welche Konfigurationsgruppen in Ihrem Onlineshop
        ///ausgewählt werden können. Ihre Artikel-Sortierungsrangfolge hilft dabei, Komponenten auszuwählen,
        ///die nicht sichtbar oder nicht aktiv sind. ähnelt.
        /// </summary>
        public static string KonfigurationsGruppenVerwaltungView_Header_Subtitle {
            get {
                return ResourceManager.GetString("KonfigurationsGruppenVerwaltungView_Header_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfigurationsverwaltung ähnelt.
        /// </summary>
        public static string KonfigurationsGruppenVerwaltungView_Header_Title {
            get {
                return ResourceManager.GetString("KonfigurationsGruppenVerwaltungView_Header_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfigurationsgruppe ähnelt.
        /// </summary>
        public static string KonfigurationsGruppenVerwaltungView_ListView_Columns_Header_Gruppe {
            get {
                return ResourceManager.GetString("KonfigurationsGruppenVerwaltungView_ListView_Columns_Header_Gruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppennummer ähnelt.
        /// </summary>
        public static string KonfigurationsGruppenVerwaltungView_ListView_Columns_Header_InterneNummer {
            get {
                return ResourceManager.GetString("KonfigurationsGruppenVerwaltungView_ListView_Columns_Header_InterneNummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar ähnelt.
        /// </summary>
        public static string KonfigurationsGruppenVerwaltungView_ListView_Columns_Header_Kommentar {
            get {
                return ResourceManager.GetString("KonfigurationsGruppenVerwaltungView_ListView_Columns_Header_Kommentar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es sind noch keine Konfigurationsgruppen angelegt. ähnelt.
        /// </summary>
        public static string KonfigurationsGruppenVerwaltungView_ListView_LeerMessage {
            get {
                return ResourceManager.GetString("KonfigurationsGruppenVerwaltungView_ListView_LeerMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der ausgewählte Artikel ist ein Vater-Artikel mit
        ///verknüpften Variationskindern. Bitte wählen Sie ein Variationskind aus oder wählen Sie einen
        ///Artikel, der nicht verknüpft ist. ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeZuweisenView_ArtikelIsVaterArtikel_MessageBox_Message {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeZuweisenView_ArtikelIsVaterArtikel_MessageBox_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der ausgewählte Artikel ist bereits als Komponentenartikel
        ///vorhanden &gt;&gt;&lt;0&gt;&lt;&lt; und kann deswegen nicht zugewiesen werden. ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeZuweisenView_ArtikelNotAllowed_MessageBox_Message {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeZuweisenView_ArtikelNotAllowed_MessageBox_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeZuweisenView_Buttons_Abbrechen {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeZuweisenView_Buttons_Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeZuweisenView_Buttons_Speichern {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeZuweisenView_Buttons_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Komponenten konfigurieren ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeZuweisenView_Dialog_Window_Title {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeZuweisenView_Dialog_Window_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeZuweisenView_Header_Dokumentation_Link {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeZuweisenView_Header_Dokumentation_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeZuweisenView_Header_Dokumentation_Title {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeZuweisenView_Header_Dokumentation_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfügbare Konfigurationen sind im Artikel als zuweisbar markiert.
        ///Ordnen Sie bitte eine oder mehrere Konfigurationsgruppen zu. ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeZuweisenView_Header_Subtitle {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeZuweisenView_Header_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfigurationen zuweisen ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeZuweisenView_Header_Title {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeZuweisenView_Header_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgeblendete Gruppen ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeZuweisenView_ListView_Columns_Header_AusgeGruppen {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeZuweisenView_ListView_Columns_Header_AusgeGruppen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeZuweisenView_ListView_Columns_Header_Kommentar {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeZuweisenView_ListView_Columns_Header_Kommentar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfügbare Gruppen ähnelt.
        /// </summary>
        public static string KonfigurationsGruppeZuweisenView_ListView_Columns_Header_VerfGruppen {
            get {
                return ResourceManager.GetString("KonfigurationsGruppeZuweisenView_ListView_Columns_Header_VerfGruppen", resourceCulture);
            }
        }
    }
}
