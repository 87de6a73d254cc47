/*
 * Supplies the choices of the back-order reminder filter's supplier box. Laden builds a new list
 * on each call, headed by an "all" entry with key 0 and followed by each supplier that has an
 * order with a reminder. RueckstandserinnerungFilter keeps that list once it is first asked for,
 * and ToString gives the box its shown text.
 */
using System.Collections.Generic;
using System.Data;

namespace prireTec.BusinessLayer.Einkaufsverwaltung.Rueckstandserinnerungsliste
{
    /// <summary>
    /// A supplier to choose in the back-order reminder list's filter.
    /// </summary>
    public class RueckstandserinnerungLieferant
    {
        public RueckstandserinnerungLieferant(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; }

        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>"All suppliers" (key 0), then the suppliers of orders with a back-order reminder, by name.</summary>
        public static IList<RueckstandserinnerungLieferant> Laden()
        {
            var lieferanten = new List<RueckstandserinnerungLieferant> { new RueckstandserinnerungLieferant(0, "Alle Lieferanten") };
            // DISTINCT over key and company name lists a supplier once, however many reminded
            // orders it has.
            foreach (DataRow row in DB.getDataRows(@"SELECT DISTINCT tLieferant.kLieferant, tLieferant.cFirma FROM tLieferant
                                                     JOIN tLieferantenBestellung ON tLieferantenBestellung.kLieferant = tLieferant.kLieferant
                                                     JOIN tLieferantenBestellungErinnerung ON tLieferantenBestellungErinnerung.kLieferantenBestellung = tLieferantenBestellung.kLieferantenBestellung
                                                     ORDER BY tLieferant.cFirma").Rows)
            {
                // A missing company name stays null through the as-cast, and ToString then returns
                // null.
                lieferanten.Add(new RueckstandserinnerungLieferant((int)row["kLieferant"], row["cFirma"] as string));
            }
            return lieferanten;
        }
    }
}
