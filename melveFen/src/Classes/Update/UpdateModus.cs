/*
 * Wraps the two-value Modus enum, Simulation or Update, in an otherwise empty class.
 */
namespace melveFen.Classes.Update
{
    public class UpdateModus
    {
        public enum Modus
        {
            Simulation,
            Update
        };
    }
}
