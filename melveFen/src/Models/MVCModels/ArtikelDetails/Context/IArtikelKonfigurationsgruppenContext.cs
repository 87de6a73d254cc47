/*
 * Returns the configuration groups, taking the primary key of the default language as an int.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.Context
{
    using System.Collections.Generic;
    using prireTec.classes.Models.Artikeldetails.StuecklisteKonfigurator;
    using CYLATRO.Wawi.ArtikelVerwaltung.Core.OldArtikeldetailsStructure;

    public interface IArtikelKonfigurationsgruppenContext
    {
        IList<IKonfigurationsGruppe> GetKonfigurationsGruppen(int defaultSprachePk);
    }
}
