using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Parameter
{
    /// <summary>
    /// An order to cancel, with its reason, what may not stop the cancellation, how it is cancelled, and who asks (a text
    /// such as "eBay Auftragsimport").
    /// </summary>
    public class AuftragStornoParameter
    {
        public AuftragStornoParameter(VerkaufAuftragKey auftrag, AuftragStornogrundKey stornogrund, AuftragStornoAusnahmen ausnahmen,
            AuftragStornoEinstellungen einstellungen, string quelle)
        {
            Auftrag = auftrag;
            Stornogrund = stornogrund;
            Ausnahmen = ausnahmen;
            Einstellungen = einstellungen;
            Quelle = quelle;
        }

        public VerkaufAuftragKey Auftrag { get; }

        public AuftragStornogrundKey Stornogrund { get; }

        public AuftragStornoAusnahmen Ausnahmen { get; }

        public AuftragStornoEinstellungen Einstellungen { get; }

        public string Quelle { get; }
    }
}
