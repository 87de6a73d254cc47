using static prireTec.classes.solsaTec.cylatroShipperaccountBase;

namespace prireTec.classes.Models.Shipping.Account
{
    /// <summary>
    /// Ein Versanddienstleister-Konto, wie die Einstellungen einer Versandart es zur Auswahl anbieten.
    /// </summary>
    public interface ICylatroShipperAccountModel
    {
        int Id { get; }

        string cDisplayName { get; }

        AccountType ShipperAccountType { get; }

        bool TestAccount { get; }

        string cEkp { get; }
    }
}
