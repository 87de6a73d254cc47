using System.Collections.Generic;

namespace prireTec.dbArtikelFilter
{
    /// <summary>
    /// Ein Filter der erweiterten Suche: die Verknüpfungen, Bedingungen und die Sortierung, die der Filterdialog wählt, als SQL-Teile
    /// für die Abfrage des Aufrufers. Die Werte stehen als Parameter (@p0, @p1, …) im Text und in <see cref="dParameter"/>.
    /// </summary>
    public class DbExportVorlageFilter
    {
        /// <summary>Die Verknüpfungen (JOIN …), die die Bedingungen brauchen.</summary>
        public List<string> lJoins { get; } = new List<string>();

        /// <summary>Die Bedingungen; alle müssen gelten.</summary>
        public List<string> lBedingungen { get; } = new List<string>();

        /// <summary>Die Werte der Parameter, die die Bedingungen nennen.</summary>
        public Dictionary<string, object> dParameter { get; } = new Dictionary<string, object>();

        /// <summary>Die Sortierung (Spalten ohne ORDER BY); leer: keine.</summary>
        public string cSortierung { get; set; } = "";

        /// <summary>Nimmt <paramref name="oWert"/> als nächsten Parameter auf und gibt seinen Namen für den SQL-Text.</summary>
        public string NeuerParameter(object oWert)
        {
            string cName = "@p" + dParameter.Count;
            dParameter.Add(cName, oWert);
            return cName;
        }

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
