using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities;

/// <summary>
/// An SCX offer whose stock is to be sent to the channel again (SCX.tOffer with its stock update time
/// dMengeAktualisiert cleared, as the offers' service marks it; in no file, written from the order creation's wrapper).
/// </summary>
[Table("tOffer", Schema = "SCX")]
public class OfferStockUpdateEntity
{
    [Column("kOffer")]
    public long OfferId { get; set; }

    [Column("kShop")]
    public int ShopId { get; set; }

    [Column("kArtikel")]
    public int ArtikelId { get; set; }
}
