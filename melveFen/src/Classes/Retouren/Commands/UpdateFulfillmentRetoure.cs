using System.Collections.Generic;
using JetBrains.Annotations;
using prireTec.classes.Models.Retouren.ValueObjects;

namespace melveFen.Classes.Retouren.Commands
{
    /// <summary>	A command to update a fulfillment retoure. </summary>
    public class UpdateFulfillmentRetoure : UpdateRetoure
    {
        /// <summary>	Initializes a new instance of the <see cref="UpdateFulfillmentRetoure" /> class.	</summary>
        /// <param name="retoureId">	Retoure identifier.	</param>
        /// <param name="changePositionCommands">	List of position changes.	</param>
        public UpdateFulfillmentRetoure(
            RetoureId retoureId,
            [NotNull] IEnumerable<RetoureServiceCommand> changePositionCommands)
            : base(retoureId, changePositionCommands)
        {
        }
    }
}
