/*
 * Context for the article-files editor. It offers the file types as a change-tracked list, the
 * languages in use and the media directories for a given shop key, besides the article and saving.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.Context
{
    using System.Collections.Generic;
    using prireTec.classes.Interfaces;
    using prireTec.Collections;
    using prireTec.classes.Models.Artikeldetails.ArtikelDateien;
    using prireTec.classes.Models.Sprache.Interface;

    public interface IArtikelDateienContext : IArtikelContainer, ICanSaveInDb
    {
        IDeltaList<IDateiTyp> DateiTypen { get; set; }

        IList<ISpracheUsed> SprachenUsed { get; set; }

        List<MedienDir> GetMedienDirectories(int kShop);
    }
}
