/*
 * Reports whether the article behind the injected details info provider is a variation-combination
 * parent, taken directly from its HasVariationskombinationen result.
 */
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Domain;

namespace melveFen.ControllerClasses.ArtikelDetails
{
    internal class LieferantenInfoService
    {
        private readonly IArtikeldetailsInfoProvider _artikeldetailsInfoProvider;
        public LieferantenInfoService(IArtikeldetailsInfoProvider artikeldetailsInfoProvider)
        {
            _artikeldetailsInfoProvider = artikeldetailsInfoProvider;
        }
        public bool GetIsVarkombiVater()
        {
            return _artikeldetailsInfoProvider.HasVariationskombinationen();
        }
    }
}
