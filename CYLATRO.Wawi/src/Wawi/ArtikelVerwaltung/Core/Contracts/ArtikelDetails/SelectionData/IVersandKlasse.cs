using System;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.SelectionData
{
    /// <summary>
    /// A shipping class as the article details offer it for choice.
    /// </summary>
    public interface IVersandKlasse : IEquatable<IVersandKlasse>
    {
        string Name { get; }

        VersandklasseKey VersandklasseKey { get; }
    }
}
