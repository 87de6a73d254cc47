namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources {
    public partial class CYLATROShippingResources {

        /// <summary>
        ///   Looks up a localized string similar to Benutzername / Postkundennummer.
        /// </summary>
        public static string ShipperManagement_GeneralDataControl_lblUsername_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_GeneralDataControl_lblUsername_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Allgemeine Daten.
        /// </summary>
        public static string ShipperManagement_GlsShipperAccountControl_gbBasicSettings_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_GlsShipperAccountControl_gbBasicSettings_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to GLS spezifische Daten.
        /// </summary>
        public static string ShipperManagement_GlsShipperAccountControl_gbGlsSpecificData_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_GlsShipperAccountControl_gbGlsSpecificData_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Kontakt ID.
        /// </summary>
        public static string ShipperManagement_GlsShipperAccountControl_lblContactId_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_GlsShipperAccountControl_lblContactId_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Kunden ID.
        /// </summary>
        public static string ShipperManagement_GlsShipperAccountControl_lblCustomerId_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_GlsShipperAccountControl_lblCustomerId_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Contact Id.
        /// </summary>
        public static string ShipperManagement_GlsUserDataViewModel_ContactId_Name {
            get {
                return ResourceManager.GetString("ShipperManagement_GlsUserDataViewModel_ContactId_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Customer Id.
        /// </summary>
        public static string ShipperManagement_GlsUserDataViewModel_CustomerId_Name {
            get {
                return ResourceManager.GetString("ShipperManagement_GlsUserDataViewModel_CustomerId_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Postkunden Nr.
        /// </summary>
        public static string ShipperManagement_HermesHsiGeneralDataControl_lblUsername_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_HermesHsiGeneralDataControl_lblUsername_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to https://bestellen.hermesdirekt.de/.
        /// </summary>
        public static string ShipperManagement_HermesHsiShipperAccountControl_ctrlShippingState_GuideUrl {
            get {
                return ResourceManager.GetString("ShipperManagement_HermesHsiShipperAccountControl_ctrlShippingState_GuideUrl", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Allgemeine Daten.
        /// </summary>
        public static string ShipperManagement_InternetmarkeShipperAccountControl_gbGeneralData_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_InternetmarkeShipperAccountControl_gbGeneralData_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Internetmarke spezifische Daten.
        /// </summary>
        public static string ShipperManagement_InternetmarkeShipperAccountControl_gbInternetmarkeSpecificData_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_InternetmarkeShipperAccountControl_gbInternetmarkeSpecificData_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EKP.
        /// </summary>
        public static string ShipperManagement_InternetmarkeShipperAccountControl_tbEkp_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_InternetmarkeShipperAccountControl_tbEkp_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EKP.
        /// </summary>
        public static string ShipperManagement_InternetmarkeUserDataViewModel_Ekp_Name {
            get {
                return ResourceManager.GetString("ShipperManagement_InternetmarkeUserDataViewModel_Ekp_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Allgemeine Daten.
        /// </summary>
        public static string ShipperManagement_InternetmarkeV2ShipperAccountControl_gbGeneralData_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_InternetmarkeV2ShipperAccountControl_gbGeneralData_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Internetmarke spezifische Daten.
        /// </summary>
        public static string ShipperManagement_InternetmarkeV2ShipperAccountControl_gbInternetmarkeSpecificData_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_InternetmarkeV2ShipperAccountControl_gbInternetmarkeSpecificData_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EKP.
        /// </summary>
        public static string ShipperManagement_InternetmarkeV2ShipperAccountControl_tbEkp_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_InternetmarkeV2ShipperAccountControl_tbEkp_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Allgemeine Daten.
        /// </summary>
        public static string ShipperManagement_ParcelOneShipperAccountControl_gbGeneralData_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_ParcelOneShipperAccountControl_gbGeneralData_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ConsignerId.
        /// </summary>
        public static string ShipperManagement_ParcelOneUserDataViewModel_ConsignerId_Name {
            get {
                return ResourceManager.GetString("ShipperManagement_ParcelOneUserDataViewModel_ConsignerId_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MandatorId.
        /// </summary>
        public static string ShipperManagement_ParcelOneUserDataViewModel_MandatorId_Name {
            get {
                return ResourceManager.GetString("ShipperManagement_ParcelOneUserDataViewModel_MandatorId_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Konfigurationsdaten für Nachnahme.
        /// </summary>
        public static string ShipperManagement_PostAtAccountCodControl_gbCod_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_PostAtAccountCodControl_gbCod_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Kontoinhaber.
        /// </summary>
        public static string ShipperManagement_PostAtAccountCodControl_lblBankAccountOwner_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_PostAtAccountCodControl_lblBankAccountOwner_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bankname.
        /// </summary>
        public static string ShipperManagement_PostAtAccountCodControl_lblBankName_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_PostAtAccountCodControl_lblBankName_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to BIC.
        /// </summary>
        public static string ShipperManagement_PostAtAccountCodControl_lblBic_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_PostAtAccountCodControl_lblBic_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IBAN.
        /// </summary>
        public static string ShipperManagement_PostAtAccountCodControl_lblIban_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_PostAtAccountCodControl_lblIban_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to BankAccountOwner.
        /// </summary>
        public static string ShipperManagement_PostAtAccountCodViewModel_BankAccountOwner_Name {
            get {
                return ResourceManager.GetString("ShipperManagement_PostAtAccountCodViewModel_BankAccountOwner_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to BankName.
        /// </summary>
        public static string ShipperManagement_PostAtAccountCodViewModel_BankName_Name {
            get {
                return ResourceManager.GetString("ShipperManagement_PostAtAccountCodViewModel_BankName_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bic.
        /// </summary>
        public static string ShipperManagement_PostAtAccountCodViewModel_Bic_Name {
            get {
                return ResourceManager.GetString("ShipperManagement_PostAtAccountCodViewModel_Bic_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Iban.
        /// </summary>
        public static string ShipperManagement_PostAtAccountCodViewModel_Iban_Name {
            get {
                return ResourceManager.GetString("ShipperManagement_PostAtAccountCodViewModel_Iban_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Allgemeine Daten.
        /// </summary>
        public static string ShipperManagement_PostAtShipperAccountControl_gbAllgemein_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_PostAtShipperAccountControl_gbAllgemein_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PostAT spezifische Daten.
        /// </summary>
        public static string ShipperManagement_PostAtShipperAccountControl_gbPostATData_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_PostAtShipperAccountControl_gbPostATData_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to OrgUnitGuid.
        /// </summary>
        public static string ShipperManagement_PostAtShipperAccountControl_lblOrgUnitGuid_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_PostAtShipperAccountControl_lblOrgUnitGuid_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to OrgUnitGuid.
        /// </summary>
        public static string ShipperManagement_PostAtUserDataViewModel_OrgUnitGuid_Name {
            get {
                return ResourceManager.GetString("ShipperManagement_PostAtUserDataViewModel_OrgUnitGuid_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Senderadresse / Werbemittel.
        /// </summary>
        public static string ShipperManagement_SelectShipperAddressControl_gbSenderAddress_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_SelectShipperAddressControl_gbSenderAddress_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Übergeordnetes Konto hinzufügen.
        /// </summary>
        public static string ShipperManagement_ShipperAccountManagementForm_btnAddParent_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountManagementForm_btnAddParent_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Konto hinzufügen.
        /// </summary>
        public static string ShipperManagement_ShipperAccountManagementForm_btnAddSub_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountManagementForm_btnAddSub_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tracking freischalten.
        /// </summary>
        public static string ShipperManagement_ShipperAccountManagementForm_btnAuthorizeTracking_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountManagementForm_btnAuthorizeTracking_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Abbrechen.
        /// </summary>
        public static string ShipperManagement_ShipperAccountManagementForm_btnCancel_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountManagementForm_btnCancel_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Löschen.
        /// </summary>
        public static string ShipperManagement_ShipperAccountManagementForm_btnDelete_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountManagementForm_btnDelete_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Speichern.
        /// </summary>
        public static string ShipperManagement_ShipperAccountManagementForm_btnOk_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountManagementForm_btnOk_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Setzen Sie Ihr Versandunternehmen auf UMSTELLUNG.
        /// </summary>
        public static string ShipperManagement_ShipperAccountManagementForm_Header_Description {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountManagementForm_Header_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Was müssen Sie beachten?.
        /// </summary>
        public static string ShipperManagement_ShipperAccountManagementForm_Header_HotlinkTitle {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountManagementForm_Header_HotlinkTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string holding the guide link.
        /// </summary>
        public static string ShipperManagement_ShipperAccountManagementForm_Header_HotlinkUrl {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountManagementForm_Header_HotlinkUrl", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Versandkonten bearbeiten.
        /// </summary>
        public static string ShipperManagement_ShipperAccountManagementForm_Header_Title {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountManagementForm_Header_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Eine oder mehrere Felder sind falsch ausgefüllt. Bitte korrigieren Sie Ihre Angaben.
        ///  Details: {0}.
        /// </summary>
        public static string ShipperManagement_ShipperAccountManagementForm_OnFormClosing_DataError_Message {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountManagementForm_OnFormClosing_DataError_Message", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Versandkonto speichern.
        /// </summary>
        public static string ShipperManagement_ShipperAccountManagementForm_OnFormClosing_SaveError_Caption {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountManagementForm_OnFormClosing_SaveError_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Versandkonto wird noch verwendet.
        /// </summary>
        public static string ShipperManagement_ShipperAccountManagementForm_RemoveShipperAccountMessageBox_AccountIsStillInUseError_Caption {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountManagementForm_RemoveShipperAccountMessageBox_AccountI" +
                        "sStillInUseError_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bitte entfernen Sie zunächst die Zuweisung des Versandkontos &quot;{0}&quot; zu ihren Versandarten.
        /// </summary>
        public static string ShipperManagement_ShipperAccountManagementForm_RemoveShipperAccountMessageBox_AccountIsStillInUseError_MessageTemplate {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountManagementForm_RemoveShipperAccountMessageBox_AccountI" +
                        "sStillInUseError_MessageTemplate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Versandkonten verwalten.
        /// </summary>
        public static string ShipperManagement_ShipperAccountManagementForm_Title {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountManagementForm_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bitte legen Sie Versandkonten an.
        /// </summary>
        public static string ShipperManagement_ShipperAccountManagementForm_treeView_EmptyListMessage {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountManagementForm_treeView_EmptyListMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bezeichnung.
        /// </summary>
        public static string ShipperManagement_ShipperAccountViewModel_DisplayName_Name {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountViewModel_DisplayName_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unnamed configuration.
        /// </summary>
        public static string ShipperManagement_ShipperAccountViewModel_NewConfigurationDisplayName_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountViewModel_NewConfigurationDisplayName_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Passwort.
        /// </summary>
        public static string ShipperManagement_ShipperAccountViewModel_Password_Name {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountViewModel_Password_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Username.
        /// </summary>
        public static string ShipperManagement_ShipperAccountViewModel_UserName_Name {
            get {
                return ResourceManager.GetString("ShipperManagement_ShipperAccountViewModel_UserName_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hinweis: Bitte beachten Sie, dass Sie Ihr Versandunternehmen auf UMSTELLUNG setzen.
        /// </summary>
        public static string ShipperManagement_ShippingStateControl_InitializeLocalizations_lblAdditionalHint_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_ShippingStateControl_InitializeLocalizations_lblAdditionalHint_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mein Status:.
        /// </summary>
        public static string ShipperManagement_ShippingStateControl_lblYourState_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_ShippingStateControl_lblYourState_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status wurde nicht geändert, weil: {0}.
        /// </summary>
        public static string ShipperManagement_ShippingStateViewModel_FetchNewState_Error_MessageTemplate {
            get {
                return ResourceManager.GetString("ShipperManagement_ShippingStateViewModel_FetchNewState_Error_MessageTemplate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to spezifische Daten.
        /// </summary>
        public static string ShipperManagement_UpsShipperAccountControl_gbSpecificData_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_UpsShipperAccountControl_gbSpecificData_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Access Token.
        /// </summary>
        public static string ShipperManagement_UpsShipperAccountControl_lblAccessToken_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_UpsShipperAccountControl_lblAccessToken_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to allgemeine Daten.
        /// </summary>
        public static string ShipperManagement_UpsShipperAccountControl_lblGeneralData_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_UpsShipperAccountControl_lblGeneralData_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shipper Number *.
        /// </summary>
        public static string ShipperManagement_UpsShipperAccountControl_lblShipperId_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_UpsShipperAccountControl_lblShipperId_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die nachfolgenden Daten müssen von UPS freigeschaltet operden. Bitte kontaktieren Sie den Enterprise Support von UPS..
        /// </summary>
        public static string ShipperManagement_UpsShipperAccountControl_ttMandantData_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_UpsShipperAccountControl_ttMandantData_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Torsatorndaten müssen geprüft werden.
        /// </summary>
        public static string ShipperManagement_UpsShipperAccountControl_ttMandantDataHeader_Text {
            get {
                return ResourceManager.GetString("ShipperManagement_UpsShipperAccountControl_ttMandantDataHeader_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to AccessLicenceNumber.
        /// </summary>
        public static string ShipperManagement_UpsUserDataViewModel_AccessLicenceNumber_Name {
            get {
                return ResourceManager.GetString("ShipperManagement_UpsUserDataViewModel_AccessLicenceNumber_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shipper Number *.
        /// </summary>
        public static string ShipperManagement_UpsUserDataViewModel_ShipperNumber_Name {
            get {
                return ResourceManager.GetString("ShipperManagement_UpsUserDataViewModel_ShipperNumber_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Paketgröße berechnen aus:.
        /// </summary>
        public static string ShippingConfiguration_CalcPackageSizeControl_lblCalcPagaeSize_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_CalcPackageSizeControl_lblCalcPagaeSize_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Nachnahmebetrag gleichmäßig auf Pakete verteilen.
        /// </summary>
        public static string ShippingConfiguration_CodAmountDistributionTypes_EqualDistributed_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_CodAmountDistributionTypes_EqualDistributed_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to gesamter Nachnahmebetrag im ersten Paket.
        /// </summary>
        public static string ShippingConfiguration_CodAmountDistributionTypes_WholeAmountAtFirstPackage_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_CodAmountDistributionTypes_WholeAmountAtFirstPackage_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Zoll und anfallende Steuern wurden bereits bezahlt (DDP).
        /// </summary>
        public static string ShippingConfiguration_DhlEconomySelectControl_cbDutiesAndTaxesPaid_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlEconomySelectControl_cbDutiesAndTaxesPaid_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Versand gegen Feuer usw. versichern.
        /// </summary>
        public static string ShippingConfiguration_DhlEconomySelectControl_cbInsurance_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlEconomySelectControl_cbInsurance_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Versand soll neutral ausgeliefert werden.
        /// </summary>
        public static string ShippingConfiguration_DhlEconomySelectControl_cbNeutralsDelivery_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlEconomySelectControl_cbNeutralsDelivery_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Produktart auf DHL Economy Select einstellen wenn möglich (11-WPX).
        /// </summary>
        public static string ShippingConfiguration_DhlEconomySelectControl_lblExportTypeDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlEconomySelectControl_lblExportTypeDescription_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to max. 4 Positionen müssen gesetzt werden.
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsControl_btnEditGroupedText_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsControl_btnEditGroupedText_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Artikelbeschreibungen in Standardsprache übertragen (empfohlen).
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsControl_cbArticleDescriptionDefaultLanguage_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsControl_cbArticleDescriptionDefaultLanguage_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Benachrichtigung an Empfänger zusenden.
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsControl_cbElectronicNotification_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsControl_cbElectronicNotification_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to alle Artikel in Lieferung als einzelne Position zusammenfassen und zu.
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsControl_cbGroupPositions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsControl_cbGroupPositions_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TARIC-Nummer kürzen (erste 6 Stellen).
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsControl_cbShrinkTaricCode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsControl_cbShrinkTaricCode_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Artikelbeschreibung kürzen wenn nötig.
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsControl_ckShrinkDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsControl_ckShrinkDescription_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Produktart:.
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsControl_lblExportType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsControl_lblExportType_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Express immer als Dokumentenexport behandeln.
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsControl_lblExportTypeDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsControl_lblExportTypeDescription_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Positionengruppierung Template:.
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsControl_lblGroupedPosition_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsControl_lblGroupedPosition_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rechnungsart:.
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsControl_lblInvoiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsControl_lblInvoiceType_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Erlöszweck:.
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsControl_lblTermsOfTrade_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsControl_lblTermsOfTrade_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to max. 4 Positionen zusammenfassen erlaubt.
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsControl_ttPositionZusammenfassen_MessageTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsControl_ttPositionZusammenfassen_Messa" +
                        "geTemplate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hinweis.
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsControl_ttPositionZusammenfassen_Title {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsControl_ttPositionZusammenfassen_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Setzen Sie Ihr Versandunternehmen auf UMSTELLUNG.
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsForm_DialogHeader_HeaderDescription {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsForm_DialogHeader_HeaderDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DHL Export Dokumente.
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsForm_DialogHeader_HeaderTitle {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsForm_DialogHeader_HeaderTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Was müssen Sie beachten?.
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsForm_DialogHeader_HotlinkTitle {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsForm_DialogHeader_HotlinkTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string holding the guide link.
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsForm_DialogHeader_HotlinkUrl {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsForm_DialogHeader_HotlinkUrl", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Abbrechen.
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsForm_Footer_Button_Cancel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsForm_Footer_Button_Cancel_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Speichern.
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsForm_Footer_Button_Ok_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsForm_Footer_Button_Ok_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DHL Export Dokumente.
        /// </summary>
        public static string ShippingConfiguration_DhlExportDocumentsSettingsForm_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExportDocumentsSettingsForm_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Früh zugestellt 8 Uhr.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressDomesticControl_cbEarlyDelivery8Am_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressDomesticControl_cbEarlyDelivery8Am_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Spätzustellung 17-22 Uhr.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressDomesticControl_cbEveningDelivery5To10Pm_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressDomesticControl_cbEveningDelivery5To10Pm_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Versand gegen Feuer usw. versichern.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressDomesticControl_cbInsurance_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressDomesticControl_cbInsurance_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Zustellung am Samstag.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressDomesticControl_cbSaturdayDelivery_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressDomesticControl_cbSaturdayDelivery_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Zustellung am Sonntag/Feiertag.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressDomesticControl_cbSundayHolidayDelivery_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressDomesticControl_cbSundayHolidayDelivery_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Zustellzeit:.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressDomesticControl_lblDeliveryTime_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressDomesticControl_lblDeliveryTime_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MRN-Nummer zuweisen.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGws_ExportDocumentsSettingsControl_btnMrn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGws_ExportDocumentsSettingsControl_btnMrn_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MRN-Nummer (für schweizer Sendungen):.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGws_ExportDocumentsSettingsControl_lblMrn_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGws_ExportDocumentsSettingsControl_lblMrn_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CFR.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsPaymentInfo_CFR_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsPaymentInfo_CFR_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CIF.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsPaymentInfo_CIF_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsPaymentInfo_CIF_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CIP.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsPaymentInfo_CIP_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsPaymentInfo_CIP_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CPT.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsPaymentInfo_CPT_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsPaymentInfo_CPT_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DAF.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsPaymentInfo_DAF_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsPaymentInfo_DAF_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DAP.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsPaymentInfo_DAP_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsPaymentInfo_DAP_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DDP.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsPaymentInfo_DDP_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsPaymentInfo_DDP_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DDU.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsPaymentInfo_DDU_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsPaymentInfo_DDU_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DEQ.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsPaymentInfo_DEQ_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsPaymentInfo_DEQ_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DES.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsPaymentInfo_DES_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsPaymentInfo_DES_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EXW.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsPaymentInfo_EXW_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsPaymentInfo_EXW_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FAS.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsPaymentInfo_FAS_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsPaymentInfo_FAS_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FCA.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsPaymentInfo_FCA_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsPaymentInfo_FCA_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FOB.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsPaymentInfo_FOB_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsPaymentInfo_FOB_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DHL Economy Select.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsProducts_EconomySelect_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsProducts_EconomySelect_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DHL Express (nur innerhalb von Deutschland).
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsProducts_ExpressDomestic_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsProducts_ExpressDomestic_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DHL Express.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsProducts_ExpressWorldWide_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsProducts_ExpressWorldWide_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ausstattung.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_bgAccouterment_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_bgAccouterment_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Warenbezeichnung zuordnen.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_btnCommodityDescription_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_btnCommodityDescription_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Referenzfeld zuordnen.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_btnReference_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_btnReference_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Automatisch Dokumente anhängen (WV + Lieferschein).
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_cbDocuments_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_cbDocuments_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Da Dropshippingversand erwünscht: keine Kundeninfos mit Lieferung versenden.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_cbDoNotSendCustomerData_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_cbDoNotSendCustomerData_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dropshipping.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_cbDropShipping_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_cbDropShipping_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lieferungen nach Empfängeradresse gruppieren.
        /// </summary>
        public static string ShippingConfiguration_DhlExpressGwsSettingsControl_cbGroupByReceiver_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DhlExpressGwsSettingsControl_cbGroupByReceiver_Text", resourceCulture);
            }
        }
    }
}
