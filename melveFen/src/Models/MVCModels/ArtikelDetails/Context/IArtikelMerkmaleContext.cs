/*
 * Context for the Merkmale editor: a change-tracked list of article Merkmale and the languages in
 * use, both read-only.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.Context
{
    using System.Collections.Generic;
    using prireTec.Collections;
    using prireTec.classes.Models.Merkmale;
    using prireTec.classes.Models.Sprache.Interface;

    public interface IArtikelMerkmaleContext
    {
        IDeltaList<IArtikelMerkmal> ArtikelMerkmalList { get; }
        IList<ISpracheUsed> SprachenUsed { get; }
    }
}
