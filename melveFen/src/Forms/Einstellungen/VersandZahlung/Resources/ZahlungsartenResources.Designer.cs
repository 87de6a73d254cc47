namespace melveFen.Forms.Einstellungen.VersandZahlung.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ZahlungsartenResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ZahlungsartenResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Einstellungen.VersandZahlung.Resources.ZahlungsartenResources", typeof(ZahlungsartenResources).Assembly);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktiv ähnelt.
        /// </summary>
        public static string ZahlungsartDetailsPanel_CheckBox_Aktiv {
            get {
                return ResourceManager.GetString("ZahlungsartDetailsPanel_CheckBox_Aktiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechnungsdruck erst nach Zahlungseingang ähnelt.
        /// </summary>
        public static string ZahlungsartDetailsPanel_CheckBox_Auslieferung_Zahlungseingang {
            get {
                return ResourceManager.GetString("ZahlungsartDetailsPanel_CheckBox_Auslieferung_Zahlungseingang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestimmt die Standardzahlungsart dieses Lieferlandes (Sofern mehr als eine Standardkonto für ein Land gepflegt wird). ähnelt.
        /// </summary>
        public static string ZahlungsartDetailsPanel_CheckBox_IstStandardZahlungsart_Tooltip {
            get {
                return ResourceManager.GetString("ZahlungsartDetailsPanel_CheckBox_IstStandardZahlungsart_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lastschriftverfahren mit FiBU-Schnittstelle ähnelt.
        /// </summary>
        public static string ZahlungsartDetailsPanel_CheckBox_LastSchriftverfahren {
            get {
                return ResourceManager.GetString("ZahlungsartDetailsPanel_CheckBox_LastSchriftverfahren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mahnwesen für überfällige Zahlungsziele beachten ähnelt.
        /// </summary>
        public static string ZahlungsartDetailsPanel_CheckBox_Mahnwesen {
            get {
                return ResourceManager.GetString("ZahlungsartDetailsPanel_CheckBox_Mahnwesen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standardzahlungsart wenn kein Konto für Liefer- und Empfangsland gefunden wird ähnelt.
        /// </summary>
        public static string ZahlungsartDetailsPanel_CheckBox_Standard {
            get {
                return ResourceManager.GetString("ZahlungsartDetailsPanel_CheckBox_Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine ähnelt.
        /// </summary>
        public static string ZahlungsartDetailsPanel_ComboBox_EbayZahlungsart_Value_Keine {
            get {
                return ResourceManager.GetString("ZahlungsartDetailsPanel_ComboBox_EbayZahlungsart_Value_Keine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drucktexte ähnelt.
        /// </summary>
        public static string ZahlungsartDetailsPanel_GroupBox_Drucktexte {
            get {
                return ResourceManager.GetString("ZahlungsartDetailsPanel_GroupBox_Drucktexte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skontoeinstellungen ähnelt.
        /// </summary>
        public static string ZahlungsartDetailsPanel_GroupBox_Skontoeinstellungen {
            get {
                return ResourceManager.GetString("ZahlungsartDetailsPanel_GroupBox_Skontoeinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Buchungskonto ähnelt.
        /// </summary>
        public static string ZahlungsartDetailsPanel_Label_Buchungskonto {
            get {
                return ResourceManager.GetString("ZahlungsartDetailsPanel_Label_Buchungskonto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die eBay Zahlungsart ähnelt.
        /// </summary>
        public static string ZahlungsartDetailsPanel_Label_Ebay_Zahlungsart {
            get {
                return ResourceManager.GetString("ZahlungsartDetailsPanel_Label_Ebay_Zahlungsart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für Sprache ähnelt.
        /// </summary>
        public static string ZahlungsartDetailsPanel_Label_Fuer_Sprache {
            get {
                return ResourceManager.GetString("ZahlungsartDetailsPanel_Label_Fuer_Sprache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gültigkeit (Bei Lastschrift maximal sieben Tage; wird dieses Feld leer gelassen, und ein Zahlungseingang wird nach sieben Tagen nicht gemeldet, gilt die Zahlungsart als erfüllt) ähnelt.
        /// </summary>
        public static string ZahlungsartDetailsPanel_Label_Gueltigkeit {
            get {
                return ResourceManager.GetString("ZahlungsartDetailsPanel_Label_Gueltigkeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name: ähnelt.
        /// </summary>
        public static string ZahlungsartDetailsPanel_label_Name {
            get {
                return ResourceManager.GetString("ZahlungsartDetailsPanel_label_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Priorität ähnelt.
        /// </summary>
        public static string ZahlungsartDetailsPanel_Label_Prioritaet {
            get {
                return ResourceManager.GetString("ZahlungsartDetailsPanel_Label_Prioritaet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wert in Prozent ähnelt.
        /// </summary>
        public static string ZahlungsartDetailsPanel_Label_Wert_In_Prozent {
            get {
                return ResourceManager.GetString("ZahlungsartDetailsPanel_Label_Wert_In_Prozent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechnungsdruck nach Zahlungseingang ähnelt.
        /// </summary>
        public static string ZahlungsartDetailsPanel_TapPage_Rechungsdruck_Nach_Zahlungseingang {
            get {
                return ResourceManager.GetString("ZahlungsartDetailsPanel_TapPage_Rechungsdruck_Nach_Zahlungseingang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechnungsdruck vor Zahlungseingang ähnelt.
        /// </summary>
        public static string ZahlungsartDetailsPanel_TapPage_Rechungsdruck_Vor_Zahlungseingang {
            get {
                return ResourceManager.GetString("ZahlungsartDetailsPanel_TapPage_Rechungsdruck_Vor_Zahlungseingang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlegen ähnelt.
        /// </summary>
        public static string ZahlungsartenVerwaltung_Button_Anlegen {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_Button_Anlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Deaktivieren ähnelt.
        /// </summary>
        public static string ZahlungsartenVerwaltung_Button_Deaktivieren {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_Button_Deaktivieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status: ähnelt.
        /// </summary>
        public static string ZahlungsartenVerwaltung_Filter_Status {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_Filter_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsartenverwaltung ähnelt.
        /// </summary>
        public static string ZahlungsartenVerwaltung_FormTitle {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_FormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Optionen ähnelt.
        /// </summary>
        public static string ZahlungsartenVerwaltung_GroupBox_Optionen {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_GroupBox_Optionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsarten ähnelt.
        /// </summary>
        public static string ZahlungsartenVerwaltung_GroupBox_Zahlungsarten {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_GroupBox_Zahlungsarten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Handbuch ähnelt.
        /// </summary>
        public static string ZahlungsartenVerwaltung_Header_Hotlink_Title {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_Header_Hotlink_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht die lokalisierte Adresse des Handbuchs zur Zahlungsartenverwaltung.
        /// </summary>
        public static string ZahlungsartenVerwaltung_Header_Hotlink_URL {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_Header_Hotlink_URL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsarten legen fest, wie eine Bestellung beglichen wird ähnelt.
        /// </summary>
        public static string ZahlungsartenVerwaltung_HeaderDescription {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_HeaderDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsarten ähnelt.
        /// </summary>
        public static string ZahlungsartenVerwaltung_HeaderTitle {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_HeaderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Deaktivieren ähnelt.
        /// </summary>
        public static string ZahlungsartenVerwaltung_Kontextmenue_Deaktivieren {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_Kontextmenue_Deaktivieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neu ähnelt.
        /// </summary>
        public static string ZahlungsartenVerwaltung_Kontextmenue_Neu {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_Kontextmenue_Neu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht die lokalisierte Adresse der Hilfe zu Zahlungsarten-Kennzahlen und Prozess-IDs.
        /// </summary>
        public static string ZahlungsartenVerwaltung_ListView_HelpURL {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_ListView_HelpURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsartenverwaltung - Keine gültige Standardzahlungsart ähnelt.
        /// </summary>
        public static string ZahlungsartenVerwaltung_OnFormClosing_Error_KeineAktiveStandardzahlungsart_Messagebox_Caption {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_OnFormClosing_Error_KeineAktiveStandardzahlungsart_Messagebox_Cap" +
                        "tion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsartenverwaltung kann nicht gespeichert werden: Es ist lediglich eine gültige und aktive Zahlungsart (Priorität = 0) als Standard markiert, diese wird jedoch nicht für alle Zielländer aktiviert. Bitte prüfen Sie, ob alle Mitgliedsstaaten der Europäischen Union für mindestens eine als Standard markierte Zahlungsart aktiv sind, daher: Markierung als Standard bei angelegter Zahlungsart &amp;quot;Test&amp;quot; aufgehoben &amp;quot;weltweit&amp;quot; eine weitere Zahlungsart &amp;quot;Standardzahlungsart&amp;quot; Priorität = 0 anlegen und für alle Länder der Europäischen Union aktiv jetzt ist es gültig eine weltweite &amp;quot;Standardzahlungsart ähnelt.
        /// </summary>
        public static string ZahlungsartenVerwaltung_OnFormClosing_Error_KeineAktiveStandardzahlungsart_Messagebox_Text {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_OnFormClosing_Error_KeineAktiveStandardzahlungsart_Messagebox_Tex" +
                        "t", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktiv ähnelt.
        /// </summary>
        public static string ZahlungsartenVerwaltung_Status_Filter_Aktiv {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_Status_Filter_Aktiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle ähnelt.
        /// </summary>
        public static string ZahlungsartenVerwaltung_Status_Filter_Alle {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_Status_Filter_Alle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inaktiv ähnelt.
        /// </summary>
        public static string ZahlungsartenVerwaltung_Status_Filter_Inaktiv {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_Status_Filter_Inaktiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Zahlungsart kann nicht deaktiviert werden, da sie in {0} Quelle(n) für Gutscheine verwendet wird. Bitte wählen Sie zuerst eine andere Zahlungsart für Gutscheine aus. ähnelt.
        /// </summary>
        public static string ZahlungsartenVerwaltung_Zahlungsart_Deaktivieren_Fehler_Vouchers {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_Zahlungsart_Deaktivieren_Fehler_Vouchers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsart in Gutschein-Quellen ähnelt.
        /// </summary>
        public static string ZahlungsartenVerwaltung_Zahlungsart_Deaktivieren_Fehler_Vouchers_Titel {
            get {
                return ResourceManager.GetString("ZahlungsartenVerwaltung_Zahlungsart_Deaktivieren_Fehler_Vouchers_Titel", resourceCulture);
            }
        }
    }
}
