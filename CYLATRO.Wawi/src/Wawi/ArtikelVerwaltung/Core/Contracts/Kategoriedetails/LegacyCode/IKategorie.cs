namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails.LegacyCode
{
    /// <summary>
    /// A category as the category details hand it on.
    /// </summary>
    public interface IKategorie
    {
        /// <summary>The category's key (tkategorie.kKategorie).</summary>
        int Pk { get; }

        /// <summary>The category's pictures on all platforms and shops.</summary>
        System.Collections.Generic.IList<IKategoriebild> Bilder { get; }
    }
}
