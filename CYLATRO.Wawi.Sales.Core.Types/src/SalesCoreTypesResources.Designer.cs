namespace CYLATRO.Wawi.Sales.Core.Types {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class SalesCoreTypesResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SalesCoreTypesResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CYLATRO.Wawi.Sales.Core.Types.SalesCoreTypesResources", typeof(SalesCoreTypesResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ExternalSalesInvoiceType_NoInvoice_Description {
            get {
                return ResourceManager.GetString("ExternalSalesInvoiceType_NoInvoice_Description", resourceCulture);
            }
        }
        
        public static string ExternalSalesInvoiceType_NoInvoice_Name {
            get {
                return ResourceManager.GetString("ExternalSalesInvoiceType_NoInvoice_Name", resourceCulture);
            }
        }
        
        public static string ExternalSalesInvoiceType_NoInvoiceNoOutput_Description {
            get {
                return ResourceManager.GetString("ExternalSalesInvoiceType_NoInvoiceNoOutput_Description", resourceCulture);
            }
        }
        
        public static string ExternalSalesInvoiceType_NoInvoiceNoOutput_Name {
            get {
                return ResourceManager.GetString("ExternalSalesInvoiceType_NoInvoiceNoOutput_Name", resourceCulture);
            }
        }
        
        public static string ExternalSalesInvoiceType_None_Description {
            get {
                return ResourceManager.GetString("ExternalSalesInvoiceType_None_Description", resourceCulture);
            }
        }
        
        public static string ExternalSalesInvoiceType_None_Name {
            get {
                return ResourceManager.GetString("ExternalSalesInvoiceType_None_Name", resourceCulture);
            }
        }
        
        public static string RecalculateTaxMode_KeepGrossPrices_Description {
            get {
                return ResourceManager.GetString("RecalculateTaxMode_KeepGrossPrices_Description", resourceCulture);
            }
        }
        
        public static string RecalculateTaxMode_KeepGrossPrices_Name {
            get {
                return ResourceManager.GetString("RecalculateTaxMode_KeepGrossPrices_Name", resourceCulture);
            }
        }
        
        public static string RecalculateTaxMode_KeepNetPrices_Description {
            get {
                return ResourceManager.GetString("RecalculateTaxMode_KeepNetPrices_Description", resourceCulture);
            }
        }
        
        public static string RecalculateTaxMode_KeepNetPrices_Name {
            get {
                return ResourceManager.GetString("RecalculateTaxMode_KeepNetPrices_Name", resourceCulture);
            }
        }
        
        public static string RecalculateTaxMode_NoRecalculation_Description {
            get {
                return ResourceManager.GetString("RecalculateTaxMode_NoRecalculation_Description", resourceCulture);
            }
        }
        
        public static string RecalculateTaxMode_NoRecalculation_Name {
            get {
                return ResourceManager.GetString("RecalculateTaxMode_NoRecalculation_Name", resourceCulture);
            }
        }
        
        public static string SalesInvoicePaymentStatus_CompletelyPaid_Description {
            get {
                return ResourceManager.GetString("SalesInvoicePaymentStatus_CompletelyPaid_Description", resourceCulture);
            }
        }
        
        public static string SalesInvoicePaymentStatus_CompletelyPaid_Name {
            get {
                return ResourceManager.GetString("SalesInvoicePaymentStatus_CompletelyPaid_Name", resourceCulture);
            }
        }
        
        public static string SalesInvoicePaymentStatus_NotDeterminable_Description {
            get {
                return ResourceManager.GetString("SalesInvoicePaymentStatus_NotDeterminable_Description", resourceCulture);
            }
        }
        
        public static string SalesInvoicePaymentStatus_NotDeterminable_Name {
            get {
                return ResourceManager.GetString("SalesInvoicePaymentStatus_NotDeterminable_Name", resourceCulture);
            }
        }
        
        public static string SalesInvoicePaymentStatus_PartiallyPaid_Description {
            get {
                return ResourceManager.GetString("SalesInvoicePaymentStatus_PartiallyPaid_Description", resourceCulture);
            }
        }
        
        public static string SalesInvoicePaymentStatus_PartiallyPaid_Name {
            get {
                return ResourceManager.GetString("SalesInvoicePaymentStatus_PartiallyPaid_Name", resourceCulture);
            }
        }
        
        public static string SalesInvoicePaymentStatus_Unpaid_Description {
            get {
                return ResourceManager.GetString("SalesInvoicePaymentStatus_Unpaid_Description", resourceCulture);
            }
        }
        
        public static string SalesInvoicePaymentStatus_Unpaid_Name {
            get {
                return ResourceManager.GetString("SalesInvoicePaymentStatus_Unpaid_Name", resourceCulture);
            }
        }
        
        public static string SalesInvoiceStatus_CompletelyInvoiced_Description {
            get {
                return ResourceManager.GetString("SalesInvoiceStatus_CompletelyInvoiced_Description", resourceCulture);
            }
        }
        
        public static string SalesInvoiceStatus_CompletelyInvoiced_Name {
            get {
                return ResourceManager.GetString("SalesInvoiceStatus_CompletelyInvoiced_Name", resourceCulture);
            }
        }
        
        public static string SalesInvoiceStatus_NotInvoiced_Description {
            get {
                return ResourceManager.GetString("SalesInvoiceStatus_NotInvoiced_Description", resourceCulture);
            }
        }
        
        public static string SalesInvoiceStatus_NotInvoiced_Name {
            get {
                return ResourceManager.GetString("SalesInvoiceStatus_NotInvoiced_Name", resourceCulture);
            }
        }
        
        public static string SalesInvoiceStatus_PartiallyInvoiced_Description {
            get {
                return ResourceManager.GetString("SalesInvoiceStatus_PartiallyInvoiced_Description", resourceCulture);
            }
        }
        
        public static string SalesInvoiceStatus_PartiallyInvoiced_Name {
            get {
                return ResourceManager.GetString("SalesInvoiceStatus_PartiallyInvoiced_Name", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryCompleteStatus_DeliveryComplete_Description {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryCompleteStatus_DeliveryComplete_Description", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryCompleteStatus_DeliveryComplete_Name {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryCompleteStatus_DeliveryComplete_Name", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryCompleteStatus_DeliveryCompleteWithoutDeliveryNote_Description {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryCompleteStatus_DeliveryCompleteWithoutDeliveryNote_De" +
                        "scription", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryCompleteStatus_DeliveryCompleteWithoutDeliveryNote_Name {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryCompleteStatus_DeliveryCompleteWithoutDeliveryNote_Na" +
                        "me", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryCompleteStatus_DeliveryNotComplete_Description {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryCompleteStatus_DeliveryNotComplete_Description", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryCompleteStatus_DeliveryNotComplete_Name {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryCompleteStatus_DeliveryNotComplete_Name", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryStatus_Cancelled_Description {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryStatus_Cancelled_Description", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryStatus_Cancelled_Name {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryStatus_Cancelled_Name", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryStatus_CompletedWithoutShipment_Description {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryStatus_CompletedWithoutShipment_Description", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryStatus_CompletedWithoutShipment_Name {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryStatus_CompletedWithoutShipment_Name", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryStatus_CompletelyOnDeliveryNote_Description {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryStatus_CompletelyOnDeliveryNote_Description", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryStatus_CompletelyOnDeliveryNote_Name {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryStatus_CompletelyOnDeliveryNote_Name", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryStatus_CompletelyShipped_Description {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryStatus_CompletelyShipped_Description", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryStatus_CompletelyShipped_Name {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryStatus_CompletelyShipped_Name", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryStatus_Credited_Description {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryStatus_Credited_Description", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryStatus_Credited_Name {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryStatus_Credited_Name", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryStatus_Open_Description {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryStatus_Open_Description", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryStatus_Open_Name {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryStatus_Open_Name", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryStatus_PartiallyOnDeliveryNote_Description {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryStatus_PartiallyOnDeliveryNote_Description", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryStatus_PartiallyOnDeliveryNote_Name {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryStatus_PartiallyOnDeliveryNote_Name", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryStatus_PartiallyShipped_Description {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryStatus_PartiallyShipped_Description", resourceCulture);
            }
        }
        
        public static string SalesOrderDeliveryStatus_PartiallyShipped_Name {
            get {
                return ResourceManager.GetString("SalesOrderDeliveryStatus_PartiallyShipped_Name", resourceCulture);
            }
        }
        
        public static string SalesOrderItemDescriptionType_Brief_Description {
            get {
                return ResourceManager.GetString("SalesOrderItemDescriptionType_Brief_Description", resourceCulture);
            }
        }
        
        public static string SalesOrderItemDescriptionType_Brief_Name {
            get {
                return ResourceManager.GetString("SalesOrderItemDescriptionType_Brief_Name", resourceCulture);
            }
        }
        
        public static string SalesOrderItemDescriptionType_Long_Description {
            get {
                return ResourceManager.GetString("SalesOrderItemDescriptionType_Long_Description", resourceCulture);
            }
        }
        
        public static string SalesOrderItemDescriptionType_Long_Name {
            get {
                return ResourceManager.GetString("SalesOrderItemDescriptionType_Long_Name", resourceCulture);
            }
        }
        
        public static string SalesOrderItemDescriptionType_None_Description {
            get {
                return ResourceManager.GetString("SalesOrderItemDescriptionType_None_Description", resourceCulture);
            }
        }
        
        public static string SalesOrderItemDescriptionType_None_Name {
            get {
                return ResourceManager.GetString("SalesOrderItemDescriptionType_None_Name", resourceCulture);
            }
        }
        
        public static string SalesOrderReadOnlyType_ChangesAllowed_Description {
            get {
                return ResourceManager.GetString("SalesOrderReadOnlyType_ChangesAllowed_Description", resourceCulture);
            }
        }
        
        public static string SalesOrderReadOnlyType_ChangesAllowed_Name {
            get {
                return ResourceManager.GetString("SalesOrderReadOnlyType_ChangesAllowed_Name", resourceCulture);
            }
        }
        
        public static string SalesOrderReadOnlyType_ChangesForbidden_Description {
            get {
                return ResourceManager.GetString("SalesOrderReadOnlyType_ChangesForbidden_Description", resourceCulture);
            }
        }
        
        public static string SalesOrderReadOnlyType_ChangesForbidden_Name {
            get {
                return ResourceManager.GetString("SalesOrderReadOnlyType_ChangesForbidden_Name", resourceCulture);
            }
        }
        
        public static string SalesOrderReadOnlyType_InvoicedExternally_Description {
            get {
                return ResourceManager.GetString("SalesOrderReadOnlyType_InvoicedExternally_Description", resourceCulture);
            }
        }
        
        public static string SalesOrderReadOnlyType_InvoicedExternally_Name {
            get {
                return ResourceManager.GetString("SalesOrderReadOnlyType_InvoicedExternally_Name", resourceCulture);
            }
        }
        
        public static string SpecialTaxTreatment_ExemptFromVat_Description {
            get {
                return ResourceManager.GetString("SpecialTaxTreatment_ExemptFromVat_Description", resourceCulture);
            }
        }
        
        public static string SpecialTaxTreatment_ExemptFromVat_Name {
            get {
                return ResourceManager.GetString("SpecialTaxTreatment_ExemptFromVat_Name", resourceCulture);
            }
        }
        
        public static string SpecialTaxTreatment_None_Description {
            get {
                return ResourceManager.GetString("SpecialTaxTreatment_None_Description", resourceCulture);
            }
        }
        
        public static string SpecialTaxTreatment_None_Name {
            get {
                return ResourceManager.GetString("SpecialTaxTreatment_None_Name", resourceCulture);
            }
        }
        
        public static string SpecialTaxTreatment_ReverseCharge_Description {
            get {
                return ResourceManager.GetString("SpecialTaxTreatment_ReverseCharge_Description", resourceCulture);
            }
        }
        
        public static string SpecialTaxTreatment_ReverseCharge_Name {
            get {
                return ResourceManager.GetString("SpecialTaxTreatment_ReverseCharge_Name", resourceCulture);
            }
        }
        
        public static string SpecialTaxTreatment_SubjectToVat_Description {
            get {
                return ResourceManager.GetString("SpecialTaxTreatment_SubjectToVat_Description", resourceCulture);
            }
        }
        
        public static string SpecialTaxTreatment_SubjectToVat_Name {
            get {
                return ResourceManager.GetString("SpecialTaxTreatment_SubjectToVat_Name", resourceCulture);
            }
        }
        
        public static string TaxSetting_DeliveryWithVat_Description {
            get {
                return ResourceManager.GetString("TaxSetting_DeliveryWithVat_Description", resourceCulture);
            }
        }
        
        public static string TaxSetting_DeliveryWithVat_Name {
            get {
                return ResourceManager.GetString("TaxSetting_DeliveryWithVat_Name", resourceCulture);
            }
        }
        
        public static string TaxSetting_ExemptFromVat_Description {
            get {
                return ResourceManager.GetString("TaxSetting_ExemptFromVat_Description", resourceCulture);
            }
        }
        
        public static string TaxSetting_ExemptFromVat_Name {
            get {
                return ResourceManager.GetString("TaxSetting_ExemptFromVat_Name", resourceCulture);
            }
        }
        
        public static string TaxSetting_ExemptFromVatReverseCharge_Description {
            get {
                return ResourceManager.GetString("TaxSetting_ExemptFromVatReverseCharge_Description", resourceCulture);
            }
        }
        
        public static string TaxSetting_ExemptFromVatReverseCharge_Name {
            get {
                return ResourceManager.GetString("TaxSetting_ExemptFromVatReverseCharge_Name", resourceCulture);
            }
        }
        
        public static string TaxSetting_IntraCommunityDelivery_Description {
            get {
                return ResourceManager.GetString("TaxSetting_IntraCommunityDelivery_Description", resourceCulture);
            }
        }
        
        public static string TaxSetting_IntraCommunityDelivery_Name {
            get {
                return ResourceManager.GetString("TaxSetting_IntraCommunityDelivery_Name", resourceCulture);
            }
        }
    }
}
