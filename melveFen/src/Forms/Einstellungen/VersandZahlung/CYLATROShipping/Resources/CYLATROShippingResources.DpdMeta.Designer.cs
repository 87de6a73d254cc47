namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources {
    public partial class CYLATROShippingResources {
        public static string ShippingConfiguration_DHLVersendenShipmentHandlingTypes_B_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenShipmentHandlingTypes_B_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DHLVersendenShipmentHandlingTypes_C_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenShipmentHandlingTypes_C_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DHLVersendenShipmentHandlingTypes_D_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenShipmentHandlingTypes_D_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DHLVersendenShipmentHandlingTypes_E_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenShipmentHandlingTypes_E_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DHLVersendenShipmentHandlingTypes_None_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenShipmentHandlingTypes_None_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DhlVersendenShippingConfigurationViewModel_HotLinkUrl_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenShippingConfigurationViewModel_HotLinkUrl_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DhlVersendenShippingConfigurationViewModel_PreferredDay_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenShippingConfigurationViewModel_PreferredDay_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DhlVersendenShippingConfigurationViewModel_Title_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenShippingConfigurationViewModel_Title_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DhlVersendenShippingControl_ValidationError_Listing_Caption_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenShippingControl_ValidationError_Listing_Caption_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DhlVersendenShippingControl_ValidationError_MessageBox_Caption {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenShippingControl_ValidationError_MessageBox_Caption", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DHLVersendenWieghtAndSizeControl_DisplayName {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenWieghtAndSizeControl_DisplayName", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DimensionControl_btnLargePackage_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DimensionControl_btnLargePackage_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DimensionControl_btnSmallPackage_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DimensionControl_btnSmallPackage_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DimensionControl_gbDimensions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DimensionControl_gbDimensions_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DimensionControl_lblAutoSet_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DimensionControl_lblAutoSet_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DimensionControl_lblHeight_TextTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DimensionControl_lblHeight_TextTemplate", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DimensionControl_lblLength_TextTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DimensionControl_lblLength_TextTemplate", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DimensionControl_lblWidth_TextTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DimensionControl_lblWidth_TextTemplate", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdExpressTypes_Eighteen_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdExpressTypes_Eighteen_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdExpressTypes_EightThirty_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdExpressTypes_EightThirty_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdExpressTypes_None_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdExpressTypes_None_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdExpressTypes_Saturday_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdExpressTypes_Saturday_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdExpressTypes_Ten_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdExpressTypes_Ten_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdExpressTypes_Twelve_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdExpressTypes_Twelve_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_AdditionalDeliveryToPrivateConsumers_cbAdditionalDeliveryToPrivateConsumers_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_AdditionalDeliveryToPrivateConsumers_cbAdditionalDeliveryToPrivateConsumers_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_AdditionalExWork_cbAdditionalExWorks_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_AdditionalExWork_cbAdditionalExWorks_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_AdditionalSaturday_cbAdditionalSaturday_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_AdditionalSaturday_cbAdditionalSaturday_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_AdditionalService_cbAdditionalService_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_AdditionalService_cbAdditionalService_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_AdditionalSwap_cbAdditionalSwap_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_AdditionalSwap_cbAdditionalSwap_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_Cod_Cash_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_Cod_Cash_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_Cod_CreditCard_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_Cod_CreditCard_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_Cod_CrossedCheque_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_Cod_CrossedCheque_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_Cod_Standard_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_Cod_Standard_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_CodControl_cbCodEnable_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_CodControl_cbCodEnable_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_CodControl_lblAmount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_CodControl_lblAmount_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_CodControl_lblMrn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_CodControl_lblMrn_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_CodControl_lblNachnahme_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_CodControl_lblNachnahme_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_CustomExportReason_Gift_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_CustomExportReason_Gift_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_CustomExportReason_Replace_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_CustomExportReason_Replace_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_CustomExportReason_Sale_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_CustomExportReason_Sale_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_CustomTerms_DAP_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_CustomTerms_DAP_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_CustomTerms_DAPDDP_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_CustomTerms_DAPDDP_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_CustomTerms_DAPNotCleared_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_CustomTerms_DAPNotCleared_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_CustomTerms_DDPExcTaxes_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_CustomTerms_DDPExcTaxes_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_CustomTerms_DDPIncTaxes_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_CustomTerms_DDPIncTaxes_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_CustomTerms_EXW_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_CustomTerms_EXW_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_CustomTerms_None_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_CustomTerms_None_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_cbElectronicNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_cbElectronicNotification_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_cbShrinkTaricCode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_cbShrinkTaricCode_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_ckShrinkDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_ckShrinkDescription_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_gbCreateExportDocuments_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_gbCreateExportDocuments_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_groupPosition_ToolTip_MessageTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_groupPosition_ToolTip_MessageTemplate" +
                        "", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_groupPosition_ToolTip_Title_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_groupPosition_ToolTip_Title_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_lblExportType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_lblExportType_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_lblExportTypeDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_lblExportTypeDescription_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_lblInvoiceNumber_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_lblInvoiceNumber_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_lblMrn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_lblMrn_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_lblTermsOfTrade_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_lblTermsOfTrade_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousClassCode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousClassCode_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousDescription_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousFactor_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousFactor_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousIdentificationClass_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousIdentificationClass_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousIdentificationUnNo_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousIdentificationUnNo_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousNotOtherwiseSpecified_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousNotOtherwiseSpecified_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousPackingCode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousPackingCode_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousPackingGroup_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousPackingGroup_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousSubsidiaryRiskp_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousSubsidiaryRiskp_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousTunnelRestrictionCode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousTunnelRestrictionCode_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousWeight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousWeight_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_InsuranceControl_cbAdditionalInsurance_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_InsuranceControl_cbAdditionalInsurance_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_InsuranceControl_lblAdditionalInsuranceAmounte_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_InsuranceControl_lblAdditionalInsuranceAmounte_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_InsuranceControl_lblAdditionalInsuranceDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_InsuranceControl_lblAdditionalInsuranceDescription_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelFormat_CLP_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelFormat_CLP_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelFormat_DATA_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelFormat_DATA_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelFormat_EPL_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelFormat_EPL_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelFormat_HTML_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelFormat_HTML_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelFormat_JSON_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelFormat_JSON_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelFormat_PDF_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelFormat_PDF_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelFormat_PNG_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelFormat_PNG_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelFormat_PPR_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelFormat_PPR_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelFormat_PS_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelFormat_PS_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelFormat_SPD_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelFormat_SPD_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelFormat_THE_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelFormat_THE_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelFormat_THEPSG_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelFormat_THEPSG_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelFormat_TIFF_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelFormat_TIFF_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelFormat_XML_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelFormat_XML_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelFormat_XML2D_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelFormat_XML2D_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelFormat_Z2D_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelFormat_Z2D_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelFormat_ZPL_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelFormat_ZPL_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelFormat_ZPL300_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelFormat_ZPL300_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelFormat_ZPLPSG_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelFormat_ZPLPSG_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelSize_A4_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelSize_A4_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelSize_A5_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelSize_A5_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelSize_A6_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelSize_A6_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_LabelSize_A7_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_LabelSize_A7_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_PredictControl_cbPredict_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_PredictControl_cbPredict_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_PredictControl_PredictEmail_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_PredictControl_PredictEmail_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_Product_DB2CTyre_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_Product_DB2CTyre_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_Product_DTyre_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_Product_DTyre_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_Product_Express0830_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_Product_Express0830_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_Product_Express1000_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_Product_Express1000_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_Product_Express1200_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_Product_Express1200_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_Product_Express1800_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_Product_Express1800_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_Product_InternatMailBag_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_Product_InternatMailBag_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_Product_Kleinpaket_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_Product_Kleinpaket_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_Product_PaketShopVersand_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_Product_PaketShopVersand_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_Product_Parcelletter_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_Product_Parcelletter_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_Product_PrivatKundenVersand_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_Product_PrivatKundenVersand_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DPDMeta_Product_Standard_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDMeta_Product_Standard_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ProductControl_DisplayName_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ProductControl_DisplayName_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ProductControl_gbProductSelection_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ProductControl_gbProductSelection_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ProductControl_lblLabelFormat_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ProductControl_lblLabelFormat_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ProductControl_lblLabelSize_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ProductControl_lblLabelSize_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ProductControl_lblProduct_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ProductControl_lblProduct_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_Retoure_cbRetoureEnable_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_Retoure_cbRetoureEnable_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_Retoure_lbEncloseReturn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_Retoure_lbEncloseReturn_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_Retoure_lblRetoureNote1n_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_Retoure_lblRetoureNote1n_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ShippingControl_tpGeneral_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ShippingControl_tpGeneral_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ShippingControl_tpProduct_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ShippingControl_tpProduct_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ShippingControl_tpRetoure_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ShippingControl_tpRetoure_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ShopControl_cbcbShop_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ShopControl_cbcbShop_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMeta_ShopControl_PudoId_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMeta_ShopControl_PudoId_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMetaShippingConfigurationViewModelBase_Height_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMetaShippingConfigurationViewModelBase_Height_Text", resourceCulture);
            }
        }
        public static string ShippingConfiguration_DpdMetaShippingConfigurationViewModelBase_Length_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMetaShippingConfigurationViewModelBase_Length_Text", resourceCulture);
            }
        }
    }
}
