using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern
{
    /// <summary>
    /// The tax of one position: its tax class and tax key; <see cref="HasError"/> where none could be determined.
    /// </summary>
    public interface ISteuerermittlungResult
    {
        bool HasError { get; }

        /// <summary>What went wrong where <see cref="HasError"/>; none otherwise.</summary>
        string ErrorMessage { get; }

        SteuerklasseKey SteuerklasseKey { get; }

        SteuerschluesselKey SteuerschluesselKey { get; }

        /// <summary>The rate in percent (fMwSt): that of the tax key's rate for a taxable sale, else 0.</summary>
        decimal Steuersatz { get; }
    }
}
