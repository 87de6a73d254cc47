using System;
using System.Collections.Generic;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices
{
    /// <summary>
    /// What undoing the cancellation of orders (<see cref="IVerkaufAuftragActionService.StornierenRueckgaengig" />) left
    /// undone: one error a refused order.
    /// </summary>
    public sealed class AuftragStornoRueckgaengigResult
    {
        private readonly List<string> _errors = new List<string>();

        public bool KeineErrors => _errors.Count == 0;

        public void AddError(string error) => _errors.Add(error);

        /// <summary>The errors of all orders, one a line.</summary>
        public string GetErrorMessage() => string.Join(Environment.NewLine, _errors);
    }
}
