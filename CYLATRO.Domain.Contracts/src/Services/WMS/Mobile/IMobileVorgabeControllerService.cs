using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.Vorgabe;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenLagerBereich;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenLagerPlatz;

namespace CYLATRO.Domain.Contracts.Services.WMS.Mobile
{
    /// <summary>
    /// Dieser Service stellt die Datenbankabfragen, 
    /// die für den VorgabeController benötigt und gespeichert werden, zur Verfügung.
    /// </summary>
    public interface IMobileVorgabeControllerService : IDomainService
    {
        /// <summary>
        /// Holt die Vorgaben von einem Artikel.
        /// </summary>
        /// <param name="artikelKey"></param>
        /// <param name="warenlagerKey"></param>
        /// <returns></returns>
        MobileVorgabeDto GetVorgabeFromArtikel(ArtikelKey artikelKey, WarenlagerKey warenlagerKey);

        /// <summary>
        /// Verändert den Lagereich eines bestimmten Artikels und gibt die Vorgabe zurück.
        /// </summary>
        /// <param name="artikelKey"></param>
        /// <param name="warenlagerKey"></param>
        /// <param name="bereich"></param>
        /// <returns></returns>
        MobileVorgabeDto ChangeLagerBereichVorgabeFromArtikel(ArtikelKey artikelKey, WarenlagerKey warenlagerKey, MobileWarenLagerBereichDto bereich);

        /// <summary>
        /// Verändert den Lagerplatz eines bestimmten Artikels und gibt die Vorgabe zurück.
        /// </summary>
        /// <param name="artikelKey"></param>
        /// <param name="warenlagerKey"></param>
        /// <param name="lagerPlatz"></param>
        /// <returns></returns>
        MobileVorgabeDto ChangeLagerPlatzVorgabeFromArtikel(ArtikelKey artikelKey, WarenlagerKey warenlagerKey, MobileWarenLagerPlatzDto lagerPlatz);

        /// <summary>
        /// Löscht die Daten einer bestimmten Vorgabe
        /// </summary>
        /// <param name="vorgabe"></param>
        void DeleteVorgabeFromArtikel(MobileVorgabeDto vorgabe);
    }
}
