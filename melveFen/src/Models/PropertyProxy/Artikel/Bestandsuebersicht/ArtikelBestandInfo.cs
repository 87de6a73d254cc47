/*
 * Answers stock queries for one article by delegating to the ArtikelAllgemeinLagerRepository from
 * the injected factory. The total comes straight from the repository for articles flagged
 * IstStueckliste or IstVariationsKombiVater. For other articles it sums the entries of a
 * per-location list that is loaded once and cached. Available stock is calculated here only when
 * the article has no StuecklistenKomponenten. The remaining counts go straight to the repository
 * on every call.
 */
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.Models.Artikeldetails.ArtikelAllgemeinLager;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Models.PropertyProxy.Artikel.Bestandsuebersicht
{
    public class ArtikelBestandInfo
    {
        private IArtikel Artikel { get; }
        private IArtikelRepositoryFactory RepositoryFactory { get; }

        public ArtikelBestandInfo(IArtikel artikel, IArtikelRepositoryFactory repositoryFactory)
        {
            Artikel = artikel;
            RepositoryFactory = repositoryFactory;
        }

        public double GetLagerBestandCount()
        {

            if (Artikel.ArtikelTyp.IstStueckliste || Artikel.ArtikelTyp.IstVariationsKombiVater)
            {
                return RepositoryFactory.ArtikelAllgemeinLagerRepository.GetLagerBestandCount(Artikel);
            }

            // An empty list sums to 0.
            return LagerBestandList.Sum(Lagerbestand => Lagerbestand.Bestand);
        }

        private IReadOnlyList<IArtikelAllgemeinLagerBestand> _lagerBestandList;
        /// <summary>
        /// Loaded on first access and reused afterwards. If the repository returns null, nothing is
        /// cached and the next access queries again.
        /// </summary>
        public IReadOnlyList<IArtikelAllgemeinLagerBestand> LagerBestandList => _lagerBestandList ??= RepositoryFactory.ArtikelAllgemeinLagerRepository.GetLagerBestandList(Artikel);

        public double GetLagerVerfuegbarCount()
        {
            if (!Artikel.StuecklistenKomponentenContainer.StuecklistenKomponenten.Any())
            {
                // Each term makes its own repository call. Example: 10 in stock, 3 in orders and 2
                // blocked gives 7. The result can go below zero, because nothing clamps it.
                return GetLagerBestandCount() - GetLagerInAuftraegenCount() - GetVerfuegbarGesperrtCount();
            }

            return RepositoryFactory.ArtikelAllgemeinLagerRepository.GetLagerVerfuegbarCount(Artikel);
        }
        
        public double GetLagerInAuftraegenCount()
        {
            return RepositoryFactory.ArtikelAllgemeinLagerRepository.GetLagerInAuftraegenCount(Artikel);
        }

        public double GetVerfuegbarGesperrtCount()
        {
            return RepositoryFactory.ArtikelAllgemeinLagerRepository.GetVerfuegbarGesperrtCount(Artikel);
        }

        public double GetLagerZulaufCount()
        {
            return RepositoryFactory.ArtikelAllgemeinLagerRepository.GetLagerZulaufCount(Artikel);
        }

        public double GetAufEinkaufslisteCount()
        {
            return RepositoryFactory.ArtikelAllgemeinLagerRepository.GetAufEinkaufslisteCount(Artikel);
        }
    }
}
