/*
 * Pairs a shipping method key with a weight; both are set by the constructor and are read-only
 * from outside.
 */
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Models.PropertyProxy
{
    public class VersandInfo
    {
        public VersandInfo(VersandartKey versandartKey, double gewicht)
        {
            VersandartKey = versandartKey;
            Gewicht = gewicht;
        }

        public VersandartKey VersandartKey { get; private set; }
        public double Gewicht { get; private set; }
    }
}
