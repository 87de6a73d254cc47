using prireTec.classes.Models.Retouren.ValueObjects;

namespace melveFen.Classes.Retouren.Commands
{
    /// <summary>	A command to remove a retoure position. </summary>
    public class RemovePosition : ChangePositionCommand
    {
        /// <summary>	Initializes a new instance of the <see cref="RemovePosition" /> class.	</summary>
        /// <param name="retoureId">	Retoure identifier.	</param>
        /// <param name="positionId">	Position to be removed.	</param>
        public RemovePosition(RetoureId retoureId, RetourePosId positionId)
            : base(retoureId, positionId)
        {
        }
    }
}
