using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Auftrag
{
    /// <summary>What the payment of an <see cref="AuftragModel"/> carries (in no file; written from its callers).</summary>
    public class AuftragZahlungsinfoModel : IAuftragZahlungsinfoModel
    {
        public string Verwendungszweck { get; set; }

        public string Rechnungskauftext { get; set; }
    }
}
