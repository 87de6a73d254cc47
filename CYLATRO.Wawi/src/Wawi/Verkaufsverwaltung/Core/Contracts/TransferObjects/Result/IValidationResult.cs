using System.Collections.Generic;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result
{
    /// <summary>
    /// What checking a sales document found: errors, which stop it, and notices, which are only shown.
    /// </summary>
    public interface IValidationResult
    {
        /// <summary>Anything was found, error or notice.</summary>
        bool HasResult { get; }

        bool HasError { get; }

        IReadOnlyList<string> Errors { get; }

        IReadOnlyList<string> Hinweise { get; }
    }
}
