using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern
{
    /// <summary>
    /// A tax class (tSteuerklasse): its key, name and whether it is the standard class.
    /// </summary>
    public class Steuerklasse
    {
        public SteuerklasseKey SteuerklasseKey { get; set; }

        public string Steuerklassename { get; set; }

        public bool IstStandard { get; set; }
    }
}
