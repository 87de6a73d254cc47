/*
 * One stock withdrawal for an order line: article, goods receipt, storage place, stock item, a
 * decimal amount and a note.
 */
namespace melveFen.Classes.Auftragsimport.Models;

public class CustomerOrderGoodsIssue
{
    public int ProductId { get; set; }

    public int GoodsReceipt { get; set; }

    public int WarehouseSpace { get; set; }

    public decimal Number { get; set; }

    public int StockItem { get; set; }

    public string Note { get; set; }
}
