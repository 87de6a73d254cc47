/*
 * Locks one order under the context "Auftrag " plus kAuftrag, for example "Auftrag 5". The user
 * name and the reason are stored as JSON in the lock info.
 */
using CYLATRO.Data.Contracts.Keys;
using Newtonsoft.Json;

namespace melveFen.Classes.UniqueSessionManager.Verkauf;

public class AuftragUniqueSessionManager(
    VerkaufAuftragKey auftragKey,
    string benutzername,
    SessionInfos.AuftragSessionInfo.SessionGrundTyp sessionGrundTyp
)
    : VerkaufUniqueSessionManagerBase<SessionInfos.AuftragSessionInfo, VerkaufAuftragKey>(
        auftragKey,
        new SessionInfos.AuftragSessionInfo(benutzername, sessionGrundTyp),
        SessionVorgangType.Auftrag
    )
{
    /// <summary>
    /// Reads the reason from any session row passed in, which may be another client's. An empty
    /// info gives 0, which matches no named reason.
    /// </summary>
    public SessionInfos.AuftragSessionInfo.SessionGrundTyp GetSessionGrund(prireTec.classes.solsaTec.cylatroUniquesession uniquesession)
    {
        return GetSessionInfo(uniquesession).SessionGrund;
    }

    public override int GetId() => Key.kAuftrag;
}
