namespace melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie ResGen
    // erneut aus (mit der Option /str), oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class EbayBestellungsListeResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EbayBestellungsListeResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Resources.EbayBestell" +
                            "ungsListeResources", typeof(EbayBestellungsListeResources).Assembly);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Status (Versand/Zahlung) ähnelt.
        /// </summary>
        public static string EbayAbgeschlosseneBestellungen_ListView_Header_StatusVersandZahlung {
            get {
                return ResourceManager.GetString("EbayAbgeschlosseneBestellungen_ListView_Header_StatusVersandZahlung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versand erfolgreich ähnelt.
        /// </summary>
        public static string EbayAbgeschlosseneBestellungen_ListView_Row_VersandErfolgreich {
            get {
                return ResourceManager.GetString("EbayAbgeschlosseneBestellungen_ListView_Row_VersandErfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versand fehler ähnelt.
        /// </summary>
        public static string EbayAbgeschlosseneBestellungen_ListView_Row_VersandFehler {
            get {
                return ResourceManager.GetString("EbayAbgeschlosseneBestellungen_ListView_Row_VersandFehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlung erfolgreich ähnelt.
        /// </summary>
        public static string EbayAbgeschlosseneBestellungen_ListView_Row_ZahlungErfolgreich {
            get {
                return ResourceManager.GetString("EbayAbgeschlosseneBestellungen_ListView_Row_ZahlungErfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlung Fehler ähnelt.
        /// </summary>
        public static string EbayAbgeschlosseneBestellungen_ListView_Row_ZahlungFehler {
            get {
                return ResourceManager.GetString("EbayAbgeschlosseneBestellungen_ListView_Row_ZahlungFehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlung und Versand erfolgreich ähnelt.
        /// </summary>
        public static string EbayAbgeschlosseneBestellungen_ListView_Row_ZahlungVersandErfolgreich {
            get {
                return ResourceManager.GetString("EbayAbgeschlosseneBestellungen_ListView_Row_ZahlungVersandErfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlung und Versand fehler ähnelt.
        /// </summary>
        public static string EbayAbgeschlosseneBestellungen_ListView_Row_ZahlungVersandFehler {
            get {
                return ResourceManager.GetString("EbayAbgeschlosseneBestellungen_ListView_Row_ZahlungVersandFehler", resourceCulture);
            }
        }
    }
}
