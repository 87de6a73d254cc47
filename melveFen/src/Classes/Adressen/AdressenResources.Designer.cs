namespace melveFen.Classes.Adressen {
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
    public class AdressenResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AdressenResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Classes.Adressen.AdressenResources", typeof(AdressenResources).Assembly);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Anrede ähnelt.
        /// </summary>
        public static string AdresseAllgemein_InitializeResources_Anrede {
            get {
                return ResourceManager.GetString("AdresseAllgemein_InitializeResources_Anrede", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anschrift ähnelt.
        /// </summary>
        public static string AdresseAllgemein_InitializeResources_Anschrift {
            get {
                return ResourceManager.GetString("AdresseAllgemein_InitializeResources_Anschrift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansprechpartner ähnelt.
        /// </summary>
        public static string AdresseAllgemein_InitializeResources_Ansprechpartner {
            get {
                return ResourceManager.GetString("AdresseAllgemein_InitializeResources_Ansprechpartner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bundesland ähnelt.
        /// </summary>
        public static string AdresseAllgemein_InitializeResources_Bundesland {
            get {
                return ResourceManager.GetString("AdresseAllgemein_InitializeResources_Bundesland", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail-Adresse ähnelt.
        /// </summary>
        public static string AdresseAllgemein_InitializeResources_E_Mail_Adresse {
            get {
                return ResourceManager.GetString("AdresseAllgemein_InitializeResources_E_Mail_Adresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fax ähnelt.
        /// </summary>
        public static string AdresseAllgemein_InitializeResources_Fax {
            get {
                return ResourceManager.GetString("AdresseAllgemein_InitializeResources_Fax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firma ähnelt.
        /// </summary>
        public static string AdresseAllgemein_InitializeResources_Firma {
            get {
                return ResourceManager.GetString("AdresseAllgemein_InitializeResources_Firma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontaktdaten ähnelt.
        /// </summary>
        public static string AdresseAllgemein_InitializeResources_Kontaktdaten {
            get {
                return ResourceManager.GetString("AdresseAllgemein_InitializeResources_Kontaktdaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Land ähnelt.
        /// </summary>
        public static string AdresseAllgemein_InitializeResources_Land {
            get {
                return ResourceManager.GetString("AdresseAllgemein_InitializeResources_Land", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mobil ähnelt.
        /// </summary>
        public static string AdresseAllgemein_InitializeResources_Mobil {
            get {
                return ResourceManager.GetString("AdresseAllgemein_InitializeResources_Mobil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string AdresseAllgemein_InitializeResources_Name {
            get {
                return ResourceManager.GetString("AdresseAllgemein_InitializeResources_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ort ähnelt.
        /// </summary>
        public static string AdresseAllgemein_InitializeResources_Ort {
            get {
                return ResourceManager.GetString("AdresseAllgemein_InitializeResources_Ort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Postleitzahl ähnelt.
        /// </summary>
        public static string AdresseAllgemein_InitializeResources_Postleitzahl {
            get {
                return ResourceManager.GetString("AdresseAllgemein_InitializeResources_Postleitzahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Strasse ähnelt.
        /// </summary>
        public static string AdresseAllgemein_InitializeResources_Strasse {
            get {
                return ResourceManager.GetString("AdresseAllgemein_InitializeResources_Strasse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Telefon ähnelt.
        /// </summary>
        public static string AdresseAllgemein_InitializeResources_Telefon {
            get {
                return ResourceManager.GetString("AdresseAllgemein_InitializeResources_Telefon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Titel ähnelt.
        /// </summary>
        public static string AdresseAllgemein_InitializeResources_Titel {
            get {
                return ResourceManager.GetString("AdresseAllgemein_InitializeResources_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorname ähnelt.
        /// </summary>
        public static string AdresseAllgemein_InitializeResources_Vorname {
            get {
                return ResourceManager.GetString("AdresseAllgemein_InitializeResources_Vorname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusatz ähnelt.
        /// </summary>
        public static string AdresseAllgemein_InitializeResources_Zusatz {
            get {
                return ResourceManager.GetString("AdresseAllgemein_InitializeResources_Zusatz", resourceCulture);
            }
        }
        
        public static string AdresseForm_AdresseForm_Dokumentation {
            get {
                return ResourceManager.GetString("AdresseForm_AdresseForm_Dokumentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string AdresseForm_InitializeButtons_Abbrechen {
            get {
                return ResourceManager.GetString("AdresseForm_InitializeButtons_Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OK ähnelt.
        /// </summary>
        public static string AdresseForm_InitializeButtons_OK {
            get {
                return ResourceManager.GetString("AdresseForm_InitializeButtons_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundenadressen verwalten - {0} / {1} / {2}  ähnelt.
        /// </summary>
        public static string AdresseForm_Kunde_Kundenadressen_verwalten___0_____1___2__ {
            get {
                return ResourceManager.GetString("AdresseForm_Kunde_Kundenadressen_verwalten___0_____1___2__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firma ähnelt.
        /// </summary>
        public static string AdresseListe_InitializeLocalizations_Firma {
            get {
                return ResourceManager.GetString("AdresseListe_InitializeLocalizations_Firma", resourceCulture);
            }
        }
        
        public static string AdresseListe_InitializeLocalizations_http___wiki_cylatro_software_de_ {
            get {
                return ResourceManager.GetString("AdresseListe_InitializeLocalizations_http___wiki_cylatro_software_de_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachname ähnelt.
        /// </summary>
        public static string AdresseListe_InitializeLocalizations_Nachname {
            get {
                return ResourceManager.GetString("AdresseListe_InitializeLocalizations_Nachname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standard ähnelt.
        /// </summary>
        public static string AdresseListe_InitializeLocalizations_Standard {
            get {
                return ResourceManager.GetString("AdresseListe_InitializeLocalizations_Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string AdresseListe_InitializeResources_Hinzufügen {
            get {
                return ResourceManager.GetString("AdresseListe_InitializeResources_Hinzufügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string AdresseListe_InitializeResources_Löschen {
            get {
                return ResourceManager.GetString("AdresseListe_InitializeResources_Löschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standard ähnelt.
        /// </summary>
        public static string AdresseListe_InitializeResources_Standard {
            get {
                return ResourceManager.GetString("AdresseListe_InitializeResources_Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Standardlieferadresse kann nicht gelöscht werden. ähnelt.
        /// </summary>
        public static string Adressenverwaltung_AdresseDelete_Die_Standardlieferadresse_kann_nicht_gelöscht_werden_ {
            get {
                return ResourceManager.GetString("Adressenverwaltung_AdresseDelete_Die_Standardlieferadresse_kann_nicht_gelöscht_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist keine Standardlieferadresse eingerichtet. ähnelt.
        /// </summary>
        public static string Adressenverwaltung_ShowDialog_Es_ist_keine_Standardlieferadresse_eingerichtet_ {
            get {
                return ResourceManager.GetString("Adressenverwaltung_ShowDialog_Es_ist_keine_Standardlieferadresse_eingerichtet_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Kunde ähnelt.
        /// </summary>
        public static string AdresseProxy_CreateNew_Neuer_Kunde {
            get {
                return ResourceManager.GetString("AdresseProxy_CreateNew_Neuer_Kunde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabe ist Pflicht! ähnelt.
        /// </summary>
        public static string AdresseProxy_Firma_Eingabe_ist_Pflicht_ {
            get {
                return ResourceManager.GetString("AdresseProxy_Firma_Eingabe_ist_Pflicht_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabe ist Pflicht! ähnelt.
        /// </summary>
        public static string AdresseProxy_Nachname_Eingabe_ist_Pflicht_ {
            get {
                return ResourceManager.GetString("AdresseProxy_Nachname_Eingabe_ist_Pflicht_", resourceCulture);
            }
        }
    }
}
