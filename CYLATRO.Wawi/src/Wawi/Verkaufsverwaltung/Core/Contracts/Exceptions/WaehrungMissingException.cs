using System;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Exceptions
{
    /// <summary>
    /// The country an order is shipped to has no currency (tLand.cWaehrung names none in tWaehrung) (in no file; written
    /// from its caller, the Amazon business orders, which let the user add the currency).
    /// </summary>
    public class WaehrungMissingException : Exception
    {
        public WaehrungMissingException(string landIso)
            : base("Für das Land " + landIso + " ist keine Währung angelegt.")
        {
            LandIso = landIso;
        }

        /// <summary>The country without a currency.</summary>
        public string LandIso { get; }
    }
}
