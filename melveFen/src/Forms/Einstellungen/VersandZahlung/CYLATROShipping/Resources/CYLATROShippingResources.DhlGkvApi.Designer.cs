namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources {
    public partial class CYLATROShippingResources {
        
        public static string ShippingConfiguration_DhlGkvApi3_IdentCheckMinAge_A18_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_IdentCheckMinAge_A18_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_IdentCheckMinAge_None_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_IdentCheckMinAge_None_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_IdentCheckType_Alterssichtpruefung_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_IdentCheckType_Alterssichtpruefung_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_IdentCheckType_EmpfaengerUnterschrift {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_IdentCheckType_EmpfaengerUnterschrift", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_IdentCheckType_IdentCheck_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_IdentCheckType_IdentCheck_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_IdentCheckType_PersoenlicheUebergabe {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_IdentCheckType_PersoenlicheUebergabe", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_InsuranceControl_AutoCalcInfo_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_InsuranceControl_AutoCalcInfo_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_InsuranceControl_AutoCalcTitel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_InsuranceControl_AutoCalcTitel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_InsuranceControl_cbAdditionalInsurance_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_InsuranceControl_cbAdditionalInsurance_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_InsuranceControl_rbAdditionalInsuranceAutoCalc_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_InsuranceControl_rbAdditionalInsuranceAutoCalc_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_InsuranceControl_rbAdditionalInsuranceSelfSelection_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_InsuranceControl_rbAdditionalInsuranceSelfSelection_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_InternationalInsuranceControl_AutoCalcInfo_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_InternationalInsuranceControl_AutoCalcInfo_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_InternationalInsuranceControl_cbAdditionalInsurance_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_InternationalInsuranceControl_cbAdditionalInsurance_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_InternationalInsuranceControl_rbAdditionalInsuranceAutoCalc_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_InternationalInsuranceControl_rbAdditionalInsuranceAutoCalc_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_InternationalInsuranceControl_rbAdditionalInsuranceSelfSelection_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_InternationalInsuranceControl_rbAdditionalInsuranceSelfSelection_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_NationalInsuranceTypes_UpTo2500_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_NationalInsuranceTypes_UpTo2500_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_NationalInsuranceTypes_UpTo25000_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_NationalInsuranceTypes_UpTo25000_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketAustriaConnectControl_cbBulkyGoods_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketAustriaConnectControl_cbBulkyGoods_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketAustriaConnectControl_cbShipmentNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketAustriaConnectControl_cbShipmentNotification_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketAustriaConnectControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketAustriaConnectControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketAustriaControl_cbBulkyGoods_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketAustriaControl_cbBulkyGoods_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketAustriaControl_cbShipmentNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketAustriaControl_cbShipmentNotification_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketAustriaControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketAustriaControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketAustriaInternationalControl_cbBulkyGoods_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketAustriaInternationalControl_cbBulkyGoods_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketAustriaInternationalControl_cbShipmentNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketAustriaInternationalControl_cbShipmentNotification_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketAustriaInternationalControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketAustriaInternationalControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketConnectControl_cbBulkyGoods_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketConnectControl_cbBulkyGoods_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketConnectControl_cbShipmentNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketConnectControl_cbShipmentNotification_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketConnectControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketConnectControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketControl_cbBulkyGoods_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketControl_cbBulkyGoods_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketControl_cbNamedPersonOnly_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketControl_cbNamedPersonOnly_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketControl_cbNoNeighbourDelivery_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketControl_cbNoNeighbourDelivery_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketControl_cbPackagingReturn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketControl_cbPackagingReturn_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketControl_cbParcelOutletRouting_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketControl_cbParcelOutletRouting_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketControl_cbParcelOutletRouting_ToolTip_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketControl_cbParcelOutletRouting_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketControl_cbParcelOutletRouting_ToolTip_Title {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketControl_cbParcelOutletRouting_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketControl_cbShipmentNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketControl_cbShipmentNotification_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketInternationalControl_cbBulkyGoods_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketInternationalControl_cbBulkyGoods_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketInternationalControl_cbPremium_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketInternationalControl_cbPremium_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketInternationalControl_cbShipmentNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketInternationalControl_cbShipmentNotification_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_PaketInternationalControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_PaketInternationalControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_Product_Europaket_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_Product_Europaket_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_Product_Paket_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_Product_Paket_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_Product_PaketAustria_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_Product_PaketAustria_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_Product_PaketAustriaConnect_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_Product_PaketAustriaConnect_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_Product_PaketAustriaInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_Product_PaketAustriaInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_Product_PaketConnect_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_Product_PaketConnect_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_Product_PaketInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_Product_PaketInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_Product_PaketPrio_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_Product_PaketPrio_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_Product_WarenpostInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_Product_WarenpostInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_Product_WarenpostNational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_Product_WarenpostNational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ProductControl_DisplayName_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ProductControl_DisplayName_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ProductControl_gbProductSelection_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ProductControl_gbProductSelection_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ProductControl_lblEkp_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ProductControl_lblEkp_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ProductControl_lblProduct_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ProductControl_lblProduct_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ProductControl_lblRetoureEkp_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ProductControl_lblRetoureEkp_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ProductControl_SelectUserAccountToEditEkp_MessageBox_Message_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ProductControl_SelectUserAccountToEditEkp_MessageBox_Mess" +
                        "age_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ProductViewModel_EnclosedReturn_NoEkpSelected_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ProductViewModel_EnclosedReturn_NoEkpSelected_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ProductViewModel_NoEkpSelected_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ProductViewModel_NoEkpSelected_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ProductViewModel_PackagingReturn_NoEkpSelected_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ProductViewModel_PackagingReturn_NoEkpSelected_Error_Text" +
                        "", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_RetoureControl_DisplayName_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_RetoureControl_DisplayName_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_SenderRequirementsControl_cbIndividualSenderRequirement_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_SenderRequirementsControl_cbIndividualSenderRequirement_T" +
                        "ext", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_SenderRequirementsControl_lblIndividualSenderRequirement_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_SenderRequirementsControl_lblIndividualSenderRequirement_" +
                        "Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ShippingControl_tpGeneral_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ShippingControl_tpGeneral_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ShippingControl_tpProduct_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ShippingControl_tpProduct_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ShippingControl_tpRetoure_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ShippingControl_tpRetoure_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_ShippingControl_ValidateVm_TabErrorMessage_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_ShippingControl_ValidateVm_TabErrorMessage_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_WarenpostInternationalControl_gbServices_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_WarenpostInternationalControl_gbServices_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_WarenpostNationalControl_cbParcelOutletRouting_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_WarenpostNationalControl_cbParcelOutletRouting_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_WarenpostNationalControl_cbShipmentNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_WarenpostNationalControl_cbShipmentNotification_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi3_WarenpostNationalControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi3_WarenpostNationalControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_CodControl_btnNote1_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_CodControl_btnNote1_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_CodControl_btnNote2_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_CodControl_btnNote2_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_CodControl_gbCOD_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_CodControl_gbCOD_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_CodControl_lblNachnahme_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_CodControl_lblNachnahme_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_CodControl_lblNote1_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_CodControl_lblNote1_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_CodControl_lblNote2_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_CodControl_lblNote2_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_DhlShippingConfigurationViewModelBase_Height_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_DhlShippingConfigurationViewModelBase_Height_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_DhlShippingConfigurationViewModelBase_Length_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_DhlShippingConfigurationViewModelBase_Length_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_DhlShippingConfigurationViewModelBase_MinWeight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_DhlShippingConfigurationViewModelBase_MinWeight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_DhlShippingConfigurationViewModelBase_Weight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_DhlShippingConfigurationViewModelBase_Weight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_DhlShippingConfigurationViewModelBase_Width_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_DhlShippingConfigurationViewModelBase_Width_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_DhlVersendenInternationalViewModel_ExportTypeDescription_Empty_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_DhlVersendenInternationalViewModel_ExportTypeDescription_" +
                        "Empty_Error_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_DhlVersendenRetourenControl_cbUseAsBelegeretoure_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_DhlVersendenRetourenControl_cbUseAsBelegeretoure_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_DhlVersendenRetourenControl_gbReturnService_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_DhlVersendenRetourenControl_gbReturnService_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_DhlVersendenShippingControl_ValidationError_MessageBox_Caption {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_DhlVersendenShippingControl_ValidationError_MessageBox_Ca" +
                        "ption", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_EnclosedReturnControl_btnReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_EnclosedReturnControl_btnReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_EnclosedReturnControl_cbEnclosedReturn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_EnclosedReturnControl_cbEnclosedReturn_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_EnclosedReturnControl_lblReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_EnclosedReturnControl_lblReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_EndorsementControl_gbEndorsement_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_EndorsementControl_gbEndorsement_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_EndorsementControl_lblEndorsementType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_EndorsementControl_lblEndorsementType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_EndorsementType_Abandon_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_EndorsementType_Abandon_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_EndorsementType_Return_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_EndorsementType_Return_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_EuropaketControl_cbBulkyGoods_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_EuropaketControl_cbBulkyGoods_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_EuropaketControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_EuropaketControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_btnInvoiceNumber_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_btnInvoiceNumber_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_cbArticleDescriptionDefaultLanguage_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_cbArticleDescriptionDefault" +
                        "Language_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_cbElectronicNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_cbElectronicNotification_T" +
                        "ext", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_cbGroupPositions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_cbGroupPositions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_cbPostalDeliveredDutyPaidType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_cbPostalDeliveredDutyPaidT" +
                        "ype_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_cbShrinkTaricCode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_cbShrinkTaricCode_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_ckShrinkDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_ckShrinkDescription_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_gbCreateExportDocuments_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_gbCreateExportDocuments_Te" +
                        "xt", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_groupPosition_ToolTip_MessageTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_groupPosition_ToolTip_Messa" +
                        "geTemplate", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_groupPosition_ToolTip_Title_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_groupPosition_ToolTip_Title" +
                        "_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblExportCustomsReferenceNumberAddressee_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblExportCustomsReferenceNum" +
                        "berAddressee_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblExportCustomsReferenceNumberSender_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblExportCustomsReferenceNum" +
                        "berSender_Text", resourceCulture);
            }
        }
    }
}
