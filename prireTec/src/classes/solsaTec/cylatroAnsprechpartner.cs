/*
 * Maps a row of tAnsprechpartner onto typed properties. The key property kAnsprechpartner comes
 * from the base class. The constructor that takes a key loads the row at once through fillFromDB.
 * cylatroAnsprechpartnerList.FindByLieferant fills such objects by kLieferant, sorted by cName.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tAnsprechpartner.
    /// </summary>
    public partial class cylatroAnsprechpartner : cylatroAnsprechpartnerBase
    {
        public cylatroAnsprechpartner()
            : base("tAnsprechpartner", "kAnsprechpartner")
        {
        }

        public string cAnrede
        {
            get { return get("cAnrede", true); }
            set { set("cAnrede", value); }
        }

        public string cMail
        {
            get { return get("cMail", true); }
            set { set("cMail", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cVorName
        {
            get { return get("cVorName", true); }
            set { set("cVorName", value); }
        }

        /// <summary>Lädt den Datensatz mit dem Schlüssel.</summary>
        public cylatroAnsprechpartner(long kAnsprechpartner)
            : this()
        {
            // This runs after the parameterless constructor through this(), so the table and key
            // column are already known when the row is loaded. The long key is cast to int for the
            // load.
            fillFromDB((int)kAnsprechpartner);
        }

        /// <summary>Der Lieferant des Ansprechpartners.</summary>
        public int kLieferant
        {
            // FindByLieferant in the list class selects rows on this column and orders them by
            // cName.
            get { return getInt("kLieferant"); }
            set { set("kLieferant", value); }
        }

        public string cAbteilung
        {
            get { return get("cAbteilung", true); }
            set { set("cAbteilung", value); }
        }

        public string cTel
        {
            get { return get("cTel", true); }
            set { set("cTel", value); }
        }

        public string cFax
        {
            get { return get("cFax", true); }
            set { set("cFax", value); }
        }

        public string cMobil
        {
            get { return get("cMobil", true); }
            set { set("cMobil", value); }
        }
    }
}
