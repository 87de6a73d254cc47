using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern
{
    /// <summary>
    /// A position of a sale whose tax is determined: its article (none for a position without one), the tax class it
    /// comes with where it has one, and its type.
    /// </summary>
    public class ArtikelpositionSteuerermittlungParameter
    {
        public ArtikelKey ArtikelKey { get; set; }

        public SteuerklasseKey SteuerklasseKey { get; set; }

        public Positionstyp Positionstyp { get; set; }
    }
}
