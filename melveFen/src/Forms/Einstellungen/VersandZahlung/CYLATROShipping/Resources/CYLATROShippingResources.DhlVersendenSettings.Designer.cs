namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources {
    public partial class CYLATROShippingResources {
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_lblBulkfreight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_lblBulkfreight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_lblCodAmountDistributionType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_lblCodAmountDistributionType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_lblCodReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_lblCodReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_lblCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_lblCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_lblDropShipping_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_lblDropShipping_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_lblInsuranceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_lblInsuranceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_lblPortalId_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_lblPortalId_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_lblPrintErrorLabel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_lblPrintErrorLabel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_lblReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_lblReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_lblReturnReceiverName_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_lblReturnReceiverName_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_lblTexteAbschneiden_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_lblTexteAbschneiden_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_lblUseTracking_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_lblUseTracking_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_lblValidateAdress_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_lblValidateAdress_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_ttDropShipping_TextTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_ttDropShipping_TextTemplate", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_ValidateReturnServiceSettings_MissingPortalId_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_ValidateReturnServiceSettings_MissingPortalId_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_ValidateReturnServiceSettings_MissingReceiver_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_ValidateReturnServiceSettings_MissingReceiver_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_ValidateVm_InvalidExportDocumentsSettings_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_ValidateVm_InvalidExportDocumentsSettings_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlShippingConfigurationViewModelBase_Height_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlShippingConfigurationViewModelBase_Height_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlShippingConfigurationViewModelBase_Length_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlShippingConfigurationViewModelBase_Length_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlShippingConfigurationViewModelBase_MinWeight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlShippingConfigurationViewModelBase_MinWeight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlShippingConfigurationViewModelBase_VaildateHeight_NotBetween1And120cm_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlShippingConfigurationViewModelBase_VaildateHeight_NotBetween1And120cm_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlShippingConfigurationViewModelBase_VaildateLength_NotBetween1And80cm_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlShippingConfigurationViewModelBase_VaildateLength_NotBetween1And80cm_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlShippingConfigurationViewModelBase_VaildateWeight_NotBetween0Point1And800kg_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlShippingConfigurationViewModelBase_VaildateWeight_NotBetween0Point1And800kg_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlShippingConfigurationViewModelBase_VaildateWidth_NotBetween1And200cm_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlShippingConfigurationViewModelBase_VaildateWidth_NotBetween1And200cm_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlShippingConfigurationViewModelBase_Weight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlShippingConfigurationViewModelBase_Weight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlShippingConfigurationViewModelBase_Width_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlShippingConfigurationViewModelBase_Width_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenCourierDeliveryTimeFrameTypes_Item18002000_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenCourierDeliveryTimeFrameTypes_Item18002000_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenCourierDeliveryTimeFrameTypes_Item19002100_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenCourierDeliveryTimeFrameTypes_Item19002100_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenCourierDeliveryTimeFrameTypes_None_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenCourierDeliveryTimeFrameTypes_None_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenEndorsmentTypes_None_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenEndorsmentTypes_None_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenEndorsmentTypes_SOZU_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenEndorsmentTypes_SOZU_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenEndorsmentTypes_ZWZU_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenEndorsmentTypes_ZWZU_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_cbArticleDescriptionDefaultLanguage_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_cbArticleDescriptionDefaultLanguage_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_cbElectronicNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_cbElectronicNotification_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_cbGroupPositions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_cbGroupPositions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_cbShrinkTaricCode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_cbShrinkTaricCode_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_ckShrinkDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_ckShrinkDescription_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_gbCreateExportDocuments_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_gbCreateExportDocuments_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_lblExportType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_lblExportType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_lblExportTypeDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_lblExportTypeDescription_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_lblGroupedPositionText_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_lblGroupedPositionText_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_lblInvoiceNumber_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_lblInvoiceNumber_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_lblTermsOfTrade_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_lblTermsOfTrade_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_ttPositionZusammenfassen_MessageTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_ttPositionZusammenfassen_MessageTemplate", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_ttPositionZusammenfassen_Title {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_ttPositionZusammenfassen_Title", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_cbDoNotSendCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_cbDoNotSendCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_cbDoNotSendShipperData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_cbDoNotSendShipperData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_cbDropShipping_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_cbDropShipping_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_cbTexteAbschneiden_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_cbTexteAbschneiden_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_cbValidateAdress_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_cbValidateAdress_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_DisplayName {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_DisplayName", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_gbAccount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_gbAccount_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_gbDatenschutz_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_gbDatenschutz_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_gbGeneralSettings_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_gbGeneralSettings_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_lblbReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_lblbReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_lblBulkfreight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_lblBulkfreight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_lblCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_lblCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_lblDoNotSendShipperData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_lblDoNotSendShipperData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_lblDropShipping_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_lblDropShipping_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_lblInsurance_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_lblInsurance_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_lblPreferredDay_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_lblPreferredDay_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_lblPrintErrorLabel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_lblPrintErrorLabel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_lblPrio_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_lblPrio_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_lblTexteAbschneiden_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_lblTexteAbschneiden_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenGeneralControl_lblValidateAdress_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenGeneralControl_lblValidateAdress_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenIdentCheckMinAgeTypes_A16_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenIdentCheckMinAgeTypes_A16_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenIdentCheckMinAgeTypes_A18_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenIdentCheckMinAgeTypes_A18_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenIdentCheckMinAgeTypes_None_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenIdentCheckMinAgeTypes_None_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenIdentificationControl_cbIdentCheck_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenIdentificationControl_cbIdentCheck_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenIdentificationControl_cbMinimumAge_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenIdentificationControl_cbMinimumAge_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenIdentificationControl_DisplayName {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenIdentificationControl_DisplayName", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenIdentificationControl_gbOthers_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenIdentificationControl_gbOthers_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenIdentificationControl_lblCustomerFirstName_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenIdentificationControl_lblCustomerFirstName_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenIdentificationControl_lblCustomerLastName_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenIdentificationControl_lblCustomerLastName_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenIdentificationControl_lblIdentCheckMinAge_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenIdentificationControl_lblIdentCheckMinAge_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenIdentificationControl_lblMinimumAge_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenIdentificationControl_lblMinimumAge_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenIdentificationControl_lblNamedPersonOnly_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenIdentificationControl_lblNamedPersonOnly_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenIdentificationControl_lblNoNeighbourhoodDelivery_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenIdentificationControl_lblNoNeighbourhoodDelivery_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenIdentificationControl_tbCustomerFirstName_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenIdentificationControl_tbCustomerFirstName_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenIdentificationControl_tbCustomerLastName_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenIdentificationControl_tbCustomerLastName_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenInternationalControl_DisplayName {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenInternationalControl_DisplayName", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenInternationalControl_gbxGeneral_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenInternationalControl_gbxGeneral_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenInternationalControl_lblPremium_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenInternationalControl_lblPremium_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenInternationalViewModel_ExportTypeDescription_Empty_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenInternationalViewModel_ExportTypeDescription_Empty_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenInternationalViewModel_GroupedPositionText_Empty_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenInternationalViewModel_GroupedPositionText_Empty_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenKurierUndTaggleichControl_DisplayName {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenKurierUndTaggleichControl_DisplayName", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenKurierUndTaggleichControl_gbKurier_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenKurierUndTaggleichControl_gbKurier_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenKurierUndTaggleichControl_gbTaggleich_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenKurierUndTaggleichControl_gbTaggleich_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenKurierUndTaggleichControl_lblSofortZurueck_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenKurierUndTaggleichControl_lblSofortZurueck_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenKurierUndTaggleichControl_lblUebergabeart_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenKurierUndTaggleichControl_lblUebergabeart_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenKurierUndTaggleichControl_lblVorausverfuegung_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenKurierUndTaggleichControl_lblVorausverfuegung_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenKurierUndTaggleichControl_lblZeitfenster_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenKurierUndTaggleichControl_lblZeitfenster_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenKurierUndTaggleichControl_lblZustelldatum_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenKurierUndTaggleichControl_lblZustelldatum_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenKurierUndTaggleichViewModel_ValidateDaysFromNow_Zero_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenKurierUndTaggleichViewModel_ValidateDaysFromNow_Zero_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenKurierUndTaggleichViewModel_ValidateDeliveryTimeFrame_None_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenKurierUndTaggleichViewModel_ValidateDeliveryTimeFrame_None_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenKurierUndTaggleichViewModel_ValidateEndorsement_None_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenKurierUndTaggleichViewModel_ValidateEndorsement_None_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenKurierUndTaggleichViewModel_ValidateShipmentHandling_None_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenKurierUndTaggleichViewModel_ValidateShipmentHandling_None_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenRetourenControl_cbBeilegeretoure_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenRetourenControl_cbBeilegeretoure_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenRetourenControl_cbUseAsBelegeretoure_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenRetourenControl_cbUseAsBelegeretoure_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenRetourenControl_DisplayName {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenRetourenControl_DisplayName", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenRetourenControl_Etikettentyp_Both_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenRetourenControl_Etikettentyp_Both_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenRetourenControl_Etikettentyp_QR_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenRetourenControl_Etikettentyp_QR_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenRetourenControl_Etikettentyp_Retourenetikett_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenRetourenControl_Etikettentyp_Retourenetikett_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenRetourenControl_gbReturnService_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenRetourenControl_gbReturnService_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenRetourenControl_lblEtikettentyp_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenRetourenControl_lblEtikettentyp_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenRetourenControl_lblPortalId_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenRetourenControl_lblPortalId_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenRetourenControl_lblRetourenReferenznummer_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenRetourenControl_lblRetourenReferenznummer_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenRetourenControl_lblReturnReceiverName_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenRetourenControl_lblReturnReceiverName_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenReturnViewModel_BeilegeReturnReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenReturnViewModel_BeilegeReturnReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenReturnViewModel_ReturnReceiverName_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenReturnViewModel_ReturnReceiverName_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenReturnViewModel_ValidatePortalId_Empty_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenReturnViewModel_ValidatePortalId_Empty_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlVersendenReturnViewModel_ValidateReturnReceiverName_Empty_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlVersendenReturnViewModel_ValidateReturnReceiverName_Empty_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenShipmentHandlingTypes_A_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenShipmentHandlingTypes_A_Text", resourceCulture);
            }
        }
    }
}
