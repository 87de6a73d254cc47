/*
 * Builds the supplier choice for the incoming invoice filter. Laden reads the suppliers from the
 * database, and EingangsrechnungFilter keeps the list it returns, matching its Lieferant key
 * against Id.
 */
using System.Collections.Generic;
using System.Data;

namespace prireTec.BusinessLayer.Einkaufsverwaltung.Eingangsrechnungsliste
{
    /// <summary>
    /// A supplier to choose in the incoming invoice list's filter.
    /// </summary>
    public class EingangsrechnungLieferant
    {
        public EingangsrechnungLieferant(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; }

        public string Name { get; }

        public override string ToString()
        {
            // The choice box shows this text, so each entry reads as its company name.
            return Name;
        }

        /// <summary>"All suppliers" (key 0), then the suppliers of incoming invoices, by name.</summary>
        public static IList<EingangsrechnungLieferant> Laden()
        {
            var lieferanten = new List<EingangsrechnungLieferant> { new EingangsrechnungLieferant(0, "Alle Lieferanten") };
            // The join keeps only suppliers with at least one incoming invoice. DISTINCT folds the
            // one row per invoice into one row per supplier.
            foreach (DataRow row in DB.getDataRows(@"SELECT DISTINCT tLieferant.kLieferant, tLieferant.cFirma FROM tLieferant
                                                     JOIN tEingangsrechnung ON tEingangsrechnung.kLieferant = tLieferant.kLieferant ORDER BY tLieferant.cFirma").Rows)
            {
                lieferanten.Add(new EingangsrechnungLieferant((int)row["kLieferant"], row["cFirma"] as string));
            }
            return lieferanten;
        }
    }
}
