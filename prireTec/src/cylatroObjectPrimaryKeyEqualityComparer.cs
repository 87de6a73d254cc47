/*
 * Compares records by primary key: the same table and the same identification value count as
 * equal, whatever the instances.
 */
using System.Collections.Generic;

namespace prireTec
{
    /// <summary>
    /// Hält zwei Datensätze für gleich, wenn ihre Primärschlüssel gleich sind.
    /// </summary>
    public class cylatroObjectPrimaryKeyEqualityComparer<T> : IEqualityComparer<T> where T : cylatroObject
    {
        public bool Equals(T x, T y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (x == null || y == null)
                return false;
            return x.Tabelle == y.Tabelle && x.GetIdentificationValue() == y.GetIdentificationValue();
        }

        public int GetHashCode(T obj)
        {
            // Hashing only the identification value agrees with Equals; same-valued records of
            // other tables just share a bucket.
            return obj == null ? 0 : obj.GetIdentificationValue().GetHashCode();
        }
    }
}
