namespace melveFen.Forms.Amazon.AmazonListing.Resources {
    /// <summary>
    ///   Provides strongly typed access to resource strings.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AmazonListingResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AmazonListingResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Amazon.AmazonListing.Resources.AmazonListingResources", typeof(AmazonListingResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        
        public static string AmazonDotLiquidMappingRemoverForm_Button_Schliessen {
            get {
                return ResourceManager.GetString("AmazonDotLiquidMappingRemoverForm_Button_Schliessen", resourceCulture);
            }
        }
        
        public static string AmazonDotLiquidMappingRemoverForm_Button_Verknuepfung_Entfernen {
            get {
                return ResourceManager.GetString("AmazonDotLiquidMappingRemoverForm_Button_Verknuepfung_Entfernen", resourceCulture);
            }
        }
        
        public static string AmazonDotLiquidMappingRemoverForm_Form_Text {
            get {
                return ResourceManager.GetString("AmazonDotLiquidMappingRemoverForm_Form_Text", resourceCulture);
            }
        }
        
        public static string AmazonDotLiquidMappingRemoverForm_Header_Description {
            get {
                return ResourceManager.GetString("AmazonDotLiquidMappingRemoverForm_Header_Description", resourceCulture);
            }
        }
        
        public static string AmazonDotLiquidMappingRemoverForm_Header_Hotlink_Title {
            get {
                return ResourceManager.GetString("AmazonDotLiquidMappingRemoverForm_Header_Hotlink_Title", resourceCulture);
            }
        }
        
        public static string AmazonDotLiquidMappingRemoverForm_Header_Title {
            get {
                return ResourceManager.GetString("AmazonDotLiquidMappingRemoverForm_Header_Title", resourceCulture);
            }
        }
        
        public static string AmazonKategorieStateConfigColumnDefinition_ListViewColumn_Alle_Produktkategorien {
            get {
                return ResourceManager.GetString("AmazonKategorieStateConfigColumnDefinition_ListViewColumn_Alle_Produktkategorien", resourceCulture);
            }
        }
        
        public static string AmazonKategorieStateConfigColumnDefinition_ListViewColumn_Marktplatz {
            get {
                return ResourceManager.GetString("AmazonKategorieStateConfigColumnDefinition_ListViewColumn_Marktplatz", resourceCulture);
            }
        }
        
        public static string AmazonKategorieStateConfigControl_DataListView_EmptyListMessage {
            get {
                return ResourceManager.GetString("AmazonKategorieStateConfigControl_DataListView_EmptyListMessage", resourceCulture);
            }
        }
        
        public static string AmazonKategorieStateConfigControl_GroupBox_Filter {
            get {
                return ResourceManager.GetString("AmazonKategorieStateConfigControl_GroupBox_Filter", resourceCulture);
            }
        }
        
        public static string AmazonKategorieStateConfigControl_platformFilterComboBox_SelectedIndexChanged_Alle_Plattformen {
            get {
                return ResourceManager.GetString("AmazonKategorieStateConfigControl_platformFilterComboBox_SelectedIndexChanged_Alle_" +
                        "Plattformen", resourceCulture);
            }
        }
        
        public static string AmazonKategorieStateConfigForm_Form_Text {
            get {
                return ResourceManager.GetString("AmazonKategorieStateConfigForm_Form_Text", resourceCulture);
            }
        }
        
        public static string AmazonKategorieStateConfigForm_Header_Description {
            get {
                return ResourceManager.GetString("AmazonKategorieStateConfigForm_Header_Description", resourceCulture);
            }
        }
        
        public static string AmazonKategorieStateConfigForm_Header_Hotlink_Title {
            get {
                return ResourceManager.GetString("AmazonKategorieStateConfigForm_Header_Hotlink_Title", resourceCulture);
            }
        }
        
        public static string AmazonKategorieStateConfigForm_Header_Title {
            get {
                return ResourceManager.GetString("AmazonKategorieStateConfigForm_Header_Title", resourceCulture);
            }
        }
        
        public static string AmazonListingBasisForm_InitializeDialogHeader__Title_ {
            get {
                return ResourceManager.GetString("AmazonListingBasisForm_InitializeDialogHeader__Title_", resourceCulture);
            }
        }
        
