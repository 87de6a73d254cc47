/*
 * Loads every row of Zahlungsabgleich.vOffenerPostenEingangsrechnung into a list with one
 * unfiltered query.
 */
namespace prireTec.classes.solsaTec.Zahlungsabgleich
{
    /// <summary>
    /// Eine Liste von Zeilen aus Zahlungsabgleich.vOffenerPostenEingangsrechnung.
    /// </summary>
    public class cylatroVoffenerposteneingangsrechnungList : cylatroObjectList<cylatroVoffenerposteneingangsrechnung>
    {
        /// <summary>Alle offenen Eingangsrechnungen.</summary>
        public static cylatroVoffenerposteneingangsrechnungList FindAll()
        {
            var lPosten = new cylatroVoffenerposteneingangsrechnungList();
            // The query has no WHERE clause and no parameters, so the list grows with the whole
            // view.
            lPosten.fillListFromDB("SELECT * FROM Zahlungsabgleich.vOffenerPostenEingangsrechnung", true);
            return lPosten;
        }
    }
}
