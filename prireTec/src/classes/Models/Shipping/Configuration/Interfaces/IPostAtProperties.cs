using prireTec.classes.Models.Shipping.Enum.PostAT;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces
{
    /// <summary>
    /// Die Einstellungen einer Versandart mit der Post AT: Produkt, Zustelloptionen und beigelegte Retouren.
    /// </summary>
    public interface IPostAtProperties
    {
        PostAtProductType PostAtProductType { get; set; }

        bool Breakable { get; set; }

        bool Evening { get; set; }

        bool TwentyFourHours { get; set; }

        bool EnclosedReturns { get; set; }
    }
}
