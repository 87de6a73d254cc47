namespace prireTec.classes.Models.Shipping.Account
{
    /// <summary>
    /// Die Versanddienstleister-Konten (Zugänge bei den Versanddienstleistern), wie die Verwaltung der Versanddienstleister-Konten sie liest.
    /// </summary>
    public class ShipperAccountRepository
    {
    }
}
