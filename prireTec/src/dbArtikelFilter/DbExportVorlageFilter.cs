using System.Collections.Generic;

namespace prireTec.dbArtikelFilter
{
    /// <summary>
    /// Ein Filter der erweiterten Suche: die Verknüpfungen, Bedingungen und die Sortierung, die der Filterdialog wählt, als SQL-Teile
    /// für die Abfrage des Aufrufers. Die Werte setzt der Dialog geprüft ein (der Aufrufer bekommt nur den Text).
    /// </summary>
    public class DbExportVorlageFilter
    {
        /// <summary>Die Verknüpfungen (JOIN …), die die Bedingungen brauchen.</summary>
        public List<string> lJoins { get; } = new List<string>();

        /// <summary>Die Bedingungen; alle müssen gelten.</summary>
        public List<string> lBedingungen { get; } = new List<string>();

        /// <summary>Die Sortierung (Spalten ohne ORDER BY); leer: keine.</summary>
        public string cSortierung { get; set; } = "";

        /// <summary>Die Verknüpfungen. <paramref name="bOption"/> geben alle Aufrufer als falsch mit; es ändert den Text nicht.</summary>
        public string BaueFilterJoinStatement(bool bOption)
        {
            return string.Join(" ", lJoins);
        }

        /// <summary>WHERE mit allen Bedingungen; leer ohne Bedingung.</summary>
        public string BaueFilterWhereStatement()
        {
            return lBedingungen.Count == 0 ? "" : "WHERE (" + string.Join(") AND (", lBedingungen) + ")";
        }

        /// <summary>ORDER BY mit der Sortierung; leer ohne Sortierung.</summary>
        public string BaueFilterOrderByStatement()
        {
            return string.IsNullOrEmpty(cSortierung) ? "" : "ORDER BY " + cSortierung;
        }
    }
}
