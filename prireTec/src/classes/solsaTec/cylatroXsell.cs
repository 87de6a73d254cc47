/*
 * Maps one tXSell row through the cylatroObject column accessors, with typed keys for the article,
 * the offered article and the group. Artikel and CrossSellingArtikel load a jallaZa from their key
 * on first read and cache it. Their setters write that object's kArtikel back to the key column,
 * or 0 for null, so object and key agree. The group property only keeps what was assigned to it.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tXSell: ein Cross-Selling-Artikel eines Artikels in einer Cross-Selling-Gruppe.
    /// </summary>
    public partial class cylatroXsell : cylatroObject
    {
        /// <summary>
        /// Filled by the Artikel setter, or on the first read when kArtikel is above 0.
        /// </summary>
        private jallaZa _oArtikel;
        private jallaZa _oCrossSellingArtikel;
        private cylatroXsellgruppe _oCrossSellingGruppe;

        public cylatroXsell()
            : base("tXSell", "kXSell")
        {
        }

        public int kXSell
        {
            get { return getInt("kXSell"); }
            set { set("kXSell", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kXSellArtikel
        {
            get { return getInt("kXSellArtikel"); }
            set { set("kXSellArtikel", value); }
        }

        public int kXSellGruppe
        {
            get { return getInt("kXSellGruppe"); }
            set { set("kXSellGruppe", value); }
        }

        /// <summary>Der Artikel, zu dem der Cross-Selling-Artikel angeboten wird; setzt kArtikel.</summary>
        public jallaZa Artikel
        {
            // With nothing cached and kArtikel at 0 or below, this returns null and caches
            // nothing; with a key such as 42 it builds the article once, and later reads return
            // that same instance.
            get { return _oArtikel ?? (kArtikel > 0 ? _oArtikel = new jallaZa(kArtikel) : null); }
            set
            {
                _oArtikel = value;
                kArtikel = value?.kArtikel ?? 0;
            }
        }

        /// <summary>Der angebotene Artikel; setzt kXSellArtikel.</summary>
        public jallaZa CrossSellingArtikel
        {
            get { return _oCrossSellingArtikel ?? (kXSellArtikel > 0 ? _oCrossSellingArtikel = new jallaZa(kXSellArtikel) : null); }
            set
            {
                _oCrossSellingArtikel = value;
                // A null article clears the column to 0 rather than leaving the old key.
                kXSellArtikel = value?.kArtikel ?? 0;
            }
        }

        /// <summary>Die Gruppe (0: keine); setzt kXSellGruppe.</summary>
        public cylatroXsellgruppe CrossSellingGruppe
        {
            // Never loads from kXSellGruppe: a record read from the database with kXSellGruppe 5
            // still returns null here until a group is assigned.
            get { return _oCrossSellingGruppe; }
            set
            {
                _oCrossSellingGruppe = value;
                kXSellGruppe = value?.kXSellGruppe ?? 0;
            }
        }
    }
}
