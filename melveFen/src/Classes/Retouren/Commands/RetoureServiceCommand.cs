using prireTec.classes.Models.Retouren.ValueObjects;

namespace melveFen.Classes.Retouren.Commands
{
    /// <summary>	A command of the return service, on one return. </summary>
    public abstract class RetoureServiceCommand
    {
        protected RetoureServiceCommand(RetoureId retoureId)
        {
            RetoureId = retoureId;
        }

        public RetoureId RetoureId { get; }
    }
}
