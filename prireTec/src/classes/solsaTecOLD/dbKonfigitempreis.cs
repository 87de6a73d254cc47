namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Ein Datensatz aus tKonfigitempreis: der Preis einer Komponente für eine Kundengruppe in einem Shop (0: die
    /// Wawi), als Betrag oder Prozent (nTyp).
    /// </summary>
    public class dbKonfigitempreis : cylatroObject
    {
        public dbKonfigitempreis()
            : base("tKonfigitempreis", "kKonfigitem", "kKundengruppe", "kShop")
        {
        }

        /// <summary>Lädt die Zeile zu den gesetzten Werten der drei Spalten; false, wenn es keine gibt.</summary>
        public bool select3PK(string cSpalte1, string cSpalte2, string cSpalte3)
        {
            return fillFromDB("SELECT * FROM tKonfigitempreis WHERE [" + cSpalte1 + "] = @nWert1 AND [" + cSpalte2 + "] = @nWert2 AND [" + cSpalte3 + "] = @nWert3",
                new pelriTix("@nWert1", getInt(cSpalte1)), new pelriTix("@nWert2", getInt(cSpalte2)), new pelriTix("@nWert3", getInt(cSpalte3)));
        }

        /// <summary>Schreibt die gesetzten Werte als neue Zeile; der Schalter der alten Aufrufe ändert daran nichts.</summary>
        public int insert(bool bSchalter)
        {
            return insertInDB();
        }

        /// <summary>Entfernt alle Preise der Komponente.</summary>
        public void deleteAll(int kKonfigitem)
        {
            DB.executeCommandSQL("DELETE FROM tKonfigitempreis WHERE kKonfigitem = @kKonfigitem", new pelriTix("@kKonfigitem", kKonfigitem));
        }
    }
}
