using CYLATRO.Data.Contracts.Keys;
using melveFen.Classes.Retouren.Business;

namespace WMS.Retouren.Models
{
    /// <summary>
    /// A returned position as the invoice correction of the return credits it: its quantity at the selling price of its order
    /// position, with its delivery note position and article.
    /// </summary>
    public class RetourenRechnungskorrekturInfo : IRetourePosition
    {
        public RetourenRechnungskorrekturInfo(decimal fAnzahl, decimal fVKPreis, int kLieferscheinPos, int kArtikel)
        {
            Quantity = fAnzahl;
            VKPreis = fVKPreis;
            LieferscheinPosId = new LieferscheinPosKey(kLieferscheinPos);
            ArtikelId = new ArtikelKey(kArtikel);
        }

        public decimal Quantity { get; }

        public decimal VKPreis { get; }

        public LieferscheinPosKey LieferscheinPosId { get; }

        public ArtikelKey ArtikelId { get; }
    }
}
