/*
 * Maps a row that links an article to a category and loads both linked objects lazily. Kategorie
 * and Artikel fetch their record on the first read when the key is positive and keep it in a
 * private field, while their setters store the given object and copy its key.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tKategorieArtikel: die Zuordnung eines Artikels zu einer Kategorie.
    /// </summary>
    public partial class cylatroKategorieartikel : cylatroObject
    {
        /// <summary>
        /// These caches are not cleared when kKategorie or kArtikel is set directly, so the
        /// properties keep returning the earlier object.
        /// </summary>
        private cylatroKategorie _oKategorie;
        private jallaZa _oArtikel;

        public cylatroKategorieartikel()
            : base("tKategorieArtikel", "kKategorieArtikel")
        {
        }

        public int kKategorieArtikel
        {
            get { return getInt("kKategorieArtikel"); }
            set { set("kKategorieArtikel", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kKategorie
        {
            get { return getInt("kKategorie"); }
            set { set("kKategorie", value); }
        }

        /// <summary>Die Kategorie (aus tKategorie, beim ersten Lesen geladen); setzt kKategorie.</summary>
        public cylatroKategorie Kategorie
        {
            get
            {
                // A key of 0 or below gives null without running any query.
                if (_oKategorie == null && kKategorie > 0)
                {
                    _oKategorie = new cylatroKategorie();
                    // The result of fillFromDB is not checked, so the object is cached even when
                    // no row was found.
                    _oKategorie.fillFromDB(kKategorie);
                }
                return _oKategorie;
            }
            set
            {
                _oKategorie = value;
                // Assigning null resets the key to 0.
                kKategorie = value?.kKategorie ?? 0;
            }
        }

        /// <summary>Der Artikel (aus tArtikel, beim ersten Lesen geladen); setzt kArtikel.</summary>
        public jallaZa Artikel
        {
            // The assignment inside the expression both caches the new jallaZa and returns it.
            get { return _oArtikel ?? (kArtikel > 0 ? _oArtikel = new jallaZa(kArtikel) : null); }
            set
            {
                _oArtikel = value;
                kArtikel = value?.kArtikel ?? 0;
            }
        }

        public override string ToString()
        {
            // Gives an empty string when there is no category.
            return Kategorie?.cName ?? string.Empty;
        }
    }
}
