namespace melveFen.Forms.Beschaffungsverwaltung.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class EinkaufResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EinkaufResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Beschaffungsverwaltung.Resources.EinkaufResources", typeof(EinkaufResources).Assembly);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktuelle Staffel ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Aktuelle_Staffel {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Aktuelle_Staffel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelnr. ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_ArtNr_ {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_ArtNr_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EK Gesamt ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_EK_Gesamt {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_EK_Gesamt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EK Netto ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_EK_Netto {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_EK_Netto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gesamtbestellmenge ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Gesamtbestellmenge {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Gesamtbestellmenge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Lieferant {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Lieferant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferantenartikelnummer ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Lieferant_ArtNr_ {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Lieferant_ArtNr_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Menge ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Menge {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Menge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mindestbestellwert ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Mindestbestellwert {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Mindestbestellwert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nächste Staffel ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Nächste_Staffel {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Nächste_Staffel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Name {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versandfrei ab ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Versandfrei_ab {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Versandfrei_ab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ziellager ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Ziellager {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Ziellager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Daten von mind. einem Lieferanten scheinen ungültig zu sein. Bitte öffnen Sie dieses Fenster erneut. Möglicherweise wurde der Lieferant zwischenzeitlich gelöscht. ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_BestellungAbschicken_Die_Daten_von_mind__einem_Lieferanten_scheinen_ungültig_zu_sein__Bitte_öffnen_Sie_dieses_Fenster_erneut__Möglicherweise_wurde_der_Lieferant_zwischenzeitlich_gelöscht_ {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_BestellungAbschicken_Die_Daten_von_mind__einem_Lieferanten_scheinen_ungültig_zu_sein__Bitte_öffnen_Sie_dieses_Fenster_erneut__Möglicherweise_wurde_der_Lieferant_zwischenzeitlich_gelöscht_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie müssen mindestens einen Lieferanten auswählen, damit bei ihm bestellt werden kann! ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_btnOrder_Click_Sie_müssen_mindestens_einen_Lieferanten_auswählen__damit_bei_ihm_bestellt_werden_kann_ {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_btnOrder_Click_Sie_müssen_mindestens_einen_Lieferanten_auswählen__damit_bei_ihm_bestellt_werden_kann_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mindermengenzuschlag ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_CreateBestellPositionen_Mindermengenzuschlag {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_CreateBestellPositionen_Mindermengenzuschlag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Staffelrabatt von {0} {1} bei {2} Stück ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_CreateBestellPositionen_Rabatt___0___von__1___2_ {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_CreateBestellPositionen_Rabatt___0___von__1___2_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rabattstaffel ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_CreateBestellPositionen_Rabattstaffel {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_CreateBestellPositionen_Rabattstaffel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_InitializeLocalizations__Abbrechen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_InitializeLocalizations__Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellen ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_InitializeLocalizations__Bestellen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_InitializeLocalizations__Bestellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellpositionen ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_InitializeLocalizations_Bestellpositionen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_InitializeLocalizations_Bestellpositionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellungen bestätigen ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_InitializeLocalizations_Bestellungen_bestätigen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_InitializeLocalizations_Bestellungen_bestätigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_InitializeLocalizations_Dokumentation {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_InitializeLocalizations_Dokumentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hier können Sie die Bestellungen noch einmal kontrollieren ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_InitializeLocalizations_Hier_können_Sie_die_Bestellungen_noch_einmal_kontrollieren {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_InitializeLocalizations_Hier_können_Sie_die_Bestellungen_noch_einmal_kontrollieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge für die Adresse der Online-Dokumentation.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_InitializeLocalizations_http___wiki_cylatro_software_de_ {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_InitializeLocalizations_http___wiki_cylatro_software_de_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferantenbestellungen ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_InitializeLocalizations_Lieferantenbestellungen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_InitializeLocalizations_Lieferantenbestellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Preisanfrage erstellen ähnelt.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_InitializeLocalizations_Preisanfrage_erstellen {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_InitializeLocalizations_Preisanfrage_erstellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge für die Adresse der Online-Dokumentation.
        /// </summary>
        public static string ArtikelEinkaufslisteBestellen_Positionen_ListView_Help_Url_InitializeLocalizations_http___wiki_cylatro_software_de_ {
            get {
                return ResourceManager.GetString("ArtikelEinkaufslisteBestellen_Positionen_ListView_Help_Url_InitializeLocalizati" +
                        "ons_http___wiki_cylatro_software_de_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abgeschlossen ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Abgeschlossen {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Abgeschlossen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abgeschlossene Bestellungen ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Abgeschlossene_Bestellungen {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Abgeschlossene_Bestellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abgeschlossene Dropshippingbestellungen ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Abgeschlossene_Dropshippingbestellungen {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Abgeschlossene_Dropshippi" +
                        "ngbestellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abgeschlossene Eingangsrechnungen ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Abgeschlossene_Eingangsrechnungen {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Abgeschlossene_Eingangsre" +
                        "chnungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellungen ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Bestellungen {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Bestellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellungen, zu denen Sie eine Rückstandserinnerung senden können ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Bestellungen__zu_denen_Sie_eine_Rückstandserinnerung_senden_können {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Bestellungen__zu_denen_Sie" +
                        "_eine_Rückstandserinnerung_senden_können", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellungen bei Ihren Lieferanten ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Bestellungen_bei_Ihren_Lieferanten {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Bestellungen_bei_Ihren_Lie" +
                        "feranten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellungen in Bearbeitung ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Bestellungen_in_Bearbeitung {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Bestellungen_in_Bearbeitun" +
                        "g", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellvorschläge ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Bestellvorschläge {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Bestellvorschläge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellvorschläge, um Sie bei Ihren Einkäufen zu unterstützen ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Bestellvorschläge__um_Sie_bei_Ihren_Einkäufen_zu_unterstützen {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Bestellvorschl\u00e4ge__um_" +
                        "Sie_bei_Ihren_Eink\u00e4ufen_zu_unterst\u00fctzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dropshipping [Abgeschlossen] ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Dropshipping__Abgeschlossen_ {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Dropshipping__Abgeschlosse" +
                        "n_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dropshipping [Gesendet] ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Dropshipping__Gesendet_ {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Dropshipping__Gesendet_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dropshipping [Offen] ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Dropshipping__Offen_ {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Dropshipping__Offen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingangsrechnungen ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Eingangsrechnungen {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Eingangsrechnungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einkaufsliste ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Einkaufsliste {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Einkaufsliste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Freigegeben ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Freigegeben {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Freigegeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Freigegebene Bestellungen ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Freigegebene_Bestellungen {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Freigegebene_Bestellunge" +
                        "n", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gebucht ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Gebucht {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Gebucht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gebuchte Eingangsrechnungen ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Gebuchte_Eingangsrechnungen {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Gebuchte_Eingangsrechnunge" +
                        "n", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gesendete Dropshippingbestellungen ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Gesendete_Dropshippingbestellungen {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Gesendete_Dropshippingbest" +
                        "ellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hier können Sie Ihre Lieferanten editieren ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Hier_können_Sie_Ihre_Lieferanten_editieren {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Hier_können_Sie_Ihre_Liefe" +
                        "ranten_editieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ihre Einkaufsliste zum Einkauf bei Ihren Lieferanten ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Ihre_Einkaufsliste_zum_Einkauf_bei_Ihren_Lieferanten {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Ihre_Einkaufsliste_zum_Ei" +
                        "nkauf_bei_Ihren_Lieferanten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In Bearbeitung ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_In_Bearbeitung {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_In_Bearbeitung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferanten ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Lieferanten {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Lieferanten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Offen ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Offen {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Offen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Offene Bestellungen ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Offene_Bestellungen {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Offene_Bestellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Offene Dropshippingbestellungen ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Offene_Dropshippingbestellungen {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Offene_Dropshippingbestel" +
                        "lungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Offene Eingangsrechnungen ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Offene_Eingangsrechnungen {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Offene_Eingangsrechnungen" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Preisanfragen ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Preisanfragen {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Preisanfragen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Preisanfragen, die Sie Ihren Lieferanten gesendet haben ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Preisanfragen__die_Sie_Ihren_Lieferanten_gesendet_haben {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Preisanfragen__die_Sie_Ihr" +
                        "en_Lieferanten_gesendet_haben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechnungen Ihrer Lieferanten ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Rechnungen_Ihrer_Lieferanten {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Rechnungen_Ihrer_Lieferan" +
                        "ten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rückstandserinnerung ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Rückstandserinnerung {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Rückstandserinnerung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Teilgeliefert ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Teilgeliefert {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Teilgeliefert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Teilgelieferte Bestellungen ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Teilgelieferte_Bestellungen {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Teilgelieferte_Bestellunge" +
                        "n", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überfällig ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Überfällig {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Überfällig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überfällige Bestellungen ähnelt.
        /// </summary>
        public static string BeschaffungskategorienControl_InitializeLocalizations_Überfällige_Bestellungen {
            get {
                return ResourceManager.GetString("BeschaffungskategorienControl_InitializeLocalizations_Überfällige_Bestellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die / ähnelt.
        /// </summary>
        public static string Beschaffungsverwaltung_OpenArtikelAusPositionen_ {
            get {
                return ResourceManager.GetString("Beschaffungsverwaltung_OpenArtikelAusPositionen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigene Übersichten ähnelt.
        /// </summary>
        public static string BestellungslisteControl_Localization_Eigene_Übersichten {
            get {
                return ResourceManager.GetString("BestellungslisteControl_Localization_Eigene_Übersichten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Positionen: ähnelt.
        /// </summary>
        public static string BestellungslisteControl_Localization_Positionen {
            get {
                return ResourceManager.GetString("BestellungslisteControl_Localization_Positionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eintrag duplizieren ähnelt.
        /// </summary>
        public static string Button_ToolTip_EintragDuplizieren {
            get {
                return ResourceManager.GetString("Button_ToolTip_EintragDuplizieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlegen ähnelt.
        /// </summary>
        public static string EingangsrechnungsListeControl_InitializeLocalizations_Anlegen {
            get {
                return ResourceManager.GetString("EingangsrechnungsListeControl_InitializeLocalizations_Anlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeiten ähnelt.
        /// </summary>
        public static string EingangsrechnungsListeControl_InitializeLocalizations_Bearbeiten {
            get {
                return ResourceManager.GetString("EingangsrechnungsListeControl_InitializeLocalizations_Bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bezahlen ähnelt.
        /// </summary>
        public static string EingangsrechnungsListeControl_InitializeLocalizations_Bezahlen {
            get {
                return ResourceManager.GetString("EingangsrechnungsListeControl_InitializeLocalizations_Bezahlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Enthaltene Bestellungen ähnelt.
        /// </summary>
        public static string EingangsrechnungsListeControl_InitializeLocalizations_Enthaltene_Bestellungen {
            get {
                return ResourceManager.GetString("EingangsrechnungsListeControl_InitializeLocalizations_Enthaltene_Bestellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string EingangsrechnungsListeControl_InitializeLocalizations_Löschen {
            get {
                return ResourceManager.GetString("EingangsrechnungsListeControl_InitializeLocalizations_Löschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechnungspositionen ähnelt.
        /// </summary>
        public static string EingangsrechnungsListeControl_InitializeLocalizations_Rechnungspositionen {
            get {
                return ResourceManager.GetString("EingangsrechnungsListeControl_InitializeLocalizations_Rechnungspositionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusatzkostenverwaltung ähnelt.
        /// </summary>
        public static string EingangsrechnungsListeControl_InitializeLocalizations_Zusatzkostenverwaltung {
            get {
                return ResourceManager.GetString("EingangsrechnungsListeControl_InitializeLocalizations_Zusatzkostenverwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingangsrechnung bezahlen ähnelt.
        /// </summary>
        public static string EingangsrechnungslisteController_EingangsrechnungBezahlen_ {
            get {
                return ResourceManager.GetString("EingangsrechnungslisteController_EingangsrechnungBezahlen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingangsrechnung bezahlen: {0} ähnelt.
        /// </summary>
        public static string EingangsrechnungslisteController_EingangsrechnungBezahlen__0_ {
            get {
                return ResourceManager.GetString("EingangsrechnungslisteController_EingangsrechnungBezahlen__0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Eingangsrechnung wurde noch nicht zur Zahlung freigegeben! ähnelt.
        /// </summary>
        public static string EingangsrechnungslisteController_EingangsrechnungBezahlen_Diese_Eingangsrechnung_wurde_noch_nicht_zur_Zahlung_freigegeben_ {
            get {
                return ResourceManager.GetString("EingangsrechnungslisteController_EingangsrechnungBezahlen_Diese_Eingangsrechnung" +
                        "_wurde_noch_nicht_zur_Zahlung_freigegeben_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigene Rechnungsnummer: - {0} ({1}) ähnelt.
        /// </summary>
        public static string EingangsrechnungslisteController_EingangsrechnungBezahlen_Eigene_Rechnungsnummer___0__1_ {
            get {
                return ResourceManager.GetString("EingangsrechnungslisteController_EingangsrechnungBezahlen_Eigene_Rechnungsnumme" +
                        "r___0__1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sollen die markierten Eingangsrechnungen tatsächlich gelöscht werden? ähnelt.
        /// </summary>
        public static string EingangsrechnungslisteController_EingangsrechnungLoeschen_Sollen_die_markierten_Eingangsrechnungen_tatsächlich_gelöscht_werden_ {
            get {
                return ResourceManager.GetString("EingangsrechnungslisteController_EingangsrechnungLoeschen_Sollen_die_markierten_" +
                        "Eingangsrechnungen_tats\u00e4chlich_gel\u00f6scht_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusammengefasst ähnelt.
        /// </summary>
        public static string Einkaufsliste_Zusammengefasst {
            get {
                return ResourceManager.GetString("Einkaufsliste_Zusammengefasst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Artikel, die nicht aktiv sind, wurden automatisch von Ihrer Einkaufsliste entfernt.
        ///Um die Artikel wieder auf Ihre Einkaufsliste zu setzen, klicken Sie im Menü Einkaufsliste auf &apos;Restore&apos; und übernehmen Sie die Artikel wieder. ähnelt.
        /// </summary>
        public static string EinkaufslisteControl_DataSourceDataChanged_InactiveProdutsMessageBox_Text {
            get {
                return ResourceManager.GetString("EinkaufslisteControl_DataSourceDataChanged_InactiveProdutsMessageBox_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel automatisch entfernt ähnelt.
        /// </summary>
        public static string EinkaufslisteControl_DataSourceDataChanged_InactiveProdutsMessageBox_Title {
            get {
                return ResourceManager.GetString("EinkaufslisteControl_DataSourceDataChanged_InactiveProdutsMessageBox_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel öffnen ähnelt.
        /// </summary>
        public static string EinkaufslisteControl_InitializeLocalizations_Artikel_öffnen {
            get {
                return ResourceManager.GetString("EinkaufslisteControl_InitializeLocalizations_Artikel_öffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelstatistik öffnen ähnelt.
        /// </summary>
        public static string EinkaufslisteControl_InitializeLocalizations_Artikelstatistik_öffnen {
            get {
                return ResourceManager.GetString("EinkaufslisteControl_InitializeLocalizations_Artikelstatistik_öffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellung erzeugen ähnelt.
        /// </summary>
        public static string EinkaufslisteControl_InitializeLocalizations_Bestellung_erzeugen {
            get {
                return ResourceManager.GetString("EinkaufslisteControl_InitializeLocalizations_Bestellung_erzeugen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eintrag duplizieren ähnelt.
        /// </summary>
        public static string EinkaufslisteControl_InitializeLocalizations_Eintrag_duplizieren {
            get {
                return ResourceManager.GetString("EinkaufslisteControl_InitializeLocalizations_Eintrag_duplizieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferantenzuordnung ähnelt.
        /// </summary>
        public static string EinkaufslisteControl_InitializeLocalizations_Lieferantenzuordnung {
            get {
                return ResourceManager.GetString("EinkaufslisteControl_InitializeLocalizations_Lieferantenzuordnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string EinkaufslisteControl_InitializeLocalizations_Löschen {
            get {
                return ResourceManager.GetString("EinkaufslisteControl_InitializeLocalizations_Löschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standard-Lieferanten setzen ähnelt.
        /// </summary>
        public static string EinkaufslisteControl_InitializeLocalizations_Standard_Lieferanten_setzen {
            get {
                return ResourceManager.GetString("EinkaufslisteControl_InitializeLocalizations_Standard_Lieferanten_setzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelstatistik kann nicht aufgerufen werden!
        ///- 0: 0
        ///- Fehlendes Recht: Artikelstatistik
        ///- 0: 0
        ///Aktivieren Sie unter &quot;Admin/Benutzer/Rechte/Rechte/Statistik/Substatistiken&quot; das Recht &quot;Artikelstatistik&quot; oder wenden Sie sich an den Administrator. ähnelt.
        /// </summary>
        public static string EinkaufslisteController_ActionArtikelstatistikOeffnenOnRun_Artikelstatistik_kann_nicht_aufgerufen_werden___0__0_Fehlendes_Recht___Artikelstatistik____0__0_Aktivieren_Sie_unter__Admin___Benutzer___Rechte___Rechte___Statistik___Substatistiken__das_Recht__Artikelstatistik__oder_wenden_Sie_sich_an_den_Administrator_ {
            get {
                return ResourceManager.GetString("EinkaufslisteController_ActionArtikelstatistikOeffnenOnRun_Artikelstatistik_ka" +
                        "nn_nicht_aufgerufen_werden___0__0_Fehlendes_Recht___Artikelstatistik____0__0_" +
                        "Aktivieren_Sie_unter__Admin___Benutzer___Rechte___Rechte___Statistik___Substat" +
                        "istiken__das_Recht__Artikelstatistik__oder_wenden_Sie_sich_an_den_Administrat" +
                        "or_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es dürfen nur gleiche Artikel zusammenzufügt werden! ähnelt.
        /// </summary>
        public static string EinkaufslisteController_ActionArtikelZusammenfuegenOnRun_Es_dürfen_nur_gleiche_Artikel_zusammenzufügt_werden_ {
            get {
                return ResourceManager.GetString("EinkaufslisteController_ActionArtikelZusammenfuegenOnRun_Es_dürfen_nur_gleiche_" +
                        "Artikel_zusammenzuf\u00fcgt_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie müssen mindestens zwei Artikel markieren, um sie zusammenzufügen! ähnelt.
        /// </summary>
        public static string EinkaufslisteController_ActionArtikelZusammenfuegenOnRun_Sie_müssen_mindestens_zwei_Artikel_markieren_um_sie_zusammenzufügen_ {
            get {
                return ResourceManager.GetString("EinkaufslisteController_ActionArtikelZusammenfuegenOnRun_Sie_müssen_mindestens_" +
                        "zwei_Artikel_markieren_um_sie_zusammenzuf\u00fcgen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie haben keine Artikel markiert. Sollen alle Artikel für Sie markiert werden? ähnelt.
        /// </summary>
        public static string EinkaufslisteController_ActionBestellungErzeugenMarkierteOnRun_Sie_haben_keine_Artikel_markiert__Sollen_alle_Artikel_für_Sie_markiert_werden_ {
            get {
                return ResourceManager.GetString("EinkaufslisteController_ActionBestellungErzeugenMarkierteOnRun_Sie_haben_keine_A" +
                        "rtikel_markiert__Sollen_alle_Artikel_f\u00fcr_Sie_markiert_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte markieren Sie einen Artikel in der Einkaufsliste für den Sie die Lieferantenzuordnung aufrufen möchten! ähnelt.
        /// </summary>
        public static string EinkaufslisteController_ActionLieferantenzuordnungOnRun_Bitte_markieren_Sie_einen_Artikel_in_der_Einkaufsliste_für_den_Sie_die_Lieferantenzuordnung_aufrufen_möchten_ {
            get {
                return ResourceManager.GetString("EinkaufslisteController_ActionLieferantenzuordnungOnRun_Bitte_markieren_Sie_ein" +
                        "en_Artikel_in_der_Einkaufsliste_f\u00fcr_den_Sie_die_Lieferantenzuordnung_aufr" +
                        "ufen_m\u00f6chten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie haben keine Artikel zum Löschen ausgewählt! ähnelt.
        /// </summary>
        public static string EinkaufslisteController_ActionLieferartikelLoeschenOnRun_Sie_haben_keine_Artikel_zum_Löschen_ausgewählt_ {
            get {
                return ResourceManager.GetString("EinkaufslisteController_ActionLieferartikelLoeschenOnRun_Sie_haben_keine_Artike" +
                        "l_zum_L\u00f6schen_ausgew\u00e4hlt_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel ähnelt.
        /// </summary>
        public static string FilterControl_InitializeLocalizations_Artikel {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Artikel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellung ähnelt.
        /// </summary>
        public static string FilterControl_InitializeLocalizations_Bestellung {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Bestellung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingangsrechnung ähnelt.
        /// </summary>
        public static string FilterControl_InitializeLocalizations_Eingangsrechnung {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Eingangsrechnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant ähnelt.
        /// </summary>
        public static string FilterControl_InitializeLocalizations_Lieferant {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Lieferant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Position ähnelt.
        /// </summary>
        public static string FilterControl_InitializeLocalizations_Position {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlegen ähnelt.
        /// </summary>
        public static string LieferantenlisteControl_InitializeLocalizations_Anlegen {
            get {
                return ResourceManager.GetString("LieferantenlisteControl_InitializeLocalizations_Anlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansprechpartner ähnelt.
        /// </summary>
        public static string LieferantenlisteControl_InitializeLocalizations_Ansprechpartner {
            get {
                return ResourceManager.GetString("LieferantenlisteControl_InitializeLocalizations_Ansprechpartner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeiten ähnelt.
        /// </summary>
        public static string LieferantenlisteControl_InitializeLocalizations_Bearbeiten {
            get {
                return ResourceManager.GetString("LieferantenlisteControl_InitializeLocalizations_Bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellen ähnelt.
        /// </summary>
        public static string LieferantenlisteControl_InitializeLocalizations_Bestellen {
            get {
                return ResourceManager.GetString("LieferantenlisteControl_InitializeLocalizations_Bestellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Getätigtre Bestellungen ähnelt.
        /// </summary>
        public static string LieferantenlisteControl_InitializeLocalizations_Getätigtre_Bestellungen {
            get {
                return ResourceManager.GetString("LieferantenlisteControl_InitializeLocalizations_Getätigtre_Bestellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Einträge vorhanden ähnelt.
        /// </summary>
        public static string LieferantenlisteControl_InitializeLocalizations_Keine_Einträge_vorhanden {
            get {
                return ResourceManager.GetString("LieferantenlisteControl_InitializeLocalizations_Keine_Einträge_vorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string LieferantenlisteControl_InitializeLocalizations_Löschen {
            get {
                return ResourceManager.GetString("LieferantenlisteControl_InitializeLocalizations_Löschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachricht senden ähnelt.
        /// </summary>
        public static string LieferantenlisteControl_InitializeLocalizations_Nachricht_senden {
            get {
                return ResourceManager.GetString("LieferantenlisteControl_InitializeLocalizations_Nachricht_senden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Öffnen ähnelt.
        /// </summary>
        public static string LieferantenlisteControl_InitializeLocalizations_Öffnen {
            get {
                return ResourceManager.GetString("LieferantenlisteControl_InitializeLocalizations_Öffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Preisanfrage ähnelt.
        /// </summary>
        public static string LieferantenlisteControl_InitializeLocalizations_Preisanfrage {
            get {
                return ResourceManager.GetString("LieferantenlisteControl_InitializeLocalizations_Preisanfrage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellungen löschen ähnelt.
        /// </summary>
        public static string LieferantenlisteController_BestellungLoeschen_ {
            get {
                return ResourceManager.GetString("LieferantenlisteController_BestellungLoeschen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sollen die markierten Bestellungen gelöscht werden? ähnelt.
        /// </summary>
        public static string LieferantenlisteController_BestellungLoeschen_Sollen_die_markierten_Bestellungen_gelöscht_werden_ {
            get {
                return ResourceManager.GetString("LieferantenlisteController_BestellungLoeschen_Sollen_die_markierten_Bestellungen" +
                        "_gel\u00f6scht_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant löschen ähnelt.
        /// </summary>
        public static string LieferantenlisteController_CanDeleteSelectedSupplier_ {
            get {
                return ResourceManager.GetString("LieferantenlisteController_CanDeleteSelectedSupplier_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für den Lieferanten &quot;{0}&quot; existieren {1} Aufträge. {2} Der Lieferant kann nicht gelöscht werden. ähnelt.
        /// </summary>
        public static string LieferantenlisteController_CanDeleteSelectedSupplier_Für_den_Lieferanten___0___existieren__1__Aufträge__2_Der_Lieferant_kann_nicht_gelöscht_werden_ {
            get {
                return ResourceManager.GetString("LieferantenlisteController_CanDeleteSelectedSupplier_F\u00fcr_den_Lieferanten___0" +
                        "___existieren__1__Auftr\u00e4ge__2_Der_Lieferant_kann_nicht_gel\u00f6scht_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CYLATRO Fulfillment Network Lieferanten können nicht gelöscht werden. ähnelt.
        /// </summary>
        public static string LieferantenlisteController_CanDeleteSelectedSuppliers_CYLATRO_Fulfillment_Network_Lieferanten_können_nicht_gelöscht_werden_ {
            get {
                return ResourceManager.GetString("LieferantenlisteController_CanDeleteSelectedSuppliers_CYLATRO_Fulfillment_Network_L" +
                        "ieferanten_k\u00f6nnen_nicht_gel\u00f6scht_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant anlegen ähnelt.
        /// </summary>
        public static string LieferantenlisteController_LieferantAnlegen_Lieferant_anlegen {
            get {
                return ResourceManager.GetString("LieferantenlisteController_LieferantAnlegen_Lieferant_anlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant bearbeiten ähnelt.
        /// </summary>
        public static string LieferantenlisteController_LieferantBearbeiten_Lieferant_bearbeiten {
            get {
                return ResourceManager.GetString("LieferantenlisteController_LieferantBearbeiten_Lieferant_bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant {0} {1} gelöscht. ähnelt.
        /// </summary>
        public static string LieferantenlisteController_LieferantLoeschen_Lieferant___0___1___gelöscht_ {
            get {
                return ResourceManager.GetString("LieferantenlisteController_LieferantLoeschen_Lieferant___0___1___gel\u00f6scht_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll der markierte Lieferant gelöscht werden? ähnelt.
        /// </summary>
        public static string LieferantenlisteController_LieferantLoeschen_Soll_der_markierte_Lieferant_gelöscht_werden_ {
            get {
                return ResourceManager.GetString("LieferantenlisteController_LieferantLoeschen_Soll_der_markierte_Lieferant_gel\u00f6s" +
                        "cht_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sollen die markierten Lieferanten gelöscht werden? ähnelt.
        /// </summary>
        public static string LieferantenlisteController_LieferantLoeschen_Sollen_die_markierten_Lieferanten_gelöscht_werden_ {
            get {
                return ResourceManager.GetString("LieferantenlisteController_LieferantLoeschen_Sollen_die_markierten_Lieferanten_g" +
                        "el\u00f6scht_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abnahmeintervall ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_AbnahmeIntervall_Abnahmeintervall {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_AbnahmeIntervall_Abnahmeintervall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benötigte Bestellmenge ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_Anzahl_Benötigte_Bestellmenge {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_Anzahl_Benötigte_Bestellmenge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktiv ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_Artikel_Aktiv {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_Artikel_Aktiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ø EK Netto ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_ArtikelGld_Ø_EK_Netto {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_ArtikelGld_Ø_EK_Netto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelnummer ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_ArtNr_Artikelnummer {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_ArtNr_Artikelnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf Einkaufsliste ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_AufEinkaufslisteGesetzt_Auf_Einkaufsliste {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_AufEinkaufslisteGesetzt_Auf_Einkaufsliste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EAN ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_Barcode_EAN {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_Barcode_EAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellmenge Gesamt ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_BestellmengeGesamt_Bestellmenge_Gesamt {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_BestellmengeGesamt_Bestellmenge_Gesamt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EK Netto ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_EKNettoAktuell_EK_Netto {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_EKNettoAktuell_EK_Netto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Summe EK Netto ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_EkNettoGesamt_Summe_EK_Netto {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_EkNettoGesamt_Summe_EK_Netto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellt am ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_Erstellt_Erstellt_am {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_Erstellt_Erstellt_am", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlbestand ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_Fehlbestand_Fehlbestand {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_Fehlbestand_Fehlbestand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HAN ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_HAN_HAN {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_HAN_HAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinweis ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_Hinweis_Hinweis {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_Hinweis_Hinweis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigener Bestand ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_LagerbestandEigen_Eigener_Bestand {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_LagerbestandEigen_Eigener_Bestand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestand bei Lieferanten ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_LiefBestand_Bestand_bei_Lieferanten {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_LiefBestand_Bestand_bei_Lieferanten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Günstigster Lieferant ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_LieferantGuenstigster_Günstigster_Lieferant {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_LieferantGuenstigster_Günstigster_Lieferant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_LieferantId_Lieferant {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_LieferantId_Lieferant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schnellster Lieferant ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_LieferantSchnellster_Schnellster_Lieferant {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_LieferantSchnellster_Schnellster_Lieferant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standard-Lieferant ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_LieferantStd_Standard_Lieferant {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_LieferantStd_Standard_Lieferant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferzeit ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_Lieferzeit_Lieferzeit {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_Lieferzeit_Lieferzeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mindestabnahme ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_MindestAbnahme_Mindestabnahme {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_MindestAbnahme_Mindestabnahme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mindestbestand ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_Mindestbestand_Mindestbestand {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_Mindestbestand_Mindestbestand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mindestbestand global ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_MindestbestandGlobal_Mindestbestand_global {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_MindestbestandGlobal_Mindestbestand_global", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_Name_Name {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_Name_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_NameBenutzer_Benutzer {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_NameBenutzer_Benutzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tatsächliche Bestellmenge ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_RealBestellmenge_Tatsächliche_Bestellmenge {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_RealBestellmenge_Tatsächliche_Bestellmenge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reserviert ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_Reserviert_Reserviert {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_Reserviert_Reserviert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfügbar ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_Verfuegbar_Verfügbar {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_Verfuegbar_Verfügbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Währung ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_WaehrungISO_Währung {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_WaehrungISO_Währung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warenlager ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_Warenlager_Warenlager {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_Warenlager_Warenlager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Im Zulauf ähnelt.
        /// </summary>
        public static string LieferArtikelViewModel_Zulauf_Im_Zulauf {
            get {
                return ResourceManager.GetString("LieferArtikelViewModel_Zulauf_Im_Zulauf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abteilung ähnelt.
        /// </summary>
        public static string ListViewColumn_Abteilung {
            get {
                return ResourceManager.GetString("ListViewColumn_Abteilung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Adresszusatz ähnelt.
        /// </summary>
        public static string ListViewColumn_Adresszusatz {
            get {
                return ResourceManager.GetString("ListViewColumn_Adresszusatz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alter der Bestellung in Tagen ähnelt.
        /// </summary>
        public static string ListViewColumn_Alter_Der_Bestellung_In_Tagen {
            get {
                return ResourceManager.GetString("ListViewColumn_Alter_Der_Bestellung_In_Tagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlagebenutzer ähnelt.
        /// </summary>
        public static string ListViewColumn_Anlagebenutzer {
            get {
                return ResourceManager.GetString("ListViewColumn_Anlagebenutzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anmerkung ähnelt.
        /// </summary>
        public static string ListViewColumn_Anmerkung {
            get {
                return ResourceManager.GetString("ListViewColumn_Anmerkung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anrede ähnelt.
        /// </summary>
        public static string ListViewColumn_Anrede {
            get {
                return ResourceManager.GetString("ListViewColumn_Anrede", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelname ähnelt.
        /// </summary>
        public static string ListViewColumn_Artikelname {
            get {
                return ResourceManager.GetString("ListViewColumn_Artikelname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelnummer ähnelt.
        /// </summary>
        public static string ListViewColumn_Artikelnummer {
            get {
                return ResourceManager.GetString("ListViewColumn_Artikelnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Belegdatum ähnelt.
        /// </summary>
        public static string ListViewColumn_Belegdatum {
            get {
                return ResourceManager.GetString("ListViewColumn_Belegdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bereits Geliefert ähnelt.
        /// </summary>
        public static string ListViewColumn_Bereits_Geliefert {
            get {
                return ResourceManager.GetString("ListViewColumn_Bereits_Geliefert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestätigt ähnelt.
        /// </summary>
        public static string ListViewColumn_Bestaetigt {
            get {
                return ResourceManager.GetString("ListViewColumn_Bestaetigt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestätigte Menge ähnelt.
        /// </summary>
        public static string ListViewColumn_Bestaetigte_Menge {
            get {
                return ResourceManager.GetString("ListViewColumn_Bestaetigte_Menge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestätigter Preis ähnelt.
        /// </summary>
        public static string ListViewColumn_Bestaetigter_Preis {
            get {
                return ResourceManager.GetString("ListViewColumn_Bestaetigter_Preis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestätigtes Lieferdatum ähnelt.
        /// </summary>
        public static string ListViewColumn_Bestaetigtes_Lieferdatum {
            get {
                return ResourceManager.GetString("ListViewColumn_Bestaetigtes_Lieferdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellmenge ähnelt.
        /// </summary>
        public static string ListViewColumn_Bestellmenge {
            get {
                return ResourceManager.GetString("ListViewColumn_Bestellmenge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellnummer ähnelt.
        /// </summary>
        public static string ListViewColumn_Bestellnummer {
            get {
                return ResourceManager.GetString("ListViewColumn_Bestellnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betrag Waehrung Lieferant ähnelt.
        /// </summary>
        public static string ListViewColumn_Betrag_Waehrung_Lieferant {
            get {
                return ResourceManager.GetString("ListViewColumn_Betrag_Waehrung_Lieferant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bezahlt am ähnelt.
        /// </summary>
        public static string ListViewColumn_Bezahlt_Am {
            get {
                return ResourceManager.GetString("ListViewColumn_Bezahlt_Am", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bezugs Auftrag Nummer ähnelt.
        /// </summary>
        public static string ListViewColumn_Bezugs_Auftrag_Nummer {
            get {
                return ResourceManager.GetString("ListViewColumn_Bezugs_Auftrag_Nummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bundesland ähnelt.
        /// </summary>
        public static string ListViewColumn_Bundesland {
            get {
                return ResourceManager.GetString("ListViewColumn_Bundesland", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Druck am ähnelt.
        /// </summary>
        public static string ListViewColumn_Druck_Am {
            get {
                return ResourceManager.GetString("ListViewColumn_Druck_Am", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Druckanmerkung ähnelt.
        /// </summary>
        public static string ListViewColumn_Druckanmerkung {
            get {
                return ResourceManager.GetString("ListViewColumn_Druckanmerkung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigene Bestellnummer ähnelt.
        /// </summary>
        public static string ListViewColumn_Eigene_Bestellnummer {
            get {
                return ResourceManager.GetString("ListViewColumn_Eigene_Bestellnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigene Kundennummer ähnelt.
        /// </summary>
        public static string ListViewColumn_Eigene_Kundennummer {
            get {
                return ResourceManager.GetString("ListViewColumn_Eigene_Kundennummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigene Rechnungsnummer ähnelt.
        /// </summary>
        public static string ListViewColumn_Eigene_Rechnungsnummer {
            get {
                return ResourceManager.GetString("ListViewColumn_Eigene_Rechnungsnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einheit ähnelt.
        /// </summary>
        public static string ListViewColumn_Einheit {
            get {
                return ResourceManager.GetString("ListViewColumn_Einheit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EK Brutto ähnelt.
        /// </summary>
        public static string ListViewColumn_EK_Brutto {
            get {
                return ResourceManager.GetString("ListViewColumn_EK_Brutto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EK Brutto Gesamt ähnelt.
        /// </summary>
        public static string ListViewColumn_EK_Brutto_Gesamt {
            get {
                return ResourceManager.GetString("ListViewColumn_EK_Brutto_Gesamt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EK Netto ähnelt.
        /// </summary>
        public static string ListViewColumn_EK_Netto {
            get {
                return ResourceManager.GetString("ListViewColumn_EK_Netto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EK Netto Durchschnitt ähnelt.
        /// </summary>
        public static string ListViewColumn_EK_Netto_Durchschnitt {
            get {
                return ResourceManager.GetString("ListViewColumn_EK_Netto_Durchschnitt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EK Netto Gesamt ähnelt.
        /// </summary>
        public static string ListViewColumn_EK_Netto_Gesamt {
            get {
                return ResourceManager.GetString("ListViewColumn_EK_Netto_Gesamt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail ähnelt.
        /// </summary>
        public static string ListViewColumn_EMail {
            get {
                return ResourceManager.GetString("ListViewColumn_EMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail am ähnelt.
        /// </summary>
        public static string ListViewColumn_EMail_Am {
            get {
                return ResourceManager.GetString("ListViewColumn_EMail_Am", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellt am ähnelt.
        /// </summary>
        public static string ListViewColumn_Erstellt_Am {
            get {
                return ResourceManager.GetString("ListViewColumn_Erstellt_Am", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export am ähnelt.
        /// </summary>
        public static string ListViewColumn_Export_Am {
            get {
                return ResourceManager.GetString("ListViewColumn_Export_Am", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fax ähnelt.
        /// </summary>
        public static string ListViewColumn_Fax {
            get {
                return ResourceManager.GetString("ListViewColumn_Fax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fax am ähnelt.
        /// </summary>
        public static string ListViewColumn_Fax_Am {
            get {
                return ResourceManager.GetString("ListViewColumn_Fax_Am", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firma ähnelt.
        /// </summary>
        public static string ListViewColumn_Firma {
            get {
                return ResourceManager.GetString("ListViewColumn_Firma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmenzusatz ähnelt.
        /// </summary>
        public static string ListViewColumn_Firmenzusatz {
            get {
                return ResourceManager.GetString("ListViewColumn_Firmenzusatz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fremdbelegnummer ähnelt.
        /// </summary>
        public static string ListViewColumn_Fremdbelegnummer {
            get {
                return ResourceManager.GetString("ListViewColumn_Fremdbelegnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gesamtmenge ähnelt.
        /// </summary>
        public static string ListViewColumn_Gesamtmenge {
            get {
                return ResourceManager.GetString("ListViewColumn_Gesamtmenge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HAN ähnelt.
        /// </summary>
        public static string ListViewColumn_HAN {
            get {
                return ResourceManager.GetString("ListViewColumn_HAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinweis ähnelt.
        /// </summary>
        public static string ListViewColumn_Hinweis {
            get {
                return ResourceManager.GetString("ListViewColumn_Hinweis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CYLATRO Fulfillment ähnelt.
        /// </summary>
        public static string ListViewColumn_CYLATRO_Fulfillment {
            get {
                return ResourceManager.GetString("ListViewColumn_CYLATRO_Fulfillment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar ähnelt.
        /// </summary>
        public static string ListViewColumn_Kommentar {
            get {
                return ResourceManager.GetString("ListViewColumn_Kommentar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Komuliert ähnelt.
        /// </summary>
        public static string ListViewColumn_Komuliert {
            get {
                return ResourceManager.GetString("ListViewColumn_Komuliert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontakt ähnelt.
        /// </summary>
        public static string ListViewColumn_Kontakt {
            get {
                return ResourceManager.GetString("ListViewColumn_Kontakt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunde Firma ähnelt.
        /// </summary>
        public static string ListViewColumn_Kunde_Firma {
            get {
                return ResourceManager.GetString("ListViewColumn_Kunde_Firma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunde Name ähnelt.
        /// </summary>
        public static string ListViewColumn_Kunde_Name {
            get {
                return ResourceManager.GetString("ListViewColumn_Kunde_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunde Vorname ähnelt.
        /// </summary>
        public static string ListViewColumn_Kunde_Vorname {
            get {
                return ResourceManager.GetString("ListViewColumn_Kunde_Vorname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundennummer ähnelt.
        /// </summary>
        public static string ListViewColumn_Kundennummer {
            get {
                return ResourceManager.GetString("ListViewColumn_Kundennummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lager ähnelt.
        /// </summary>
        public static string ListViewColumn_Lager {
            get {
                return ResourceManager.GetString("ListViewColumn_Lager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Land ähnelt.
        /// </summary>
        public static string ListViewColumn_Land {
            get {
                return ResourceManager.GetString("ListViewColumn_Land", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferanschrift ähnelt.
        /// </summary>
        public static string ListViewColumn_Lieferanschrift {
            get {
                return ResourceManager.GetString("ListViewColumn_Lieferanschrift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant ähnelt.
        /// </summary>
        public static string ListViewColumn_Lieferant {
            get {
                return ResourceManager.GetString("ListViewColumn_Lieferant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant Artikelname ähnelt.
        /// </summary>
        public static string ListViewColumn_Lieferant_Artikelname {
            get {
                return ResourceManager.GetString("ListViewColumn_Lieferant_Artikelname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant Artikelnummer ähnelt.
        /// </summary>
        public static string ListViewColumn_Lieferant_Artikelnummer {
            get {
                return ResourceManager.GetString("ListViewColumn_Lieferant_Artikelnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant Name ähnelt.
        /// </summary>
        public static string ListViewColumn_Lieferant_Name {
            get {
                return ResourceManager.GetString("ListViewColumn_Lieferant_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant Vorname ähnelt.
        /// </summary>
        public static string ListViewColumn_Lieferant_Vorname {
            get {
                return ResourceManager.GetString("ListViewColumn_Lieferant_Vorname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferantennummer ähnelt.
        /// </summary>
        public static string ListViewColumn_Lieferantennummer {
            get {
                return ResourceManager.GetString("ListViewColumn_Lieferantennummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferantenwährung ähnelt.
        /// </summary>
        public static string ListViewColumn_Lieferantenwaehrung {
            get {
                return ResourceManager.GetString("ListViewColumn_Lieferantenwaehrung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferdatum ähnelt.
        /// </summary>
        public static string ListViewColumn_Lieferdatum {
            get {
                return ResourceManager.GetString("ListViewColumn_Lieferdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Menge ähnelt.
        /// </summary>
        public static string ListViewColumn_Menge {
            get {
                return ResourceManager.GetString("ListViewColumn_Menge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Menge Geliefert ähnelt.
        /// </summary>
        public static string ListViewColumn_Menge_Geliefert {
            get {
                return ResourceManager.GetString("ListViewColumn_Menge_Geliefert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mobil ähnelt.
        /// </summary>
        public static string ListViewColumn_Mobil {
            get {
                return ResourceManager.GetString("ListViewColumn_Mobil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MwSt ähnelt.
        /// </summary>
        public static string ListViewColumn_MwSt {
            get {
                return ResourceManager.GetString("ListViewColumn_MwSt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MwSt in Prozent ähnelt.
        /// </summary>
        public static string ListViewColumn_MwSt_In_Prozent {
            get {
                return ResourceManager.GetString("ListViewColumn_MwSt_In_Prozent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nummer Position ähnelt.
        /// </summary>
        public static string ListViewColumn_Nummer_Position {
            get {
                return ResourceManager.GetString("ListViewColumn_Nummer_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ort ähnelt.
        /// </summary>
        public static string ListViewColumn_Ort {
            get {
                return ResourceManager.GetString("ListViewColumn_Ort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PLZ ähnelt.
        /// </summary>
        public static string ListViewColumn_PLZ {
            get {
                return ResourceManager.GetString("ListViewColumn_PLZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Position Bestätigt ähnelt.
        /// </summary>
        public static string ListViewColumn_Position_Bestaetigt {
            get {
                return ResourceManager.GetString("ListViewColumn_Position_Bestaetigt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Position Komuliert ähnelt.
        /// </summary>
        public static string ListViewColumn_Position_Komuliert {
            get {
                return ResourceManager.GetString("ListViewColumn_Position_Komuliert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Preisanfrage # ähnelt.
        /// </summary>
        public static string ListViewColumn_PreisanfrageNr {
            get {
                return ResourceManager.GetString("ListViewColumn_PreisanfrageNr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die % geliefert ähnelt.
        /// </summary>
        public static string ListViewColumn_Prozent_Geliefert {
            get {
                return ResourceManager.GetString("ListViewColumn_Prozent_Geliefert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechnungsnummer ähnelt.
        /// </summary>
        public static string ListViewColumn_Rechnungsnummer {
            get {
                return ResourceManager.GetString("ListViewColumn_Rechnungsnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sprache Lieferanten ähnelt.
        /// </summary>
        public static string ListViewColumn_Sprache_Lieferanten {
            get {
                return ResourceManager.GetString("ListViewColumn_Sprache_Lieferanten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        public static string ListViewColumn_Status {
            get {
                return ResourceManager.GetString("ListViewColumn_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Strasse ähnelt.
        /// </summary>
        public static string ListViewColumn_Strasse {
            get {
                return ResourceManager.GetString("ListViewColumn_Strasse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Summe Brutto ähnelt.
        /// </summary>
        public static string ListViewColumn_Summe_Brutto {
            get {
                return ResourceManager.GetString("ListViewColumn_Summe_Brutto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Summe Brutto Lieferantenwährung ähnelt.
        /// </summary>
        public static string ListViewColumn_Summe_Brutto_Lieferantenwaehrung {
            get {
                return ResourceManager.GetString("ListViewColumn_Summe_Brutto_Lieferantenwaehrung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Summe Netto ähnelt.
        /// </summary>
        public static string ListViewColumn_Summe_Netto {
            get {
                return ResourceManager.GetString("ListViewColumn_Summe_Netto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Summe Netto Lieferantenwährung ähnelt.
        /// </summary>
        public static string ListViewColumn_Summe_Netto_Lieferantenwaehrung {
            get {
                return ResourceManager.GetString("ListViewColumn_Summe_Netto_Lieferantenwaehrung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tage Verbleibend ähnelt.
        /// </summary>
        public static string ListViewColumn_Tage_Verbleibend {
            get {
                return ResourceManager.GetString("ListViewColumn_Tage_Verbleibend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Telefon ähnelt.
        /// </summary>
        public static string ListViewColumn_Telefon {
            get {
                return ResourceManager.GetString("ListViewColumn_Telefon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Telefon Durchwahl ähnelt.
        /// </summary>
        public static string ListViewColumn_Telefon_Durchwahl {
            get {
                return ResourceManager.GetString("ListViewColumn_Telefon_Durchwahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Telefon Zentrale ähnelt.
        /// </summary>
        public static string ListViewColumn_Telefon_Zentrale {
            get {
                return ResourceManager.GetString("ListViewColumn_Telefon_Zentrale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Typ ähnelt.
        /// </summary>
        public static string ListViewColumn_Typ {
            get {
                return ResourceManager.GetString("ListViewColumn_Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsziel ähnelt.
        /// </summary>
        public static string ListViewColumn_Zahlungsziel {
            get {
                return ResourceManager.GetString("ListViewColumn_Zahlungsziel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuletzt angemahnt ähnelt.
        /// </summary>
        public static string ListViewColumn_Zuletzt_Angemahnt {
            get {
                return ResourceManager.GetString("ListViewColumn_Zuletzt_Angemahnt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zur Zahlung freigeben ähnelt.
        /// </summary>
        public static string ListViewColumn_Zur_Zahlung_Freigeben {
            get {
                return ResourceManager.GetString("ListViewColumn_Zur_Zahlung_Freigeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusatzkosten ähnelt.
        /// </summary>
        public static string ListViewColumn_Zusatzkosten {
            get {
                return ResourceManager.GetString("ListViewColumn_Zusatzkosten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string PreisanfragenlisteController_ActionArtikelOeffnenOnRun_ {
            get {
                return ResourceManager.GetString("PreisanfragenlisteController_ActionArtikelOeffnenOnRun_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sollen die markierten Artikel auch für die Bestellvorschläge deaktiviert werden? ähnelt.
        /// </summary>
        public static string PreisanfragenlisteController_ActionBestellmengeReduzierenOnRun_Sollen_die_markierten_Artikel_auch_für_die_Bestellvorschläge_deaktiviert_werden_ {
            get {
                return ResourceManager.GetString("PreisanfragenlisteController_ActionBestellmengeReduzierenOnRun_Sollen_die_markie" +
                        "rten_Artikel_auch_f\u00fcr_die_Bestellvorschl\u00e4ge_deaktiviert_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Lager kann nur für Bestellungen geändert werden, die sich noch nicht in Bearbeitung befinden oder abgeschlossen sind! ähnelt.
        /// </summary>
        public static string PreisanfragenlisteController_ActionBestellungLagerAendernOnRun_Das_Lager_kann_nur_für_Bestellungen_geändert_werden__die_sich_noch_nicht_in_Bearbeitung_befinden_oder_abgeschlossen_sind_ {
            get {
                return ResourceManager.GetString("PreisanfragenlisteController_ActionBestellungLagerAendernOnRun_Das_Lager_kann_nu" +
                        "r_f\u00fcr_Bestellungen_ge\u00e4ndert_werden__die_sich_noch_nicht_in_Bearbeitung" +
                        "_befinden_oder_abgeschlossen_sind_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Lager wird nur für Bestellungen geändert, die sich noch nicht in Bearbeitung befinden oder abgeschlossen sind! ähnelt.
        /// </summary>
        public static string PreisanfragenlisteController_ActionBestellungLagerAendernOnRun_Das_Lager_wird_nur_für_Bestellungen_geändert__die_sich_noch_nicht_in_Bearbeitung_befinden_oder_abgeschlossen_sind_ {
            get {
                return ResourceManager.GetString("PreisanfragenlisteController_ActionBestellungLagerAendernOnRun_Das_Lager_wird_nu" +
                        "r_f\u00fcr_Bestellungen_ge\u00e4ndert__die_sich_noch_nicht_in_Bearbeitung_bef" +
                        "inden_oder_abgeschlossen_sind_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurde keine Preisanfrage ausgewählt, für die das Lager geändert werden soll! ähnelt.
        /// </summary>
        public static string PreisanfragenlisteController_ActionBestellungLagerAendernOnRun_Es_wurde_keine_Preisanfrage_ausgewählt__für_die_das_Lager_geändert_werden_soll_ {
            get {
                return ResourceManager.GetString("PreisanfragenlisteController_ActionBestellungLagerAendernOnRun_Es_wurde_keine_Pr" +
                        "eisanfrage_ausgew\u00e4hlt__f\u00fcr_die_das_Lager_ge\u00e4ndert_werden_soll_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für diese Funktion muss mindestens eine Preisanfrage markiert sein. ähnelt.
        /// </summary>
        public static string PreisanfragenlisteController_ActionPreisAnfrageDuplizieren_Für_diese_Funktion_muss_mindestens_eine_Preisanfrage_markiert_sein_ {
            get {
                return ResourceManager.GetString("PreisanfragenlisteController_ActionPreisAnfrageDuplizieren_F\u00fcr_diese_Funktio" +
                        "n_muss_mindestens_eine_Preisanfrage_markiert_sein_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte wählen Sie zunächst eine Preisanfrage aus! ähnelt.
        /// </summary>
        public static string PreisanfragenlisteController_ActionPreisAnfrageLoeschen_Bitte_wählen_Sie_zunächst_eine_Preisanfrage_aus_ {
            get {
                return ResourceManager.GetString("PreisanfragenlisteController_ActionPreisAnfrageLoeschen_Bitte_w\u00e4hlen_Sie_zun" +
                        "\u00e4chst_eine_Preisanfrage_aus_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für diese Funktion muss genau eine Preisanfrage markiert sein. ähnelt.
        /// </summary>
        public static string PreisanfragenlisteController_ActionPreisAnfrageOeffnen_Für_diese_Funktion_muss_genau_eine_Preisanfrage_markiert_sein_ {
            get {
                return ResourceManager.GetString("PreisanfragenlisteController_ActionPreisAnfrageOeffnen_F\u00fcr_diese_Funktion_mu" +
                        "ss_genau_eine_Preisanfrage_markiert_sein_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur Bestellungen, die noch nicht versendet sind, können gelöscht werden! ähnelt.
        /// </summary>
        public static string PreisanfragenlisteController_DeleteOrders_Nur_Bestellungen__die_noch_nicht_versendet_sind__können_gelöscht_werden_ {
            get {
                return ResourceManager.GetString("PreisanfragenlisteController_DeleteOrders_Nur_Bestellungen__die_noch_nicht_verse" +
                        "ndet_sind__k\u00f6nnen_gel\u00f6scht_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll der Lieferschein zur Lieferantenbestellung &quot;{0}&quot; ebenfalls gelöscht werden? ähnelt.
        /// </summary>
        public static string PreisanfragenlisteController_DeleteOrders_Soll_der_Lieferschein_zur_Lieferantenbestellung___0___ebenfalls_gelöscht_werden_ {
            get {
                return ResourceManager.GetString("PreisanfragenlisteController_DeleteOrders_Soll_der_Lieferschein_zur_Lieferanten" +
                        "bestellung___0___ebenfalls_gel\u00f6scht_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sollen die markierten Preisanfragen gelöscht werden? ähnelt.
        /// </summary>
        public static string PreisanfragenlisteController_DeleteOrders_Sollen_die_markierten_Preisanfragen_gelöscht_werden_ {
            get {
                return ResourceManager.GetString("PreisanfragenlisteController_DeleteOrders_Sollen_die_markierten_Preisanfragen_g" +
                        "el\u00f6scht_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} wurden dupliziert. ähnelt.
        /// </summary>
        public static string PreisanfragenlisteController_Duplizieren__0__wurden_dupliziert_ {
            get {
                return ResourceManager.GetString("PreisanfragenlisteController_Duplizieren__0__wurden_dupliziert_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} wurden mit dem aktuellen Datum und Status &quot;Offen&quot; dupliziert. ähnelt.
        /// </summary>
        public static string PreisanfragenlisteController_Duplizieren__0__wurden_mit_dem_aktuellen_Datum_und_Status__Offen__dupliziert_ {
            get {
                return ResourceManager.GetString("PreisanfragenlisteController_Duplizieren__0__wurden_mit_dem_aktuellen_Datum_und" +
                        "_Status__Offen__dupliziert_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellungen ähnelt.
        /// </summary>
        public static string PreisanfragenlisteController_Duplizieren_Bestellungen {
            get {
                return ResourceManager.GetString("PreisanfragenlisteController_Duplizieren_Bestellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die markierten  ähnelt.
        /// </summary>
        public static string PreisanfragenlisteController_Duplizieren_Die_markierten_ {
            get {
                return ResourceManager.GetString("PreisanfragenlisteController_Duplizieren_Die_markierten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Preisanfragen ähnelt.
        /// </summary>
        public static string PreisanfragenlisteController_Duplizieren_Preisanfragen {
            get {
                return ResourceManager.GetString("PreisanfragenlisteController_Duplizieren_Preisanfragen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für diese Funktion muss mindestens eine Preisanfrage markiert sein. ähnelt.
        /// </summary>
        public static string PreisanfragenlisteController_PreisanfrageKonvertieren_Für_diese_Funktion_muss_mindestens_eine_Preisanfrage_markiert_sein {
            get {
                return ResourceManager.GetString("PreisanfragenlisteController_PreisanfrageKonvertieren_F\u00fcr_diese_Funktion_mu" +
                        "ss_mindestens_eine_Preisanfrage_markiert_sein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll die Preisanfrage nach der Umwandlung in eine Bestellung gelöscht werden? ähnelt.
        /// </summary>
        public static string PreisanfragenlisteController_PreisanfrageKonvertieren_Soll_die_Preisanfrage_nach_der_Umwandlung_in_eine_Bestellung_gelöscht_werden_ {
            get {
                return ResourceManager.GetString("PreisanfragenlisteController_PreisanfrageKonvertieren_Soll_die_Preisanfrage_nach" +
                        "_der_Umwandlung_in_eine_Bestellung_gel\u00f6scht_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Art.Nr. ähnelt.
        /// </summary>
        public static string WarenLagerBestellVorschlaegeALT_WarenLagerBestellVorschlaegeALT_ArtNr_ {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_WarenLagerBestellVorschlaegeALT_ArtNr_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellmenge ähnelt.
        /// </summary>
        public static string WarenLagerBestellVorschlaegeALT_WarenLagerBestellVorschlaegeALT_Bestellmenge {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_WarenLagerBestellVorschlaegeALT_Bestellmenge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Menge auf Einkaufsliste ähnelt.
        /// </summary>
        public static string WarenLagerBestellVorschlaegeALT_WarenLagerBestellVorschlaegeALT_Menge_auf_Einkaufsliste {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_WarenLagerBestellVorschlaegeALT_Menge_auf_Einkau" +
                        "fsliste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string WarenLagerBestellVorschlaegeALT_WarenLagerBestellVorschlaegeALT_Name {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_WarenLagerBestellVorschlaegeALT_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfügbar ähnelt.
        /// </summary>
        public static string WarenLagerBestellVorschlaegeALT_WarenLagerBestellVorschlaegeALT_Verfügbar {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_WarenLagerBestellVorschlaegeALT_Verfügbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Im Zulauf ähnelt.
        /// </summary>
        public static string WarenLagerBestellVorschlaegeALT_WarenLagerBestellVorschlaegeALT_Zulauf {
            get {
                return ResourceManager.GetString("WarenLagerBestellVorschlaegeALT_WarenLagerBestellVorschlaegeALT_Zulauf", resourceCulture);
            }
        }
    }
}
