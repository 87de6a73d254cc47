using System.Collections.Generic;
using System.Linq;
using prireTec.classes.Models.Retouren.ValueObjects;

namespace melveFen.Classes.Retouren.Commands
{
    /// <summary>	A command to change a return: its commands run in their order. </summary>
    public class UpdateRetoure : RetoureServiceCommand
    {
        public UpdateRetoure(RetoureId retoureId, IEnumerable<RetoureServiceCommand> changePositionCommands)
            : base(retoureId)
        {
            ChangePositionCommands = changePositionCommands.ToList();
        }

        public IReadOnlyList<RetoureServiceCommand> ChangePositionCommands { get; }
    }
}
