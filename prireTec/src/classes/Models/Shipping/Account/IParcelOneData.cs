namespace prireTec.classes.Models.Shipping.Account
{
    /// <summary>
    /// Die Zugangsdaten eines ParcelOne-Kontos: Versender und Mandant beim Versanddienstleister.
    /// </summary>
    public interface IParcelOneData
    {
        string cConsignerId { get; set; }

        string cMandatorId { get; set; }
    }
}
