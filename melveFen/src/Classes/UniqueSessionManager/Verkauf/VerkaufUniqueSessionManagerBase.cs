/*
 * Base for sales-document locks. It serializes the session info to JSON as the lock's info text
 * and builds the context from the document type and the id that each subclass reads from its key.
 * The reading methods take a session row: GetSession looks it up by this context, GetSessionInfo
 * parses its info, and GetCurrentLockString shows who holds it.
 */
using CYLATRO.Framework.Core.Tools.Linq;
using prireTec.classes.solsaTec;
using CYLATRO.Keys;
using Newtonsoft.Json;

namespace melveFen.Classes.UniqueSessionManager.Verkauf;

public abstract class VerkaufUniqueSessionManagerBase<TSessionInfo, TKey>(TKey key, TSessionInfo info, VerkaufUniqueSessionManagerBase<TSessionInfo, TKey>.SessionVorgangType typ)
    : UniqueSessionManager(JsonConvert.SerializeObject(info))
    where TSessionInfo : SessionInfos.SessionInfoBase, new()
    where TKey : ISimpleIdentityKey
{
    public enum SessionVorgangType
    {
        Auftrag,
        Rechnung,
        Rechnungskorrektur,
    }

    public TKey Key { get; } = key;
    /// <summary>
    /// For example, type Rechnung and id 17 give "Rechnung 17"; TypeToSting supplies the separating
    /// space.
    /// </summary>
    protected override string Context => TypeToSting + GetId();

    private string TypeToSting
    {
        get
        {
            return typ switch
            {
                SessionVorgangType.Auftrag => $"{nameof(SessionVorgangType.Auftrag)} ",
                SessionVorgangType.Rechnung => $"{nameof(SessionVorgangType.Rechnung)} ",
                SessionVorgangType.Rechnungskorrektur => $"{nameof(SessionVorgangType.Rechnungskorrektur)} ",
                _ => "Verkaufsverwaltung ",
            };
        }
    }

    public abstract int GetId();

    public string GetCurrentLockString(cylatroUniquesession uniquesession)
    {
        var info = GetSessionInfo(uniquesession);
        if (info == null)
        {
            return string.Empty;
        }

        return $"{info.Benutername} ({uniquesession.cRechnername})";
    }

    public TSessionInfo GetSessionInfo(cylatroUniquesession uniquesession)
    {
        var sessionGrund = JsonConvert.DeserializeObject<TSessionInfo>(uniquesession.cInfo);

        // An empty or "null" info text deserializes to null. Replacing it with an empty object
        // means callers always get an instance.
        sessionGrund ??= new TSessionInfo();

        return sessionGrund;
    }

    public cylatroUniquesession GetSession()
    {
        return cylatroUniquesessionList.FindByContext(Context).FirstOrEmpty();
    }
}
