/*
 * Declares the contract for everything an article detail view works with: lookup lists such as
 * manufacturers, product groups, units, languages, shops and customer groups, along with stock
 * figures, marketplace prices, the article aggregate and the services around it. Data is exposed
 * through get-only properties, so consumers can read it but not replace it through this interface.
 * The parameterless void Reset, Refresh and Changed methods form a separate group from the
 * readers, and Save is the only member that takes the acting user's key.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.OldArtikeldetailsStructure;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.ApplicationServices.ShopActivation;
using prireTec.classes.Models.Attribute;
using CYLATRO.Wawi.Scx.Core.Contracts.Entities;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Allgemein;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelTyp;
using prireTec.classes.Models.KundenGruppe;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Domain;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Domain.ArtikelDetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Verkaufskanaele;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Repository.ArtikelDetails.SelectionData;
using prireTec.classes.Models.Shop;
using prireTec.classes.Models.Sprache.Interface;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated
{
    public interface IArtikelDetailsContext
    {
        /// <summary>
        /// Takes the primary key of the default language as a plain int, unlike
        /// GetMedienDirectories, which takes a typed ShopKey.
        /// </summary>
        IReadOnlyList<IKonfigurationsGruppe> GetKonfigurationsGruppen(int defaultSprachePk);
        IReadOnlyList<MedienDir> GetMedienDirectories(ShopKey shopKey);
        /// <summary>
        /// Needs an info provider from the caller, and no other member of this interface takes one.
        /// </summary>
        IArtikelDetailsTyp GetCurrentArtikelDetailsTyp(IArtikeldetailsInfoProvider artikeldetailsInfoProvider);
        /// <summary>
        /// All count getters return double, so the quantities they report may be fractional rather
        /// than whole numbers.
        /// </summary>
        double GetGesperrtCount();
        void ResetLagerBestandList();
        void ResetHerstellerListe();
        void RefreshAmazonPreise();
        void RefresheBayPreise();
        /// <summary>
        /// Returns the key of the saved article, and the acting user's key is its only input.
        /// </summary>
        ArtikelKey Save(BenutzerKey aktuellerBenutzer);
        double GetLagerBestandCount();
        double GetLagerZulaufCount();
        double GetAufEinkaufslisteCount();
        double GetLagerInAuftraegenCount();
        double GetLagerVerfuegbarCount();
        double GetInStreckenlagernCount();
        /// <summary>
        /// Both sales-channel methods share one signature, taking the channel key and the new
        /// category key and returning a Task to await.
        /// </summary>
        Task ChangeArtikelVerkaufskanalKategorieAsync(ScxShopKey verkaufskanalKey, ScxCategoryKey newVerkaufskanalKategorieKey);
        Task UpdateVerkaufskanalFelderKategorieAsync(ScxShopKey verkaufskanalKey, ScxCategoryKey newVerkaufskanalKategorieKey);
        void AddDateiTyp(IDateiTyp dateiTyp);
        void RemoveDateiTyp(IDateiTyp dateiTyp);
        List<ShopActivationSettings> GetShopActivationSettings();
        void LagerBestandChanged();
        void KonfigurationsgruppenStammdatenChanged();
        IReadOnlyList<IHersteller> HerstellerListe { get; }
        IReadOnlyList<IWarengruppe> WarengruppeListe { get; }
        IReadOnlyList<IVersandKlasse> VersandKlasseListe { get; }
        IReadOnlyList<ISteuerKlasse> SteuerKlasseListe { get; }
        IReadOnlyList<IMassEinheit> MassEinheiten { get; }
        IReadOnlyList<IEinheit> Einheiten { get; }
        IReadOnlyList<ISpracheUsed> SprachenUsed { get; }
        /// <summary>
        /// LagerBestandList and LagerBestaende further down have the same element type, so check
        /// the implementation before treating them as interchangeable.
        /// </summary>
        IReadOnlyList<IArtikelAllgemeinLagerBestand> LagerBestandList { get; }
        IReadOnlyList<IDateiTyp> DateiTypen { get; }
        IReadOnlyList<IArtikelAllgemeinLagerReserviert> LagerReserviertList { get; }
        IReadOnlyList<IArtikelEigenesFeld> EigeneFelder { get; }
        ArtikelKey ArtikelKey { get; }
        IReadOnlyList<IArtikelAllgemeinLagerZulauf> LagerZulaufList { get; }
        IReadOnlyList<IKundenGruppe> KundenGruppen { get; }
        IReadOnlyList<IShopKundenGruppe> ShopKundenGruppeList { get; }
        IReadOnlyList<IShop> ShopListe { get; }
        IReadOnlyList<IAmazonPreis> AmazonPreise { get; }
        IReadOnlyList<IEbayPreis> EbayPreise { get; }
        IArtikelRepositoryFactory RepositoryFactory { get; }
        IArtikeldetailsArtikel Artikel { get; }
        ArtikeldetailsAggregate ArtikelAggregate { get; }
        IReadOnlyList<string> ArtikelSperren { get; }
        bool IsSaveInProgress { get; }
        ISpracheUsed CurrentSprache { get; }
        IReadOnlyList<IArtikelAllgemeinLagerBestand> LagerBestaende { get; }
        ArtikelSelectionData ArtikelSelectorData { get; }
        ArtikelDetailsService ArtikelDetailsService { get; }
        IArtikelScxService ArtikelScxService { get; }
        IArtikelTypService ArtikelTypService { get; }
        prireTec.classes.ISteuer Steuer { get; }
        ArtikelBestaende ArtikelBestaende { get; }
        IReadOnlyList<IAttribut> Attribute { get; }
        /// <summary>
        /// Raised with a plain EventHandler, so subscribers receive no data beyond the sender and
        /// EventArgs.
        /// </summary>
        event EventHandler RequestCommitEigeneFelderChanges;
    }
}
