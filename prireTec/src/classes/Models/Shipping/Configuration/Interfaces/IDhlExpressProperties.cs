using System;
using prireTec.classes.Models.Shipping.Enum.DHLExpress;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces
{
    /// <summary>
    /// Die Einstellungen einer Versandart mit DHL Express: das Express-Produkt und die Zustellzeit des zeitgenauen.
    /// </summary>
    public interface IDhlExpressProperties
    {
        DhlExpressTypes DhlExpressType { get; set; }

        DateTime ExpressTime { get; set; }
    }
}
