using System.Collections.Generic;

namespace prireTec.Collections
{
    /// <summary>
    /// Eine Liste, die sich merkt, was seit dem Laden hinzukam, entfernt oder geändert wurde, und diese Änderungen
    /// selbst in die Datenbank schreibt.
    /// </summary>
    public interface IDeltaList<T> : IList<T>, ICanSaveToDatabase
    {
        /// <summary>Wahr, wenn seit dem Laden oder dem letzten Speichern etwas geändert wurde.</summary>
        bool HasChanged { get; }
    }
}
