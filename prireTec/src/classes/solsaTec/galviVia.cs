using System;
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage einer Lieferantenbestellung (tLieferantenBestellung): Liefertermin und Positionen.
    /// </summary>
    public class galviVia : cylatroObject
    {
        protected galviVia(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>Der Liefertermin der Bestellung.</summary>
        public DateTime dLieferdatum
        {
            get { return getDate("dLieferdatum"); }
            set { set("dLieferdatum", value); }
        }

        /// <summary>Die Positionen der Bestellung (tLieferantenBestellungPos) in ihrer Reihenfolge (nSort).</summary>
        public List<cylatroLieferantenbestellungpos> Positionen
        {
            get
            {
                var lPositionen = new cylatroObjectList<cylatroLieferantenbestellungpos>();
                lPositionen.fillListFromDB("SELECT * FROM tLieferantenBestellungPos WHERE kLieferantenBestellung = @kLieferantenBestellung ORDER BY nSort",
                    true, new pelriTix("@kLieferantenBestellung", getInt("kLieferantenBestellung")));
                return (List<cylatroLieferantenbestellungpos>)lPositionen;
            }
        }
    }
}
