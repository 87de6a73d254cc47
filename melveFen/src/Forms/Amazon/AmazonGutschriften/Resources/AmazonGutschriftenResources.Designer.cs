namespace melveFen.Forms.Amazon.AmazonGutschriften.Resources {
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
    public class AmazonGutschriftenResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AmazonGutschriftenResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Amazon.AmazonGutschriften.Resources.AmazonGutschriftenResources", typeof(AmazonGutschriftenResources).Assembly);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} von {1} der ausgewählen Positionen konnten nicht bearbeitet werden. Es wurden {2} Gutschriften erstellt und {3} Rechnungen gelöscht ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_btGutschriftStorno_Click__0__von__1__der_ausgewählen_Positionen_konnten_nicht_bearbeitet_werden__Es_wurden__2__Gutschriften_erstellt_und__3__Rechnungen_ {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_btGutschriftStorno_Click__0__von__1__der_ausgewählen_Positionen_konnten_nicht_bearbeitet_werden__Es_wurden__2__Gutschriften_erstellt_und__3__Rechnungen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Positionen als Gutschrift markieren ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_btGutschriftStorno_Click_1 {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_btGutschriftStorno_Click_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_btGutschriftStorno_Click_2 {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_btGutschriftStorno_Click_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Information ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_btGutschriftStorno_Click_3 {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_btGutschriftStorno_Click_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinweis ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_btGutschriftStorno_Click_4 {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_btGutschriftStorno_Click_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja, Nein ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_btGutschriftStorno_Click_5 {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_btGutschriftStorno_Click_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle ausgewählten Positionen erfolgreich bearbeitet. Es wurden {0} Gutschriften erstellt und {1} Rechnungen gelöscht ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_btGutschriftStorno_Click_Alle_ausgewählten_Positionen_erfolgreich_bearbeitet__Es_wurden__0__Gutschriften_erstellt_und__1__Rechnungen_ {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_btGutschriftStorno_Click_Alle_ausgewählten_Positionen_erfolgreich_bearbeitet__Es_wurden__0__Gutschriften_erstellt_und__1__Rechnungen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurde keine Retourpositon ausgewählt. ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_btGutschriftStorno_Click_Es_wurde_keine_Retourpositon_ausgewählt_ {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_btGutschriftStorno_Click_Es_wurde_keine_Retourpositon_ausgewählt_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurden Positionen Ausgewählt, die bereits bearbeitet wurden. Sollen diese Einträge trotzdem erneut bearbeitet werden? ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_btGutschriftStorno_Click_Es_wurden_Positionen_ausgewählt__die_bereits_bearbeitet_wurden__Sollen_diese_Einträge_trotzdem_erneut_bearbeitet_werden_ {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_btGutschriftStorno_Click_Es_wurden_Positionen_ausgewählt__die_bereits_bearbeitet_wurden__Sollen_diese_Einträge_trotzdem_erneut_bearbeitet_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine der ausgewählten Retourpositionen hat den Status &quot;Offen&quot; und eine Verknüpfung zur Wawi Bestellung. ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_btGutschriftStorno_Click_Keine_der_ausgewählten_Retourpositionen_hat_den_Status__Offen__und_eine_Verknüpfung_zur_Wawi_Bestellung_ {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_btGutschriftStorno_Click_Keine_der_ausgewählten_Retourpositionen_hat_den_Status__Offen__und_eine_Verknüpfung_zur_Wawi_Bestellung_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Fulfillmentcenter ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_InitFulfillmentcenterComboBox_Alle_Fulfillmentcenter {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_InitFulfillmentcenterComboBox_Alle_Fulfillmentcenter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Gründe ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_InitGrundComboBox_Alle_Gründe {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_InitGrundComboBox_Alle_Gründe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ASIN, ArtNr, Name, FremdSKU, LPN ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_InitializeLocalizations_ASIN_ArtNr_Name_FremdSKU_LPN {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_InitializeLocalizations_ASIN_ArtNr_Name_FremdSKU_LPN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_InitializeLocalizations_Auftrag {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_InitializeLocalizations_Auftrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag öffnen ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_InitializeLocalizations_Auftrag_öffnen {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_InitializeLocalizations_Auftrag_öffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellnummer ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_InitializeLocalizations_Bestellnummer {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_InitializeLocalizations_Bestellnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Filter lösen ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_InitializeLocalizations_Filter_lösen {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_InitializeLocalizations_Filter_lösen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gutschrift erstellen ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_InitializeLocalizations_Gutschrift_erstellen {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_InitializeLocalizations_Gutschrift_erstellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gutschrift manuell erstellt ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_InitializeLocalizations_Gutschrift_manuell_erstellt {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_InitializeLocalizations_Gutschrift_manuell_erstellt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gutschrift öffnen ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_InitializeLocalizations_Gutschrift_öffnen {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_InitializeLocalizations_Gutschrift_öffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Einträge vorhanden. ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_InitializeLocalizations_Keine_Einträge_vorhanden_ {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_InitializeLocalizations_Keine_Einträge_vorhanden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ändern ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_InitializeLocalizations_Status_ändern {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_InitializeLocalizations_Status_ändern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Status ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_InitStatusComboBox_Alle_Status {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_InitStatusComboBox_Alle_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Zustände ähnelt.
        /// </summary>
        public static string AmazonGutschriftenView_InitZustandComboBox_Alle_Zustände {
            get {
                return ResourceManager.GetString("AmazonGutschriftenView_InitZustandComboBox_Alle_Zustände", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschädigt durch Spediteur ähnelt.
        /// </summary>
        public static string AmazonRetoureArtikelZustand_CARRIER_DAMAGED {
            get {
                return ResourceManager.GetString("AmazonRetoureArtikelZustand_CARRIER_DAMAGED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschädigt durch Kunde ähnelt.
        /// </summary>
        public static string AmazonRetoureArtikelZustand_CUSTOMER_DAMAGED {
            get {
                return ResourceManager.GetString("AmazonRetoureArtikelZustand_CUSTOMER_DAMAGED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschädigt ähnelt.
        /// </summary>
        public static string AmazonRetoureArtikelZustand_DEFECTIVE {
            get {
                return ResourceManager.GetString("AmazonRetoureArtikelZustand_DEFECTIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verkaufsfähig ähnelt.
        /// </summary>
        public static string AmazonRetoureArtikelZustand_SELLABLE {
            get {
                return ResourceManager.GetString("AmazonRetoureArtikelZustand_SELLABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Style ähnelt.
        /// </summary>
        public static string AmazonRetourgrund_APPAREL_STYLE {
            get {
                return ResourceManager.GetString("AmazonRetourgrund_APPAREL_STYLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maß ähnelt.
        /// </summary>
        public static string AmazonRetourgrund_APPAREL_TOO_LARGE {
            get {
                return ResourceManager.GetString("AmazonRetourgrund_APPAREL_TOO_LARGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die zu klein ähnelt.
        /// </summary>
        public static string AmazonRetourgrund_APPAREL_TOO_SMALL {
            get {
                return ResourceManager.GetString("AmazonRetourgrund_APPAREL_TOO_SMALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die defekt ähnelt.
        /// </summary>
        public static string AmazonRetourgrund_DEFECTIVE {
            get {
                return ResourceManager.GetString("AmazonRetourgrund_DEFECTIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erwartete Lieferung ähnelt.
        /// </summary>
        public static string AmazonRetourgrund_MISSED_ESTIMATED_DELIVERY {
            get {
                return ResourceManager.GetString("AmazonRetourgrund_MISSED_ESTIMATED_DELIVERY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht zugeordnet ähnelt.
        /// </summary>
        public static string AmazonRetourgrund_NO_REASON_GIVEN {
            get {
                return ResourceManager.GetString("AmazonRetourgrund_NO_REASON_GIVEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die entspricht nicht der Beschreibung ähnelt.
        /// </summary>
        public static string AmazonRetourgrund_NOT_AS_DESCRIBED {
            get {
                return ResourceManager.GetString("AmazonRetourgrund_NOT_AS_DESCRIBED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die falscher Artikel ähnelt.
        /// </summary>
        public static string AmazonRetourgrund_ORDERED_WRONG_ITEM {
            get {
                return ResourceManager.GetString("AmazonRetourgrund_ORDERED_WRONG_ITEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht zustellbar ähnelt.
        /// </summary>
        public static string AmazonRetourgrund_UNDELIVERABLE_INSUFFICIENT_ADDRESS {
            get {
                return ResourceManager.GetString("AmazonRetourgrund_UNDELIVERABLE_INSUFFICIENT_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht zustellbar ähnelt.
        /// </summary>
        public static string AmazonRetourgrund_UNDELIVERABLE_UNKNOWN {
            get {
                return ResourceManager.GetString("AmazonRetourgrund_UNDELIVERABLE_UNKNOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nicht benötigt ähnelt.
        /// </summary>
        public static string AmazonRetourgrund_UNWANTED_ITEM {
            get {
                return ResourceManager.GetString("AmazonRetourgrund_UNWANTED_ITEM", resourceCulture);
            }
        }
    }
}
