using prireTec.classes.Models.Shipping.Account;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;
using prireTec.classes.Models.Shipping.Enum.DHLShared;
using prireTec.classes.Models.Shipping.Enum.DPD;
using prireTec.classes.Models.Shipping.Enum.GLS;
using prireTec.classes.Models.Shipping.Enum.Shared;
using prireTec.classes.Models.Shipping.ShippingServiceProvider;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Shipping.Configuration
{
    /// <summary>
    /// Die Einstellungen der Versandschnittstelle (CYLATRO-Shipping) einer Versandart, wie sie in
    /// tVersandschnittstellenkonfiguration stehen.
    /// </summary>
    public interface ICylatroShippingConfigurationModel : ISharedProperties, IDropShippingProperties, IEFilialeProperties, IIntrashipExportDocumentSettings,
        IExportDocumentSettings, IExportMrnProperties, IExportDocumentPositionCombinedProperties, IDpdMetaProperties, IParcelOneProperties, IDhlGkvApi4Properties, IRosyProperties,
        IDhlGkvApi3Properties, IEnclosedReturn, IDhlExpressGwsProperties, IDhlExpressGwsSharedProperties, ICourierProperties
    {
        int kVersandArt { get; }

        string VersandartName { get; set; }

        /// <summary>Der Versanddienstleister, dessen Einstellungen die Versandart hat.</summary>
        IShippingServiceProviderModel ShippingServiceProviderType { get; set; }

        /// <summary>Das Konto beim Versanddienstleister, mit dem die Versandart Etiketten erstellt.</summary>
        ICylatroShipperAccountModel ShipperAccount { get; set; }

        bool ShrinkAddressValues { get; set; }

        string Reference { get; set; }

        string Reference2 { get; set; }

        /// <summary>Die Kostenstelle; jede Schnittstelle speichert sie unter diesem Namen.</summary>
        string DhlGkvApi4CostCenter { get; set; }

        bool PrintErrorLabel { get; set; }

        bool DoNotSendCustomerData { get; set; }

        /// <summary>Die Zusatzleistungen der Internetmarke: Einschreiben, Rückschein, Entgelt und Gewichtszuschlag.</summary>
        bool EinschreibenNormal { get; set; }

        bool EinschreibenEinwurf { get; set; }

        bool EinschreibenRueckschein { get; set; }

        bool ZusaetzlichesEntgeltMaxibrief { get; set; }

        bool Warensendung2000Gewichtszuschlag { get; set; }

        /// <summary>Die Adresse wird vor dem Erstellen des Etiketts geprüft.</summary>
        bool AdressValidation { get; set; }

        /// <summary>Das Gewicht wird aus den Artikeln berechnet, sonst gilt das feste Gewicht (Weight).</summary>
        bool AutoCalcWeight { get; set; }

        /// <summary>Die Maße des Pakets (cm).</summary>
        decimal Height { get; set; }

        decimal Length { get; set; }

        decimal Width { get; set; }

        /// <summary>Das feste Gewicht und das Mindestgewicht (kg).</summary>
        decimal Weight { get; set; }

        decimal MinWeight { get; set; }

        /// <summary>Der Empfänger wird per E-Mail benachrichtigt, mit dem Text EMailNotificationText.</summary>
        bool UseEMailNotification { get; set; }

        string EMailNotificationText { get; set; }

        /// <summary>Die Verteilung und die Verwendungszwecke einer Nachnahme.</summary>
        CodAmountDistributionType CodAmountDistributionType { get; set; }

        string CodReference { get; set; }

        string CodReference2 { get; set; }

        /// <summary>Das Konto, mit dem die Versandart Retouren anmeldet (wenn sie es darf, IsEnabledForReturn).</summary>
        ICylatroShipperAccountModel ReturnServiceShipperAccount { get; set; }

        /// <summary>Keine Zustellung beim Nachbarn.</summary>
        bool NoNeighbourhoodDelivery { get; set; }

        /// <summary>Der Empfänger wird per SMS benachrichtigt.</summary>
        bool UseSmsNotification { get; set; }

        /// <summary>Die Einstellungen von GLS: Etikett, Referenzen, Zustell- und Retourenoptionen, Express.</summary>
        GlsLabelSizes GlsLabelSize { get; set; }

        string Comment { get; set; }

        bool GroupByReceiver { get; set; }

        string PackageReference { get; set; }

        bool FlexDelivery { get; set; }

        bool Guaranteed24Delivery { get; set; }

        GlsIncoterms GlsIncoterms { get; set; }

        bool AddonLiability { get; set; }

        bool PickAndReturn { get; set; }

        bool ShopReturn { get; set; }

        bool UseShopDelivery { get; set; }

        bool AutoSelectShop { get; set; }

        string ShopId { get; set; }

        bool UsePlaceOfDeposit { get; set; }

        string DepositDescription { get; set; }

        string DepositContact { get; set; }

        string DepositPhone { get; set; }

        bool UseLimitedQuantity { get; set; }

        string LimitedQuantityWeight { get; set; }

        bool UseSignatureService { get; set; }

        bool UseIdentPin { get; set; }

        string IdentPin { get; set; }

        string IdentDateOfBirth { get; set; }

        bool UseExpressParcel { get; set; }

        bool UseExpressParcelTimeDefiniteService { get; set; }

        GlsDeliveryTime ExpressParcelDeliveryTime { get; set; }

        bool UseExpressParcelSaturdayService { get; set; }

        GlsSaturdayDeliveryTime ExpressParcelSaturdayDeliveryTime { get; set; }

        /// <summary>Die Einstellungen von DHL (Intraship): Versicherung, Mindestalter, Exportdokumente, Sendungsverfolgung und Retouren.</summary>
        DhlInsuranceTypes InsuranceType { get; set; }

        bool UseMinimumAge { get; set; }

        int MinimumAge { get; set; }

        ICylatroShipperAccountModel TrackingServiceAccount { get; set; }

        string ReturnPortalId { get; set; }

        string ReturnReceiverId { get; set; }

        /// <summary>Die Einstellungen von DPD: Express, Etikett, Abholung am selben Tag, Predict und Retouren.</summary>
        DpdExpressTypes DpdExpressType { get; set; }

        DpdLabelSizes LabelSize { get; set; }

        bool PickUpToday { get; set; }

        bool Predict { get; set; }

        DPDPredictNotificationTypes PredictNotificationType { get; set; }

        string ReturnDescription { get; set; }

        bool UseCompanyMailForPredict { get; set; }

        /// <summary>Übernimmt Schlüssel und Namen der (gespeicherten) Versandart.</summary>
        void UpdateVersandArt(cylatroVersandart oVersandart);
    }
}
