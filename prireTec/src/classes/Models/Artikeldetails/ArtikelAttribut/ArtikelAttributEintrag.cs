using CYLATRO.Data.Contracts.Keys;

namespace prireTec.classes.Models.Artikeldetails.ArtikelAttribut
{
    /// <summary>
    /// Ein Attribut oder eigenes Feld eines Artikels, wie es in tArtikelAttribut steht; seine Werte je Sprache stehen unter
    /// seinem Schlüssel in tArtikelAttributSprache.
    /// </summary>
    public class ArtikelAttributEintrag : IArtikelAttribut, ArtikelFreifeld.IArtikelFreifeld
    {
        public ArtikelAttributEintrag(int kArtikelAttribut, int kArtikel, AttributKey attributKey, int kShop)
        {
            this.kArtikelAttribut = kArtikelAttribut;
            this.kArtikel = kArtikel;
            AttributKey = attributKey;
            this.kShop = kShop;
        }

        public int kArtikelAttribut { get; }

        /// <summary>Der Artikel, unter dem die Zeile steht.</summary>
        public int kArtikel { get; }

        public AttributKey AttributKey { get; }

        /// <summary>Der Shop, für den das Attribut gilt (tArtikelAttribut.kShop; 0: alle).</summary>
        public int kShop { get; }
    }
}
