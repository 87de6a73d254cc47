namespace prireTec.classes.Models.Shipping.Account
{
    /// <summary>
    /// Die Bankverbindung eines Versanddienstleister-Kontos, auf die Nachnahmebeträge gezahlt werden.
    /// </summary>
    public interface IBankAccountData
    {
        string cBankAccountOwner { get; set; }

        string cBankName { get; set; }

        string cIban { get; set; }

        string cBic { get; set; }
    }
}
