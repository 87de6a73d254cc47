using prireTec.classes.Models.Shipping.Enum.Hermes;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces
{
    /// <summary>
    /// Die Einstellungen einer Versandart mit Hermes: die Paketklasse.
    /// </summary>
    public interface IHermesProperties
    {
        HermesSizeTypes HermesSizeType { get; set; }
    }
}
