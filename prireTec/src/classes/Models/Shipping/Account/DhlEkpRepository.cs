/*
 * Loads the EKP rows that belong to one shipper account and returns them as the list's objects.
 */
using System.Collections.Generic;
using prireTec.classes.Models.Shipping.Account.Data;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Shipping.Account
{
    /// <summary>
    /// Liest die Abrechnungsnummern (EKP) der DHL-Konten aus tDHLEKP.
    /// </summary>
    public class DhlEkpRepository : IDhlEkpRepository
    {
        public List<cylatroDhlekp> LoadBykShipperAccount(int kShipperAccount)
        {
            var lNummern = new cylatroObjectList<cylatroDhlekp>();
            // Ordered by cEkp text. An account without rows gives an empty result.
            lNummern.fillListFromDB("SELECT * FROM tDHLEKP WHERE kShipperAccount = @kShipperAccount ORDER BY cEkp", true, new pelriTix("@kShipperAccount", kShipperAccount));
            return lNummern.lObject;
        }
    }
}
