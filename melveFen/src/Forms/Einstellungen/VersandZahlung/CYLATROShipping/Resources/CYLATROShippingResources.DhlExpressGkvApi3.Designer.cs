namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class CYLATROShippingResources {
        
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_cbShrinkTexts_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_cbShrinkTexts_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_gbProduct_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_gbProduct_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_gbProductType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_gbProductType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_gbUserAccount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_gbUserAccount_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_lblCommodityDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_lblCommodityDescription_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_lblCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_lblCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_lblDocuments_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_lblDocuments_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_lblDropShipping_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_lblDropShipping_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_lblExpressType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_lblExpressType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_lblGroupByReceiver_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_lblGroupByReceiver_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_lblPaymentInfo_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_lblPaymentInfo_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_lblPrintErrorLabel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_lblPrintErrorLabel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_lblReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_lblReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_lblShrinkTexts_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_lblShrinkTexts_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_CommodityDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_CommodityDescription" +
                        "_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_Height_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_Height_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_HotLinkUrl_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_HotLinkUrl_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_Length_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_Length_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_Title_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_Title_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_Width_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_Width_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsTimes_Nine_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsTimes_Nine_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsTimes_None_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsTimes_None_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsTimes_Ten_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsTimes_Ten_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsTimes_TenThirty_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsTimes_TenThirty_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressGwsTimes_Twelve_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsTimes_Twelve_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressShippingConfigurationViewModel_HotLinkUrl_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressShippingConfigurationViewModel_HotLinkUrl_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressShippingConfigurationViewModel_Title_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressShippingConfigurationViewModel_Title_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressShippingControl_bgAccouterment_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressShippingControl_bgAccouterment_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressShippingControl_cbDoNotSendCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressShippingControl_cbDoNotSendCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressShippingControl_cbDropShipping_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressShippingControl_cbDropShipping_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressShippingControl_cbTexteAbschneiden_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressShippingControl_cbTexteAbschneiden_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressShippingControl_cbValidateAdress_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressShippingControl_cbValidateAdress_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressShippingControl_gbUserAccount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressShippingControl_gbUserAccount_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressShippingControl_lblBulkfreight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressShippingControl_lblBulkfreight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressShippingControl_lblCodAmountDistributionType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressShippingControl_lblCodAmountDistributionType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressShippingControl_lblDoNotSendCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressShippingControl_lblDoNotSendCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressShippingControl_lblDropShipping_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressShippingControl_lblDropShipping_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressShippingControl_lblExpressType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressShippingControl_lblExpressType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressShippingControl_lblPrintErrorLabel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressShippingControl_lblPrintErrorLabel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressShippingControl_lblTexteAbschneiden_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressShippingControl_lblTexteAbschneiden_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressShippingControl_lblValidateAdress_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressShippingControl_lblValidateAdress_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressTypes_Early_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressTypes_Early_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressTypes_Evening_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressTypes_Evening_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressTypes_Nine_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressTypes_Nine_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressTypes_OnTime_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressTypes_OnTime_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressTypes_Saturday_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressTypes_Saturday_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressTypes_Sunday_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressTypes_Sunday_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressTypes_Ten_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressTypes_Ten_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressTypes_Twelve_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressTypes_Twelve_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressWorldwideControl_btnExportTypeDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressWorldwideControl_btnExportTypeDescription_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressWorldwideControl_cbDocumentLiability_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressWorldwideControl_cbDocumentLiability_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressWorldwideControl_cbDutiesAndTaxesPaid_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressWorldwideControl_cbDutiesAndTaxesPaid_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressWorldwideControl_cbInsurance_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressWorldwideControl_cbInsurance_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressWorldwideControl_cbNeutralsDelivery_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressWorldwideControl_cbNeutralsDelivery_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressWorldwideControl_cbSaturdayDelivery_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressWorldwideControl_cbSaturdayDelivery_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressWorldwideControl_lblDeliveryTime_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressWorldwideControl_lblDeliveryTime_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlExpressWorldwideControl_lblExportTypeDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressWorldwideControl_lblExportTypeDescription_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_CodControl_btnNote1_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_CodControl_btnNote1_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_CodControl_btnNote2_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_CodControl_btnNote2_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_CodControl_gbCOD_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_CodControl_gbCOD_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_CodControl_lblNachnahme_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_CodControl_lblNachnahme_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_CodControl_lblNote1_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_CodControl_lblNote1_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_CodControl_lblNote2_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_CodControl_lblNote2_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_EnclosedReturnControl_btnReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_EnclosedReturnControl_btnReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_EnclosedReturnControl_cbEnclosedReturn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_EnclosedReturnControl_cbEnclosedReturn_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_EnclosedReturnControl_lblReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_EnclosedReturnControl_lblReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_EndorsementControl_gbEndorsement_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_EndorsementControl_gbEndorsement_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_EndorsementControl_lblEndorsementType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_EndorsementControl_lblEndorsementType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_EndorsementType_Abandonment_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_EndorsementType_Abandonment_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_EndorsementType_Immediate_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_EndorsementType_Immediate_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_EuropaketControl_cbShipmentNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_EuropaketControl_cbShipmentNotification_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_EuropaketControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_EuropaketControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_btnInvoiceNumber_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_btnInvoiceNumber_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_cbArticleDescriptionDefaultLanguage_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_cbArticleDescriptionDefa" +
                        "ultLanguage_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_cbElectronicNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_cbElectronicNotification" +
                        "_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_cbGroupPositions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_cbGroupPositions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_cbPostalDeliveredDutyPaidType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_cbPostalDeliveredDutyPai" +
                        "dType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_cbShrinkTaricCode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_cbShrinkTaricCode_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_ckShrinkDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_ckShrinkDescription_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_gbCreateExportDocuments_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_gbCreateExportDocuments_" +
                        "Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_groupPosition_ToolTip_MessageTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_groupPosition_ToolTip_Me" +
                        "ssageTemplate", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_groupPosition_ToolTip_Title_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_groupPosition_ToolTip_Ti" +
                        "tle_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblExportCustomsReferenceNumberAddressee_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblExportCustomsReference" +
                        "NumberAddressee_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblExportCustomsReferenceNumberSender_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblExportCustomsReference" +
                        "NumberSender_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblExportType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblExportType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblExportTypeDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblExportTypeDescription" +
                        "_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblInvoiceNumber_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblInvoiceNumber_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblMrn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblMrn_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblTermsOfTrade_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblTermsOfTrade_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_ttCDP_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_ttCDP_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_ttCDP_Title {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_ttCDP_Title", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_ttPostalDeliveredDutyPaidType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_ttPostalDeliveredDutyPai" +
                        "dType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_ttPostalDeliveredDutyPaidType_Titel {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_ttPostalDeliveredDutyPai" +
                        "dType_Titel", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_GeneralControl_btnVerwendungszweck_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_GeneralControl_btnVerwendungszweck_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_GeneralControl_cbDoNotSendCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_GeneralControl_cbDoNotSendCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_GeneralControl_cbDoNotSendShipperData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_GeneralControl_cbDoNotSendShipperData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_GeneralControl_cbDropShipping_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_GeneralControl_cbDropShipping_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_GeneralControl_cbTexteAbschneiden_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_GeneralControl_cbTexteAbschneiden_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_GeneralControl_cbValidateAddress_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_GeneralControl_cbValidateAddress_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_GeneralControl_DisplayName_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_GeneralControl_DisplayName_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_GeneralControl_gbAccount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_GeneralControl_gbAccount_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_GeneralControl_gbDatenschutz_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_GeneralControl_gbDatenschutz_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_GeneralControl_gbGeneralSettings_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_GeneralControl_gbGeneralSettings_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_GeneralControl_lblAddressValidation_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_GeneralControl_lblAddressValidation_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_GeneralControl_lblCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_GeneralControl_lblCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_GeneralControl_lblDoNotSendShipperData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_GeneralControl_lblDoNotSendShipperData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_GeneralControl_lblDropShipping_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_GeneralControl_lblDropShipping_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_GeneralControl_lblPrintErrorLabel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_GeneralControl_lblPrintErrorLabel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_GeneralControl_lblReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_GeneralControl_lblReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_GeneralControl_lblTexteAbschneiden_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_GeneralControl_lblTexteAbschneiden_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_IdentCheckControl_cbIdentCheck_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_IdentCheckControl_cbIdentCheck_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_IdentCheckControl_lblIdentCheckType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_IdentCheckControl_lblIdentCheckType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_IdentCheckControl_lblMinAge_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_IdentCheckControl_lblMinAge_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_IdentCheckMinAge_A16_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_IdentCheckMinAge_A16_Text", resourceCulture);
            }
        }
    }
}
