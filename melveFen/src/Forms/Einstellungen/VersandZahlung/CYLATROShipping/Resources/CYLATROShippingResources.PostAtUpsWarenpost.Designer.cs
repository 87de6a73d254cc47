namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources {
    public partial class CYLATROShippingResources {
        
        public static string ShippingConfiguration_PostAtProductTypes_PaeckchenMmitSendungsverfolgung_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtProductTypes_PaeckchenMmitSendungsverfolgung_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtProductTypes_PaketInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtProductTypes_PaketInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtProductTypes_PaketLightInternationalNonBoxableOutbound_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtProductTypes_PaketLightInternationalNonBoxableOutbound_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtProductTypes_PaketOesterreich_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtProductTypes_PaketOesterreich_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtProductTypes_PaketPlusInternationalOutbound_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtProductTypes_PaketPlusInternationalOutbound_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtProductTypes_PaketPremiumInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtProductTypes_PaketPremiumInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtProductTypes_PaketPremiumOesterreichB2B_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtProductTypes_PaketPremiumOesterreichB2B_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtProductTypes_PostExpressInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtProductTypes_PostExpressInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtProductTypes_PostExpressOesterreich_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtProductTypes_PostExpressOesterreich_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtProductTypes_Premiumlight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtProductTypes_Premiumlight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtProductTypes_PremiumSelect_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtProductTypes_PremiumSelect_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtProductTypes_Retourpaket_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtProductTypes_Retourpaket_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtProductTypes_SameDay_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtProductTypes_SameDay_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtReturnControl_lblEnclosedReturns_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtReturnControl_lblEnclosedReturns_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtShippingConfigurationViewModel_HotLinkUrl_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtShippingConfigurationViewModel_HotLinkUrl_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtShippingConfigurationViewModel_Title_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtShippingConfigurationViewModel_Title_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtShippingControl_gbxReturn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtShippingControl_gbxReturn_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtShippingControl_groupedCbExportdocuments_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtShippingControl_groupedCbExportdocuments_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtShippingControl_tpAllgemein_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtShippingControl_tpAllgemein_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtShippingControl_tpExportdocuments_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtShippingControl_tpExportdocuments_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtShippingControl_tpNachnahme_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtShippingControl_tpNachnahme_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtShippingControl_tpReturn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtShippingControl_tpReturn_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtShippingControl_tpZustelloptionen_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtShippingControl_tpZustelloptionen_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_SelectCylatroShippingUserAccountControl_lblUserAccount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_SelectCylatroShippingUserAccountControl_lblUserAccount_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_SelectShipperAccountViewModel_ValidateShipperAccount_NoShipperAccountSelected_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_SelectShipperAccountViewModel_ValidateShipperAccount_NoShipperAccou" +
                        "ntSelected_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_Shared_btnCombineAtPosition_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_Shared_btnCombineAtPosition_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_Shared_btnCombined_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_Shared_btnCombined_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_Shared_btnCombineOrigionCountry_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_Shared_btnCombineOrigionCountry_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_Shared_btnExportDocumentCombinedPositionTaricCode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_Shared_btnExportDocumentCombinedPositionTaricCode_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_Shared_ExportDocumentsPositionCombinedInformation_Link {
            get {
                return ResourceManager.GetString("ShippingConfiguration_Shared_ExportDocumentsPositionCombinedInformation_Link", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_Shared_gbCombinePositions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_Shared_gbCombinePositions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_Shared_lblCombineAtPosition_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_Shared_lblCombineAtPosition_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_Shared_lblCombined_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_Shared_lblCombined_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_Shared_lblCombineOrigionCountry_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_Shared_lblCombineOrigionCountry_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_Shared_lblExportDocumentCombinedPositionTaricCode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_Shared_lblExportDocumentCombinedPositionTaricCode_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_Shared_lblExportDocumentsPositionCombinedInformationLinkLabel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_Shared_lblExportDocumentsPositionCombinedInformationLinkLabel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_Shared_ValidateExportPositionCombinedControlTextBox_CombinedPosition_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_Shared_ValidateExportPositionCombinedControlTextBox_CombinedPosition" +
                        "_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_Shared_ValidateExportPositionCombinedControlTextBox_CountryCode_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_Shared_ValidateExportPositionCombinedControlTextBox_CountryCode_Erro" +
                        "r_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_Shared_ValidateExportPositionCombinedControlTextBox_PositionAt_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_Shared_ValidateExportPositionCombinedControlTextBox_PositionAt_Error" +
                        "_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_Shared_ValidateExportPositionCombinedControlTextBox_Taric_Code_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_Shared_ValidateExportPositionCombinedControlTextBox_Taric_Code_Error" +
                        "_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ShippingConfigurationControlBase_DoNotSendCustomerInformation_ToolTip_TextTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ShippingConfigurationControlBase_DoNotSendCustomerInformation_ToolTip" +
                        "_TextTemplate", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ShippingConfigurationControlBase_DoNotSendCustomerInformation_ToolTip_Title {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ShippingConfigurationControlBase_DoNotSendCustomerInformation_ToolTip" +
                        "_Title", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ShippingConfigurationControlBase_DoNotShowShipperCommunicationInformations_ToolTip_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ShippingConfigurationControlBase_DoNotShowShipperCommunicationInforma" +
                        "tions_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ShippingConfigurationControlBase_FlexDelivery_ToolTip_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ShippingConfigurationControlBase_FlexDelivery_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ShippingConfigurationControlBase_PaperlessTrade_ToolTip_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ShippingConfigurationControlBase_PaperlessTrade_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ShippingConfigurationControlBase_PrintErrorLabel_ToolTip_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ShippingConfigurationControlBase_PrintErrorLabel_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ShippingConfigurationControlBase_SaturdayService_ToolTip_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ShippingConfigurationControlBase_SaturdayService_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ShippingConfigurationControlBase_TimeDefiniteService_ToolTip_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ShippingConfigurationControlBase_TimeDefiniteService_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ShippingConfigurationViewModelBase_HeaderTitle_TemplateText {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ShippingConfigurationViewModelBase_HeaderTitle_TemplateText", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ShippingConfigurationViewModelBase_Reference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ShippingConfigurationViewModelBase_Reference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_SixteenOrEighteen_Eighteen_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_SixteenOrEighteen_Eighteen_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_SixteenOrEighteen_Sixteen_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_SixteenOrEighteen_Sixteen_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_SmsAvisionControl_cbUseSmsAvisio_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_SmsAvisionControl_cbUseSmsAvisio_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_SmsAvisionControl_cbUseSmsAvisio_ToolTip_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_SmsAvisionControl_cbUseSmsAvisio_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_SmsAvisionControl_lblIdentCode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_SmsAvisionControl_lblIdentCode_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_SmsAvisionControl_lblSenderPhone_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_SmsAvisionControl_lblSenderPhone_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_SmsAvisionControl_tbIdentCode_ToolTip_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_SmsAvisionControl_tbIdentCode_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShipmentTypes_UPSExpedited_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShipmentTypes_UPSExpedited_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShipmentTypes_UPSExpress_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShipmentTypes_UPSExpress_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShipmentTypes_UPSExpress1200_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShipmentTypes_UPSExpress1200_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShipmentTypes_UPSExpressPlus_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShipmentTypes_UPSExpressPlus_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShipmentTypes_UPSSaver_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShipmentTypes_UPSSaver_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShipmentTypes_UPSStandard_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShipmentTypes_UPSStandard_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingConfigurationViewModel_CodDocumentCopies_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingConfigurationViewModel_CodDocumentCopies_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingConfigurationViewModel_HotLinkUrl_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingConfigurationViewModel_HotLinkUrl_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingConfigurationViewModel_Title_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingConfigurationViewModel_Title_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingConfigurationViewModel_Weight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingConfigurationViewModel_Weight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_btnCodReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_btnCodReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_btnDescriptionOfGoods_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_btnDescriptionOfGoods_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_cbCarbonNeutral_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_cbCarbonNeutral_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_cbDoNotSendCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_cbDoNotSendCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_cbGroupByReceiver_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_cbGroupByReceiver_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_cbIsSaturdayDelivery_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_cbIsSaturdayDelivery_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_cbShrinkText_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_cbShrinkText_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_cbSkipCarbonNeutral_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_cbSkipCarbonNeutral_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_gbAccouterrment_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_gbAccouterrment_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_gbCodSettings_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_gbCodSettings_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_gbDeliveryType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_gbDeliveryType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_gbUserAccount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_gbUserAccount_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_lblCarbonNeutral_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_lblCarbonNeutral_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_lblCodAmountDistributionType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_lblCodAmountDistributionType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_lblCodDocumentCopies_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_lblCodDocumentCopies_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_lblCodReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_lblCodReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_lblCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_lblCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_lblDeliveryType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_lblDeliveryType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_lblDescriptionOfGoods_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_lblDescriptionOfGoods_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_lblGroupPackages_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_lblGroupPackages_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_lblPrintErrorLabel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_lblPrintErrorLabel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_lblReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_lblReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_lblReference2_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_lblReference2_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_lblShrinkText_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_lblShrinkText_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_ttSkipCarbonNeutral_TextTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_ttSkipCarbonNeutral_TextTemplate", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_UpsShippingControl_ttSkipCarbonNeutral_ToolTipTitle {
            get {
                return ResourceManager.GetString("ShippingConfiguration_UpsShippingControl_ttSkipCarbonNeutral_ToolTipTitle", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_VersandartenEdit_BtnConfigCylatroShipping_TextTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_VersandartenEdit_BtnConfigCylatroShipping_TextTemplate", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_VersandartenEdit_Save_ShippingConfigurationMissing_TextBox_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_VersandartenEdit_Save_ShippingConfigurationMissing_TextBox_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_VersandartenEdit_ShippingLicence_LicenseMissing_TextBox_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_VersandartenEdit_ShippingLicence_LicenseMissing_TextBox_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_VersandartenEdit_ShippingLicence_LicenseMissing_TextBox_Title {
            get {
                return ResourceManager.GetString("ShippingConfiguration_VersandartenEdit_ShippingLicence_LicenseMissing_TextBox_Title", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_VersandartenEdit_ShippingServiceProvider_BetaHint_TextBox_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_VersandartenEdit_ShippingServiceProvider_BetaHint_TextBox_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostAdditionalServices_None_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostAdditionalServices_None_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostAdditionalServices_Signed_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostAdditionalServices_Signed_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostAdditionalServices_Tracked_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostAdditionalServices_Tracked_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostInternationalControl_btnGroupPositionText_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostInternationalControl_btnGroupPositionText_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostInternationalControl_cbDoNotSendCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostInternationalControl_cbDoNotSendCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostInternationalControl_cbShrinkAddressValues_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostInternationalControl_cbShrinkAddressValues_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostInternationalControl_cbShrinkExportDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostInternationalControl_cbShrinkExportDescription_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostInternationalControl_cbShrinkTaricCode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostInternationalControl_cbShrinkTaricCode_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostInternationalControl_gbExportSettings_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostInternationalControl_gbExportSettings_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostInternationalControl_gbOthers_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostInternationalControl_gbOthers_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostInternationalControl_lblAdditionalService_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostInternationalControl_lblAdditionalService_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostInternationalControl_lblCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostInternationalControl_lblCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostInternationalControl_lblExportType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostInternationalControl_lblExportType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostInternationalControl_lblGroupPositionText_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostInternationalControl_lblGroupPositionText_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostInternationalControl_lblLabelSize_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostInternationalControl_lblLabelSize_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostInternationalControl_lblShrinkAddressValues_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostInternationalControl_lblShrinkAddressValues_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostInternationalControl_ttPositionZusammenfassen_MessageTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostInternationalControl_ttPositionZusammenfassen_MessageTemplat" +
                        "e", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostInternationalControl_ttPositionZusammenfassen_Title {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostInternationalControl_ttPositionZusammenfassen_Title", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostLabelTypes_HarmonizedLabel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostLabelTypes_HarmonizedLabel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostLabelTypes_Internetmarke_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostLabelTypes_Internetmarke_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WarenpostLabelTypes_InternetmarkeV2_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WarenpostLabelTypes_InternetmarkeV2_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WeightControl_gbWeight_TextTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WeightControl_gbWeight_TextTemplate", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WeightControl_lblFixedWeight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WeightControl_lblFixedWeight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WeightControl_lblMinWeight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WeightControl_lblMinWeight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WeightControl_rbWeightAutoCalc_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WeightControl_rbWeightAutoCalc_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_WeightControl_rbWeightFixValue_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_WeightControl_rbWeightFixValue_Text", resourceCulture);
            }
        }
    }
}
