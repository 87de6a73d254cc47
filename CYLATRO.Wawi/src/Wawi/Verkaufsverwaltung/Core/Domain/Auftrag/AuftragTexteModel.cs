using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Auftrag
{
    /// <summary>The texts of an <see cref="AuftragModel"/> (in no file; written from its callers).</summary>
    public class AuftragTexteModel : IAuftragTexteModel
    {
        public string Hinweis { get; set; }

        public string Anmerkung { get; set; }

        /// <summary>The text printed on the documents (cDrucktext); kept as loaded.</summary>
        public string Drucktext { get; set; }
    }
}
