using System.Collections.Generic;
using prireTec.classes.Models.Merkmale;

namespace prireTec.classes.Models.Artikeldetails.ArtikelMerkmal
{
    /// <summary>
    /// Die Merkmalwerte mit ihrem Merkmal, wie die Merkmalzuweisung eines Artikels sie sucht und zeigt, und das Speichern
    /// der Merkmale eines Artikels.
    /// </summary>
    public interface IArtikelMerkmalRepository
    {
        /// <summary>
        /// Die Werte, deren Merkmalname oder Wert (in der Standardsprache) den Suchbegriff enthält; mit einer Gruppe nur die
        /// ihrer Merkmale.
        /// </summary>
        IList<Merkmale.ArtikelMerkmal> SucheMerkmalWerte(string cSuchbegriff, string cGruppe = null);

        /// <summary>Die Merkmalgruppen, nach denen die Suche filtern kann.</summary>
        IList<IMerkmalGruppe> GetMerkmalGruppen();

        /// <summary>Die Werte unter den Schlüsseln (tMerkmalWert.kMerkmalWert) mit ihrem Merkmal.</summary>
        IList<Merkmale.ArtikelMerkmal> FindMerkmalWerte(IEnumerable<int> kMerkmalWerte);

        /// <summary>Die Merkmalwerte des Artikels (tArtikelMerkmal.kMerkmalWert).</summary>
        IList<int> GetMerkmalWerteVonArtikel(int kArtikel);

        /// <summary>Ersetzt die Merkmale des Artikels durch diese.</summary>
        void SpeichereArtikelMerkmale(int kArtikel, IEnumerable<IArtikelMerkmal> merkmale);
    }
}
