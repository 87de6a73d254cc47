/*
 * Collects finalising results in the order they are added and derives one error flag and one
 * joined message from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result
{
    /// <inheritdoc cref="IFestschreibenResultset{TResult, TKey}" />
    public class FestschreibenResultset<TResult, TKey> : IFestschreibenResultset<TResult, TKey>
        where TResult : IFestschreibenResult<TKey>
    {
        private readonly List<TResult> _results = new List<TResult>();

        public IReadOnlyList<TResult> Results => _results;

        /// <summary>
        /// False when the set is empty.
        /// </summary>
        public bool HasError => _results.Any(result => result.HasError);

        public void Add(TResult result) => _results.Add(result);

        /// <summary>
        /// Joins every result's message, successful ones included; an empty set gives an empty
        /// string.
        /// </summary>
        public string GetResultMessage() => string.Join(Environment.NewLine, _results.Select(result => result.Message));
    }
}
