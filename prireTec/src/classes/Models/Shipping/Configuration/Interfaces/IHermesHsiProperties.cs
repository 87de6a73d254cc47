using prireTec.classes.Models.Shipping.Enum.Hermes;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces
{
    /// <summary>
    /// Die Einstellungen einer Versandart mit Hermes HSI: Paketklasse, Zustelloptionen, digitaler Vertrieb und die
    /// Referenzen der beigelegten Retoure.
    /// </summary>
    public interface IHermesHsiProperties
    {
        HermesHsiSizeTypes HermesHsiSizeType { get; set; }

        bool IsExpress { get; set; }

        bool DangerousGoods { get; set; }

        bool CompactParcel { get; set; }

        bool EveningDelivery { get; set; }

        bool IsDigitalSalesCustomer { get; set; }

        string BeilegeReturnReference1 { get; set; }

        string BeilegeReturnReference2 { get; set; }
    }
}
