/*
 * Maps a row of Kunde.tKundeEigenesFeld to an object. The constructor hands the table and its key
 * column to cylatroObject, and the properties read and write the key, customer and attribute
 * columns by name.
 */
namespace prireTec.classes.solsaTec.Kunde
{
    /// <summary>
    /// Ein Datensatz aus Kunde.tKundeEigenesFeld: der Wert eines eigenen Felds (Attributs) eines Kunden.
    /// </summary>
    public partial class cylatroKundeeigenesfeld : cylatroObject
    {
        public cylatroKundeeigenesfeld()
            : base("Kunde.tKundeEigenesFeld", "kKundeEigenesFeld")
        {
        }

        public int kKundeEigenesFeld
        {
            get { return getInt("kKundeEigenesFeld"); }
            set { set("kKundeEigenesFeld", value); }
        }

        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        /// <summary>
        /// The Attribut property passes this key to fillFromDB, so changing kAttribut changes which
        /// attribute that property loads.
        /// </summary>
        public int kAttribut
        {
            get { return getInt("kAttribut"); }
            set { set("kAttribut", value); }
        }
    }
}
