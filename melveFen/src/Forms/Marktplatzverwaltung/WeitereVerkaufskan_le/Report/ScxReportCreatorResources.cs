#pragma warning disable CS1591

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Report {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ScxReportCreatorResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ScxReportCreatorResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Lazy creation without a lock: two threads may each build a ResourceManager,
                // which is harmless because both read the same embedded resources and the last
                // assignment wins.
                if (resourceMan == null) {
                    // The base name must match the namespace and file name of the embedded .resx;
                    // if the resource file is moved or renamed, every property below returns null
                    // or throws MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Report.ScxReportCreatorResources", typeof(ScxReportCreatorResources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft aller Ressourcenzuordnungen.
        ///   dieser stark typisierten Ressourcenklasse mithilfe der aktuellen CurrentUICulture zurück.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Null until set, which makes GetString fall back to the thread's
                // CurrentUICulture.
                return resourceCulture;
            }
            set {
                // Setting this changes the language of every string this class returns, for all
                // callers, until it is set again.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        internal static string ScxReportCreatorForm_Button_Footer_Abbrechen {
            get {
                // The resource key is produced at run time by the call inside GetString rather
                // than written as a literal, so renaming an entry in the .resx file needs no
                // change here but a wrong key makes GetString return null.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1728454), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellen ähnelt.
        /// </summary>
        internal static string ScxReportCreatorForm_Button_Footer_Erstellen {
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1728546), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hier kannst du eine Auswertungsdatei erstellen und speichern die alle relevanten Reportdaten auf einmal enthält ähnelt.
        /// </summary>
        internal static string ScxReportCreatorForm_Header_Description {
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1728638), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hier können Sie eine Auswertungsdatei erstellen und speichern die alle zwischen 2 Datumswerten relevanten Reportdaten enthält ähnelt.
        /// </summary>
        internal static string ScxReportCreatorForm_Header_HelpText {
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1728720), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge für die Hilfe-URL.
        /// </summary>
        internal static string ScxReportCreatorForm_Header_HelpUrl {
            get {
                // Unlike the other entries this holds a help address rather than display text, so
                // it should not be translated like a label.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1728796), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswertungsdatei erstellen ähnelt.
        /// </summary>
        internal static string ScxReportCreatorForm_Header_Text {
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1728870), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bis ähnelt.
        /// </summary>
        internal static string ScxReportCreatorForm_Label_Bis {
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1728938), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von ähnelt.
        /// </summary>
        internal static string ScxReportCreatorForm_Label_Von {
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1729002), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswertungsdatei erstellen ähnelt.
        /// </summary>
        internal static string ScxReportCreatorForm_Text_Titel {
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1729066), resourceCulture);
            }
        }
    }
}
#pragma warning restore CS1591
