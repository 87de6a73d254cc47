/*
 * Partial delivery options subtype that adds no members of its own.
 */
namespace melveFen.Classes.Versand.Auslieferung
{
    class AuslieferungTeillieferungOptionenOhneSplit : AuslieferungTeillieferungOptionen
    {
    }
}
