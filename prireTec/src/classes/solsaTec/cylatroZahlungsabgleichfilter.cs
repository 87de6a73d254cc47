namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus dbo.tZahlungsabgleichFilter: ein Importfilter des Zahlungsabgleichs. Er gilt für das Modul
    /// (kZahlungsabgleichModul, 0 für alle), die Umsatzart, vergleicht die Spalte des Umsatzes mit dem Operator und dem
    /// Filterwert und verwirft einen passenden Umsatz beim Abruf oder setzt ihn unsichtbar (Aktion).
    /// </summary>
    public class cylatroZahlungsabgleichfilter : cylatroObject
    {
        /// <summary>Die Umsätze, für die der Filter gilt: eingehende (Betrag über 0), ausgehende oder alle.</summary>
        public enum Umsatzart
        {
            zahlungseingang = 0,
            zahlungsausgang = 1,
            alle = 2
        }

        /// <summary>Die Spalte des Umsatzes, die der Filter prüft; die Beschreibung ist der Verwendungszweck.</summary>
        public enum Filterspalte
        {
            beschreibung = 0,
            name = 1,
            konto = 2,
            kontozusatz = 3,
            betrag = 4
        }

        /// <summary>Wie die Spalte mit dem Filterwert verglichen wird (ohne Groß-/Kleinschreibung).</summary>
        public enum Filteroperator
        {
            contains = 0,
            equals = 1,
            startswith = 2,
            endswith = 3
        }

        /// <summary>Was mit einem passenden Umsatz beim Abruf geschieht.</summary>
        public enum Aktion
        {
            nichts = 0,
            entfernen = 1,
            unsichtbar = 2
        }

        public cylatroZahlungsabgleichfilter()
            : base("dbo.tZahlungsabgleichFilter", "kZahlungsabgleichFilter")
        {
        }

        public int kZahlungsabgleichFilter
        {
            get { return getInt("kZahlungsabgleichFilter"); }
            set { set("kZahlungsabgleichFilter", value); }
        }

        public int kZahlungsabgleichModul
        {
            get { return getInt("kZahlungsabgleichModul"); }
            set { set("kZahlungsabgleichModul", value); }
        }

        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { set("cBeschreibung", value); }
        }

        public Umsatzart nUmsatzart
        {
            get { return (Umsatzart)getInt("nUmsatzart"); }
            set { set("nUmsatzart", (int)value); }
        }

        public Filterspalte nFilterspalte
        {
            get { return (Filterspalte)getInt("nFilterspalte"); }
            set { set("nFilterspalte", (int)value); }
        }

        public Filteroperator nFilteroperator
        {
            get { return (Filteroperator)getInt("nFilteroperator"); }
            set { set("nFilteroperator", (int)value); }
        }

        public string cFilterwert
        {
            get { return get("cFilterwert", true); }
            set { set("cFilterwert", value); }
        }

        public Aktion nAktion
        {
            get { return (Aktion)getInt("nAktion"); }
            set { set("nAktion", (int)value); }
        }

        /// <summary>Löscht den Filter; wahr, wenn es ihn gab.</summary>
        public new bool Delete()
        {
            return deleteInDB() > 0;
        }
    }
}
