using System;
using System.Collections.Generic;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices
{
    /// <summary>
    /// What the cancellation of orders (<see cref="IVerkaufAuftragActionService.Stornieren" />) left undone: one error a
    /// refused order.
    /// </summary>
    public sealed class AuftragStornoResult
    {
        private readonly List<string> _errors = new List<string>();

        /// <summary>Whether every order was cancelled.</summary>
        public bool AlleAuftraegeStorniert => _errors.Count == 0;

        public void AddError(string error) => _errors.Add(error);

        /// <summary>The errors of all orders, one a line.</summary>
        public string GetErrorMessage() => string.Join(Environment.NewLine, _errors);
    }
}
