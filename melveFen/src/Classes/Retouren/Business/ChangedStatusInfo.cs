/*
 * Record of a Retoure status change, holding the Retoure key and old and new status keys, which
 * only the constructors set.
 */
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Classes.Retouren.Business;

public class ChangedStatusInfo
{
    /// <summary>
    /// Built by the private constructor, so all three keys keep their default values.
    /// </summary>
    public static ChangedStatusInfo Empty = new ChangedStatusInfo();

    public ChangedStatusInfo(RetoureKey retoure, RetoureStatusKey neuerStatus)
    {
        RetoureId = retoure;
        // No previous status is given, so the empty key marks it as unknown.
        AlterStatus = RetoureStatusKey.Empty;
        NeuerStatus = neuerStatus;
    }

    public ChangedStatusInfo(RetoureKey retoure, RetoureStatusKey alterStatus, RetoureStatusKey neuerStatus)
    {
        RetoureId = retoure;
        AlterStatus = alterStatus;
        NeuerStatus = neuerStatus;
    }

    /// <summary>
    /// Copy constructor, which the position subclass calls to take over a base record's keys.
    /// </summary>
    public ChangedStatusInfo(ChangedStatusInfo other)
    {
        RetoureId = other.RetoureId;
        AlterStatus = other.AlterStatus;
        NeuerStatus = other.NeuerStatus;
    }

    private ChangedStatusInfo() { }

    public RetoureKey RetoureId { get; private set; }
    public RetoureStatusKey AlterStatus { get; private set; }
    public RetoureStatusKey NeuerStatus { get; private set; }
}
