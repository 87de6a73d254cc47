using System.ComponentModel.DataAnnotations.Schema;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;

namespace melveFen.Forms.OnlineshopAbgleich;

/// <summary>
/// A shop (dbo.tShop) as the sync dialogs list it: the shop syncs take the shops of their kind.
/// </summary>
public class ShopEntity
{
    [Column("kShop")]
    public int ShopId { get; set; }

    [Column("cName")]
    public string Name { get; set; } = string.Empty;

    [Column("nTyp")]
    public ShopTyp ShopTyp { get; set; }
}
