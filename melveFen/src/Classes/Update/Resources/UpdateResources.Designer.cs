namespace melveFen.Classes.Update.Resources {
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
    public class UpdateResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UpdateResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Classes.Update.Resources.UpdateResources", typeof(UpdateResources).Assembly);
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
        
        public static string AmazonPayApiV2Hinweis_UpdateMessage_HeadLine {
            get {
                return ResourceManager.GetString("AmazonPayApiV2Hinweis_UpdateMessage_HeadLine", resourceCulture);
            }
        }
        
        public static string AmazonPayApiV2Hinweis_UpdateMessage_Produkt_Bereich {
            get {
                return ResourceManager.GetString("AmazonPayApiV2Hinweis_UpdateMessage_Produkt/Bereich", resourceCulture);
            }
        }
        
        public static string AmazonPayApiV2Hinweis_UpdateMessage_Text {
            get {
                return ResourceManager.GetString("AmazonPayApiV2Hinweis_UpdateMessage_Text", resourceCulture);
            }
        }
        
        public static string AmazonSFPShippingLabelsMaxBetragHinweis_UpdateMessage_Headline {
            get {
                return ResourceManager.GetString("AmazonSFPShippingLabelsMaxBetragHinweis_UpdateMessage_Headline", resourceCulture);
            }
        }
        
        public static string AmazonSFPShippingLabelsMaxBetragHinweis_UpdateMessage_Produkt_Bereich {
            get {
                return ResourceManager.GetString("AmazonSFPShippingLabelsMaxBetragHinweis_UpdateMessage_Produkt_Bereich", resourceCulture);
            }
        }
        
        public static string AmazonSFPShippingLabelsMaxBetragHinweis_UpdateMessage_Text {
            get {
                return ResourceManager.GetString("AmazonSFPShippingLabelsMaxBetragHinweis_UpdateMessage_Text", resourceCulture);
            }
        }
        
        public static string AmazonSplitbestellungWriter_ProgressTitle {
            get {
                return ResourceManager.GetString("AmazonSplitbestellungWriter_ProgressTitle", resourceCulture);
            }
        }
        
        public static string DruckerverwaltungMigrationHinweis_UpdateMessage_HeadLine {
            get {
                return ResourceManager.GetString("DruckerverwaltungMigrationHinweis_UpdateMessage_HeadLine", resourceCulture);
            }
        }
        
        public static string DruckerverwaltungMigrationHinweis_UpdateMessage_Produkt_Bereich {
            get {
                return ResourceManager.GetString("DruckerverwaltungMigrationHinweis_UpdateMessage_Produkt/Bereich", resourceCulture);
            }
        }
        
        public static string DruckerverwaltungMigrationHinweis_UpdateMessage_Text {
            get {
                return ResourceManager.GetString("DruckerverwaltungMigrationHinweis_UpdateMessage_Text", resourceCulture);
            }
        }
        
        public static string EbayItemReviseErrorCleaner_Titel {
            get {
                return ResourceManager.GetString("EbayItemReviseErrorCleaner_Titel", resourceCulture);
            }
        }
        
        public static string EbayMemberMessageOutUserHydrator_Titel {
            get {
                return ResourceManager.GetString("EbayMemberMessageOutUserHydrator_Titel", resourceCulture);
            }
        }
        
        public static string DraderioRueckgabegrundMappingHinweis_UpdateMessage_HeadLine {
            get {
                return ResourceManager.GetString("DraderioRueckgabegrundMappingHinweis_UpdateMessage_HeadLine", resourceCulture);
            }
        }
        
        public static string DraderioRueckgabegrundMappingHinweis_UpdateMessage_Produkt_Bereich {
            get {
                return ResourceManager.GetString("DraderioRueckgabegrundMappingHinweis_UpdateMessage_Produkt/Bereich", resourceCulture);
            }
        }
        
        public static string DraderioRueckgabegrundMappingHinweis_Updatemessage_Text {
            get {
                return ResourceManager.GetString("DraderioRueckgabegrundMappingHinweis_Updatemessage_Text", resourceCulture);
            }
        }
        
        public static string Hinweis_OSS_DatenKorrigiert {
            get {
                return ResourceManager.GetString("Hinweis_OSS_DatenKorrigiert", resourceCulture);
            }
        }
        
        public static string Hinweis_OSS_DatenKorrigiert_Titel {
            get {
                return ResourceManager.GetString("Hinweis_OSS_DatenKorrigiert_Titel", resourceCulture);
            }
        }
        
        public static string Hinweis_Steuerprozess_angepasst_Message_Headline {
            get {
                return ResourceManager.GetString("Hinweis_Steuerprozess_angepasst_Message_Headline", resourceCulture);
            }
        }
        
        public static string Hinweis_Steuerprozess_angepasst_Message_Name {
            get {
                return ResourceManager.GetString("Hinweis_Steuerprozess_angepasst_Message_Name", resourceCulture);
            }
        }
        
        public static string Hinweis_Steuerprozess_angepasst_Message_Text {
            get {
                return ResourceManager.GetString("Hinweis_Steuerprozess_angepasst_Message_Text", resourceCulture);
            }
        }
        
        public static string Hinweis_Stornobelege_erzeugt_Message_Headline {
            get {
                return ResourceManager.GetString("Hinweis_Stornobelege_erzeugt_Message_Headline", resourceCulture);
            }
        }
        
        public static string Hinweis_Stornobelege_erzeugt_Message_Name {
            get {
                return ResourceManager.GetString("Hinweis_Stornobelege_erzeugt_Message_Name", resourceCulture);
            }
        }
        
        public static string Hinweis_Stornobelege_erzeugt_Message_Text {
            get {
                return ResourceManager.GetString("Hinweis_Stornobelege_erzeugt_Message_Text", resourceCulture);
            }
        }
        
        public static string Hinweis_Stornonummernkreise_Headline {
            get {
                return ResourceManager.GetString("Hinweis_Stornonummernkreise_Headline", resourceCulture);
            }
        }
        
        public static string Hinweis_Stornonummernkreise_Text {
            get {
                return ResourceManager.GetString("Hinweis_Stornonummernkreise_Text", resourceCulture);
            }
        }
        
        public static string Hinweis_Stornonummernkreise_Titel {
            get {
                return ResourceManager.GetString("Hinweis_Stornonummernkreise_Titel", resourceCulture);
            }
        }
        
        public static string Hinweis_Vouchers_Headline {
            get {
                return ResourceManager.GetString("Hinweis_Vouchers_Headline", resourceCulture);
            }
        }
        
        public static string Hinweis_Vouchers_Text {
            get {
                return ResourceManager.GetString("Hinweis_Vouchers_Text", resourceCulture);
            }
        }
        
        public static string Hinweis_Vouchers_Titel {
            get {
                return ResourceManager.GetString("Hinweis_Vouchers_Titel", resourceCulture);
            }
        }
        
        public static string HinweisKeinLagerbestandMehrInVariationen_ExportedFileName {
            get {
                return ResourceManager.GetString("HinweisKeinLagerbestandMehrInVariationen_ExportedFileName", resourceCulture);
            }
        }
        
        public static string HinweisKeinLagerbestandMehrInVariationen_UpdateMessage_HeadLine {
            get {
                return ResourceManager.GetString("HinweisKeinLagerbestandMehrInVariationen_UpdateMessage_HeadLine", resourceCulture);
            }
        }
        
        public static string HinweisKeinLagerbestandMehrInVariationen_UpdateMessage_Produkt_Bereich {
            get {
                return ResourceManager.GetString("HinweisKeinLagerbestandMehrInVariationen_UpdateMessage_Produkt/Bereich", resourceCulture);
            }
        }
        
        public static string HinweisKeinLagerbestandMehrInVariationen_UpdateMessage_Text {
            get {
                return ResourceManager.GetString("HinweisKeinLagerbestandMehrInVariationen_UpdateMessage_Text", resourceCulture);
            }
        }
        
        public static string Lagerbestandskontrolle_UpdateMessage_HeadLine {
            get {
                return ResourceManager.GetString("Lagerbestandskontrolle_UpdateMessage_HeadLine", resourceCulture);
            }
        }
        
        public static string Lagerbestandskontrolle_UpdateMessage_Produkt_Bereich {
            get {
                return ResourceManager.GetString("Lagerbestandskontrolle_UpdateMessage_Produkt/Bereich", resourceCulture);
            }
        }
        
        public static string Lagerbestandskontrolle_UpdateMessage_Text {
            get {
                return ResourceManager.GetString("Lagerbestandskontrolle_UpdateMessage_Text", resourceCulture);
            }
        }
        
        public static string MobileAppRemoveOldApp_UpdateMessage_HeadLine {
            get {
                return ResourceManager.GetString("MobileAppRemoveOldApp_UpdateMessage_HeadLine", resourceCulture);
            }
        }
        
        public static string MobileAppRemoveOldApp_UpdateMessage_Produkt_Bereich {
            get {
                return ResourceManager.GetString("MobileAppRemoveOldApp_UpdateMessage_Produkt/Bereich", resourceCulture);
            }
        }
        
        public static string MobileAppRemoveOldApp_UpdateMessage_Text {
            get {
                return ResourceManager.GetString("MobileAppRemoveOldApp_UpdateMessage_Text", resourceCulture);
            }
        }
        
        public static string NeuerSteuerschluesselReverseChargeVerfahren_UpdateMessage_HeadLine {
            get {
                return ResourceManager.GetString("NeuerSteuerschluesselReverseChargeVerfahren_UpdateMessage_HeadLine", resourceCulture);
            }
        }
        
        public static string NeuerSteuerschluesselReverseChargeVerfahren_UpdateMessage_Produkt_Bereich {
            get {
                return ResourceManager.GetString("NeuerSteuerschluesselReverseChargeVerfahren_UpdateMessage_Produkt/Bereich", resourceCulture);
            }
        }
        
        public static string NeuerSteuerschluesselReverseChargeVerfahren_UpdateMessage_Text {
            get {
                return ResourceManager.GetString("NeuerSteuerschluesselReverseChargeVerfahren_UpdateMessage_Text", resourceCulture);
            }
        }
        
        public static string PicklistenTypUmstellungRoko_UpdateMessage_HeadLine {
            get {
                return ResourceManager.GetString("PicklistenTypUmstellungRoko_UpdateMessage_HeadLine", resourceCulture);
            }
        }
        
        public static string PicklistenTypUmstellungRoko_UpdateMessage_Produkt_Bereich {
            get {
                return ResourceManager.GetString("PicklistenTypUmstellungRoko_UpdateMessage_Produkt/Bereich", resourceCulture);
            }
        }
        
        public static string PicklistenTypUmstellungRoko_UpdateMessage_Text {
            get {
                return ResourceManager.GetString("PicklistenTypUmstellungRoko_UpdateMessage_Text", resourceCulture);
            }
        }
        
        public static string ShippingLabelMigrationHinweis_UpdateMessage_HeadLine {
            get {
                return ResourceManager.GetString("ShippingLabelMigrationHinweis_UpdateMessage_HeadLine", resourceCulture);
            }
        }
        
        public static string ShippingLabelMigrationHinweis_UpdateMessage_Produkt_Bereich {
            get {
                return ResourceManager.GetString("ShippingLabelMigrationHinweis_UpdateMessage_Produkt/Bereich", resourceCulture);
            }
        }
        
        public static string ShippingLabelMigrationHinweis_UpdateMessage_Text {
            get {
                return ResourceManager.GetString("ShippingLabelMigrationHinweis_UpdateMessage_Text", resourceCulture);
            }
        }
        
        public static string SqlUpdater_Error_Format {
            get {
                return ResourceManager.GetString("SqlUpdater_Error_Format", resourceCulture);
            }
        }
        
        public static string SqlUpdater_Error_MigrationApplied {
            get {
                return ResourceManager.GetString("SqlUpdater_Error_MigrationApplied", resourceCulture);
            }
        }
        
        public static string SqlUpdater_Error_MigrationApplied_Invalid {
            get {
                return ResourceManager.GetString("SqlUpdater_Error_MigrationApplied_Invalid", resourceCulture);
            }
        }
        
        public static string VarkombivaeterInAuftraegenZuFreipositionMachen_KeineAnpassungenNotwendig {
            get {
                return ResourceManager.GetString("VarkombivaeterInAuftraegenZuFreipositionMachen_KeineAnpassungenNotwendig", resourceCulture);
            }
        }
        
        public static string VarkombivaeterInAuftraegenZuFreipositionMachen_KeineBestellungZuPositionGefunden {
            get {
                return ResourceManager.GetString("VarkombivaeterInAuftraegenZuFreipositionMachen_KeineBestellungZuPositionGefunden", resourceCulture);
            }
        }
        
        public static string VarkombivaeterInAuftraegenZuFreipositionMachen_Statusmeldung {
            get {
                return ResourceManager.GetString("VarkombivaeterInAuftraegenZuFreipositionMachen_Statusmeldung", resourceCulture);
            }
        }
        
        public static string VarkombivaeterInAuftraegenZuFreipositionMachen_Titel {
            get {
                return ResourceManager.GetString("VarkombivaeterInAuftraegenZuFreipositionMachen_Titel", resourceCulture);
            }
        }
        
        public static string WaagenLizenzHinweis_Message_HeadLine {
            get {
                return ResourceManager.GetString("WaagenLizenzHinweis_Message_HeadLine", resourceCulture);
            }
        }
        
        public static string WaagenLizenzHinweis_UpdateMessage_Produkt_Bereich {
            get {
                return ResourceManager.GetString("WaagenLizenzHinweis_UpdateMessage_Produkt/Bereich", resourceCulture);
            }
        }
        
        public static string WaagenLizenzHinweis_UpdateMessage_Text {
            get {
                return ResourceManager.GetString("WaagenLizenzHinweis_UpdateMessage_Text", resourceCulture);
            }
        }
        
        public static string WmsMobileDruckerverwaltungMigrationHinweis_UpdateMessage_Headline {
            get {
                return ResourceManager.GetString("WmsMobileDruckerverwaltungMigrationHinweis_UpdateMessage_Headline", resourceCulture);
            }
        }
        
        public static string WmsMobileDruckerverwaltungMigrationHinweis_UpdateMessage_Produkt_Bereich {
            get {
                return ResourceManager.GetString("WmsMobileDruckerverwaltungMigrationHinweis_UpdateMessage_Produkt_Bereich", resourceCulture);
            }
        }
        
        public static string WmsMobileDruckerverwaltungMigrationHinweis_UpdateMessage_Text {
            get {
                return ResourceManager.GetString("WmsMobileDruckerverwaltungMigrationHinweis_UpdateMessage_Text", resourceCulture);
            }
        }
        
        public static string Workflows_AuftragsAttributeMigration_UpdateMessage_Headline {
            get {
                return ResourceManager.GetString("Workflows_AuftragsAttributeMigration_UpdateMessage_Headline", resourceCulture);
            }
        }
        
        public static string Workflows_AuftragsAttributeMigration_UpdateMessage_Produkt_Bereich {
            get {
                return ResourceManager.GetString("Workflows_AuftragsAttributeMigration_UpdateMessage_Produkt/Bereich", resourceCulture);
            }
        }
        
        public static string Workflows_AuftragsAttributeMigration_UpdateMessage_Text {
            get {
                return ResourceManager.GetString("Workflows_AuftragsAttributeMigration_UpdateMessage_Text", resourceCulture);
            }
        }
        
        public static string ZahlungsartStandardErlaubtInfo_UpdateMessage_HeadLine {
            get {
                return ResourceManager.GetString("ZahlungsartStandardErlaubtInfo_UpdateMessage_HeadLine", resourceCulture);
            }
        }
        
        public static string ZahlungsartStandardErlaubtInfo_UpdateMessage_Produkt_Bereich {
            get {
                return ResourceManager.GetString("ZahlungsartStandardErlaubtInfo_UpdateMessage_Produkt/Bereich", resourceCulture);
            }
        }
        
        public static string ZahlungsartStandardErlaubtInfo_UpdateMessage_Text {
            get {
                return ResourceManager.GetString("ZahlungsartStandardErlaubtInfo_UpdateMessage_Text", resourceCulture);
            }
        }
        
        public static string Hinweis_Vouchers {
            get {
                return ResourceManager.GetString("Hinweis_Vouchers", resourceCulture);
            }
        }
        
        public static string LoescheAlteRetourenvorlagen {
            get {
                return ResourceManager.GetString("LoescheAlteRetourenvorlagen", resourceCulture);
            }
        }
        
        public static string MobileAppUmstellungMajorVersion_UpdateMessage_HeadLine {
            get {
                return ResourceManager.GetString("MobileAppUmstellungMajorVersion_UpdateMessage_HeadLine", resourceCulture);
            }
        }
        
        public static string MobileAppUmstellungMajorVersion_UpdateMessage_Produkt_Bereich {
            get {
                return ResourceManager.GetString("MobileAppUmstellungMajorVersion_UpdateMessage_Produkt/Bereich", resourceCulture);
            }
        }
        
        public static string MobileAppUmstellungMajorVersion_UpdateMessage_Text {
            get {
                return ResourceManager.GetString("MobileAppUmstellungMajorVersion_UpdateMessage_Text", resourceCulture);
            }
        }
        
        public static string ErrorMessage_AlteAusgabeEtikettenErsetzen_Deinstallieren {
            get {
                return ResourceManager.GetString("ErrorMessage_AlteAusgabeEtikettenErsetzen_Deinstallieren", resourceCulture);
            }
        }
        
        public static string ErrorMessage_AlteAusgabeEtikettenErsetzen_Installieren {
            get {
                return ResourceManager.GetString("ErrorMessage_AlteAusgabeEtikettenErsetzen_Installieren", resourceCulture);
            }
        }
        
        public static string ErrorMessage_AlteAusgabeEtikettenErsetzen_UpdateMessage_Produkt_Bereich {
            get {
                return ResourceManager.GetString("ErrorMessage_AlteAusgabeEtikettenErsetzen_UpdateMessage_Produkt/Bereich", resourceCulture);
            }
        }
        
        public static string ErrorMessage_AlteAusgabeEtikettenErsetzen_UpdateMessage_HeadLine {
            get {
                return ResourceManager.GetString("ErrorMessage_AlteAusgabeEtikettenErsetzen_UpdateMessage_HeadLine", resourceCulture);
            }
        }
        
        public static string ErrorMessage_AlteAusgabeEtikettenErsetzen_UpdateMessage_Text {
            get {
                return ResourceManager.GetString("ErrorMessage_AlteAusgabeEtikettenErsetzen_UpdateMessage_Text", resourceCulture);
            }
        }
        
        public static string CreateNewGutscheinVorlage_Titel {
            get {
                return ResourceManager.GetString("CreateNewGutscheinVorlage_Titel", resourceCulture);
            }
        }
        
        public static string CreateNewRetoureVorlage_Titel {
            get {
                return ResourceManager.GetString("CreateNewRetoureVorlage_Titel", resourceCulture);
            }
        }
    }
}
