namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Ein Datensatz aus tKonfiggruppeShop: eine Konfiguratorgruppe in einem Shop, mit ihrem Upload-Stand (cInet,
    /// cDelInet).
    /// </summary>
    public class dbKonfigshop : cylatroObject
    {
        public dbKonfigshop()
            : base("tKonfiggruppeShop", "kKonfiggruppe", "kShop")
        {
        }

        /// <summary>Schreibt die gesetzten Werte als neue Zeile; der Schalter der alten Aufrufe ändert daran nichts.</summary>
        public int insert(bool bSchalter)
        {
            return insertInDB();
        }

        /// <summary>Entfernt die Gruppe aus allen Shops.</summary>
        public void deleteAll(int kKonfiggruppe)
        {
            DB.executeCommandSQL("DELETE FROM tKonfiggruppeShop WHERE kKonfiggruppe = @kKonfiggruppe", new pelriTix("@kKonfiggruppe", kKonfiggruppe));
        }
    }
}
