namespace melveFen.Classes.Einstellungen.Resourcen {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der Option /str erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class EinstellungenResources {
        
        /// <summary>
        /// Created lazily by ResourceManager; without a lock, two threads can each build one, and
        /// the last assignment wins harmlessly.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null means lookups follow the current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EinstellungenResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // ReferenceEquals avoids any overloaded equality operator while checking for the
                // first access.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded .resx resource path, or every lookup
                    // returns null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Classes.Einstellungen.Resourcen.EinstellungenResources", typeof(EinstellungenResources).Assembly);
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
                // Setting this overrides the culture for every string in this class, process-wide,
                // since the field is static.
                resourceCulture = value;
            }
        }
        
        public static string Zahlungsart_Loeschen_Fehler_Vouchers {
            get {
                // GetString returns null if the key is missing from both the culture-specific and
                // the neutral resources.
                return ResourceManager.GetString("Zahlungsart_Loeschen_Fehler_Vouchers", resourceCulture);
            }
        }
        
        public static string Zahlungsart_Loeschen_Fehler_Vouchers_Titel {
            get {
                return ResourceManager.GetString("Zahlungsart_Loeschen_Fehler_Vouchers_Titel", resourceCulture);
            }
        }
    }
}
