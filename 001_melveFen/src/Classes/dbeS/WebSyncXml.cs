// Stand-in: the XML exchange with an online shop, which works against the shop's server; the first commit does not hold it and the shop cannot be had here.
namespace melveFen.Classes.dbeS;

public class WebSyncXml
{
    private readonly int _kShop;

    public WebSyncXml(int kShop)
    {
        _kShop = kShop;
    }

    /// <summary>
    /// Reports the invoice of the online order to the shop; false with the reason in cError, as
    /// no shop can be reached.
    /// </summary>
    public bool createInvoice(int kInetBestellung, int kSprache, out string cError)
    {
        cError = "Der Onlineshop " + _kShop + " ist nicht erreichbar.";
        return false;
    }
}
