namespace prireTec.classes.Models.Shipping.Account
{
    /// <summary>
    /// Die Zugangsdaten eines Internetmarke-Kontos: die Kundennummer (EKP) beim Portokasse-Anbieter.
    /// </summary>
    public interface IInternetmarkeData
    {
        string cEkp { get; set; }
    }
}
