using prireTec.classes.Models.Shipping.Enum.Shared;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared
{
    /// <summary>
    /// Wie der Nachnahmebetrag auf die Pakete einer Sendung verteilt wird.
    /// </summary>
    public interface ICodProperties
    {
        CodAmountDistributionType CodAmountDistributionType { get; set; }
    }
}
