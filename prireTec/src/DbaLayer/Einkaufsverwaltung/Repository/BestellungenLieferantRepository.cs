/*
 * Loads every order of one supplier, newest created first, into cylatroLieferantenbestellung
 * objects that fill themselves from the row; the query selects all columns for that.
 */
using System.Collections.Generic;
using System.Data;
using prireTec.classes.solsaTec;

namespace prireTec.DbaLayer.Einkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Bestellungen eines Lieferanten.
    /// </summary>
    public class BestellungenLieferantRepository
    {
        /// <summary>Die Bestellungen des Lieferanten, die neueste zuerst.</summary>
        public IEnumerable<cylatroLieferantenbestellung> FindAll(int kLieferant)
        {
            var bestellungen = new List<cylatroLieferantenbestellung>();
            var tabelle = DB.getDataRows("SELECT * FROM tLieferantenBestellung WHERE kLieferant = @kLieferant ORDER BY dErstellt DESC",
                new pelriTix("@kLieferant", kLieferant));
            foreach (DataRow row in tabelle.Rows)
            {
                var bestellung = new cylatroLieferantenbestellung();
                bestellung.fillFromDataRow(row);
                bestellungen.Add(bestellung);
            }

            // A supplier without orders yields an empty list.
            return bestellungen;
        }
    }
}
