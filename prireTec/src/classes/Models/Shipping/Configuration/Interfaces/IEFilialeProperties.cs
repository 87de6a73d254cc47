using prireTec.classes.Models.Shipping.Enum.Internetmarke;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces
{
    /// <summary>
    /// Das Produkt einer Versandart mit der Internetmarke (E-Filiale der Post).
    /// </summary>
    public interface IEFilialeProperties
    {
        InternetmarkeLabelTypes EFilialeLabelType { get; set; }
    }
}
