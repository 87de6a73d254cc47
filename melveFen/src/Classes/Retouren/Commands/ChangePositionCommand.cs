using prireTec.classes.Models.Retouren.ValueObjects;

namespace melveFen.Classes.Retouren.Commands
{
    /// <summary>	A command on one position of a return. </summary>
    public abstract class ChangePositionCommand : RetoureServiceCommand
    {
        protected ChangePositionCommand(RetoureId retoureId, RetourePosId positionId)
            : base(retoureId)
        {
            PositionId = positionId;
        }

        public RetourePosId PositionId { get; }
    }
}
