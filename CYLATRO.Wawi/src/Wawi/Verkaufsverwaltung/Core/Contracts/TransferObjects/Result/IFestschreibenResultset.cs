using System.Collections.Generic;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result
{
    /// <summary>
    /// The results of finalising several documents.
    /// </summary>
    public interface IFestschreibenResultset<out TResult, TKey>
        where TResult : IFestschreibenResult<TKey>
    {
        IReadOnlyList<TResult> Results { get; }

        /// <summary>True when at least one document was not finalised.</summary>
        bool HasError { get; }

        /// <summary>The results' messages, one a line.</summary>
        string GetResultMessage();
    }
}
