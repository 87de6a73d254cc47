using System;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.SelectionData
{
    /// <summary>
    /// A product group as the article details offer it for choice.
    /// </summary>
    public interface IWarengruppe : IEquatable<IWarengruppe>
    {
        string Name { get; }

        WarengruppeKey WarengruppeKey { get; }
    }
}
