using melveFen.Forms.Wareneingangsarchiv;

namespace melveFen.Forms.Amazon
{
    /// <summary>
    /// The goods receipt log of one article (036's CYLATRO_ArtikelWareneingangLog): the goods receipt archive narrowed to
    /// the article's receipts, with the archive's searches, labels and purchase price actions.
    /// </summary>
    public class ArtikelWareneingangLog : WareneingangsarchivForm
    {
        public ArtikelWareneingangLog(int kArtikel)
            : base(kArtikel)
        {
        }
    }
}
