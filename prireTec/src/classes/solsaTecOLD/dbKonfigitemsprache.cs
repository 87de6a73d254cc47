namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Ein Datensatz aus tKonfigitemsprache: Name und Beschreibung einer Komponente in einer Sprache.
    /// </summary>
    public class dbKonfigitemsprache : cylatroObject
    {
        public dbKonfigitemsprache()
            : base("tKonfigitemsprache", "kKonfigitem", "kSprache")
        {
        }

        /// <summary>
        /// Lädt die Zeile zu den gesetzten Werten der beiden Spalten; gibt es sie nicht, sind Name und Beschreibung leer.
        /// </summary>
        public bool select2PK(string cSpalte1, string cSpalte2)
        {
            int nWert1 = getInt(cSpalte1);
            int nWert2 = getInt(cSpalte2);
            set("cName", "");
            set("cBeschreibung", "");
            return fillFromDB("SELECT * FROM tKonfigitemsprache WHERE [" + cSpalte1 + "] = @nWert1 AND [" + cSpalte2 + "] = @nWert2",
                new pelriTix("@nWert1", nWert1), new pelriTix("@nWert2", nWert2));
        }

        /// <summary>Schreibt die gesetzten Werte als neue Zeile; der Schalter der alten Aufrufe ändert daran nichts.</summary>
        public int insert(bool bSchalter)
        {
            return insertInDB();
        }

        /// <summary>Entfernt Namen und Beschreibungen der Komponente in allen Sprachen.</summary>
        public void deleteAll(int kKonfigitem)
        {
            DB.executeCommandSQL("DELETE FROM tKonfigitemsprache WHERE kKonfigitem = @kKonfigitem", new pelriTix("@kKonfigitem", kKonfigitem));
        }
    }
}
