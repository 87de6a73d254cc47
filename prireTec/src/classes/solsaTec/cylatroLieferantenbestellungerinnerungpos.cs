/*
 * Holds one reminder position as a copy of an order position. FillWithOpenPositions copies in the
 * article numbers, name, tax rate, net purchase price and note, and sets fAnzahl to the open
 * quantity. Every property reads and writes the column of the same name through the base
 * accessors.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLieferantenBestellungErinnerungPos: eine offene Position, an die eine Erinnerung erinnert.
    /// </summary>
    public class cylatroLieferantenbestellungerinnerungpos : cylatroObject
    {
        /// <summary>
        /// Starts empty and is filled by property initializers in FillWithOpenPositions;
        /// kLieferantenBestellungErinnerung is its only link to its reminder.
        /// </summary>
        public cylatroLieferantenbestellungerinnerungpos()
            : base("tLieferantenBestellungErinnerungPos", "kLieferantenBestellungErinnerungPos")
        {
        }

        public int kLieferantenBestellungErinnerungPos
        {
            get { return getInt("kLieferantenBestellungErinnerungPos"); }
            set { set("kLieferantenBestellungErinnerungPos", value); }
        }

        public int kLieferantenBestellungErinnerung
        {
            get { return getInt("kLieferantenBestellungErinnerung"); }
            set { set("kLieferantenBestellungErinnerung", value); }
        }

        public string cArtNr
        {
            get { return get("cArtNr", true); }
            set { set("cArtNr", value); }
        }

        public string cLieferantenArtNr
        {
            get { return get("cLieferantenArtNr", true); }
            set { set("cLieferantenArtNr", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public double fUST
        {
            get { return getDouble("fUST"); }
            set { set("fUST", value); }
        }

        /// <summary>Die offene Menge.</summary>
        public double fAnzahl
        {
            // Set as ordered minus delivered, e.g. 10 ordered and 4 delivered give 6.
            get { return getDouble("fAnzahl"); }
            set { set("fAnzahl", value); }
        }

        public double fEKNetto
        {
            get { return getDouble("fEKNetto"); }
            set { set("fEKNetto", value); }
        }

        public string cHinweis
        {
            get { return get("cHinweis", true); }
            set { set("cHinweis", value); }
        }
    }
}
