using System.Collections.Generic;

namespace prireTec
{
    /// <summary>
    /// Ein zusammengesetzter Schlüssel aus zwei Werten, gleich, wenn beide Werte gleich sind (zum Gruppieren und Sortieren).
    /// </summary>
    public sealed class CKSortBy<T1, T2>
    {
        public CKSortBy(T1 oWert1, T2 oWert2)
        {
            Wert1 = oWert1;
            Wert2 = oWert2;
        }

        public T1 Wert1 { get; }

        public T2 Wert2 { get; }

        public override bool Equals(object obj)
        {
            return obj is CKSortBy<T1, T2> oAnderer
                   && EqualityComparer<T1>.Default.Equals(Wert1, oAnderer.Wert1)
                   && EqualityComparer<T2>.Default.Equals(Wert2, oAnderer.Wert2);
        }

        public override int GetHashCode()
        {
            return EqualityComparer<T1>.Default.GetHashCode(Wert1) * 31 + EqualityComparer<T2>.Default.GetHashCode(Wert2);
        }
    }
}
