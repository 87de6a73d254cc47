using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts;

namespace melveFen.Classes.UniqueSessionManager.Verkauf;

/// <summary>
/// The edit session of an order for the sales core (<see cref="IVerkaufSessionManager{TKey}" />): the order's
/// <see cref="AuftragUniqueSessionManager" /> takes "Auftrag &lt;key&gt;" for the user. When another workstation holds it,
/// nothing is taken and the message names the holder and what he edits; only a session this manager took is given back.
/// </summary>
public class AuftragVerkaufSessionManager : IVerkaufSessionManager<VerkaufAuftragKey>
{
    private AuftragUniqueSessionManager? _session;

    public VerkaufSessionInfo StartSession(string benutzerName, VerkaufAuftragKey key)
    {
        var session = new AuftragUniqueSessionManager(key, benutzerName, SessionInfos.AuftragSessionInfo.SessionGrundTyp.AuftragBearbeiten);
        if (session.StartSession())
        {
            _session = session;
            return new VerkaufSessionInfo(true);
        }

        var belegt = session.GetSession();
        string vorgang = session.GetSessionGrund(belegt) == SessionInfos.AuftragSessionInfo.SessionGrundTyp.RechnungBearbeiten
            ? "Die Rechnung des Auftrags"
            : "Der Auftrag";
        return new VerkaufSessionInfo(false, "Auftrag in Bearbeitung", $"{vorgang} wird bereits von {session.GetCurrentLockString(belegt)} bearbeitet.");
    }

    public void EndSession()
    {
        _session?.EndSession();
        _session = null;
    }
}
