using prireTec.classes.Models.Retouren.ValueObjects;

namespace melveFen.Classes.Retouren.Business
{
    /// <summary>	A status that a return position can have (tRMStatus). </summary>
    public class RetoureStatus
    {
        public RetoureStatus(RetoureStatusId id, string name)
        {
            Id = id;
            Name = name;
        }

        public RetoureStatusId Id { get; }

        public string Name { get; }
    }
}
