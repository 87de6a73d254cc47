/*
 * Holds the API 4 counterparts of the DHL business customer settings as get/set properties; all
 * but DoNotSendShipperData carry the DhlGkvApi4 prefix, so they sit on
 * ICylatroShippingConfigurationModel next to the unprefixed API 3 members without clashing.
 */
using prireTec.classes.Models.Shipping.Enum.DhlGkvApi4;
using prireTec.classes.Models.Shipping.Enum.Shared;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces
{
    /// <summary>
    /// Die Einstellungen einer Versandart mit der DHL Geschäftskunden-API 4: Produkt und Abrechnungsnummern, Services,
    /// Versicherung, Nachnahme, beigelegte Retoure, personenbezogene Zustellvorgaben, Absenderanforderung und
    /// Vorausverfügung.
    /// </summary>
    public interface IDhlGkvApi4Properties
    {
        /// <summary>
        /// A separate address check from the model's AdressValidation.
        /// </summary>
        bool DhlGkvApi4AddressValidation { get; set; }

        bool DoNotSendShipperData { get; set; }

        Product DhlGkvApi4ProductType { get; set; }

        int DhlGkvApi4ProductEkpId { get; set; }

        int DhlGkvApi4ReturnEkpId { get; set; }

        /// <summary>
        /// Bulk freight is a member here, whereas API 3 takes Bulkfreight from
        /// IBulkfreightProperties.
        /// </summary>
        bool DhlGkvApi4BulkFreight { get; set; }

        bool DhlGkvApi4NoNeighbourDelivery { get; set; }

        bool DhlGkvApi4ParcelOutletRouting { get; set; }

        bool DhlGkvApi4PremiumEnabled { get; set; }

        bool DhlGkvApi4EconomyEnabled { get; set; }

        bool DhlGkvApi4CDPEnabled { get; set; }

        bool DhlGkvApi4ImmediateReturn { get; set; }

        /// <summary>
        /// GoGreenPlus appears only in API 4; IDhlGkvApi3Properties has no such member.
        /// </summary>
        bool DhlGkvApi4GoGreenPlusEnabled { get; set; }

        bool DhlGkvApi4InsuranceEnabled { get; set; }

        /// <summary>
        /// A decimal like its API 3 counterpart, whereas the DPD Meta amounts are strings.
        /// </summary>
        decimal DhlGkvApi4InsuranceAmount { get; set; }

        bool DhlGkvApi4InsuranceAutoCalc { get; set; }

        bool DhlGkvApi4InsuranceSelfSelection { get; set; }

        DhlGkvInsuranceTypes DhlGkvApi4DhlGkvInsuranceType { get; set; }

        CodAmountDistributionType DhlGkvApi4CodDistributionType { get; set; }

        string DhlGkvApi4CodNote1 { get; set; }

        string DhlGkvApi4CodNote2 { get; set; }

        string DhlGkvApi4EnclosedReturnReference { get; set; }

        /// <summary>
        /// IDhlGkvApi3Properties also has IdentCheckEnabled and IdentCheckType; API 4 has no
        /// Ident-Check members, only these personal delivery requirements.
        /// </summary>
        bool DhlGkvApi4PersonenbezogeneZustellvorgabenEnabled { get; set; }

        PersonenbezogeneZustellvorgabenType DhlGkvApi4PersonenbezogeneZustellvorgabenType { get; set; }

        MinAge DhlGkvApi4MinAge { get; set; }

        bool DhlGkvApi4SenderRequirementEnabled { get; set; }

        string DhlGkvApi4SenderRequirementText { get; set; }

        EndorsementType DhlGkvApi4EndorsementType { get; set; }
    }
}
