namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class CYLATROShippingResources {
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ShippingConfiguration_WeightControl_ttFixWeightHint_TextTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WeightControl_ttFixWeightHint_TextTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ShippingConfiguration_WeightControl_ttFixWeightHint_Title {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WeightControl_ttFixWeightHint_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ShippingLabelPrinter_CodDocuments_DisplayName {
            get {
                return ResourceManager.GetString("ShippingLabelPrinter_CodDocuments_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ShippingLabelPrinter_EnclosedReturn_DisplayName {
            get {
                return ResourceManager.GetString("ShippingLabelPrinter_EnclosedReturn_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ShippingLabelPrinter_ExportDocuments_DisplayName {
            get {
                return ResourceManager.GetString("ShippingLabelPrinter_ExportDocuments_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ShippingLabelPrinter_Label_DisplayName {
            get {
                return ResourceManager.GetString("ShippingLabelPrinter_Label_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ShippingLabelPrinter_PrintError_NoConfig_Template {
            get {
                return ResourceManager.GetString("ShippingLabelPrinter_PrintError_NoConfig_Template", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ShippingLabelPrinter_PrintWarning_NoPrinter_Template {
            get {
                return ResourceManager.GetString("ShippingLabelPrinter_PrintWarning_NoPrinter_Template", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ShippingLabelPrinter_Receipt_DisplayName {
            get {
                return ResourceManager.GetString("ShippingLabelPrinter_Receipt_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ShippingLabelPrinter_Return_DisplayName {
            get {
                return ResourceManager.GetString("ShippingLabelPrinter_Return_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Success {
            get {
                object obj = ResourceManager.GetObject("Success", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap TokenExists {
            get {
                object obj = ResourceManager.GetObject("TokenExists", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
