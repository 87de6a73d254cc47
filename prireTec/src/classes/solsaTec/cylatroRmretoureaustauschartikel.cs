/*
 * Maps one row of tRMRetoureAustauschArtikel onto typed properties through the inherited getters
 * and set, with kRMRetoure tying the row to its return. Rows are loaded in bulk by
 * cylatroRmretoureaustauschartikelList rather than by key.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tRMRetoureAustauschArtikel: ein Artikel, den der Kunde als Umtausch für seine Retoure bekommt.
    /// </summary>
    public partial class cylatroRmretoureaustauschartikel : cylatroObject
    {
        /// <summary>
        /// Only a default constructor exists, so a single row is not loaded by key here; the list
        /// class fills instances from its query.
        /// </summary>
        public cylatroRmretoureaustauschartikel()
            : base("tRMRetoureAustauschArtikel", "kRMRetoureAustauschArtikel")
        {
        }

        public int kRMRetoureAustauschArtikel
        {
            get { return getInt("kRMRetoureAustauschArtikel"); }
            set { set("kRMRetoureAustauschArtikel", value); }
        }

        public int kRMRetoure
        {
            get { return getInt("kRMRetoure"); }
            set { set("kRMRetoure", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        /// <summary>
        /// Quantities are doubles, so fractional amounts fit.
        /// </summary>
        public double fAnzahl
        {
            get { return getDouble("fAnzahl"); }
            set { set("fAnzahl", value); }
        }

        public double fVkPreis
        {
            get { return getDouble("fVkPreis"); }
            set { set("fVkPreis", value); }
        }

        /// <summary>
        /// fVkPreis, fVkNetto, fRabatt and fMwSt are stored side by side, and no getter here
        /// derives one from the others.
        /// </summary>
        public double fVkNetto
        {
            get { return getDouble("fVkNetto"); }
            set { set("fVkNetto", value); }
        }

        public double fRabatt
        {
            get { return getDouble("fRabatt"); }
            set { set("fRabatt", value); }
        }

        public double fMwSt
        {
            get { return getDouble("fMwSt"); }
            set { set("fMwSt", value); }
        }

        public string cHinweis
        {
            get { return get("cHinweis", true); }
            set { set("cHinweis", value); }
        }
    }
}
