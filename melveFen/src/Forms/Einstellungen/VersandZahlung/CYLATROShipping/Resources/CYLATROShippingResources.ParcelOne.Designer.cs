namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources {
    public partial class CYLATROShippingResources {
        
        public static string ShippingConfiguration_ParcelOne_LetterPlusControl_cbPackageElimination_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_LetterPlusControl_cbPackageElimination_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_LetterPlusControl_cbxHubConfirmation_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_LetterPlusControl_cbxHubConfirmation_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_LetterPlusControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_LetterPlusControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelBasicControl_cbEnclosedReturn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelBasicControl_cbEnclosedReturn_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelBasicControl_cbExpress_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelBasicControl_cbExpress_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelBasicControl_cbxPackageElimination_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelBasicControl_cbxPackageElimination_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelBasicControl_cbxTransportInsurance_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelBasicControl_cbxTransportInsurance_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelBasicControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelBasicControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelBasicZControl_cbxPackageElimination_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelBasicZControl_cbxPackageElimination_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelBasicZControl_cbxTransportInsurance_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelBasicZControl_cbxTransportInsurance_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelBasicZControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelBasicZControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelEcoControl_cbEnclosedReturn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelEcoControl_cbEnclosedReturn_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelEcoControl_cbExpress_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelEcoControl_cbExpress_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelEcoControl_cbSmallAndLight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelEcoControl_cbSmallAndLight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelEcoControl_cbxPackageElimination_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelEcoControl_cbxPackageElimination_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelEcoControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelEcoControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelEcoZControl_cbSmallAndLight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelEcoZControl_cbSmallAndLight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelEcoZControl_cbxPackageElimination_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelEcoZControl_cbxPackageElimination_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelEcoZControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelEcoZControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelPlusControl_cbEnclosedReturn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelPlusControl_cbEnclosedReturn_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelPlusControl_cbExpress_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelPlusControl_cbExpress_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelPlusControl_cbSelectedBulkRecipient_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelPlusControl_cbSelectedBulkRecipient_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelPlusControl_cbxBulkyGoods_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelPlusControl_cbxBulkyGoods_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelPlusControl_cbxPackageElimination_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelPlusControl_cbxPackageElimination_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelPlusControl_cbxTransportInsurance_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelPlusControl_cbxTransportInsurance_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelPlusControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelPlusControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelPlusZControl_cbxBulkyGoods_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelPlusZControl_cbxBulkyGoods_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelPlusZControl_cbxPackageElimination_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelPlusZControl_cbxPackageElimination_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelPlusZControl_cbxTransportInsurance_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelPlusZControl_cbxTransportInsurance_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_ParcelPlusZControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_ParcelPlusZControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneBasicControl_cbxPackageElimination_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneBasicControl_cbxPackageElimination_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneDeliveryOptionsControl_gbxDimensions_TextTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneDeliveryOptionsControl_gbxDimensions_TextTemplate", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneDeliveryOptionsControl_gbxProducts_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneDeliveryOptionsControl_gbxProducts_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneDeliveryOptionsControl_lblHeight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneDeliveryOptionsControl_lblHeight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneDeliveryOptionsControl_lblLength_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneDeliveryOptionsControl_lblLength_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneDeliveryOptionsControl_lblProductType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneDeliveryOptionsControl_lblProductType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneDeliveryOptionsControl_lblWidth_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneDeliveryOptionsControl_lblWidth_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneExportDocumentsControl_btnCertificateNumber_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneExportDocumentsControl_btnCertificateNumber_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneExportDocumentsControl_btnComment_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneExportDocumentsControl_btnComment_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneExportDocumentsControl_btnDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneExportDocumentsControl_btnDescription_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneExportDocumentsControl_btnInvoiceNumber_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneExportDocumentsControl_btnInvoiceNumber_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneExportDocumentsControl_btnLicenceNumber_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneExportDocumentsControl_btnLicenceNumber_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneExportDocumentsControl_btnReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneExportDocumentsControl_btnReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneExportDocumentsControl_cbShrinkTaricCode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneExportDocumentsControl_cbShrinkTaricCode_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneExportDocumentsControl_cbUseDefaultExportLanguage_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneExportDocumentsControl_cbUseDefaultExportLanguage_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneExportDocumentsControl_lblCertificateNumber_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneExportDocumentsControl_lblCertificateNumber_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneExportDocumentsControl_lblComments_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneExportDocumentsControl_lblComments_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneExportDocumentsControl_lblCustomsReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneExportDocumentsControl_lblCustomsReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneExportDocumentsControl_lblExplanation_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneExportDocumentsControl_lblExplanation_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneExportDocumentsControl_lblExporttyp_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneExportDocumentsControl_lblExporttyp_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneExportDocumentsControl_lblInvoiceNumber_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneExportDocumentsControl_lblInvoiceNumber_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneExportDocumentsControl_lblLicenseNumber_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneExportDocumentsControl_lblLicenseNumber_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneExportDocumentsSettingsControl_ttPositionZusammenfassen_MessageTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneExportDocumentsSettingsControl_ttPositionZusammenfassen_MessageT" +
                        "emplate", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneExportDocumentsSettingsControl_ttPositionZusammenfassen_Title {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneExportDocumentsSettingsControl_ttPositionZusammenfassen_Title", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneGeneralControl_btnReference1_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneGeneralControl_btnReference1_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneGeneralControl_btnReference2_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneGeneralControl_btnReference2_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneGeneralControl_cbDoNotSendCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneGeneralControl_cbDoNotSendCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneGeneralControl_cbShrinkAddressValues_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneGeneralControl_cbShrinkAddressValues_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneGeneralControl_gbGeneralSettings_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneGeneralControl_gbGeneralSettings_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneGeneralControl_gbPrivacy_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneGeneralControl_gbPrivacy_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneGeneralControl_gbUserAccount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneGeneralControl_gbUserAccount_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneGeneralControl_lblDoNotSendCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneGeneralControl_lblDoNotSendCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneGeneralControl_lblPrintErrorLabel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneGeneralControl_lblPrintErrorLabel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneGeneralControl_lblReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneGeneralControl_lblReference_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneGeneralControl_lblReferenceNumber2_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneGeneralControl_lblReferenceNumber2_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneGeneralControl_lblShrinkValues_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneGeneralControl_lblShrinkValues_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneLetterInsuranceTypes_I25_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneLetterInsuranceTypes_I25_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneLetterInsuranceTypes_I55_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneLetterInsuranceTypes_I55_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneLetterInsuranceTypes_None_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneLetterInsuranceTypes_None_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneProductTypes_Basic_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneProductTypes_Basic_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneProductTypes_BasicLetter_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneProductTypes_BasicLetter_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneProductTypes_BasicZ_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneProductTypes_BasicZ_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneProductTypes_Eco_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneProductTypes_Eco_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneProductTypes_EcoLetter_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneProductTypes_EcoLetter_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneProductTypes_EcoZ_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneProductTypes_EcoZ_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneProductTypes_Plus_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneProductTypes_Plus_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneProductTypes_PlusLetter_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneProductTypes_PlusLetter_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneProductTypes_PlusZ_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneProductTypes_PlusZ_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneShippingConfigurationViewModel_HotLinkUrl_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneShippingConfigurationViewModel_HotLinkUrl_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneShippingConfigurationViewModel_Title_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneShippingConfigurationViewModel_Title_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneShippingControl_tpDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneShippingControl_tpDeliveryOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneShippingControl_tpGeneral_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneShippingControl_tpGeneral_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOneShippingControl_tpInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOneShippingControl_tpInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtCustomsOptions_Dokumente_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtCustomsOptions_Dokumente_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtCustomsOptions_Geschenk_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtCustomsOptions_Geschenk_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtCustomsOptions_Muster_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtCustomsOptions_Muster_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtCustomsOptions_Retourware_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtCustomsOptions_Retourware_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtCustomsOptions_Standard_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtCustomsOptions_Standard_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtDeliveryOptionsControl_cbBreakable_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtDeliveryOptionsControl_cbBreakable_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtDeliveryOptionsControl_cbEveningDelivery_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtDeliveryOptionsControl_cbEveningDelivery_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtDeliveryOptionsControl_cbTwentyFourHours_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtDeliveryOptionsControl_cbTwentyFourHours_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtDeliveryOptionsControl_gbAdditionalSettings_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtDeliveryOptionsControl_gbAdditionalSettings_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtDeliveryOptionsControl_lblProductCode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtDeliveryOptionsControl_lblProductCode_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtExportDocumentsControl_cbArtikelbeschreibungEnglisch_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtExportDocumentsControl_cbArtikelbeschreibungEnglisch_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtExportDocumentsControl_cbPositionenZusammenfassen_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtExportDocumentsControl_cbPositionenZusammenfassen_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtExportDocumentsControl_cbShrinkTaricCode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtExportDocumentsControl_cbShrinkTaricCode_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtExportDocumentsControl_gbDocuments_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtExportDocumentsControl_gbDocuments_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtExportDocumentsControl_gbSonstiges_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtExportDocumentsControl_gbSonstiges_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtExportDocumentsControl_lblCustomOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtExportDocumentsControl_lblCustomOptions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtExportDocumentsControl_lblDeliveryInstructions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtExportDocumentsControl_lblDeliveryInstructions_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtExportDocumentsControl_lblExportDocumentsDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtExportDocumentsControl_lblExportDocumentsDescription_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtExportDocumentsControl_lblExportlizentCount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtExportDocumentsControl_lblExportlizentCount_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtExportDocumentsControl_lblFrachtbriefCount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtExportDocumentsControl_lblFrachtbriefCount_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtExportDocumentsControl_lblInvoiceCount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtExportDocumentsControl_lblInvoiceCount_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtExportDocumentsControl_lblUrsprungszeugnisCount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtExportDocumentsControl_lblUrsprungszeugnisCount_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtGeneralDataControl_cbDoNotSendCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtGeneralDataControl_cbDoNotSendCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtGeneralDataControl_cbTexteAbschneiden_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtGeneralDataControl_cbTexteAbschneiden_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtGeneralDataControl_gbCod_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtGeneralDataControl_gbCod_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtGeneralDataControl_gbGeneralSettings_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtGeneralDataControl_gbGeneralSettings_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtGeneralDataControl_gbUserAccount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtGeneralDataControl_gbUserAccount_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtGeneralDataControl_lblCodAmountDistributionType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtGeneralDataControl_lblCodAmountDistributionType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtGeneralDataControl_lblDoNotSendCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtGeneralDataControl_lblDoNotSendCustomerData_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtGeneralDataControl_lblPrintErrorLabel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtGeneralDataControl_lblPrintErrorLabel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtGeneralDataControl_lblShrinkValues_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtGeneralDataControl_lblShrinkValues_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtProductTypes_CombiFreightInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtProductTypes_CombiFreightInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtProductTypes_CombiFreightOesterreich_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtProductTypes_CombiFreightOesterreich_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtProductTypes_Kleinpaket_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtProductTypes_Kleinpaket_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_PostAtProductTypes_NextDay_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_PostAtProductTypes_NextDay_Text", resourceCulture);
            }
        }
    }
}
