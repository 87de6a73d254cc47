/*
 * Distinguishes serializing a delivery-note context in the open state from the shipped state.
 */
namespace melveFen.Classes.Versand.Auslieferung
{
    public enum LieferscheinContextSerializationContext
    {
        Offen,
        Versendet
    }
}
