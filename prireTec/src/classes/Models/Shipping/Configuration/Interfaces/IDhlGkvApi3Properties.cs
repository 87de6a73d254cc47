/*
 * Gathers the settings for DHL business customer API 3 as plain get/set properties;
 * ICylatroShippingConfigurationModel inherits it beside IDhlGkvApi4Properties, so both APIs keep
 * separate values, these unprefixed and the API 4 ones prefixed DhlGkvApi4.
 */
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;
using prireTec.classes.Models.Shipping.Enum.DhlGkvApi3;
using prireTec.classes.Models.Shipping.Enum.Shared;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces
{
    /// <summary>
    /// Die Einstellungen einer Versandart mit der DHL Geschäftskunden-API 3: Produkt und Abrechnungsnummern, Services,
    /// Versicherung, Nachnahme, beigelegte Retoure, Ident-Check, personenbezogene Zustellvorgaben, Absenderanforderung
    /// und Vorausverfügung.
    /// </summary>
    public interface IDhlGkvApi3Properties : IBulkfreightProperties
    {
        Product ProductType { get; set; }

        int ProductEkpId { get; set; }

        int ReturnEkpId { get; set; }

        bool PackagingReturn { get; set; }

        bool ShipmentNotification { get; set; }

        bool NoNeighbourDelivery { get; set; }

        bool ParcelOutletRouting { get; set; }

        bool PremiumEnabled { get; set; }

        bool EconomyEnabled { get; set; }

        bool CDPEnabled { get; set; }

        bool ImmediateReturn { get; set; }

        /// <summary>
        /// Insurance spreads over a switch, a fixed decimal amount, automatic calculation, self
        /// selection and DhlGkvInsuranceType; the interface sets no rule between them.
        /// </summary>
        bool InsuranceEnabled { get; set; }

        decimal InsuranceAmount { get; set; }

        bool InsuranceAutoCalc { get; set; }

        bool InsuranceSelfSelection { get; set; }

        DhlGkvInsuranceTypes DhlGkvInsuranceType { get; set; }

        /// <summary>
        /// Kept apart from CodAmountDistributionType, which the model also carries, so API 3 has
        /// its own cash-on-delivery split.
        /// </summary>
        CodAmountDistributionType CodDistributionType { get; set; }

        string CodNote1 { get; set; }

        string CodNote2 { get; set; }

        /// <summary>
        /// Only the reference; this interface has no switch for enclosing a return, while the model
        /// has EnclosedReturnEnabled from IEnclosedReturn.
        /// </summary>
        string EnclosedReturnReference { get; set; }

        bool IdentCheckEnabled { get; set; }

        IdentCheckType IdentCheckType { get; set; }

        bool PersonenbezogeneZustellvorgabenEnabled { get; set; }

        PersonenbezogeneZustellvorgabenType PersonenbezogeneZustellvorgabenType { get; set; }

        MinAge MinAge { get; set; }

        bool SenderRequirementEnabled { get; set; }

        string SenderRequirementText { get; set; }

        EndorsementType EndorsementType { get; set; }
    }
}
