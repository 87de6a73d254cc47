/*
 * Order session info that adds the reason for the lock to the user name.
 */
using Newtonsoft.Json;

namespace melveFen.Classes.UniqueSessionManager.Verkauf.SessionInfos;

public class AuftragSessionInfo : SessionInfoBase
{
    public enum SessionGrundTyp
    {
        AuftragBearbeiten = 1,
        RechnungBearbeiten = 2,
    }

    [JsonIgnore]
    public SessionGrundTyp SessionGrund { get; set; }

    /// <summary>
    /// Serializes the reason as its number under "SG", giving for example {"BN":"x","SG":1}.
    /// Reading casts the number back as it is.
    /// </summary>
    [JsonProperty("SG")]
    public int SessionGrundId
    {
        get => (int)SessionGrund;
        set => SessionGrund = (SessionGrundTyp)value;
    }

    public AuftragSessionInfo() { }

    public AuftragSessionInfo(string benutername, SessionGrundTyp sessionGrund)
        : base(benutername)
    {
        SessionGrund = sessionGrund;
    }
}
