/*
 * Gathers errors and notices through AddError and AddHinweis into two lists that are handed out
 * read-only; the flags are computed from the list counts on each read.
 */
using System.Collections.Generic;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result
{
    /// <inheritdoc />
    public class ValidationResult : IValidationResult
    {
        private readonly List<string> _errors = new List<string>();

        private readonly List<string> _hinweise = new List<string>();

        /// <summary>
        /// A notice alone makes HasResult true but leaves HasError false.
        /// </summary>
        public bool HasResult => _errors.Count > 0 || _hinweise.Count > 0;

        public bool HasError => _errors.Count > 0;

        public IReadOnlyList<string> Errors => _errors;

        public IReadOnlyList<string> Hinweise => _hinweise;

        public void AddError(string message) => _errors.Add(message);

        public void AddHinweis(string message) => _hinweise.Add(message);
    }
}
