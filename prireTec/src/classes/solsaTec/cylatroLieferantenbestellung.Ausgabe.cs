/*
 * Adds the company, language and drop-ship customer keys to a supplier order. Firma and Kunde
 * build a new object from the current key on every read and do not cache it.
 */
namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferantenbestellung
    {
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

        /// <summary>Der Kunde, an den der Lieferant direkt liefert.</summary>
        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        public cylatroFirma Firma => new cylatroFirma(kFirma);

        public cylatroKunde Kunde => new cylatroKunde(kKunde);
    }
}
