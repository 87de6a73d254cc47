/*
 * Maps a tMahnung row to typed properties over the base class's column accessors, and reaches the
 * dunned invoice, its customer and the company through properties that build new objects from the
 * stored keys.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMahnung: eine Mahnung (Mahnstufe) zu einer Rechnung.
    /// </summary>
    public class cylatroMahnung : cylatroObject
    {
        public cylatroMahnung()
            : base("tMahnung", "kMahnung")
        {
        }

        /// <summary>
        /// this() runs first so that the table and key column given to the base are set before
        /// fillFromDB loads the row with this key.
        /// </summary>
        public cylatroMahnung(int kMahnung)
            : this()
        {
            fillFromDB(kMahnung);
        }

        public int kMahnung
        {
            get { return getInt("kMahnung"); }
            set { set("kMahnung", value); }
        }

        public int kRechnung
        {
            get { return getInt("kRechnung"); }
            set { set("kRechnung", value); }
        }

        /// <summary>Die Mahnstufe.</summary>
        public int nStuffe
        {
            // The column read and written is nStufe, even though the property is named nStuffe.
            get { return getInt("nStufe"); }
            set { set("nStufe", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }

        /// <summary>
        /// Each access constructs a new object from kRechnung and nothing is cached, so every read
        /// of Kunde goes through this property again.
        /// </summary>
        public cylatroRechnung Rechnung => new cylatroRechnung(kRechnung);

        public cylatroFirma Firma => new cylatroFirma(kFirma);

        /// <summary>Der Kunde der gemahnten Rechnung.</summary>
        public cylatroKunde Kunde => Rechnung.Kunde;
    }
}
