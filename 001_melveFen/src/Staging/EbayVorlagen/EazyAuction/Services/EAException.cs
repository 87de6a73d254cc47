using melveFen.Classes.plattformen.calls.ebay;

namespace melveFen.Staging.EbayVorlagen.EazyAuction.Services;

internal class EAException : Exception
{
    public EAException()
    {
    }

    public EAException(EbayCallResponse response) : base(GetExceptionMessage(response))
    {
    }

    private static string? GetExceptionMessage(EbayCallResponse response)
    {
        // The message always starts with the fixed German prefix, followed by the response's
        // ShowError text.
        return string.Format("Fehler bei der Kommunikation mit dem eBay-Server: " + response.ShowError);
    }
}
