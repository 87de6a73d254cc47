namespace melveFen.Forms.Mahnwesen.Mahnlauf {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen vorzunehmen, bearbeiten Sie die .ResX-Datei und führen Sie ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class MahnwesenMahnlaufResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MahnwesenMahnlaufResource() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Mahnwesen.Mahnlauf.MahnwesenMahnlaufResource", typeof(MahnwesenMahnlaufResource).Assembly);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfigurieren Sie mindestens eine Mahnstufe und einen Text für diese Mahnstufe, um das Mahnmodul nutzen zu können. ähnelt.
        /// </summary>
        public static string BeimOeffnenDesDialogs_Messagebox_KeineMahnstufenKonfiguriert {
            get {
                return ResourceManager.GetString("BeimOeffnenDesDialogs_Messagebox_KeineMahnstufenKonfiguriert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Faxen ähnelt.
        /// </summary>
        public static string Button_Faxen {
            get {
                return ResourceManager.GetString("Button_Faxen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mahnlauf starten ähnelt.
        /// </summary>
        public static string Button_MahnlaufStarten {
            get {
                return ResourceManager.GetString("Button_MahnlaufStarten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern ähnelt.
        /// </summary>
        public static string Button_Speichern {
            get {
                return ResourceManager.GetString("Button_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erzeugt Mahnungen für alle oder ausgewählte Aufträge ähnelt.
        /// </summary>
        public static string Dialog_Header_Beschreibung {
            get {
                return ResourceManager.GetString("Dialog_Header_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge für den Link zur Dokumentation.
        /// </summary>
        public static string Dialog_Header_Doku {
            get {
                return ResourceManager.GetString("Dialog_Header_Doku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mahnlauf ähnelt.
        /// </summary>
        public static string Dialog_Header_Titel {
            get {
                return ResourceManager.GetString("Dialog_Header_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mahnlauf starten ähnelt.
        /// </summary>
        public static string Dialog_Titel {
            get {
                return ResourceManager.GetString("Dialog_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drucken ähnelt.
        /// </summary>
        public static string Kontextmenue_Drucken {
            get {
                return ResourceManager.GetString("Kontextmenue_Drucken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Faxen ähnelt.
        /// </summary>
        public static string Kontextmenue_Faxen {
            get {
                return ResourceManager.GetString("Kontextmenue_Faxen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mailen ähnelt.
        /// </summary>
        public static string Kontextmenue_Mailen {
            get {
                return ResourceManager.GetString("Kontextmenue_Mailen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern ähnelt.
        /// </summary>
        public static string Kontextmenue_Speichern {
            get {
                return ResourceManager.GetString("Kontextmenue_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mahndatum ähnelt.
        /// </summary>
        public static string Label_Mahndatum {
            get {
                return ResourceManager.GetString("Label_Mahndatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Berechtigung ähnelt.
        /// </summary>
        public static string MahnlaufController_CheckBerechtigungen_Caption {
            get {
                return ResourceManager.GetString("MahnlaufController_CheckBerechtigungen_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Berechtigung ähnelt.
        /// </summary>
        public static string MahnlaufController_CheckBerechtigungen_KeinRecht_Caption {
            get {
                return ResourceManager.GetString("MahnlaufController_CheckBerechtigungen_KeinRecht_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zu schließenden Auftrag kann nicht ausgewählt oder Mahnung nicht erzeugt werden, da keine Berechtigung vorliegt. ähnelt.
        /// </summary>
        public static string MahnlaufController_CheckBerechtigungen_KeinRecht_Text {
            get {
                return ResourceManager.GetString("MahnlaufController_CheckBerechtigungen_KeinRecht_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Mahnlauf ist abgeschlossen. ähnelt.
        /// </summary>
        public static string MahnlaufGestartet_StatusNachricht_Abschluss {
            get {
                return ResourceManager.GetString("MahnlaufGestartet_StatusNachricht_Abschluss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht alle Mahnungen konnten erstellt werden. ähnelt.
        /// </summary>
        public static string MahnlaufGestartet_StatusNachricht_NichtAlleMahnungenKonntenErstelltWerden {
            get {
                return ResourceManager.GetString("MahnlaufGestartet_StatusNachricht_NichtAlleMahnungenKonntenErstelltWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es können Mahnungen für alle Aufträge erstellt werden. ähnelt.
        /// </summary>
        public static string MahnlaufStarten_Abfrage_FuerAlle {
            get {
                return ResourceManager.GetString("MahnlaufStarten_Abfrage_FuerAlle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es können Mahnungen für alle ausgewählten Aufträge erstellt werden. ähnelt.
        /// </summary>
        public static string MahnlaufStarten_Abfrage_FuerAlleAusgewaehlten {
            get {
                return ResourceManager.GetString("MahnlaufStarten_Abfrage_FuerAlleAusgewaehlten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Zahlungsziel ist nicht abgelaufen. Wollen Sie dennochMahnungen für Aufträge edrstellen. ähnelt.
        /// </summary>
        public static string MahnlaufStarten_Abfrage_ZahlungszielNochNichtErreicht_Text {
            get {
                return ResourceManager.GetString("MahnlaufStarten_Abfrage_ZahlungszielNochNichtErreicht_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsziel noch nicht erreicht. ähnelt.
        /// </summary>
        public static string MahnlaufStarten_Abfrage_ZahlungszielNochNichtErreicht_Titel {
            get {
                return ResourceManager.GetString("MahnlaufStarten_Abfrage_ZahlungszielNochNichtErreicht_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es konnten nicht alle Mahnungen erstellt werden. ähnelt.
        /// </summary>
        public static string MahnlaufStarten_Fehler_Text {
            get {
                return ResourceManager.GetString("MahnlaufStarten_Fehler_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string MahnlaufStarten_Fehler_Titel {
            get {
                return ResourceManager.GetString("MahnlaufStarten_Fehler_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Daten zum Mahnen ausgewählt ähnelt.
        /// </summary>
        public static string MahnlaufStarten_Info_KeineDatensaetzeAusgewaehlt {
            get {
                return ResourceManager.GetString("MahnlaufStarten_Info_KeineDatensaetzeAusgewaehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {_0}% ähnelt.
        /// </summary>
        public static string MahnlaufStarten_Status_Gestartet_InitialerFortschritt {
            get {
                return ResourceManager.GetString("MahnlaufStarten_Status_Gestartet_InitialerFortschritt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Mahnlauf {_0} wird gestartet. Aktueller Status {_1} Prozent. ähnelt.
        /// </summary>
        public static string MahnlaufStarten_Status_Gestartet_Text {
            get {
                return ResourceManager.GetString("MahnlaufStarten_Status_Gestartet_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mahnlauf ähnelt.
        /// </summary>
        public static string MahnlaufStarten_Status_Gestartet_Titel {
            get {
                return ResourceManager.GetString("MahnlaufStarten_Status_Gestartet_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die ausgewählten Mahnungen können nicht rückgängig gemacht werden. Wollen Sie fortfahren?ähnelt.
        /// </summary>
        public static string ZahlungserinnerungenRueckgaengigMachen_Nachricht {
            get {
                return ResourceManager.GetString("ZahlungserinnerungenRueckgaengigMachen_Nachricht", resourceCulture);
            }
        }
    }
}
