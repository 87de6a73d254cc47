namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts.MessageHub
{
    /// <summary>
    /// The message hub's notice that orders changed; the sales window reloads its view on it while it is the last one
    /// focused.
    /// </summary>
    public class AuftragMessage
    {
    }
}
