/*
 * Wraps the four-value Status enum in an empty class; its default, zero, is Ausstehend.
 */
namespace melveFen.Classes.Update
{
    public class UpdateStatus
    {
        public enum Status
        {
            Ausstehend,
            WirdDurchgefuehrt,
            Fehlerhaft,
            Erfolgreich
        };
    }
}
