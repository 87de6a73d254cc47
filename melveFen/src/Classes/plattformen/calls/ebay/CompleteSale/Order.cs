/*
 * Value type holding an order id together with its item and transaction ids.
 */
namespace melveFen.Classes.plattformen.calls.ebay.CompleteSale;

internal struct Order
{
    public string OrderId;
    public string ItemId;
    public string TransactionId;
}
