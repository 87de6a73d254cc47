/*
 * Base contract for contexts that carry one non-null article and can be saved.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.Context
{
    using JetBrains.Annotations;
    using prireTec.classes.Interfaces;
    using prireTec.classes.Models.Artikeldetails;

    public interface IArtikelContainer : ICanSaveInDb
    {
        [NotNull] IArtikel Artikel { get; }
    }
}
