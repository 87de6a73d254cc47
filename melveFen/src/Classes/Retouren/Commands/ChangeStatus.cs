using prireTec.classes.Models.Retouren.ValueObjects;

namespace melveFen.Classes.Retouren.Commands
{
    /// <summary>	A command to set the status of a return position. </summary>
    public class ChangeStatus : ChangePositionCommand
    {
        public ChangeStatus(RetoureId retoureId, RetourePosId positionId, RetoureStatusId statusId)
            : base(retoureId, positionId)
        {
            StatusId = statusId;
        }

        public RetoureStatusId StatusId { get; }
    }
}