        public static string AmazonListingBasisForm_InitializeDialogHeader_Dokumentation {
            get {
                return ResourceManager.GetString("AmazonListingBasisForm_InitializeDialogHeader_Dokumentation", resourceCulture);
            }
        }
        
        public static string AmazonListingBasisForm_InitializeDialogHeader_Konfiguriermn_Sie_welche_Informationen_zu_Amazon_übermittelt_werden_sollen_ {
            get {
                return ResourceManager.GetString("AmazonListingBasisForm_InitializeDialogHeader_Konfiguriermn_Sie_welche_Informationen_" +
                        "zu_Amazon_übermittelt_werden_sollen_", resourceCulture);
            }
        }
        
        public static string AmazonListingFirstUserinputForm_AmazonKontoBindingSource_CurrentChanged_ {
            get {
                return ResourceManager.GetString("AmazonListingFirstUserinputForm_AmazonKontoBindingSource_CurrentChanged_", resourceCulture);
            }
        }
        
        public static string AmazonListingFirstUserinputForm_InitializeDialogHeader__Title_ {
            get {
                return ResourceManager.GetString("AmazonListingFirstUserinputForm_InitializeDialogHeader__Title_", resourceCulture);
            }
        }
        
        public static string AmazonListingFirstUserinputForm_InitializeDialogHeader_Dokumentation {
            get {
                return ResourceManager.GetString("AmazonListingFirstUserinputForm_InitializeDialogHeader_Dokumentation", resourceCulture);
            }
        }
        
        public static string AmazonListingFirstUserinputForm_InitializeDialogHeader_Wählen_Sie_die_Kategorie_und_die_Plattform_aus_ {
            get {
                return ResourceManager.GetString("AmazonListingFirstUserinputForm_InitializeDialogHeader_Wählen_Sie_die_Kategorie_und_d" +
                        "ie_Plattform_aus_", resourceCulture);
            }
        }
        
        public static string AmazonListingFirstUserinputForm_ShowPlatformBetaMessage_ {
            get {
                return ResourceManager.GetString("AmazonListingFirstUserinputForm_ShowPlatformBetaMessage_", resourceCulture);
            }
        }
        
        public static string AmazonListingFirstUserinputForm_ShowPlatformBetaMessage_Eingeschränkte_Funktionalität {
            get {
                return ResourceManager.GetString("AmazonListingFirstUserinputForm_ShowPlatformBetaMessage_Eingeschränkte_Funktionalität" +
                        "", resourceCulture);
            }
        }
        
        public static string AmazonListingMigrationForm_AmazonListingMigrationForm_Aktuelle_Vorlage__ {
            get {
                return ResourceManager.GetString("AmazonListingMigrationForm_AmazonListingMigrationForm_Aktuelle_Vorlage__", resourceCulture);
            }
        }
        
        public static string AmazonListingMigrationForm_InitializeDialogHeader_Dokumentation {
            get {
                return ResourceManager.GetString("AmazonListingMigrationForm_InitializeDialogHeader_Dokumentation", resourceCulture);
            }
        }
        
        public static string AmazonListingMigrationForm_InitializeDialogHeader_Migration_der_Vorlage {
            get {
                return ResourceManager.GetString("AmazonListingMigrationForm_InitializeDialogHeader_Migration_der_Vorlage", resourceCulture);
            }
        }
        
        public static string AmazonListingMigrationForm_InitializeDialogHeader_Selbsterstellte_Produktseiten {
            get {
                return ResourceManager.GetString("AmazonListingMigrationForm_InitializeDialogHeader_Selbsterstellte_Produktseiten", resourceCulture);
            }
        }
        
        public static string AmazonListingMigrationForm_InitializeDialogHeader_Wählen_Sie_Flat_File_und_Produkttyp_aus_ {
            get {
                return ResourceManager.GetString("AmazonListingMigrationForm_InitializeDialogHeader_Wählen_Sie_Flat_File_und_Produktty" +
                        "p_aus_", resourceCulture);
            }
        }
        
        public static string IWawiToAmazonValueColumnDefinitions_ListViewColumn_Amazon {
            get {
                return ResourceManager.GetString("IWawiToAmazonValueColumnDefinitions_ListViewColumn_Amazon", resourceCulture);
            }
        }
        
