/*
 * Checks a list of selected articles against the article this inspector was built for and returns
 * error texts for each article that may not be added. It fetches detail infos for all selected
 * keys in one repository call. For each info it collects the faults reported by the article type
 * service plus a fixed message when the article is the opened one. It then maps those errors back
 * to the matching selected entry.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelTyp;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Repository.ArtikelDetails.Shared;
using CYLATRO.Wawi.ArtikelVerwaltung.Shared;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.ControllerClasses.ArtikelDetails.StuecklisteKonfigurator
{
    internal class StuecklistenArtikelSelectionInspector : IArtikelSelectionInspector
    {
        /// <summary>
        /// Key of the opened article; selecting this same article always yields an error.
        /// </summary>
        private readonly ArtikelKey artikelKey;
        private readonly ISourceArtikelRepository sourceArtikelRepository;
        private readonly IArtikelTypService artikelTypService;

        public StuecklistenArtikelSelectionInspector(ArtikelKey artikelKey, ISourceArtikelRepository sourceArtikelRepository, IArtikelTypService artikelTypService)
        {
            this.artikelKey = artikelKey;
            this.sourceArtikelRepository = sourceArtikelRepository;
            this.artikelTypService = artikelTypService;
        }

        /// <summary>
        /// Only articles with at least one error get an entry, so an empty dictionary means every
        /// returned article passed.
        /// </summary>
        public IDictionary<ISelectedArtikel, IList<string>> CheckArtikel(IList<ISelectedArtikel> selectedArtikel)
        {
            var standardArtikelDetailsInfos = this.sourceArtikelRepository.GetStandardArtikelDetailsInfos(selectedArtikel.Select(artikel => artikel.ArtikelKey).ToList());

            var result = new Dictionary<ISelectedArtikel, IList<string>>();

            foreach (var artikeldetailsInfo in standardArtikelDetailsInfos)
            {
                var errorsForArtikel = new List<string>();
                var transition = artikelTypService.DarfStuecklistenKomponenteWerden(artikeldetailsInfo.ArtikelDetailsTyp);

                // A fault with no text still counts as an error, shown as an empty string.
                var transitionErrors = transition.TransitionFaults.Select(tf => TransitionResourceMapper.GetTransitionFaultText(tf) ?? "").ToList();
                if (transitionErrors.Any())
                {
                    errorsForArtikel.AddRange(transitionErrors);
                }

                if(artikeldetailsInfo.ArtikelKey == this.artikelKey)
                {
                    errorsForArtikel.Add(melveFen.Forms.ArtikelVerwaltung.Resources.Artikeldetails.StuecklisteArtikelauswahl_FehlerInDerAuswahl_GeoeffneterArtikel ?? "");
                }

                // Single throws unless exactly one selected entry has this key, so selecting the
                // same article twice fails here.
                var selectedArtikelElement = selectedArtikel.Single(x => x.ArtikelKey == artikeldetailsInfo.ArtikelKey);

                if (errorsForArtikel.Any())
                {
                    result.Add(selectedArtikelElement, errorsForArtikel);
                }
            }

            return result;
        }
    }
}
