using System.Collections.Generic;

namespace prireTec
{
    /// <summary>
    /// Schreibt Datensätze (<see cref="cylatroObject"/>) als neue Zeilen ihrer Tabellen, z. B. die gepufferten Einträge eines
    /// SQL-Logziels.
    /// </summary>
    public class cylatroObjectRepository
    {
        public static cylatroObjectRepository Instance { get; } = new cylatroObjectRepository();

        /// <summary>Schreibt jeden Datensatz als neue Zeile; ein Identity-Schlüssel wird danach im Datensatz gesetzt.</summary>
        public void Create(IEnumerable<cylatroObject> entries)
        {
            foreach (cylatroObject entry in entries)
            {
                entry.insertInDB();
            }
        }
    }
}
