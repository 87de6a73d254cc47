using System;
using CYLATRO.Shared.Exceptions;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern
{
    /// <summary>
    /// A position's tax could not be determined (the tax determination's error message); the order imports stop the order on it.
    /// </summary>
    [Serializable]
    public class SteuerException : SolvableException
    {
        public SteuerException(string cDescription)
            : base("Steuerermittlung", cDescription)
        {
        }
    }
}
