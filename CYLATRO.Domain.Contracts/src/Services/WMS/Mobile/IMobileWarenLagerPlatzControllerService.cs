using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenLagerPlatz;
using System.Collections.Generic;

namespace CYLATRO.Domain.Contracts.Services.WMS.Mobile
{
    /// <summary>
    /// Dieser Service stellt die Datenbankabfragen, 
    /// die für den WarenlagerPlatzController benötigt und gespeichert werden, zur Verfügung.
    /// </summary>
    public interface IMobileWarenLagerPlatzControllerService : IDomainService
    {
        /// <summary>
        /// Zeigt alle Vorschläge für LagerPlätze an, die noch leer sind. Dabei werden alle Artikel in ihren Vorgaben beachtet, sprich auch alle LagerPlätze des restlichen Warenlagers innerhalb der Vorschläge angezeigt, sofern es leere LagerPlätze gibt.
        /// </summary>
        /// <param name="artikelKey"></param>
        /// <param name="warenlagerKey"></param>
        /// <param name="start"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        List<MobileWarenLagerPlatzVorschlagDto> GetAllEmptyWarenLagerPlatz(ArtikelKey artikelKey, WarenlagerKey warenlagerKey, int start, int length);

        /// <summary>
        /// Zeigt alle zugewiesenen Vorgaben des Artikels an, die noch leer sind.
        /// </summary>
        /// <param name="artikelKey"></param>
        /// <param name="warenlagerKey"></param>
        /// <param name="start"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        List<MobileWarenLagerPlatzVorschlagDto> GetAllAssignedWarenLagerPlatz(ArtikelKey artikelKey, WarenlagerKey warenlagerKey, int start, int length);

        /// <summary>
        /// Zeigt einen bestimmten WarenLagerPlatz an, der anhand des Names gesucht wird.
        /// </summary>
        /// <param name="warenlagerKey"></param>
        /// <param name="warenLagePlatzName"></param>
        /// <returns></returns>
        MobileWarenLagerPlatzDto GetWarenLagerPlatzByName(WarenlagerKey warenlagerKey, string warenLagePlatzName);

        /// <summary>
        /// Gibt einen WarenLagerPlatz wieder, der vom Key her gesucht wurde.
        /// </summary>
        /// <param name="warenlagerKey"></param>
        /// <param name="warenLagerPlatzKey"></param>
        /// <returns></returns>
        MobileWarenLagerPlatzDto GetWarenLagerPlatzById(WarenlagerKey warenlagerKey, WarenLagerPlatzKey warenLagerPlatzKey);

        /// <summary>
        /// Offenbart alle LagerPlätze, die innerhalb einer Inventur gebucht wurden und somit unter Umständen Artikel haben, die dann gezaehlt wurden.
        /// </summary>
        /// <param name="warenlagerKey"></param>
        /// <param name="wmsInventurKey"></param>
        /// <returns></returns>
        List<MobileWarenLagerPlatzInventurDto> GetAllWarenLagerPlatzByInventur(WarenlagerKey warenlagerKey, WMSInventurKey wmsInventurKey);

        /// <summary>
        /// Holt einen bestimmten WarenLagerPlatz von einer bestimmten Inventur.
        /// </summary>
        /// <param name="warenlagerKey"></param>
        /// <param name="wmsInventurKey"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        MobileWarenLagerPlatzInventurDto GetWarenLagerPlatzByNameAndInventur(WarenlagerKey warenlagerKey, WMSInventurKey wmsInventurKey, string name);
        
        /// <summary>
        /// Gibt alle WarenLagerPlaetze wieder, die mit dem relevanten Artikel verknüpft sind.
        /// </summary>
        /// <param name="artikelKey"></param>
        /// <param name="warenlagerKey"></param>
        /// <returns></returns>
        List<MobileWarenLagerPlatzArtikelDto> GetAllLagerPlatzMitArtikel(ArtikelKey artikelKey, WarenlagerKey warenlagerKey);

        /// <summary>
        /// Setzt den WarenlagerPlatz in der Inventur auf 0 und somit leer. DANGER: Die Methode ist datenzerstörend.
        /// </summary>
        /// <param name="warenlagerKey"></param>
        /// <param name="wmsInventurKey"></param>
        /// <param name="warenLagerPlatzKey"></param>
        void SetWarenLagerPlatzEmptyByInventur(WarenlagerKey warenlagerKey, WMSInventurKey wmsInventurKey, WarenLagerPlatzKey warenLagerPlatzKey);
    }
}
