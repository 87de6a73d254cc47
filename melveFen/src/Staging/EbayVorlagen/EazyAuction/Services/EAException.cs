/*
 * Turns a failed eBay server call into an exception whose German message puts a fixed prefix
 * before the response's error text.
 */
using melveFen.Classes.plattformen.calls;

namespace melveFen.Staging.EbayVorlagen.EazyAuction.Services;

internal class EAException : Exception
{
    /// <summary>
    /// The parameterless constructor adds no message of its own and keeps the base default.
    /// </summary>
    public EAException()
    {
    }

    public EAException(StdCallResponse response) : base(GetExceptionMessage(response))
    {
    }

    private static string? GetExceptionMessage(StdCallResponse response)
    {
        return "Fehler bei der Kommunikation mit dem eBay-Server: " + response.ShowError;
    }
}
