/*
 * Locks one invoice under the context "Rechnung " plus kRechnung, for example "Rechnung 17". Only
 * the user name is stored as JSON info.
 */
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Classes.UniqueSessionManager.Verkauf;

public class RechnungUniqueSessionManager(RechnungKey rechnungKey, string benutername)
    : VerkaufUniqueSessionManagerBase<SessionInfos.SessionInfoBase, RechnungKey>(
        rechnungKey,
        new SessionInfos.SessionInfoBase(benutername),
        SessionVorgangType.Rechnung
    )
{
    public override int GetId() => Key.kRechnung;
}
