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
