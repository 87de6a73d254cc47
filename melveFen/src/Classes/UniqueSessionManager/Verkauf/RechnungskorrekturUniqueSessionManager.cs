/*
 * Locks one credit note under the context "Rechnungskorrektur " plus kGutschrift, for example
 * "Rechnungskorrektur 3". Only the user name is stored as JSON info.
 */
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Classes.UniqueSessionManager.Verkauf;

public class RechnungskorrekturUniqueSessionManager(GutschriftKey gutschriftKey, string benutername)
    : VerkaufUniqueSessionManagerBase<SessionInfos.SessionInfoBase, GutschriftKey>(
        gutschriftKey,
        new SessionInfos.SessionInfoBase(benutername),
        SessionVorgangType.Rechnungskorrektur
    )
{
    public override int GetId() => Key.kGutschrift;
}
