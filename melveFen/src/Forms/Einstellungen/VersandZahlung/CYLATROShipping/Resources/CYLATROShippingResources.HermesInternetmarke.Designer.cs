namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources {
    
    
    public partial class CYLATROShippingResources {
        
        public static string ShippingConfiguration_GlsOtherSettingsControl_rbPickAndReturn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsOtherSettingsControl_rbPickAndReturn_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsOtherSettingsControl_rbShopReturn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsOtherSettingsControl_rbShopReturn_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GLSSaturdayDeliveryTime_BeforeTen_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GLSSaturdayDeliveryTime_BeforeTen_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GLSSaturdayDeliveryTime_BeforeTwelve_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GLSSaturdayDeliveryTime_BeforeTwelve_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GLSSaturdayDeliveryTime_None_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GLSSaturdayDeliveryTime_None_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsSettingsControl_tabDeliveryOptionsPanel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsSettingsControl_tabDeliveryOptionsPanel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsSettingsControl_tabGeneralSettings_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsSettingsControl_tabGeneralSettings_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsSettingsControl_tabOthersPanel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsSettingsControl_tabOthersPanel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsSettingsControl_ValidationError_Listing_Caption_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsSettingsControl_ValidationError_Listing_Caption_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsSettingsControl_ValidationError_MessageBox_Caption {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsSettingsControl_ValidationError_MessageBox_Caption", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsShippingConfigurationViewModel_DepositContact_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsShippingConfigurationViewModel_DepositContact_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsShippingConfigurationViewModel_DepositDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsShippingConfigurationViewModel_DepositDescription_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsShippingConfigurationViewModel_DepositPhone_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsShippingConfigurationViewModel_DepositPhone_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsShippingConfigurationViewModel_HotLinkUrl_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsShippingConfigurationViewModel_HotLinkUrl_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsShippingConfigurationViewModel_IdentPin_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsShippingConfigurationViewModel_IdentPin_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsShippingConfigurationViewModel_LimitedQuantityWeight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsShippingConfigurationViewModel_LimitedQuantityWeight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsShippingConfigurationViewModel_ShopId_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsShippingConfigurationViewModel_ShopId_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_GlsShippingConfigurationViewModel_Title_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_GlsShippingConfigurationViewModel_Title_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiDeliveryOptionsControl_cbBulkfreight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiDeliveryOptionsControl_cbBulkfreight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiDeliveryOptionsControl_cbCompactParcel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiDeliveryOptionsControl_cbCompactParcel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiDeliveryOptionsControl_cbEveningDelivery_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiDeliveryOptionsControl_cbEveningDelivery_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiDeliveryOptionsControl_cbExpress_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiDeliveryOptionsControl_cbExpress_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiDeliveryOptionsControl_cbLimitedQuantity_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiDeliveryOptionsControl_cbLimitedQuantity_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiDeliveryOptionsControl_cbNoNeighbour_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiDeliveryOptionsControl_cbNoNeighbour_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiDeliveryOptionsControl_gbAdditionalSettings_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiDeliveryOptionsControl_gbAdditionalSettings_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiDeliveryOptionsControl_gbMeasurement_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiDeliveryOptionsControl_gbMeasurement_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiDeliveryOptionsControl_lblHeight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiDeliveryOptionsControl_lblHeight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiDeliveryOptionsControl_lblLength_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiDeliveryOptionsControl_lblLength_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiDeliveryOptionsControl_lblPackageClass_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiDeliveryOptionsControl_lblPackageClass_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiDeliveryOptionsControl_lblWidth_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiDeliveryOptionsControl_lblWidth_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiGeneralControl_btnCustomersReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiGeneralControl_btnCustomersReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiGeneralControl_cbDoNotSendCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiGeneralControl_cbDoNotSendCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiGeneralControl_cbTexteAbschneiden_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiGeneralControl_cbTexteAbschneiden_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiGeneralControl_gbGeneralSettings_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiGeneralControl_gbGeneralSettings_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiGeneralControl_gbUserAccount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiGeneralControl_gbUserAccount_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiGeneralControl_lblDoNotSendCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiGeneralControl_lblDoNotSendCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiGeneralControl_lblPrintErrorLabel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiGeneralControl_lblPrintErrorLabel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiGeneralControl_lblReferenceText_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiGeneralControl_lblReferenceText_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiGeneralControl_lblShrinkValues_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiGeneralControl_lblShrinkValues_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiGeneralDataControl_MandantInformation_ToolTip_TextTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiGeneralDataControl_MandantInformation_ToolTip_TextTemplate", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiGeneralDataControl_MandantInformation_ToolTip_Title {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiGeneralDataControl_MandantInformation_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiOtherSettingsControl_btnCustomerReference1_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiOtherSettingsControl_btnCustomerReference1_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiOtherSettingsControl_btnCustomerReference2_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiOtherSettingsControl_btnCustomerReference2_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiOtherSettingsControl_cbIsDigitalSalesCustomer_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiOtherSettingsControl_cbIsDigitalSalesCustomer_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiOtherSettingsControl_cbIsDigitalSalesCustomer_ToolTip_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiOtherSettingsControl_cbIsDigitalSalesCustomer_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiOtherSettingsControl_cbMailNotifiaction_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiOtherSettingsControl_cbMailNotifiaction_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiOtherSettingsControl_cbSmsNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiOtherSettingsControl_cbSmsNotification_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiOtherSettingsControl_cbUseEnclosedReturn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiOtherSettingsControl_cbUseEnclosedReturn_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiOtherSettingsControl_gbCod_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiOtherSettingsControl_gbCod_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiOtherSettingsControl_gbNotifications_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiOtherSettingsControl_gbNotifications_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiOtherSettingsControl_gbReturnSettings_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiOtherSettingsControl_gbReturnSettings_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiOtherSettingsControl_lblCodAmountDistribution_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiOtherSettingsControl_lblCodAmountDistribution_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiOtherSettingsControl_tbCustomerReference1_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiOtherSettingsControl_tbCustomerReference1_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiOtherSettingsControl_tbCustomerReference2_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiOtherSettingsControl_tbCustomerReference2_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiShippingConfigurationViewModel_HotLinkUrl_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiShippingConfigurationViewModel_HotLinkUrl_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesHsiShippingConfigurationViewModel_Title_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesHsiShippingConfigurationViewModel_Title_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesShippingConfigurationViewModel_HotLinkUrl_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesShippingConfigurationViewModel_HotLinkUrl_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesShippingConfigurationViewModel_Title_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesShippingConfigurationViewModel_Title_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesShippingControl_btnCustomersReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesShippingControl_btnCustomersReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesShippingControl_cbBulkfreight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesShippingControl_cbBulkfreight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesShippingControl_cbDoNotSendCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesShippingControl_cbDoNotSendCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesShippingControl_cbReturnServiceEnabled_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesShippingControl_cbReturnServiceEnabled_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesShippingControl_cbTexteAbschneiden_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesShippingControl_cbTexteAbschneiden_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesShippingControl_gbAccouterment_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesShippingControl_gbAccouterment_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesShippingControl_gbReturnService_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesShippingControl_gbReturnService_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesShippingControl_gbSize_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesShippingControl_gbSize_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesShippingControl_gbUserAccount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesShippingControl_gbUserAccount_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesShippingControl_lblBulkfreight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesShippingControl_lblBulkfreight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesShippingControl_lblCodAmountDistribution_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesShippingControl_lblCodAmountDistribution_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesShippingControl_lblCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesShippingControl_lblCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesShippingControl_lblCustomersReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesShippingControl_lblCustomersReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesShippingControl_lblPrintErrorLabel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesShippingControl_lblPrintErrorLabel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_HermesShippingControl_lblShrinkText_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_HermesShippingControl_lblShrinkText_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_Hooks_Ups_OldAuthentificationUserPasswordCheck_Message {
            get {
                return ResourceManager.GetString("ShippingConfiguration_Hooks_Ups_OldAuthentificationUserPasswordCheck_Message", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_Hooks_Ups_OldAuthentificationUserPasswordCheck_Title {
            get {
                return ResourceManager.GetString("ShippingConfiguration_Hooks_Ups_OldAuthentificationUserPasswordCheck_Title", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InsuranceControl_lblCurrency_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InsuranceControl_lblCurrency_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InsuranceControl_rbCalcInsuranceValue_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InsuranceControl_rbCalcInsuranceValue_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InsuranceControl_rbFixInsuranceValue_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InsuranceControl_rbFixInsuranceValue_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_BriefKilotarifInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_BriefKilotarifInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_BuecherUndWarensendungBis1000Gramm_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_BuecherUndWarensendungBis1000Gramm_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_BuecherUndWarensendungBis500Gramm_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_BuecherUndWarensendungBis500Gramm_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_Großbrief_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_Großbrief_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_GroßbriefInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_GroßbriefInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_Kompaktbrief_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_Kompaktbrief_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_KompaktbriefInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_KompaktbriefInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_Maxibrief_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_Maxibrief_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_Maxibrief1000International_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_Maxibrief1000International_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_Maxibrief2000International_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_Maxibrief2000International_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_MaxibriefPlusBis2000gIncMBf_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_MaxibriefPlusBis2000gIncMBf_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_MaxibriefPlusBZLUeber1000g_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_MaxibriefPlusBZLUeber1000g_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_None_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_None_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_Postkarte_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_Postkarte_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_PostkarteInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_PostkarteInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_PresseUndBuch1000_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_PresseUndBuch1000_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_PresseUndBuch2000_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_PresseUndBuch2000_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_PresseUndBuch500_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_PresseUndBuch500_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_Standardbrief_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_Standardbrief_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_StandardbriefInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_StandardbriefInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_Streifbandzeitung501gBis1000g_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_Streifbandzeitung501gBis1000g_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_Streifbandzeitung51gBis500g_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_Streifbandzeitung51gBis500g_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_StreifbandzeitungBis50g_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_StreifbandzeitungBis50g_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_WarenbriefInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_WarenbriefInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_WarenpostDangerousGoodsServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_WarenpostDangerousGoodsServiceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_WarenpostKilotarifEuServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_WarenpostKilotarifEuServiceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_WarenpostKilotarifInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_WarenpostKilotarifInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_WarenpostLEuServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_WarenpostLEuServiceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_WarenpostLInternationalServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_WarenpostLInternationalServiceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_WarenpostMEuServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_WarenpostMEuServiceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_WarenpostMInternationalServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_WarenpostMInternationalServiceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_WarenpostSEuServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_WarenpostSEuServiceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_WarenpostSInternationalServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_WarenpostSInternationalServiceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_WarenpostXsEuServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_WarenpostXsEuServiceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_WarenpostXsInternationalServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_WarenpostXsInternationalServiceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_Warensendung_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_Warensendung_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeLabelTypes_Warensendung2000_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeLabelTypes_Warensendung2000_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeShippingConfigurationViewModel_HotLinkUrl_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingConfigurationViewModel_HotLinkUrl_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeShippingConfigurationViewModel_Title_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingConfigurationViewModel_Title_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeShippingControl_cbDropShipping_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_cbDropShipping_Text", resourceCulture);
            }
        }
    }
}
