namespace melveFen.Classes.Startup.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen anschließend ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class StartupResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StartupResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurĂĽck, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Classes.Startup.Resources.StartupResources", typeof(StartupResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   FĂĽhrt fĂĽr alle Ressourcenzeichenfolgen dieser stark typisierten Ressourcenklasse eine Suche nach der aktuellen Einstellung des Threads "CurrentUICulture" durch.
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
        ///   Sucht eine lokalisierte Zeichenfolge, die ignorieren ähnelt.
        /// </summary>
        public static string Wawi_Startup_EuLieferschwelleCheck_Messagebox_Button_Ignorieren {
            get {
                return ResourceManager.GetString("Wawi_Startup_EuLieferschwelleCheck_Messagebox_Button_Ignorieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EU-Lieferschwellen-Check ähnelt.
        /// </summary>
        public static string Wawi_Startup_EuLieferschwelleCheck_Messagebox_Caption {
            get {
                return ResourceManager.GetString("Wawi_Startup_EuLieferschwelleCheck_Messagebox_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Innerhalb des letzten Kalenderjahres gab es Lieferungen eines oder mehrerer Verkäuferkonten Ihrer Firma in einen EU-Mitgliedstaat, deren Summierter Warenwert 10.000 € (netto) überstieg.{0}Durch die neu geänderten EU-Umsatzsteuerregelungen zu Wertgrenzen bei Lieferungen in andere EU-Mitgliedstaaten als Deutschland müssen Sie bis Ende März des jetzigen Kalenderjahres bei Ihrem Finanzamt eine Erklärung zur Überschreitung dieser [bis zum 31.12.2020: 100.000€, ab 01.01.2021: 10.000€ geltende] Wertgrenze - EU-Lieferschwelle - abgeben. Sie können dies vorübergehend ignorieren.{0}Diese Verkäuferkonten befinden sich bei folgenden Firmen:{0}{1} hat versendet nach: {2}.
        /// </summary>
        public static string Wawi_Startup_EuLieferschwelleCheck_Messagebox_Text {
            get {
                return ResourceManager.GetString("Wawi_Startup_EuLieferschwelleCheck_Messagebox_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die - ähnelt.
        /// </summary>
        public static string Wawi_Startup_EuLieferschwelleCheck_Messagebox_Text_BetroffeneFirmenUndVersandlaender_Aufzaehlung {
            get {
                return ResourceManager.GetString("Wawi_Startup_EuLieferschwelleCheck_Messagebox_Text_BetroffeneFirmenUndVersandlaender_Aufzae" +
                        "hlung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlerhafte Voucher Einlösungen ähnelt.
        /// </summary>
        public static string Wawi_Startup_FehlerhafteVoucherEinloesungenCheck_Messagebox_Caption {
            get {
                return ResourceManager.GetString("Wawi_Startup_FehlerhafteVoucherEinloesungenCheck_Messagebox_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In folgenden Aufträgen gab es fehlerhafte Voucher Einlösungen: {0}Bitte machen Sie in diesen Aufträgen die Voucher Einlösung rückgängig.{0}Danach ziehen Sie die Bestellungen erneut ein.{0}{0}Die fehlerhafte Voucher Einlösung von Aufträgen führt dazu{0}dass die gleichen Voucher-Codes mehrfach zugewiesen werden.{0}Daraufhin können die Rabatte der Gutscheine im Kassenbuch und der Rechnung nicht ausgegeben werden. ähnelt.
        /// </summary>
        public static string Wawi_Startup_FehlerhafteVoucherEinloesungenCheck_Messagebox_Text {
            get {
                return ResourceManager.GetString("Wawi_Startup_FehlerhafteVoucherEinloesungenCheck_Messagebox_Text", resourceCulture);
            }
        }
    }
}
