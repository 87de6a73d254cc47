namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources {
    public partial class CYLATROShippingResources {

        public static string ShippingConfiguration_DpdMetaShippingConfigurationViewModelBase_MinWeight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMetaShippingConfigurationViewModelBase_MinWeight_Text", resourceCulture);
            }
        }

        public static string ShippingConfiguration_DpdMetaShippingConfigurationViewModelBase_Weight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMetaShippingConfigurationViewModelBase_Weight_Text", resourceCulture);
            }
        }

        public static string ShippingConfiguration_DpdMetaShippingConfigurationViewModelBase_Width_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdMetaShippingConfigurationViewModelBase_Width_Text", resourceCulture);
            }
        }

        public static string ShippingConfiguration_DPDPredictNotificationTypes_EMail_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDPredictNotificationTypes_EMail_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DPDPredictNotificationTypes_SMS_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DPDPredictNotificationTypes_SMS_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingConfigurationViewModel_HotLinkUrl_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingConfigurationViewModel_HotLinkUrl_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingConfigurationViewModel_MinWeight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingConfigurationViewModel_MinWeight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingConfigurationViewModel_Title_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingConfigurationViewModel_Title_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingConfigurationViewModel_VaildateWeight_WeightNotBetween0Point1And800Kg_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingConfigurationViewModel_VaildateWeight_WeightNotBetween0" +
                        "Point1And800Kg_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingConfigurationViewModel_ValidateReference_ReferenceIsEmpty_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingConfigurationViewModel_ValidateReference_ReferenceIsEmpty" +
                        "_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingConfigurationViewModel_Weight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingConfigurationViewModel_Weight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_bgAccouterment_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_bgAccouterment_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_btnCodReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_btnCodReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_btnReference1_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_btnReference1_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_btnReference2_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_btnReference2_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_btnReturnDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_btnReturnDescription_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_cbDoNotSendCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_cbDoNotSendCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_cbEnableForReturn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_cbEnableForReturn_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_cbPickUpToday_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_cbPickUpToday_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_cbPredict_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_cbPredict_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_cbTexteAbschneiden_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_cbTexteAbschneiden_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_cbxEnclosedReturn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_cbxEnclosedReturn_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_ckUseCompanyMailForPredict_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_ckUseCompanyMailForPredict_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_gbRetoure_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_gbRetoure_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_gbUserAccount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_gbUserAccount_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_lblCodAmountDistributionType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_lblCodAmountDistributionType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_lblCodReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_lblCodReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_lblCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_lblCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_lblExpress_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_lblExpress_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_lblLabelSize_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_lblLabelSize_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_lblPickUpToday_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_lblPickUpToday_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_lblPredictNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_lblPredictNotification_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_lblPrintErrorLabel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_lblPrintErrorLabel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_lblReference1_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_lblReference1_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_lblReference2_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_lblReference2_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DpdShippingControl_lblReturnDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DpdShippingControl_lblReturnDescription_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_EMailNotificationControl_btnEMailNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_EMailNotificationControl_btnEMailNotification_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_EMailNotificationControl_cbEmailNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_EMailNotificationControl_cbEmailNotification_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_EMailNotificationControl_lblEMailNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_EMailNotificationControl_lblEMailNotification_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ExportDocumentExportTypes_Documents_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ExportDocumentExportTypes_Documents_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ExportDocumentExportTypes_Gift_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ExportDocumentExportTypes_Gift_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ExportDocumentExportTypes_GoodsReturn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ExportDocumentExportTypes_GoodsReturn_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ExportDocumentExportTypes_Other_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ExportDocumentExportTypes_Other_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ExportDocumentExportTypes_SalesGoods_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ExportDocumentExportTypes_SalesGoods_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ExportDocumentExportTypes_Sample_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ExportDocumentExportTypes_Sample_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ExportDocumentInvoiceTypes_Commercial_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ExportDocumentInvoiceTypes_Commercial_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ExportDocumentInvoiceTypes_Proforma_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ExportDocumentInvoiceTypes_Proforma_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ExportDocuments_cbPaperlessTrade_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ExportDocuments_cbPaperlessTrade_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ExportDocumentTermsOfTrade_DAP_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ExportDocumentTermsOfTrade_DAP_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ExportDocumentTermsOfTrade_DDP_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ExportDocumentTermsOfTrade_DDP_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ExportDocumentTermsOfTrade_DDU_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ExportDocumentTermsOfTrade_DDU_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ExportDocumentTermsOfTrade_DDX_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ExportDocumentTermsOfTrade_DDX_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ExportDocumentTermsOfTrade_DXV_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ExportDocumentTermsOfTrade_DXV_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ExportDocumentTermsOfTrade_None_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ExportDocumentTermsOfTrade_None_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsBasicSettingsControl_btnComment_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsBasicSettingsControl_btnComment_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsBasicSettingsControl_btnPackageReferencel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsBasicSettingsControl_btnPackageReferencel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsBasicSettingsControl_btnReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsBasicSettingsControl_btnReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsBasicSettingsControl_cbDoNotSendCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsBasicSettingsControl_cbDoNotSendCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsBasicSettingsControl_cbGroupByReceiver_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsBasicSettingsControl_cbGroupByReceiver_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsBasicSettingsControl_cbShrinkText_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsBasicSettingsControl_cbShrinkText_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsBasicSettingsControl_DisplayName {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsBasicSettingsControl_DisplayName", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsBasicSettingsControl_gbAdditionalSettingsPanel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsBasicSettingsControl_gbAdditionalSettingsPanel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsBasicSettingsControl_gbGeneral_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsBasicSettingsControl_gbGeneral_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsBasicSettingsControl_gbUserAccount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsBasicSettingsControl_gbUserAccount_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsBasicSettingsControl_lblComment_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsBasicSettingsControl_lblComment_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsBasicSettingsControl_lblCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsBasicSettingsControl_lblCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsBasicSettingsControl_lblGroupPackages_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsBasicSettingsControl_lblGroupPackages_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsBasicSettingsControl_lblLabelSize_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsBasicSettingsControl_lblLabelSize_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsBasicSettingsControl_lblPackageReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsBasicSettingsControl_lblPackageReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsBasicSettingsControl_lblPrintErrorLabel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsBasicSettingsControl_lblPrintErrorLabel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsBasicSettingsControl_lblReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsBasicSettingsControl_lblReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsBasicSettingsControl_lblShrinkText_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsBasicSettingsControl_lblShrinkText_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_btnDepositContact_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_btnDepositContact_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_btnDepositDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_btnDepositDescription_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_btnDepositPhone_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_btnDepositPhone_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_btnIdentBirthday_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_btnIdentBirthday_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_btnIdentPin_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_btnIdentPin_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_btnShopId_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_btnShopId_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbAddonLiability_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbAddonLiability_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbAutoSelectShop_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbAutoSelectShop_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbEnclosedReturn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbEnclosedReturn_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbFlexDelivery_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbFlexDelivery_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbGuaranteed24_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbGuaranteed24_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbSaturdayService_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbSaturdayService_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbSignatureService_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbSignatureService_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbTimeDefiniteService_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbTimeDefiniteService_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbUseLimitedQuantity_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbUseLimitedQuantity_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_DisplayName {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_DisplayName", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_gbExpressParcel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_gbExpressParcel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_gbUseIdentPin_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_gbUseIdentPin_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_gbUsePlaceOfDeposit_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_gbUsePlaceOfDeposit_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_gbUseShopDelivery_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_gbUseShopDelivery_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblDepositContact_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblDepositContact_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblDepositDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblDepositDescription_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblDepositPhone_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblDepositPhone_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblIdentBirthday_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblIdentBirthday_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblIdentPin_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblIdentPin_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblLimitedQuantityWeight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblLimitedQuantityWeight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblShopId_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblShopId_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsDeliveryOptionsSettingsControl_UseLimitedQuantity_NotSet_Advice_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsDeliveryOptionsSettingsControl_UseLimitedQuantity_NotSet_Advice_" +
                        "Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GLSDeliveryTime_BeforeEight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GLSDeliveryTime_BeforeEight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GLSDeliveryTime_BeforeNine_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GLSDeliveryTime_BeforeNine_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GLSDeliveryTime_BeforeTen_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GLSDeliveryTime_BeforeTen_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GLSDeliveryTime_BeforeTwelve_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GLSDeliveryTime_BeforeTwelve_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GLSDeliveryTime_None_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GLSDeliveryTime_None_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsIncoterms_DAP_CLEARED_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsIncoterms_DAP_CLEARED_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsIncoterms_DAP_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsIncoterms_DAP_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsIncoterms_DDP_LOW_VALUE_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsIncoterms_DDP_LOW_VALUE_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsIncoterms_DDP_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsIncoterms_DDP_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsIncoterms_DDP_VAT_Registration_Scheme_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsIncoterms_DDP_VAT_Registration_Scheme_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsIncoterms_DDU_VAT_UNPAID_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsIncoterms_DDU_VAT_UNPAID_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsIncoterms_None_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsIncoterms_None_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsLabelSizes_A4_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsLabelSizes_A4_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsLabelSizes_A5_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsLabelSizes_A5_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsLabelSizes_A6_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsLabelSizes_A6_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsOtherSettingsControl_btnCodReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsOtherSettingsControl_btnCodReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsOtherSettingsControl_DisplayName {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsOtherSettingsControl_DisplayName", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsOtherSettingsControl_gbCodPanel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsOtherSettingsControl_gbCodPanel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsOtherSettingsControl_gbEnableForReturn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsOtherSettingsControl_gbEnableForReturn_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsOtherSettingsControl_gbInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsOtherSettingsControl_gbInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsOtherSettingsControl_lblCodReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsOtherSettingsControl_lblCodReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsOtherSettingsControl_lblIncoterms_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsOtherSettingsControl_lblIncoterms_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsOtherSettingsControl_lblReturnService_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsOtherSettingsControl_lblReturnService_Text", resourceCulture);
            }
        }
    }
}
