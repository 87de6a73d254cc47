/*
 * Copy strategy for one article detail. It names itself, offers a list of copy modes and holds the
 * chosen one, and copies from a clone into a destination article.
 */
namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren
{
    using System.Collections.Generic;
    using melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies;
    using prireTec.classes.Models.Artikeldetails;

    public interface IArtikelDetailCopyStrategy
    {
        string DisplayName { get; }

        CopyMode Mode { get; set; }

        List<CopyMode> AvailableModes { get; }

        void ApplyToArtikel(IArtikel clone, IArtikel destinationArtikel);
    }
}
