using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.SelectionData
{
    /// <summary>
    /// A sales unit as the article details offer it for choice.
    /// </summary>
    public interface IEinheit
    {
        EinheitKey EinheitKey { get; }

        string Bezeichnung { get; }

        /// <summary>Whether the unit is hidden from the choice.</summary>
        bool IstUnsichtbar { get; }
    }
}
