/*
 * Compares companies by their key kFirma alone, so two separately loaded instances of the same row
 * count as equal in sets and dictionaries.
 */
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroFirma
    {
        /// <summary>Zwei Firmen sind gleich, wenn ihr Schlüssel gleich ist.</summary>
        public class Comparer : IEqualityComparer<cylatroFirma>
        {
            public static readonly Comparer Default = new Comparer();

            public bool Equals(cylatroFirma x, cylatroFirma y)
            {
                if (ReferenceEquals(x, y))
                    return true;
                // The reference check has already handled two nulls, so a null compared with a
                // record is unequal.
                return x != null && y != null && x.kFirma == y.kFirma;
            }

            public int GetHashCode(cylatroFirma obj)
            {
                return obj == null ? 0 : obj.kFirma;
            }
        }
    }
}
