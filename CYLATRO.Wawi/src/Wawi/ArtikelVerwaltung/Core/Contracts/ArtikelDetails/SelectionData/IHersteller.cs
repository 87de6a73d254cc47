using System;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.SelectionData
{
    /// <summary>
    /// A manufacturer as the article details offer it for choice.
    /// </summary>
    public interface IHersteller : IEquatable<IHersteller>
    {
        string Name { get; }

        HerstellerKey HerstellerKey { get; }
    }
}
