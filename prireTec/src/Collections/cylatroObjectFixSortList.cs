using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace prireTec.Collections
{
    /// <summary>
    /// Eine Liste, die ihre Einträge in der Reihenfolge hält, in der sie eingefügt und verschoben werden: sie sortiert
    /// nie selbst, ihre Reihenfolge ist die des Benutzers.
    /// </summary>
    public class cylatroObjectFixSortList<T> : Collection<T>
    {
        public cylatroObjectFixSortList(IList<T> lListe)
            : base(lListe)
        {
        }
    }
}
