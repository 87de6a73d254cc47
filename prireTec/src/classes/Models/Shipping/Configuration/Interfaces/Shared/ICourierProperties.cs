using prireTec.classes.Models.Shipping.Enum.DHLVersenden;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared
{
    /// <summary>
    /// Die Kurier-Einstellungen einer Versandart (DHL Versenden), die DhlVersendenKurierdiensteViewModel liest und
    /// zurückschreibt: Übergabe-Art, Zeitfenster, Vorausverfügung und das Zustelldatum in Tagen.
    /// </summary>
    public interface ICourierProperties
    {
        DHLVersendenShipmentHandlingType DHLVersendenShipmentHandlingType { get; set; }

        DHLVersendenDeliveryTimeFrameType DHLVersendenDeliveryTimeFrameType { get; set; }

        DHLVersendenEndorsmentType DHLVersendenEndorsmentType { get; set; }

        int DaysFromNow { get; set; }
    }
}
