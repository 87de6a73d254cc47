using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Contracts.Windows.Dialog
{
    /// <summary>
    /// An article chosen in the article lookup.
    /// </summary>
    public interface ISelectedArtikel
    {
        ArtikelKey ArtikelKey { get; }

        /// <summary>The quantity chosen with it.</summary>
        double Anzahl { get; }
    }
}
