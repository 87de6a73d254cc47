/*
 * Compares EbicsAccountInfo instances by IBAN alone, so accounts with equal IBANs count as
 * duplicates in sets or Distinct, whatever their other fields hold.
 */
using System.Collections.Generic;
using Galvira.EBICS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Models;

internal class EbicsAccountInfoEqualityComparer : IEqualityComparer<EbicsAccountInfo>
{
    #region Methods

    public bool Equals(EbicsAccountInfo x, EbicsAccountInfo y)
    {
        if (x == null && y == null)
            return true;

        if (x == null || y == null)
            return false;

        return x.IBAN == y.IBAN;
    }

    public int GetHashCode(EbicsAccountInfo obj)
    {
        // A null IBAN hashes to 0, which is consistent with two null IBANs comparing equal.
        return obj.IBAN?.GetHashCode() ?? 0;
    }

    #endregion
}
