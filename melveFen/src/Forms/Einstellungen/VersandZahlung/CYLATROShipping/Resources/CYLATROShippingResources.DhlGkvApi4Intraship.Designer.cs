namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources {
    public partial class CYLATROShippingResources {
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblExportType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblExportType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblExportTypeDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblExportTypeDescription_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblInvoiceNumber_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblInvoiceNumber_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblMrn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblMrn_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblTermsOfTrade_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblTermsOfTrade_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_ttCDP_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_ttCDP_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_ttCDP_Title {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_ttCDP_Title", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_ttPostalDeliveredDutyPaidType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_ttPostalDeliveredDutyPa" +
                        "idType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_ttPostalDeliveredDutyPaidType_Titel {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_ttPostalDeliveredDutyPa" +
                        "idType_Titel", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_GeneralControl_btnVerwendungszweck_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_GeneralControl_btnVerwendungszweck_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_GeneralControl_cbDoNotSendCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_GeneralControl_cbDoNotSendCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_GeneralControl_cbDoNotSendShipperData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_GeneralControl_cbDoNotSendShipperData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_GeneralControl_cbDropShipping_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_GeneralControl_cbDropShipping_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_GeneralControl_cbTexteAbschneiden_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_GeneralControl_cbTexteAbschneiden_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_GeneralControl_cbValidateAddress_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_GeneralControl_cbValidateAddress_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_GeneralControl_DisplayName_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_GeneralControl_DisplayName_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_GeneralControl_gbAccount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_GeneralControl_gbAccount_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_GeneralControl_gbDatenschutz_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_GeneralControl_gbDatenschutz_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_GeneralControl_gbGeneralSettings_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_GeneralControl_gbGeneralSettings_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_GeneralControl_lblAddressValidation_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_GeneralControl_lblAddressValidation_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_GeneralControl_lblCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_GeneralControl_lblCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_GeneralControl_lblDoNotSendShipperData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_GeneralControl_lblDoNotSendShipperData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_GeneralControl_lblDropShipping_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_GeneralControl_lblDropShipping_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_GeneralControl_lblPrintErrorLabel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_GeneralControl_lblPrintErrorLabel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_GeneralControl_lblReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_GeneralControl_lblReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_GeneralControl_lblTexteAbschneiden_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_GeneralControl_lblTexteAbschneiden_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_IdentCheckControl_cbIdentCheck_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_IdentCheckControl_cbIdentCheck_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_IdentCheckControl_lblIdentCheckType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_IdentCheckControl_lblIdentCheckType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_IdentCheckControl_lblMinAge_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_IdentCheckControl_lblMinAge_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_IdentCheckMinAge_A16_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_IdentCheckMinAge_A16_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_IdentCheckMinAge_A18_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_IdentCheckMinAge_A18_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_IdentCheckMinAge_None_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_IdentCheckMinAge_None_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_IdentCheckType_Alterssichtpruefung_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_IdentCheckType_Alterssichtpruefung_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_IdentCheckType_EmpfaengerUnterschrift {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_IdentCheckType_EmpfaengerUnterschrift", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_IdentCheckType_IdentCheck_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_IdentCheckType_IdentCheck_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_IdentCheckType_PersoenlicheUebergabe {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_IdentCheckType_PersoenlicheUebergabe", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_InsuranceControl_AutoCalcInfo_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_InsuranceControl_AutoCalcInfo_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_InsuranceControl_AutoCalcTitel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_InsuranceControl_AutoCalcTitel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_InsuranceControl_cbAdditionalInsurance_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_InsuranceControl_cbAdditionalInsurance_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_InsuranceControl_rbAdditionalInsuranceAutoCalc_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_InsuranceControl_rbAdditionalInsuranceAutoCalc_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_InsuranceControl_rbAdditionalInsuranceSelfSelection_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_InsuranceControl_rbAdditionalInsuranceSelfSelection_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_InternationalInsuranceControl_AutoCalcInfo_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_InternationalInsuranceControl_AutoCalcInfo_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_InternationalInsuranceControl_cbAdditionalInsurance_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_InternationalInsuranceControl_cbAdditionalInsurance_Te" +
                        "xt", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_InternationalInsuranceControl_rbAdditionalInsuranceAutoCalc_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_InternationalInsuranceControl_rbAdditionalInsuranceAut" +
                        "oCalc_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_InternationalInsuranceControl_rbAdditionalInsuranceSelfSelection_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_InternationalInsuranceControl_rbAdditionalInsuranceSelf" +
                        "Selection_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_NationalInsuranceTypes_UpTo2500_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_NationalInsuranceTypes_UpTo2500_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_NationalInsuranceTypes_UpTo25000_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_NationalInsuranceTypes_UpTo25000_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketAustriaConnectControl_cbBulkyGoods_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketAustriaConnectControl_cbBulkyGoods_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketAustriaConnectControl_cbShipmentNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketAustriaConnectControl_cbShipmentNotification_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketAustriaConnectControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketAustriaConnectControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketAustriaControl_cbBulkyGoods_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketAustriaControl_cbBulkyGoods_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketAustriaControl_cbShipmentNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketAustriaControl_cbShipmentNotification_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketAustriaControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketAustriaControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketConnectControl_cbBulkyGoods_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketConnectControl_cbBulkyGoods_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketConnectControl_cbShipmentNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketConnectControl_cbShipmentNotification_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketConnectControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketConnectControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketControl_cbBulkyGoods_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketControl_cbBulkyGoods_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketControl_cbGoGreen_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketControl_cbGoGreen_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketControl_cbNamedPersonOnly_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketControl_cbNamedPersonOnly_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketControl_cbNoNeighbourDelivery_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketControl_cbNoNeighbourDelivery_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketControl_cbParcelOutletRouting_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketControl_cbParcelOutletRouting_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketControl_cbParcelOutletRouting_ToolTip_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketControl_cbParcelOutletRouting_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketControl_cbParcelOutletRouting_ToolTip_Title {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketControl_cbParcelOutletRouting_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketInternationalControl_cbBulkyGoods_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketInternationalControl_cbBulkyGoods_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketInternationalControl_cbPremium_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketInternationalControl_cbPremium_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_PaketInternationalControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_PaketInternationalControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_Product_Europaket_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_Product_Europaket_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_Product_Kleinpaket_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_Product_Kleinpaket_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_Product_Paket_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_Product_Paket_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_Product_PaketInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_Product_PaketInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_Product_WarenpostInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_Product_WarenpostInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ProductControl_DisplayName_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ProductControl_DisplayName_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ProductControl_gbProductSelection_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ProductControl_gbProductSelection_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ProductControl_lblEkp_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ProductControl_lblEkp_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ProductControl_lblProduct_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ProductControl_lblProduct_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ProductControl_lblRetoureEkp_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ProductControl_lblRetoureEkp_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ProductControl_SelectUserAccountToEditEkp_MessageBox_Message_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ProductControl_SelectUserAccountToEditEkp_MessageBox_Me" +
                        "ssage_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ProductViewModel_EnclosedReturn_NoEkpSelected_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ProductViewModel_EnclosedReturn_NoEkpSelected_Error_Te" +
                        "xt", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ProductViewModel_NoEkpSelected_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ProductViewModel_NoEkpSelected_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_RetoureControl_DisplayName_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_RetoureControl_DisplayName_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_SenderRequirementsControl_cbIndividualSenderRequirement_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_SenderRequirementsControl_cbIndividualSenderRequirement" +
                        "_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_SenderRequirementsControl_lblIndividualSenderRequirement_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_SenderRequirementsControl_lblIndividualSenderRequirement" +
                        "_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ShippingControl_tpGeneral_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ShippingControl_tpGeneral_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ShippingControl_tpProduct_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ShippingControl_tpProduct_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ShippingControl_tpRetoure_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ShippingControl_tpRetoure_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ShippingControl_ValidateVm_TabErrorMessage_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ShippingControl_ValidateVm_TabErrorMessage_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_WarenpostInternationalControl_gbServices_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_WarenpostInternationalControl_gbServices_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_WarenpostNationalControl_cbParcelOutletRouting_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_WarenpostNationalControl_cbParcelOutletRouting_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_WarenpostNationalControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_WarenpostNationalControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlInsuranceTypes_None_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlInsuranceTypes_None_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlInsuranceTypes_UpTo2500_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlInsuranceTypes_UpTo2500_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlInsuranceTypes_UpTo25000_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlInsuranceTypes_UpTo25000_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingConfigurationViewModel_HotLinkUrl_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingConfigurationViewModel_HotLinkUrl_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingConfigurationViewModel_Title_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingConfigurationViewModel_Title_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingConfigurationViewModel_ValidateMinimumAge_AgeNotInValidRange_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingConfigurationViewModel_ValidateMinimumAge_AgeN" +
                        "otInValidRange_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_bgAccouterment_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_bgAccouterment_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_btnCodVerwendungszweck_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_btnCodVerwendungszweck_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_btnConfigureExportDocuments_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_btnConfigureExportDocuments_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_btnReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_btnReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_cbDoNotSendCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_cbDoNotSendCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_cbDropShipping_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_cbDropShipping_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_cbExportDocuments_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_cbExportDocuments_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_cbIsEnabledForReturnService_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_cbIsEnabledForReturnService_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_cbTexteAbschneiden_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_cbTexteAbschneiden_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_cbUseTracking_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_cbUseTracking_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_cbValidateAdress_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_cbValidateAdress_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_gbExportDocuments_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_gbExportDocuments_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_gbReurnService_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_gbReurnService_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_gbTracking_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_gbTracking_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlIntrashipShippingControl_gbUserAccount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlIntrashipShippingControl_gbUserAccount_Text", resourceCulture);
            }
        }
    }
}
