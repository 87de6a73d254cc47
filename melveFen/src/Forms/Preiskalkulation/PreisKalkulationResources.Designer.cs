namespace melveFen.Forms.Preiskalkulation {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PreiskalkulationResources {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PreiskalkulationResources() {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("melveFen.Forms.Preiskalkulation.PreiskalkulationResources", typeof(PreiskalkulationResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beim Versuch den Preis zu berechnen, ist ein Fehler aufgetreten:.
        /// </summary>
        internal static string AllgemeinerFehlerFehlermeldung {
            get {
                return ResourceManager.GetString("AllgemeinerFehlerFehlermeldung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Doppelter Eintrag, wir lesen uns den Eintrag von Datenbank aus!.
        /// </summary>
        internal static string AmazonAccounts_Fehlermeldung_DoppelterEintragWirdAusDatenbankAusgelesen {
            get {
                return ResourceManager.GetString("AmazonAccounts_Fehlermeldung_DoppelterEintragWirdAusDatenbankAusgelesen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sie haben ohne einen Amazon Account, der mit der zu berechnenden Item verknüpft ist, Amazon ausgewählt: Zu berechnende Item: {0}.
        /// </summary>
        internal static string AmazonInComboBoxAuswaehlen_OhneEinentAmazonAccountHinterlegtZuHaben_ErrorMessage {
            get {
                return ResourceManager.GetString("AmazonInComboBoxAuswaehlen_OhneEinentAmazonAccountHinterlegtZuHaben_ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sie haben keine Steuereinstellungen gesetzt! Öffnen Sie die Steuereinstellungen über den Menüpunkt &quot;Steuerverwaltung&quot; und legen Sie welche an.
        /// </summary>
        internal static string BeimPreiskalkualtionsstartOhneSteuereinstellungenFehler {
            get {
                return ResourceManager.GetString("BeimPreiskalkualtionsstartOhneSteuereinstellungenFehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preiskalkulation.
        /// </summary>
        internal static string FensterTitel {
            get {
                return ResourceManager.GetString("FensterTitel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hinweis: Es werden {0} Angebote berechnet.
        /// </summary>
        internal static string FremdAngebotWerdenBerechntHinweis {
            get {
                return ResourceManager.GetString("FremdAngebotWerdenBerechntHinweis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Berechnen Sie eigene und fremde Artikelpreise.
        /// </summary>
        internal static string CylatroHeader_Beschreibung {
            get {
                return ResourceManager.GetString("CylatroHeader_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Handbuch.
        /// </summary>
        internal static string CylatroHeader_HotlinkTitle {
            get {
                return ResourceManager.GetString("CylatroHeader_HotlinkTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preiskalkulation.
        /// </summary>
        internal static string CylatroHeader_Titel {
            get {
                return ResourceManager.GetString("CylatroHeader_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sie haben keinen Sonderpreis in der Preisgrundlage ausgewählt, Versuchen nun den Sonderpreis zu berechnen! Zu berechnende Item: {0}.
        /// </summary>
        internal static string keinenSonderpreisInPreisgrundlageAusgewaehlt_VersucheSonderpreiseZuBerechnen_ErrorMessage {
            get {
                return ResourceManager.GetString("keinenSonderpreisInPreisgrundlageAusgewaehlt_VersucheSonderpreiseZuBerechnen_ErrorM" +
                        "essage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brutto Günstigster EK (Lieferanten).
        /// </summary>
        internal static string Logbucheintrag_AlterPreisName_BruttoGuenstigsterEkAllerLieferanten {
            get {
                return ResourceManager.GetString("Logbucheintrag_AlterPreisName_BruttoGuenstigsterEkAllerLieferanten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brutto Wawi Vk.
        /// </summary>
        internal static string Logbucheintrag_AlterPreisName_BruttoWawiVk {
            get {
                return ResourceManager.GetString("Logbucheintrag_AlterPreisName_BruttoWawiVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to eBay Preis.
        /// </summary>
        internal static string Logbucheintrag_AlterPreisName_EbayPreis {
            get {
                return ResourceManager.GetString("Logbucheintrag_AlterPreisName_EbayPreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EK brutto.
        /// </summary>
        internal static string Logbucheintrag_AlterPreisName_EkBrutto {
            get {
                return ResourceManager.GetString("Logbucheintrag_AlterPreisName_EkBrutto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EK Netto.
        /// </summary>
        internal static string Logbucheintrag_AlterPreisName_EkNetto {
            get {
                return ResourceManager.GetString("Logbucheintrag_AlterPreisName_EkNetto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Netto Durchschnittlisch EK (Lieferanten).
        /// </summary>
        internal static string Logbucheintrag_AlterPreisName_NettoDurchschnittlischerEkAllerLieferanten {
            get {
                return ResourceManager.GetString("Logbucheintrag_AlterPreisName_NettoDurchschnittlischerEkAllerLieferanten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Netto Günstigster EK (Lieferanten).
        /// </summary>
        internal static string Logbucheintrag_AlterPreisName_NettoGünstigsterEkAllerLieferanten {
            get {
                return ResourceManager.GetString("Logbucheintrag_AlterPreisName_NettoGünstigsterEkAllerLieferanten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Netto Wawi Vk.
        /// </summary>
        internal static string Logbucheintrag_AlterPreisName_NettoWawiVk {
            get {
                return ResourceManager.GetString("Logbucheintrag_AlterPreisName_NettoWawiVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uvp.
        /// </summary>
        internal static string Logbucheintrag_AlterPreisName_Uvp {
            get {
                return ResourceManager.GetString("Logbucheintrag_AlterPreisName_Uvp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brutto Durchschnittlischer EK (Lieferanten).
        /// </summary>
        internal static string Logbucheintrag_AlterPreisNameBrutto_DurchschnittlicherEkAllerLieferanten {
            get {
                return ResourceManager.GetString("Logbucheintrag_AlterPreisNameBrutto_DurchschnittlicherEkAllerLieferanten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brutto Amazon VK.
        /// </summary>
        internal static string LogbuchEintrag_AltPreisName_BruttoAmazonVk {
            get {
                return ResourceManager.GetString("LogbuchEintrag_AltPreisName_BruttoAmazonVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brutto Amazon VK im Artikel.
        /// </summary>
        internal static string LogbuchEintrag_AltPreisName_BruttoAmazonVkImArtikel {
            get {
                return ResourceManager.GetString("LogbuchEintrag_AltPreisName_BruttoAmazonVkImArtikel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brutto Durchschnittlicher EK.
        /// </summary>
        internal static string LogbuchEintrag_AltPreisName_BruttoDurchschnittlicherEk {
            get {
                return ResourceManager.GetString("LogbuchEintrag_AltPreisName_BruttoDurchschnittlicherEk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brutto eBay VK.
        /// </summary>
        internal static string LogbuchEintrag_AltPreisName_BruttoEbayVk {
            get {
                return ResourceManager.GetString("LogbuchEintrag_AltPreisName_BruttoEbayVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brutto Sonderpreis.
        /// </summary>
        internal static string LogbuchEintrag_AltPreisName_BruttoSonderpreis {
            get {
                return ResourceManager.GetString("LogbuchEintrag_AltPreisName_BruttoSonderpreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brutto UVP.
        /// </summary>
        internal static string LogbuchEintrag_AltPreisName_BruttoUvp {
            get {
                return ResourceManager.GetString("LogbuchEintrag_AltPreisName_BruttoUvp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brutto Wawi Amazon VK.
        /// </summary>
        internal static string LogbuchEintrag_AltPreisName_BruttoWawiAmazonVk {
            get {
                return ResourceManager.GetString("LogbuchEintrag_AltPreisName_BruttoWawiAmazonVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brutto Wawi VK.
        /// </summary>
        internal static string LogbuchEintrag_AltPreisName_BruttoWawiVk {
            get {
                return ResourceManager.GetString("LogbuchEintrag_AltPreisName_BruttoWawiVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Netto Sonderpreis.
        /// </summary>
        internal static string LogbuchEintrag_AltPreisName_NettoSonderpreis {
            get {
                return ResourceManager.GetString("LogbuchEintrag_AltPreisName_NettoSonderpreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Netto Wawi VK.
        /// </summary>
        internal static string LogbuchEintrag_AltPreisName_NettoWawiVk {
            get {
                return ResourceManager.GetString("LogbuchEintrag_AltPreisName_NettoWawiVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Netto Durchschnittlicher EK.
        /// </summary>
        internal static string LogbuchEintrag_AltPreisNameNetto_DurchschnittlicherEk {
            get {
                return ResourceManager.GetString("LogbuchEintrag_AltPreisNameNetto_DurchschnittlicherEk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amazon VK-Preis.
        /// </summary>
        internal static string Logbucheintrag_NeuerPreisName_AmazonVk {
            get {
                return ResourceManager.GetString("Logbucheintrag_NeuerPreisName_AmazonVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brutto Durchschnittlicher EK.
        /// </summary>
        internal static string Logbucheintrag_NeuerPreisPreisName_BruttoDurchschnittlicherEk {
            get {
                return ResourceManager.GetString("Logbucheintrag_NeuerPreisPreisName_BruttoDurchschnittlicherEk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brutto eBay VK.
        /// </summary>
        internal static string Logbucheintrag_NeuerPreisPreisName_BruttoEbayVk {
            get {
                return ResourceManager.GetString("Logbucheintrag_NeuerPreisPreisName_BruttoEbayVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brutto Sonderpreis.
        /// </summary>
        internal static string Logbucheintrag_NeuerPreisPreisName_BruttoSonderpreis {
            get {
                return ResourceManager.GetString("Logbucheintrag_NeuerPreisPreisName_BruttoSonderpreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brutto UVP.
        /// </summary>
        internal static string Logbucheintrag_NeuerPreisPreisName_BruttoUvp {
            get {
                return ResourceManager.GetString("Logbucheintrag_NeuerPreisPreisName_BruttoUvp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brutto Wawi VK.
        /// </summary>
        internal static string Logbucheintrag_NeuerPreisPreisName_BruttoWawiVk {
            get {
                return ResourceManager.GetString("Logbucheintrag_NeuerPreisPreisName_BruttoWawiVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shop Kundengruppen.
        /// </summary>
        internal static string Logbucheintrag_NeuerPreisPreisName_ModusShopKundenGruppe {
            get {
                return ResourceManager.GetString("Logbucheintrag_NeuerPreisPreisName_ModusShopKundenGruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Netto Durchschnittlicher EK.
        /// </summary>
        internal static string Logbucheintrag_NeuerPreisPreisName_NettoDurchschnittlicherEk {
            get {
                return ResourceManager.GetString("Logbucheintrag_NeuerPreisPreisName_NettoDurchschnittlicherEk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Netto Sonderpreis.
        /// </summary>
        internal static string Logbucheintrag_NeuerPreisPreisName_NettoSonderpreis {
            get {
                return ResourceManager.GetString("Logbucheintrag_NeuerPreisPreisName_NettoSonderpreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Netto Wawi VK.
        /// </summary>
        internal static string Logbucheintrag_NeuerPreisPreisName_NettoWawiVk {
            get {
                return ResourceManager.GetString("Logbucheintrag_NeuerPreisPreisName_NettoWawiVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amazon VK.
        /// </summary>
        internal static string LogbuchEintrag_NeuPreisName_AmazonVk {
            get {
                return ResourceManager.GetString("LogbuchEintrag_NeuPreisName_AmazonVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Betreff.
        /// </summary>
        internal static string LogbuchTab_Logbuch_BetreffHeader {
            get {
                return ResourceManager.GetString("LogbuchTab_Logbuch_BetreffHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kategorie.
        /// </summary>
        internal static string LogbuchTab_Logbuch_KategorieHeader {
            get {
                return ResourceManager.GetString("LogbuchTab_Logbuch_KategorieHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plattform.
        /// </summary>
        internal static string LogbuchTab_Logbuch_PlattformHeader {
            get {
                return ResourceManager.GetString("LogbuchTab_Logbuch_PlattformHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zeitpunkt.
        /// </summary>
        internal static string LogbuchTab_Logbuch_ZeitpunktHeader {
            get {
                return ResourceManager.GetString("LogbuchTab_Logbuch_ZeitpunktHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Artikelnummer.
        /// </summary>
        internal static string LogbuchTab_LogbuchArtikelnummerFilterStandardValue {
            get {
                return ResourceManager.GetString("LogbuchTab_LogbuchArtikelnummerFilterStandardValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alter Preis.
        /// </summary>
        internal static string LogbuchTab_Logbuchdetails_AlterPreisHeader {
            get {
                return ResourceManager.GetString("LogbuchTab_Logbuchdetails_AlterPreisHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preisname.
        /// </summary>
        internal static string LogbuchTab_Logbuchdetails_AlterPreisNameHeader {
            get {
                return ResourceManager.GetString("LogbuchTab_Logbuchdetails_AlterPreisNameHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Artikelnummer.
        /// </summary>
        internal static string LogbuchTab_Logbuchdetails_Artikelnummer {
            get {
                return ResourceManager.GetString("LogbuchTab_Logbuchdetails_Artikelnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Differenz.
        /// </summary>
        internal static string LogbuchTab_Logbuchdetails_DifferenzHeader {
            get {
                return ResourceManager.GetString("LogbuchTab_Logbuchdetails_DifferenzHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Artikelname.
        /// </summary>
        internal static string LogbuchTab_Logbuchdetails_NameHeader {
            get {
                return ResourceManager.GetString("LogbuchTab_Logbuchdetails_NameHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neuer Preis.
        /// </summary>
        internal static string LogbuchTab_Logbuchdetails_NeuerPreisHeader {
            get {
                return ResourceManager.GetString("LogbuchTab_Logbuchdetails_NeuerPreisHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preisname.
        /// </summary>
        internal static string LogbuchTab_Logbuchdetails_NeuerPreisNameHeader {
            get {
                return ResourceManager.GetString("LogbuchTab_Logbuchdetails_NeuerPreisNameHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preiswährung.
        /// </summary>
        internal static string LogbuchTab_Logbuchdetails_NeuerPreisWaehrungHeader {
            get {
                return ResourceManager.GetString("LogbuchTab_Logbuchdetails_NeuerPreisWaehrungHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Varkombikalkulation für Artikel {0}.
        /// </summary>
        internal static string LogbuchTab_LogbuchEintrag_BetreffVarkombikalkulationFürArtikel {
            get {
                return ResourceManager.GetString("LogbuchTab_LogbuchEintrag_BetreffVarkombikalkulationFürArtikel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plattformen.
        /// </summary>
        internal static string LogbuchTab_Logbuchfilter_PlattformenStandardWert {
            get {
                return ResourceManager.GetString("LogbuchTab_Logbuchfilter_PlattformenStandardWert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preiskalkulation.
        /// </summary>
        internal static string LogbuchTab_PreiskalkulationsLogbuchBetreffEintrag {
            get {
                return ResourceManager.GetString("LogbuchTab_PreiskalkulationsLogbuchBetreffEintrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preiskalkulation.
        /// </summary>
        internal static string LogbuchTab_PreiskalkulationsLogbuchKategorieEintrag {
            get {
                return ResourceManager.GetString("LogbuchTab_PreiskalkulationsLogbuchKategorieEintrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to letzte Änderung.
        /// </summary>
        internal static string ModifikatorenLaden_ListViewHeader_LetzteAenderung {
            get {
                return ResourceManager.GetString("ModifikatorenLaden_ListViewHeader_LetzteAenderung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string ModifikatorenLaden_ListViewHeader_Name {
            get {
                return ResourceManager.GetString("ModifikatorenLaden_ListViewHeader_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to von Kundengruppe.
        /// </summary>
        internal static string PreigrundlageTab_Berechnugsgrundlage_VonKundengruppe {
            get {
                return ResourceManager.GetString("PreigrundlageTab_Berechnugsgrundlage_VonKundengruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;auf 49 / 99&quot;.
        /// </summary>
        internal static string PreisglaettungsTab_JedeComboBox_EintragAuf49Oder99 {
            get {
                return ResourceManager.GetString("PreisglaettungsTab_JedeComboBox_EintragAuf49Oder99", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;auf 50/00&quot;.
        /// </summary>
        internal static string PreisglaettungsTab_JedeComboBox_EintragAuf50Oder00 {
            get {
                return ResourceManager.GetString("PreisglaettungsTab_JedeComboBox_EintragAuf50Oder00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;auf vollen Euro&quot;.
        /// </summary>
        internal static string PreisglaettungsTab_JedeComboBox_EintragAufVollenEuro {
            get {
                return ResourceManager.GetString("PreisglaettungsTab_JedeComboBox_EintragAufVollenEuro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nein, Preise nicht glätten.
        /// </summary>
        internal static string PreisglaettungsTab_JedeComboBox_EintragNeinPreiseNichtGlätten {
            get {
                return ResourceManager.GetString("PreisglaettungsTab_JedeComboBox_EintragNeinPreiseNichtGlätten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;runden auf 10 Cent&quot;.
        /// </summary>
        internal static string PreisglaettungsTab_JedeComboBox_EintragRundenAuf10Cent {
            get {
                return ResourceManager.GetString("PreisglaettungsTab_JedeComboBox_EintragRundenAuf10Cent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;auf 5 Cent&quot;.
        /// </summary>
        internal static string PreisglaettungsTab_JedeComboBox_EintragRundenAuf5Cent {
            get {
                return ResourceManager.GetString("PreisglaettungsTab_JedeComboBox_EintragRundenAuf5Cent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;auf 95 Cent&quot;.
        /// </summary>
        internal static string PreisglaettungsTab_JedeComboBox_EintragRundenAuf95Cent {
            get {
                return ResourceManager.GetString("PreisglaettungsTab_JedeComboBox_EintragRundenAuf95Cent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;auf 99 cent&quot;.
        /// </summary>
        internal static string PreisglaettungsTab_JedeComboBoxEintrag_RundenAuf99Cent {
            get {
                return ResourceManager.GetString("PreisglaettungsTab_JedeComboBoxEintrag_RundenAuf99Cent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preis berechnen.
        /// </summary>
        internal static string Preisgrundlage_ZuKalkulierenderPresGroupBoxTitle {
            get {
                return ResourceManager.GetString("Preisgrundlage_ZuKalkulierenderPresGroupBoxTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amazon Account.
        /// </summary>
        internal static string PreisgrundlageTab_Berechungsgrundlage_AmazonAccount {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_Berechungsgrundlage_AmazonAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amazon Item auswählen.
        /// </summary>
        internal static string PreisgrundlageTab_Berrechnungsgrundlage_AmazonItemAuswaehlen {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_Berrechnungsgrundlage_AmazonItemAuswaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Alle Accounts&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageAmazonAccountsComboBox_EintragAlleAccounts {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageAmazonAccountsComboBox_EintragAlleAccounts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto Amazon VK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoAmazonVk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoAmazonVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto Durchschnittlicher EK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoDurchschnittlicherEk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoDurchschnittlicherEk" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto Durchschnittlicher EK (Lieferanten)&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoDurchschnittlicherEkAllerLieferanten {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoDurchschnittlicherEkAl" +
                        "lerLieferanten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto eBay VK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoEbayVk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoEbayVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto Günstigster EK (Lieferanten)&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoGünstigsterEkAllerLieferanten {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoGünstigsterEkAllerLief" +
                        "eranten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto UVP&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoUVP {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoUVP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto WaWi Amazon VK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoWawiAmazonVk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoWawiAmazonVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Netto Durchschnittlicher EK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragNettoDurchschnittlicherEk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragNettoDurchschnittlicherEk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Netto Durchschnittlicher EK (Lieferanten)&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragNettoDurchschnittlicherEkAllerLieferanten {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragNettoDurchschnittlicherEkAll" +
                        "erLieferanten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Netto Günstigster EK (Lieferanten)&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragNettoGünstigsterEkAllerLieferanten {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragNettoGünstigsterEkAllerLiefe" +
                        "ranten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto WaWi VK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragStdBruttoWawiVk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragStdBruttoWawiVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Netto WaWi VK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragStdNettoWawiVk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragStdNettoWawiVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto Amazon VK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageCombobox_EintragBruttoAmazonVk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageCombobox_EintragBruttoAmazonVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto Durchschnittlicher EK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageCombobox_EintragBruttoDurchschnittlicherEk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageCombobox_EintragBruttoDurchschnittlicherEk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto Durchschnittlicher EK (Lieferanten)&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageCombobox_EintragBruttoDurchschnittlicherEkAllerLieferanten {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageCombobox_EintragBruttoDurchschnittlicherEkAllerLieferan" +
                        "ten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto eBay VK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageCombobox_EintragBruttoEbayVk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageCombobox_EintragBruttoEbayVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto Günstigster EK (Lieferanten)&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageCombobox_EintragBruttoGünstigsterEkAllerLieferanten {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageCombobox_EintragBruttoGünstigsterEkAllerLieferanten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto UVP&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageCombobox_EintragBruttoUVP {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageCombobox_EintragBruttoUVP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Netto Durchschnittlicher EK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageCombobox_EintragNettoDurchschnittlicherEk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageCombobox_EintragNettoDurchschnittlicherEk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Netto Durchschnittlicher EK (Lieferanten)&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageCombobox_EintragNettoDurchschnittlicherEkAllerLieferanten {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageCombobox_EintragNettoDurchschnittlicherEkAllerLieferan" +
                        "ten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Netto Günstigster EK (Lieferanten)&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageCombobox_EintragNettoGünstigsterEkAllerLieferanten {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageCombobox_EintragNettoGünstigsterEkAllerLieferanten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto WaWi VK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageCombobox_EintragStdBruttoWawiVk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageCombobox_EintragStdBruttoWawiVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Netto WaWi VK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgrundlageCombobox_EintragStdNettoWawiVk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgrundlageCombobox_EintragStdNettoWawiVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto Amazon VK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PreisgundlageCombobox_BruttoAmazonVKEintrag {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PreisgundlageCombobox_BruttoAmazonVKEintrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Alle Marktplätze in der EU&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAlleMarktplaetzeEu {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAlleMarktplaetzeEu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Amazon.com.be&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonComBe {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonComBe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Amazon br&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonComBr {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonComBr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Amazon.com.tr&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonComTr {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonComTr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Amazon.co.uk&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonCoUk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonCoUk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Amazon.es&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonEs {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonEs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Amazon.fr&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonFr {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonFr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Amazon.it&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonIt {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonIt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Amazon.nl&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonNl {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonNl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Amazon.pl&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonPl {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonPl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Amazon.se&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonSe {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAmazonSe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Amazon.de&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragBoxAmazonDe {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragBoxAmazonDe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;eBay VK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_VarkombiArtikelCombobox_EintragEbayVk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_VarkombiArtikelCombobox_EintragEbayVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;UVP&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_VarkombiArtikelCombobox_EintragUVP {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_VarkombiArtikelCombobox_EintragUVP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Vk-Netto, Vk-Brutto&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_VarkombiArtikelCombobox_EintragVkNettoBrutto {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_VarkombiArtikelCombobox_EintragVkNettoBrutto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Vk-Netto, Händler-Vk Brutto&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_VarkombiArtikelComboboxEintrag_HaendlerVkNettoBrutto {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_VarkombiArtikelComboboxEintrag_HaendlerVkNettoBrutto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preisanpassung für diesen Amazon Marktplatz wird nicht berechnet.
        /// </summary>
        internal static string PreisgrundlageTab_WennAmazonComboboxLabelsUnsichtbarText {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_WennAmazonComboboxLabelsUnsichtbarText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wenn Amazon ausgewählt wird diese ComboBox unsichtbar.
        /// </summary>
        internal static string PreisgrundlageTab_WennAmazonComboboxUnsichtbarText {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_WennAmazonComboboxUnsichtbarText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto Amazon VK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragBruttoAmazonVk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragBruttoAmazonVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto Amazon VK im Artikel&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragBruttoAmazonVkImArtikel {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragBruttoAmazonVkImArtikel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto eBay VK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragBruttoEbayVk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragBruttoEbayVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto Shop&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragBruttoShop {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragBruttoShop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto Sonderpreis&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragBruttoSonderpreis {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragBruttoSonderpreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto UVP&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragBruttoUVP {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragBruttoUVP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Netto Shop&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragNettoShop {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragNettoShop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Netto Sonderpreis&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragNettoSonderpreis {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragNettoSonderpreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto WaWi VK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragStdBruttoWawiVk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragStdBruttoWawiVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Netto WaWi VK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragStdNettoWawiVk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragStdNettoWawiVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrag &quot;Brutto Amazon VK&quot;.
        /// </summary>
        internal static string PreisgrundlageTab_ZuBerechnenderAmazonPreisCombobox_EintragBruttoAmazonVk {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_ZuBerechnenderAmazonPreisCombobox_EintragBruttoAmazonVk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alle Marktplätze in der EU.
        /// </summary>
        internal static string PreisgrundlageTab_ZuBerechnenderPreis_AmazonEuMarktplatz {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_ZuBerechnenderPreis_AmazonEuMarktplatz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alle Marktplätze aus denen angebote selektiert sind.
        /// </summary>
        internal static string PreisgrundlageTab_ZuBerechnenderPreis_AmazonMarktplatz_AusDenSelektiertenAngeboten {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_ZuBerechnenderPreis_AmazonMarktplatz_AusDenSelektiertenAngeboten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amazon Marktplatz.
        /// </summary>
        internal static string PreisgrundlageTab_ZuBerechnenderPreisGroupbox_AmazonMarktplatz {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_ZuBerechnenderPreisGroupbox_AmazonMarktplatz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alle Marktplätze aus denen angebote selektiert sind.
        /// </summary>
        internal static string PreisgrundlageTab_ZukalkulierenderPreis_AmazonMarktplatzAusDenSelektiertenAngeboten {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_ZukalkulierenderPreis_AmazonMarktplatzAusDenSelektiertenAngeboten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alle Marktpätze in der EU.
        /// </summary>
        internal static string PreisgrundlageTab_ZuKalkulierenderPreis_AmazonMarktplatzEu {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_ZuKalkulierenderPreis_AmazonMarktplatzEu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amazon-Account .
        /// </summary>
        internal static string PreisgrundlageTab_ZuKalkulierenderPreis_KundengruppeTextAmazonAccount {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_ZuKalkulierenderPreis_KundengruppeTextAmazonAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to für Kundengruppe .
        /// </summary>
        internal static string PreisgrundlageTab_ZuKalkulierenderPreis_KundengruppeTextFuerKundengruppe {
            get {
                return ResourceManager.GetString("PreisgrundlageTab_ZuKalkulierenderPreis_KundengruppeTextFuerKundengruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to auf den Amazon Marktplatz.
        /// </summary>
        internal static string PreiskalkulationGUI_Label_PreisAltMarktplatz {
            get {
                return ResourceManager.GetString("PreiskalkulationGUI_Label_PreisAltMarktplatz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to in die Kundengruppe.
        /// </summary>
        internal static string PreiskalkulationGUI_Label_PreisNeuKundengruppe {
            get {
                return ResourceManager.GetString("PreiskalkulationGUI_Label_PreisNeuKundengruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to in den Amazon Marktplatz.
        /// </summary>
        internal static string PreiskalkulationGUI_Label_PreisNeuMarktplatz {
            get {
                return ResourceManager.GetString("PreiskalkulationGUI_Label_PreisNeuMarktplatz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to von Kundengruppe.
        /// </summary>
        internal static string PreiskalkulationGUI_Label_von_Kundengruppe {
            get {
                return ResourceManager.GetString("PreiskalkulationGUI_Label_von_Kundengruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to letzte Änderung.
        /// </summary>
        internal static string PreiskalkulationLaden_ModifikatorenLadenListViewHeaderLastChange_letzte_Änderung {
            get {
                return ResourceManager.GetString("PreiskalkulationLaden_ModifikatorenLadenListViewHeaderLastChange_letzte_Änderung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string PreiskalkulationLaden_ModifikatorenLadenListViewHeaderName_Name {
            get {
                return ResourceManager.GetString("PreiskalkulationLaden_ModifikatorenLadenListViewHeaderName_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Änderungen speichern.
        /// </summary>
        internal static string PreiskalkulationSpeichern_InitializeLocalizations__Speichern {
            get {
                return ResourceManager.GetString("PreiskalkulationSpeichern_InitializeLocalizations__Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sie haben alle nötigen Preise berechnet. 
        /// </summary>
        internal static string PreiskalkulationSpeichernButtonClicked {
            get {
                return ResourceManager.GetString("PreiskalkulationSpeichernButtonClicked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preiskalkulation wird abgespeichert.
        /// </summary>
        internal static string PreiskalkulationWirdAbgespeichertProgressbar {
            get {
                return ResourceManager.GetString("PreiskalkulationWirdAbgespeichertProgressbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abbrechen.
        /// </summary>
        internal static string PreismodifikatorenLaden_AbbrechenButton {
            get {
                return ResourceManager.GetString("PreismodifikatorenLaden_AbbrechenButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Möchten Sie den gewählten Eintrag wirklich löschen?.
        /// </summary>
        internal static string PreismodifikatorenLaden_EintragLoeschenHinweis {
            get {
                return ResourceManager.GetString("PreismodifikatorenLaden_EintragLoeschenHinweis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lösen Sie alle Filter der Preismodifikatorenliste und laden Sie die Liste neu..
        /// </summary>
        internal static string PreismodifikatorenLaden_FilterLoesenToolTip {
            get {
                return ResourceManager.GetString("PreismodifikatorenLaden_FilterLoesenToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CYLATRO Preismodifikatoren Laden.
        /// </summary>
        internal static string PreismodifikatorenLaden_GroupBoxTitle {
            get {
                return ResourceManager.GetString("PreismodifikatorenLaden_GroupBoxTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Laden.
        /// </summary>
        internal static string PreismodifikatorenLaden_LadenButtonText {
            get {
                return ResourceManager.GetString("PreismodifikatorenLaden_LadenButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bevor sie einen Eintrag laden müssen Sie einen Eintrag aus der Liste auswählen.
        /// </summary>
        internal static string PreismodifikatorenLaden_LadenObwohlKeinEintragAusgewaehltFehler {
            get {
                return ResourceManager.GetString("PreismodifikatorenLaden_LadenObwohlKeinEintragAusgewaehltFehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Löschen.
        /// </summary>
        internal static string PreismodifikatorenLaden_LoeschenButtonText {
            get {
                return ResourceManager.GetString("PreismodifikatorenLaden_LoeschenButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geben Sie den Namen des gesuchten Eintrages ein.
        /// </summary>
        internal static string PreismodifikatorenLaden_SuchboxWaterMark {
            get {
                return ResourceManager.GetString("PreismodifikatorenLaden_SuchboxWaterMark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geben Sie den Namen des gesuchten Eintrages ein.
        /// </summary>
        internal static string PreismodifikatorenLaden_SuchboxWaterMarkInitalerWert {
            get {
                return ResourceManager.GetString("PreismodifikatorenLaden_SuchboxWaterMarkInitalerWert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preismodifikatoren Laden.
        /// </summary>
        internal static string PreismodifikatorenLaden_Title {
            get {
                return ResourceManager.GetString("PreismodifikatorenLaden_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abbrechen.
        /// </summary>
        internal static string PreismodifikatorenSpeichern_AbbrechenButtonText {
            get {
                return ResourceManager.GetString("PreismodifikatorenSpeichern_AbbrechenButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wollen Sie den Wert des bereits existierenden Preismodifikators wirklich überschreiben?.
        /// </summary>
        internal static string PreismodifikatorenSpeichern_BereitsExistierendenDatensatzUeberschreibenHinweis {
            get {
                return ResourceManager.GetString("PreismodifikatorenSpeichern_BereitsExistierendenDatensatzUeberschreibenHinweis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string PreismodifikatorenSpeichern_EingabefeldBezeichnung {
            get {
                return ResourceManager.GetString("PreismodifikatorenSpeichern_EingabefeldBezeichnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hier können Sie alle eingebenen Preisoperanden benennen und speichern. Beim Klick auf den Speichernbutton nicht vergessen, dass die Kalkulations-Box derzeit ausgefüllt ist, ansonsten geht der Speichervorgang nicht.
        /// </summary>
        internal static string PreismodifikatorenSpeichern_CYLATROHeaderBeschreibung {
            get {
                return ResourceManager.GetString("PreismodifikatorenSpeichern_CYLATROHeaderBeschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CYLATRO Support Portal.
        /// </summary>
        internal static string PreismodifikatorenSpeichern_CYLATROHeaderDokumentationsLinkText {
            get {
                return ResourceManager.GetString("PreismodifikatorenSpeichern_CYLATROHeaderDokumentationsLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preismodifikatoren Speichern.
        /// </summary>
        internal static string PreismodifikatorenSpeichern_CYLATROHeaderTitle {
            get {
                return ResourceManager.GetString("PreismodifikatorenSpeichern_CYLATROHeaderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bitte geben Sie eine Zeichenkette an, unter welcher der Preisoperand gespeichert werden soll.
        /// </summary>
        internal static string PreismodifikatorenSpeichern_KeineZeichenkettebeimSpeichernAngegeben {
            get {
                return ResourceManager.GetString("PreismodifikatorenSpeichern_KeineZeichenkettebeimSpeichernAngegeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es existiert bereits ein Eintarg mit preisoperand &quot;ab&quot; und den Wert {0}. Bedenken Sie, dass es immer nur einen Eintrag mit &quot;ab&quot; geben darf. Approdos.
        /// </summary>
        internal static string PreismodifikatorenSpeichern_MitDoppeltemAbWertFehlermeldung {
            get {
                return ResourceManager.GetString("PreismodifikatorenSpeichern_MitDoppeltemAbWertFehlermeldung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preismodifikator speichern.
        /// </summary>
        internal static string PreismodifikatorenSpeichern_Title {
            get {
                return ResourceManager.GetString("PreismodifikatorenSpeichern_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alle Shops.
        /// </summary>
        internal static string SonderpreiseTab_PlattformFuerWawiComboBox_EintragAlleShops {
            get {
                return ResourceManager.GetString("SonderpreiseTab_PlattformFuerWawiComboBox_EintragAlleShops", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wawi.
        /// </summary>
        internal static string SonderpreiseTab_PlattformFuerWawiComboBox_EintragWawi {
            get {
                return ResourceManager.GetString("SonderpreiseTab_PlattformFuerWawiComboBox_EintragWawi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mengenbeginn.
        /// </summary>
        internal static string StaffelpreiseOnlineShopTab_Mengenbeginn {
            get {
                return ResourceManager.GetString("StaffelpreiseOnlineShopTab_Mengenbeginn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mengenbezeichner.
        /// </summary>
        internal static string StaffelpreiseOnlineShopTab_Mengenbezeichner {
            get {
                return ResourceManager.GetString("StaffelpreiseOnlineShopTab_Mengenbezeichner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preis.
        /// </summary>
        internal static string StaffelpreiseOnlineShopTab_Preis {
            get {
                return ResourceManager.GetString("StaffelpreiseOnlineShopTab_Preis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hinzufügen.
        /// </summary>
        internal static string StaffelpreiseTab_HinzufuegenButton {
            get {
                return ResourceManager.GetString("StaffelpreiseTab_HinzufuegenButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preisglätung für Onlineshop Staffelpreise nutzen.
        /// </summary>
        internal static string StaffelpreiseTab_PreisglaettungFuerOnlineshopStaffelpreiseNutzen {
            get {
                return ResourceManager.GetString("StaffelpreiseTab_PreisglaettungFuerOnlineshopStaffelpreiseNutzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter lösen.
        /// </summary>
        internal static string TabLogbuch_HoverOver_FilterLoesenButton {
            get {
                return ResourceManager.GetString("TabLogbuch_HoverOver_FilterLoesenButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logbuch.
        /// </summary>
        internal static string TabLogbuch_Text {
            get {
                return ResourceManager.GetString("TabLogbuch_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preise zwischen 10 und 100 Glätten.
        /// </summary>
        internal static string TabPreisglaettung_PreisZwischen10 {
            get {
                return ResourceManager.GetString("TabPreisglaettung_PreisZwischen10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preise zwischen 100 und 1000 Glätten.
        /// </summary>
        internal static string TabPreisglaettung_PreisZwischen100Und1000Glaetten {
            get {
                return ResourceManager.GetString("TabPreisglaettung_PreisZwischen100Und1000Glaetten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preise zwischen 10 und 100 Glätten.
        /// </summary>
        internal static string TabPreisglaettung_PreisZwischen10Und100Glaetten {
            get {
                return ResourceManager.GetString("TabPreisglaettung_PreisZwischen10Und100Glaetten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preisglättung.
        /// </summary>
        internal static string TabPreisglaetung_GroupBoxPreisglaetungText {
            get {
                return ResourceManager.GetString("TabPreisglaetung_GroupBoxPreisglaetungText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preise über 1000 glätten.
        /// </summary>
        internal static string TabPreisglaetung_PreiseGroesser1000Glaetten {
            get {
                return ResourceManager.GetString("TabPreisglaetung_PreiseGroesser1000Glaetten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preisglätung.
        /// </summary>
        internal static string TabPreisglaetungTitle {
            get {
                return ResourceManager.GetString("TabPreisglaetungTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Möchten Sie die Preise von Artikeln mit Variationskombinationen ebenfalls neu berechnen?.
        /// </summary>
        internal static string TabPreisgrundlage_ArtikelMitVariationskombinationenGroupBox_HilfeText {
            get {
                return ResourceManager.GetString("TabPreisgrundlage_ArtikelMitVariationskombinationenGroupBox_HilfeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oder möchten Sie die Preise der Vaterartikel manuell berechnen und stattdessen nur eine Vorschau aller berechneten Preise sehen?.
        /// </summary>
        internal static string TabPreisgrundlage_ArtikelMitVariationskombinationenGroupBox_PreisDesGünstigstenKindartikelsInVaterartikelUebernehmenCheckBox {
            get {
                return ResourceManager.GetString("TabPreisgrundlage_ArtikelMitVariationskombinationenGroupBox_PreisDesGünstigstenKindart" +
                        "ikelsInVaterartikelUebernehmenCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Artikel mit Variationskombinationen.
        /// </summary>
        internal static string TabPreisgrundlage_ArtikelMitVariationskombinationenGroupBoxTitel {
            get {
                return ResourceManager.GetString("TabPreisgrundlage_ArtikelMitVariationskombinationenGroupBoxTitel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zu berechnender Preis.
        /// </summary>
        internal static string TabPreisgrundlage_GroupeBoxZuBerechnenderPreis_Preisgrundlage {
            get {
                return ResourceManager.GetString("TabPreisgrundlage_GroupeBoxZuBerechnenderPreis_Preisgrundlage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ab.
        /// </summary>
        internal static string TabPreisgrundlage_Peismodifikatorenliste_SpaltenueberchriftAb {
            get {
                return ResourceManager.GetString("TabPreisgrundlage_Peismodifikatorenliste_SpaltenueberchriftAb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operationen.
        /// </summary>
        internal static string TabPreisgrundlage_Peismodifikatorenliste_SpaltenueberchriftOperationen {
            get {
                return ResourceManager.GetString("TabPreisgrundlage_Peismodifikatorenliste_SpaltenueberchriftOperationen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wert.
        /// </summary>
        internal static string TabPreisgrundlage_Peismodifikatorenliste_SpaltenueberchriftWert {
            get {
                return ResourceManager.GetString("TabPreisgrundlage_Peismodifikatorenliste_SpaltenueberchriftWert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preismodifikatoren Laden.
        /// </summary>
        internal static string TabPreisgrundlage_PreismodifikatorenGroupBox_PreismodifikatorenLaden {
            get {
                return ResourceManager.GetString("TabPreisgrundlage_PreismodifikatorenGroupBox_PreismodifikatorenLaden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preismodifikatoren Speichern.
        /// </summary>
        internal static string TabPreisgrundlage_PreismodifikatorenGroupBox_PreismodifikatorenSpeichern {
            get {
                return ResourceManager.GetString("TabPreisgrundlage_PreismodifikatorenGroupBox_PreismodifikatorenSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preismodifikatoren Zurücksetzten.
        /// </summary>
        internal static string TabPreisgrundlage_PreismodifikatorenGroupBox_PreismodifikatorenZurücksetzten {
            get {
                return ResourceManager.GetString("TabPreisgrundlage_PreismodifikatorenGroupBox_PreismodifikatorenZurücksetzten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preismodifikatoren.
        /// </summary>
        internal static string TabPreisgrundlage_PreismodifikatorenGroupBoxTitle {
            get {
                return ResourceManager.GetString("TabPreisgrundlage_PreismodifikatorenGroupBoxTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zu berechnender Preis.
        /// </summary>
        internal static string TabPreisgrundlage_ZuBerechnenderPreisGroupBoxTitle {
            get {
                return ResourceManager.GetString("TabPreisgrundlage_ZuBerechnenderPreisGroupBoxTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preis berechnen.
        /// </summary>
        internal static string TabPreisgrundlage_ZuKalkulierenderPreisGroupBox_PreisNeuKalkulieren {
            get {
                return ResourceManager.GetString("TabPreisgrundlage_ZuKalkulierenderPreisGroupBox_PreisNeuKalkulieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preisgrundlage.
        /// </summary>
        internal static string TabPreisgrundlageTitel {
            get {
                return ResourceManager.GetString("TabPreisgrundlageTitel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bereits aktive Sonderpreise vor Berechnung deaktivieren.
        /// </summary>
        internal static string TabSonderpreise_BereitsAktiveSonderpreiseVorBerechnungDeaktivierenCheckbox {
            get {
                return ResourceManager.GetString("TabSonderpreise_BereitsAktiveSonderpreiseVorBerechnungDeaktivierenCheckbox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Einschließlich.
        /// </summary>
        internal static string TabSonderpreise_GroupBoxOptionaleWerte_EinschließlichText {
            get {
                return ResourceManager.GetString("TabSonderpreise_GroupBoxOptionaleWerte_EinschließlichText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kleinerer Lagerbestand als.
        /// </summary>
        internal static string TabSonderpreise_GroupBoxOptionaleWerte_KleinererLagerbestandText {
            get {
                return ResourceManager.GetString("TabSonderpreise_GroupBoxOptionaleWerte_KleinererLagerbestandText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optionale Werte.
        /// </summary>
        internal static string TabSonderpreise_GroupBoxOptionaleWerteText {
            get {
                return ResourceManager.GetString("TabSonderpreise_GroupBoxOptionaleWerteText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Von Gruppe.
        /// </summary>
        internal static string TabSonderpreise_GroupeBoxSonderpreiseKalkulieren_KundengruppeText {
            get {
                return ResourceManager.GetString("TabSonderpreise_GroupeBoxSonderpreiseKalkulieren_KundengruppeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Von Plattform.
        /// </summary>
        internal static string TabSonderpreise_GroupeBoxSonderpreiseKalkulieren_PlattformText {
            get {
                return ResourceManager.GetString("TabSonderpreise_GroupeBoxSonderpreiseKalkulieren_PlattformText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Startdatum.
        /// </summary>
        internal static string TabSonderpreise_GroupeBoxSonderpreiseKalkulieren_SonderpreisStartdatumText {
            get {
                return ResourceManager.GetString("TabSonderpreise_GroupeBoxSonderpreiseKalkulieren_SonderpreisStartdatumText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sonderpreise kalkulieren.
        /// </summary>
        internal static string TabSonderpreise_GroupeBoxSonderpreiseKalkulierenText {
            get {
                return ResourceManager.GetString("TabSonderpreise_GroupeBoxSonderpreiseKalkulierenText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sonderpreisverwaltung öffnen.
        /// </summary>
        internal static string TabSonderpreise_SonderpreisverwaltungOeffnen {
            get {
                return ResourceManager.GetString("TabSonderpreise_SonderpreisverwaltungOeffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sonderpreise.
        /// </summary>
        internal static string TabSonderpreiseTitle {
            get {
                return ResourceManager.GetString("TabSonderpreiseTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Staffelpreise Onlineshop.
        /// </summary>
        internal static string TabStaffelpreiseOnlineshopTitle {
            get {
                return ResourceManager.GetString("TabStaffelpreiseOnlineshopTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diesen Datensatz entfernen.
        /// </summary>
        internal static string TabVorschau_ZeileAusgewaehlt_Rechtsklick_DatensatzEntfernen {
            get {
                return ResourceManager.GetString("TabVorschau_ZeileAusgewaehlt_Rechtsklick_DatensatzEntfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vorschau.
        /// </summary>
        internal static string TabVorschauTitel {
            get {
                return ResourceManager.GetString("TabVorschauTitel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bitte nur Ganzzahlen eingeben.
        /// </summary>
        internal static string TextboxLageranzahl_NichtGanzzahlEingeben {
            get {
                return ResourceManager.GetString("TextboxLageranzahl_NichtGanzzahlEingeben", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Es kann zu Verlust bei den Varkombikindern bzw. deren Sonderpreisen kommen, wenn Sie den Preis von Varkombi Vater einem Kind zuordnen und die Vorschau für alle Preise anzeigen lassen.
        ///Rechnen Sie mit einen eventuellen Verlust und/oder können Sie die Preise aus den Varkombis rausrechnen..
        /// </summary>
        internal static string VarkombiVaterIstGuenstigestKindIsAusgewaehltUndVorschauButtonWirdGeklickt {
            get {
                return ResourceManager.GetString("VarkombiVaterIstGuenstigestKindIsAusgewaehltUndVorschauButtonWirdGeklickt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zur Ansicht auf die berechneten Amazon Angebote.
        /// </summary>
        internal static string VorschauErstelltToolTip_FuerAmazonAngebote {
            get {
                return ResourceManager.GetString("VorschauErstelltToolTip_FuerAmazonAngebote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eine Zusammenfassung der Artikelpreisänderungen.
        /// </summary>
        internal static string VorschauErstelltToolTip_FuerArtikel {
            get {
                return ResourceManager.GetString("VorschauErstelltToolTip_FuerArtikel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preise werden berechnet.
        /// </summary>
        internal static string VorschauProgressbarText {
            get {
                return ResourceManager.GetString("VorschauProgressbarText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alter Preis.
        /// </summary>
        internal static string VorschauTab_AlterPreisHeader {
            get {
                return ResourceManager.GetString("VorschauTab_AlterPreisHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Artikelname.
        /// </summary>
        internal static string VorschauTab_ArtikelNameHeader {
            get {
                return ResourceManager.GetString("VorschauTab_ArtikelNameHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Artikelnummer.
        /// </summary>
        internal static string VorschauTab_ArtikelnummerHeader {
            get {
                return ResourceManager.GetString("VorschauTab_ArtikelnummerHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Differenz.
        /// </summary>
        internal static string Vorschautab_DifferenzHeader {
            get {
                return ResourceManager.GetString("Vorschautab_DifferenzHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to geänderter Preis.
        /// </summary>
        internal static string VorschauTab_GeanderterPreisHeader {
            get {
                return ResourceManager.GetString("VorschauTab_GeanderterPreisHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neuer Preis.
        /// </summary>
        internal static string VorschauTab_NeuerPreisHeader {
            get {
                return ResourceManager.GetString("VorschauTab_NeuerPreisHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preisgrundlage.
        /// </summary>
        internal static string VorschauTab_PreisgrundlageHeader {
            get {
                return ResourceManager.GetString("VorschauTab_PreisgrundlageHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Staffel.
        /// </summary>
        internal static string VorschauTab_StaffelHeader {
            get {
                return ResourceManager.GetString("VorschauTab_StaffelHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Währung.
        /// </summary>
        internal static string VorschauTab_WaehrungHeader {
            get {
                return ResourceManager.GetString("VorschauTab_WaehrungHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konto.
        /// </summary>
        internal static string VorschauTab_WennAmazonBerechnetWird_AccountHeader {
            get {
                return ResourceManager.GetString("VorschauTab_WennAmazonBerechnetWird_AccountHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marktplatz.
        /// </summary>
        internal static string VorschauTab_WennAmazonBerechnetWird_MarktplatzHeader {
            get {
                return ResourceManager.GetString("VorschauTab_WennAmazonBerechnetWird_MarktplatzHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preiswährung kann in der Datenbank nicht gefunden werden: Währungname: {0} Währungskürzel: {1}.
        /// </summary>
        internal static string ZielpreisWaehrung_KannNichtInDatenbankGefundenWerden {
            get {
                return ResourceManager.GetString("ZielpreisWaehrung_KannNichtInDatenbankGefundenWerden", resourceCulture);
            }
        }
    }
}
