/*
 * Adds loading by key and the customer, company and language keys to the credit note. Kunde and
 * Firma create a new object from the current key on every read, and nothing is cached.
 */
namespace prireTec.classes.solsaTec
{
    public partial class cylatroGutschrift
    {
        /// <summary>Lädt die Gutschrift mit dem Schlüssel.</summary>
        public cylatroGutschrift(int kGutschrift)
            : this()
        {
            // this() runs first, so the table and key column are set before the row is loaded.
            fillFromDB(kGutschrift);
        }

        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public cylatroKunde Kunde => new cylatroKunde(kKunde);

        public cylatroFirma Firma => new cylatroFirma(kFirma);
    }
}
