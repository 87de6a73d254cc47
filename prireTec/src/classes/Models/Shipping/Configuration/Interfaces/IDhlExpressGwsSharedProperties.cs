namespace prireTec.classes.Models.Shipping.Configuration.Interfaces
{
    /// <summary>
    /// Die Einstellung von DHL Express (GWS), die die Versandart und ihre Exportdokumente teilen: papierloser Handel.
    /// </summary>
    public interface IDhlExpressGwsSharedProperties
    {
        bool IsPaperlessTrade { get; set; }
    }
}