        public static string IWawiToAmazonValueColumnDefinitions_ListViewColumn_CYLATRO_Wawi {
            get {
                return ResourceManager.GetString("IWawiToAmazonValueColumnDefinitions_ListViewColumn_CYLATRO_Wawi", resourceCulture);
            }
        }
        
        public static string IWawiToAmazonValueColumnDefinitions_ListViewColumn_Kategorie {
            get {
                return ResourceManager.GetString("IWawiToAmazonValueColumnDefinitions_ListViewColumn_Kategorie", resourceCulture);
            }
        }
        
        public static string WawiToAmazonValueControl_DataListView_EmptyListMessage {
            get {
                return ResourceManager.GetString("WawiToAmazonValueControl_DataListView_EmptyListMessage", resourceCulture);
            }
        }
        
        public static string WawiToAmazonValueForm_Button_Loeschen {
            get {
                return ResourceManager.GetString("WawiToAmazonValueForm_Button_Loeschen", resourceCulture);
            }
        }
        
        public static string WawiToAmazonValueForm_Form_Text {
            get {
                return ResourceManager.GetString("WawiToAmazonValueForm_Form_Text", resourceCulture);
            }
        }
        
        public static string WawiToAmazonValueForm_Header_Description {
            get {
                return ResourceManager.GetString("WawiToAmazonValueForm_Header_Description", resourceCulture);
            }
        }
        
        public static string WawiToAmazonValueForm_Header_Hotlink_Title {
            get {
                return ResourceManager.GetString("WawiToAmazonValueForm_Header_Hotlink_Title", resourceCulture);
            }
        }
        
        public static string WawiToAmazonValueForm_Header_Title {
            get {
                return ResourceManager.GetString("WawiToAmazonValueForm_Header_Title", resourceCulture);
            }
        }
        
        public static string WawiToAmazonVariationControl_EmptyListMessage {
            get {
                return ResourceManager.GetString("WawiToAmazonVariationControl_EmptyListMessage", resourceCulture);
            }
        }
        
        public static string WawiToAmazonVariationForm_Button_Abbrechen {
            get {
                return ResourceManager.GetString("WawiToAmazonVariationForm_Button_Abbrechen", resourceCulture);
            }
        }
        
        public static string WawiToAmazonVariationForm_Button_Loeschen {
            get {
                return ResourceManager.GetString("WawiToAmazonVariationForm_Button_Loeschen", resourceCulture);
            }
        }
        
        public static string WawiToAmazonVariationForm_Button_Speichern {
            get {
                return ResourceManager.GetString("WawiToAmazonVariationForm_Button_Speichern", resourceCulture);
            }
        }
        
        public static string WawiToAmazonVariationForm_Form_Text {
            get {
                return ResourceManager.GetString("WawiToAmazonVariationForm_Form_Text", resourceCulture);
            }
        }
        
        public static string WawiToAmazonVariationForm_Header_Description {
            get {
                return ResourceManager.GetString("WawiToAmazonVariationForm_Header_Description", resourceCulture);
            }
        }
        
        public static string WawiToAmazonVariationForm_Header_Hotlink_Title {
            get {
                return ResourceManager.GetString("WawiToAmazonVariationForm_Header_Hotlink_Title", resourceCulture);
            }
        }
        
        public static string WawiToAmazonVariationForm_Header_Title {
            get {
                return ResourceManager.GetString("WawiToAmazonVariationForm_Header_Title", resourceCulture);
            }
        }
        
        public static string WawiToAmazonVariationsColumnDefinitions_ListViewColumn_Amazon_Variationen {
            get {
                return ResourceManager.GetString("WawiToAmazonVariationsColumnDefinitions_ListViewColumn_Amazon_Variationen", resourceCulture);
            }
        }
        
        public static string WawiToAmazonVariationsColumnDefinitions_ListViewColumn_CYLATRO_Wawi_Variationen {
            get {
                return ResourceManager.GetString("WawiToAmazonVariationsColumnDefinitions_ListViewColumn_CYLATRO_Wawi_Variationen", resourceCulture);
            }
        }
    }
}
