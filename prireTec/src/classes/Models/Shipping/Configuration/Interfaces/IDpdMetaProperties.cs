/*
 * Collects the settings for DPD through its Meta API as get/set properties, each prefixed DpdMeta
 * so they stay apart from the other DPD members on ICylatroShippingConfigurationModel such as
 * DpdExpressType, LabelSize and Predict.
 */
using prireTec.classes.Models.Shipping.Enum.DPDMeta;
using prireTec.classes.Models.Shipping.Enum.Shared;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces
{
    /// <summary>
    /// Die Einstellungen einer Versandart mit DPD (Meta-API): Produkt, Etikett, Versicherung, Nachnahme, Services,
    /// Gefahrgut, Shop-Zustellung, Predict und Retouren.
    /// </summary>
    public interface IDpdMetaProperties
    {
        DpdMetaProduct DpdMetaProductType { get; set; }

        DpdMetaLabelSizes DpdMetaLabelSize { get; set; }

        DpdMetaLabelFormat DpdMetaLabelFormat { get; set; }

        bool DpdMetaInsuranceEnabled { get; set; }

        /// <summary>
        /// Held as text, unlike the decimal InsuranceAmount of the DHL interfaces; the interface
        /// checks no number format.
        /// </summary>
        string DpdMetaInsuranceAmount { get; set; }

        string DpdMetaInsuranceDescription { get; set; }

        /// <summary>
        /// Cash on delivery has its own switch, amount, purpose, two notes and distribution type
        /// here, apart from the model's CodReference and CodAmountDistributionType.
        /// </summary>
        bool DpdMetaCodEnabled { get; set; }

        DpdMetaCodAmountType DpdMetaCodAmountType { get; set; }

        string DpdMetaCodAmount { get; set; }

        string DpdMetaCodPurpose { get; set; }

        string DpdMetaCodNote1 { get; set; }

        string DpdMetaCodNote2 { get; set; }

        CodAmountDistributionType DpdMetaCodDistributionType { get; set; }

        DpdMetaEndorsementType DpdMetaEndorsementType { get; set; }

        bool DpdMetaInternationalEnabled { get; set; }

        DpdMetaInternationalCustomTerms DpdMetaInternationalCustomTerm { get; set; }

        DpdMetaInternationalCustomExportReasons DpdMetaInternationalCustomExportReason { get; set; }

        bool DpdMetaSaturdayService { get; set; }

        bool DpdMetaDeliveryToPrivateConsumersService { get; set; }

        bool DpdMetaSwapService { get; set; }

        bool DpdMetaSmallParcelService { get; set; }

        bool DpdMetaExWorksService { get; set; }

        bool DpdMetaParcelOutletRouting { get; set; }

        bool DpdMeta2CReturnService { get; set; }

        string DpdMetaEnclosedReturnReference { get; set; }

        /// <summary>
        /// The switch is followed by eleven hazardous-goods details, all strings, weight included;
        /// nothing here ties them to the switch.
        /// </summary>
        bool DpdMetaDpdMetaHazardousEnabled { get; set; }

        string DpdMetaHazardousIdentificationClass { get; set; }

        string DpdMetaHazardousIdentificationUnNo { get; set; }

        string DpdMetaHazardousWeight { get; set; }

        string DpdMetaHazardousDescription { get; set; }

        string DpdMetaHazardousFactor { get; set; }

        string DpdMetaHazardousClassCode { get; set; }

        string DpdMetaHazardousNotOtherwiseSpecified { get; set; }

        string DpdMetaHazardousPackingGroup { get; set; }

        string DpdMetaHazardousPackingCode { get; set; }

        string DpdMetaHazardousSubsidiaryRisk { get; set; }

        string DpdMetaHazardousTunnelRestrictionCode { get; set; }

        bool DpdMetaDpdShopDeliveryEnabled { get; set; }

        string DpdMetaShopDeliveryPudoId { get; set; }

        /// <summary>
        /// Predict here takes DpdMetaPredictEmail, while the model's Predict goes with
        /// PredictNotificationType and UseCompanyMailForPredict.
        /// </summary>
        bool DpdMetaPredictEnabled { get; set; }

        string DpdMetaPredictEmail { get; set; }

        /// <summary>
        /// Returns have a switch with a description and, apart from it, an enclosed-return switch;
        /// the enclosed-return reference sits higher up with the services.
        /// </summary>
        bool DpdMetaRetoureEnabled { get; set; }

        string DpdMetaRetoureDesciption { get; set; }

        bool DpdMetaEncloseRetoureEnabled { get; set; }
    }
}
