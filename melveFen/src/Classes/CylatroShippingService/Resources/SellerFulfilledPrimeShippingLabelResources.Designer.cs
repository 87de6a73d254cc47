namespace melveFen.Classes.CylatroShippingService.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen Sie ResGen
    // mit der /str-Option erneut aus oder erstellen Sie Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class SellerFulfilledPrimeShippingLabelResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SellerFulfilledPrimeShippingLabelResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Classes.CylatroShippingService.Resources.SellerFulfilledPrimeShippingLabelResourc" +
                            "es", typeof(SellerFulfilledPrimeShippingLabelResources).Assembly);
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
        public static string ListViewColumn_DisplayAttribute_Versanddienstleister_Aktiv {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Versanddienstleister_Aktiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Versanddienstleister_Name {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Versanddienstleister_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellung ist keine Prime-Bestellung. Der Versanddienstleister wird ignoriert. ähnelt.
        /// </summary>
        public static string ShippingLabel_Erwerben_Bestellung_Nicht_Prime_Fehler {
            get {
                return ResourceManager.GetString("ShippingLabel_Erwerben_Bestellung_Nicht_Prime_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Shipping-Service konnte keine größeren Details zum erebtenen Versandetikett liefern. ähnelt.
        /// </summary>
        public static string ShippingLabel_Erwerben_Shipping_Service_Fehler {
            get {
                return ResourceManager.GetString("ShippingLabel_Erwerben_Shipping_Service_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Shipping-Service konnte keine größeren Details zum erebtenen Versandetikett mitteilen. Transaktionsstatus der Bestellung an Amazon noch auf &apos;Kein Versandmanifest&apos;. ähnelt.
        /// </summary>
        public static string ShippingLabel_Erwerben_Shipping_Service_Logeintrag_No_Data {
            get {
                return ResourceManager.GetString("ShippingLabel_Erwerben_Shipping_Service_Logeintrag_No_Data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Details ähnelt.
        /// </summary>
        public static string ShippingLabel_Erwerben_Shipping_Service_Versandlabel_Erhalten_Logeintrag_Caption {
            get {
                return ResourceManager.GetString("ShippingLabel_Erwerben_Shipping_Service_Versandlabel_Erhalten_Logeintrag_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Details:
        ///{0}; nächste Verarbeitung am: {1} ähnelt.
        /// </summary>
        public static string ShippingLabel_Erwerben_Shipping_Service_Versandlabel_Erhalten_Logeintrag_Details {
            get {
                return ResourceManager.GetString("ShippingLabel_Erwerben_Shipping_Service_Versandlabel_Erhalten_Logeintrag_Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehleretikett.pdf ähnelt.
        /// </summary>
        public static string ShippingLabel_Fehleretikett_Pdf_Benennung {
            get {
                return ResourceManager.GetString("ShippingLabel_Fehleretikett_Pdf_Benennung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stornierung wurde abgeschlossen ähnelt.
        /// </summary>
        public static string ShippingLabel_Stornieren_Abgeschlossen_Caption {
            get {
                return ResourceManager.GetString("ShippingLabel_Stornieren_Abgeschlossen_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler bei der Stornierung ähnelt.
        /// </summary>
        public static string ShippingLabel_Stornieren_Fehler_Caption {
            get {
                return ResourceManager.GetString("ShippingLabel_Stornieren_Fehler_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die erfolgreich ähnelt.
        /// </summary>
        public static string ShippingLabel_Stornieren_Logeintrag_Erfolgreich {
            get {
                return ResourceManager.GetString("ShippingLabel_Stornieren_Logeintrag_Erfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellung immer noch nicht fertig. Es konnte noch nicht storniert werden. ähnelt.
        /// </summary>
        public static string ShippingLabel_Stornieren_Logeintrag_ShipmentId_Fehler {
            get {
                return ResourceManager.GetString("ShippingLabel_Stornieren_Logeintrag_ShipmentId_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ermitteln ähnelt.
        /// </summary>
        public static string Versandart_Konfigurieren_Versanddienstleister_Ermitteln_Button_Text {
            get {
                return ResourceManager.GetString("Versandart_Konfigurieren_Versanddienstleister_Ermitteln_Button_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfügbare Dienstleister ähnelt.
        /// </summary>
        public static string Versandart_Konfigurieren_Versanddienstleister_Ermitteln_Groupbox_Header {
            get {
                return ResourceManager.GetString("Versandart_Konfigurieren_Versanddienstleister_Ermitteln_Groupbox_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seller-Fulfilled-Prime-Transportdienstleister abrufen ähnelt.
        /// </summary>
        public static string Versandart_Konfigurieren_Versanddienstleister_Ermitteln_Titel {
            get {
                return ResourceManager.GetString("Versandart_Konfigurieren_Versanddienstleister_Ermitteln_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rufen Sie die verfügbaren Versanddienstleister für Ihre Versandeinstellungen ab. Es werden nur die Dienstleister abgerufen, die für Ihre Einstellungen verfügbar sind. ähnelt.
        /// </summary>
        public static string Versandart_Konfigurieren_Versanddienstleister_Ermitteln_Tooltip_Text {
            get {
                return ResourceManager.GetString("Versandart_Konfigurieren_Versanddienstleister_Ermitteln_Tooltip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfügbare Versanddienstleister abrufen ähnelt.
        /// </summary>
        public static string Versandart_Konfigurieren_Versanddienstleister_Ermitteln_Tooltip_Titel {
            get {
                return ResourceManager.GetString("Versandart_Konfigurieren_Versanddienstleister_Ermitteln_Tooltip_Titel", resourceCulture);
            }
        }
    }
}
