namespace CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Dtos.Orders
{
    /// <summary>
    /// The download of an order's invoice or credit note document from SCX's seller API, which the SCX sync core (a host
    /// program in no file) sends; the Wawi's side reads none of its members.
    /// </summary>
    public class ScxInvoiceDownloadRequest
    {
    }
}
