/*
 * Article context that also reports whether Amazon Sonderpreise are available.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.Context
{
    using prireTec.classes.Interfaces;
    using prireTec.classes.Models.Artikeldetails;

    public interface IArtikelSonderpreiseContext : IArtikelContainer, ICanSaveInDb
    {
        bool AmazonSonderpreiseVerfuegbar { get; }
    }
}
