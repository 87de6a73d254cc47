using prireTec.classes.Models.Shipping.Account;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared
{
    /// <summary>
    /// Das Konto, mit dem die Versandart Retouren anmeldet.
    /// </summary>
    public interface IReturnServiceAccount
    {
        ICylatroShipperAccountModel ReturnServiceShipperAccount { get; set; }
    }
}
