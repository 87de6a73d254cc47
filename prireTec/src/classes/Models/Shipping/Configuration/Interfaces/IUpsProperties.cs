using prireTec.classes.Models.Shipping.Enum.UPS;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces
{
    /// <summary>
    /// Die Einstellungen einer Versandart mit UPS: Service, Samstagszustellung, Warenbeschreibung, klimaneutraler Versand
    /// und die Kopien der Nachnahmedokumente.
    /// </summary>
    public interface IUpsProperties
    {
        UpsShipmentTypes UpsShipmentType { get; set; }

        bool IsSaturdayDelivery { get; set; }

        string DescriptionOfGoods { get; set; }

        bool CarbonNeutral { get; set; }

        bool SkipCarbonNeutral { get; set; }

        int CodDocumentCopies { get; set; }
    }
}
