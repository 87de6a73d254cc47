using System.Collections.Generic;
using prireTec.classes.Models.Shipping.Account.Data;

namespace prireTec.classes.Models.Shipping.Account
{
    /// <summary>
    /// Die Abrechnungsnummern (EKP) der DHL-Konten.
    /// </summary>
    public interface IDhlEkpRepository
    {
        /// <summary>Die Nummern des Kontos.</summary>
        List<cylatroDhlekp> LoadBykShipperAccount(int kShipperAccount);
    }
}
