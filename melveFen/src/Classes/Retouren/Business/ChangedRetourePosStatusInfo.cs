/*
 * Extends a Retoure status-change record with the key of one position, reusing the base
 * constructors to set the Retoure key and old and new status.
 */
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Classes.Retouren.Business;

public class ChangedRetourePosStatusInfo : ChangedStatusInfo
{
    /// <summary>
    /// Takes Retoure and status keys from an existing record, then adds the position key.
    /// </summary>
    public ChangedRetourePosStatusInfo(RetourePosKey position, ChangedStatusInfo statusInfo)
        : base(statusInfo)
    {
        PositionId = position;
    }

    /// <summary>
    /// The base constructor sets the old status to RetoureStatusKey.Empty.
    /// </summary>
    public ChangedRetourePosStatusInfo(RetoureKey retoure, RetourePosKey position, RetoureStatusKey neuerStatus)
        : base(retoure, neuerStatus)
    {
        PositionId = position;
    }

    public ChangedRetourePosStatusInfo(
        RetoureKey retoure,
        RetourePosKey position,
        RetoureStatusKey alterStatus,
        RetoureStatusKey neuerStatus
    )
        : base(retoure, alterStatus, neuerStatus)
    {
        PositionId = position;
    }

    public RetourePosKey PositionId { get; private set; }
}
