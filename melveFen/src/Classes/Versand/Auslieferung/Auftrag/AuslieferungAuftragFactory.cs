using System.Linq;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Auslieferung.Auftrag
{
    /// <summary>
    /// Baut die Aufträge einer Auslieferung aus ihren Positionen und den Picklistenpositionen, die noch nicht ausgeliefert sind.
    /// </summary>
    internal class AuslieferungAuftragFactory
    {
        public static AuslieferungAuftragFactory Instance { get; } = new AuslieferungAuftragFactory();

        /// <summary>Der Auftrag <paramref name="kBestellung" /> der Auslieferung mit seinen Positionen, jede mit ihren Picklistenpositionen.</summary>
        public AuslieferungAuftrag Create(AuslieferungContext context, int kBestellung)
        {
            var picklistenpositionen = cylatroPicklisteposList.FindOffeneByBestellung(kBestellung)
                .Select(pos => new { pos.kBestellPos, Position = new AuslieferungPicklistenposition(pos, new AuslieferungPickliste(pos.kPickliste, context.GetWarenlager(pos.kWarenLager))) })
                .ToLookup(item => item.kBestellPos, item => item.Position);
            return new AuslieferungAuftrag(kBestellung, context.Bestellpositionen.GetPositionen(kBestellung)
                .Select(position => new AuslieferungAuftragsposition(position, picklistenpositionen[position.kBestellPos])));
        }
    }
}
