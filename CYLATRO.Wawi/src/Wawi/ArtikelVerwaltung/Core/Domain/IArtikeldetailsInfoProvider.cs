namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Domain
{
    /// <summary>
    /// What the article details know of the article beyond its own columns.
    /// </summary>
    public interface IArtikeldetailsInfoProvider
    {
        /// <summary>Whether the article has variation combinations (is their parent).</summary>
        bool HasVariationskombinationen();
    }
}
