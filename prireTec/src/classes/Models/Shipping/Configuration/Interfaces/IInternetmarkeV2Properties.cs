using prireTec.classes.Models.Shipping.Enum.InternetmarkeV2;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces
{
    /// <summary>
    /// Die Einstellungen einer Versandart mit der Internetmarke (Version 2): das Produkt und seine Zusatzleistungen.
    /// </summary>
    public interface IInternetmarkeV2Properties
    {
        InternetmarkeV2LabelTypes InternetmarkeV2EFilialeLabelType { get; set; }

        bool InternetmarkeV2EinschreibenNormal { get; set; }

        bool InternetmarkeV2EinschreibenEinwurf { get; set; }

        bool InternetmarkeV2EinschreibenRueckschein { get; set; }

        bool InternetmarkeV2ZusaetzlichesEntgeltMaxibrief { get; set; }

        bool InternetmarkeV2Warensendung2000Gewichtszuschlag { get; set; }
    }
}
