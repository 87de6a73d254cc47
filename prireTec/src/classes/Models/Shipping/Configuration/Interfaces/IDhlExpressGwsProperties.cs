using prireTec.classes.Models.Shipping.Enum.DhlExpressGws;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces
{
    /// <summary>
    /// Die Einstellungen einer Versandart mit DHL Express (GWS), die ihr ViewModel (DhlExpressGwsShippingConfigurationViewModel)
    /// und das ihrer Exportdokumente lesen und zurückschreiben: Produkt, Zustellzeit und daraus der Produktcode,
    /// Zusatzleistungen, Versicherung, Lieferbedingung und Warenbeschreibung.
    /// </summary>
    public interface IDhlExpressGwsProperties
    {
        DhlExpressGwsProducts ExpressProduct { get; set; }

        DhlExpressGwsTimes DeliveryTime { get; set; }

        /// <summary>Der Produktcode bei DHL Express, aus Produkt, Zustellzeit und Dokumentenversand.</summary>
        string ProductCode { get; set; }

        bool IsDocuments { get; set; }

        bool EarlyDelivery8Am { get; set; }

        bool EveningDelivery5To10Pm { get; set; }

        bool DocumentLiability { get; set; }

        bool DutiesAndTaxesPaid { get; set; }

        bool NeutralDeliveryService { get; set; }

        bool SaturdayDelivery { get; set; }

        bool SundayHolidayDelivery { get; set; }

        bool UseInsurance { get; set; }

        decimal InsuranceValue { get; set; }

        bool AutoCalcInsuranceValue { get; set; }

        DhlExpressGwsPaymentInfo PaymentInfo { get; set; }

        string CommodityDescription { get; set; }
    }
}
