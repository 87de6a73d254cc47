using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.Artikel;
using System.Collections.Generic;

namespace CYLATRO.Domain.Contracts.Services.WMS.Mobile
{
    /// <summary>
    /// Dieser Service stellt die Datenbankabfragen, 
    /// die für die Artikelcontroller benötigt und gespeichert werden, zur Verfügung.
    /// </summary>
    public interface IMobileArtikelControllerService : IDomainService
    {
        /// <summary>
        /// Zeigt alle Artikel, deren cArtNr oder cBarcod passen. Start und length sind dazu da, Pagination zu erlauben.
        /// </summary>
        /// <param name="searchKeyWord"></param>
        /// <param name="start"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        List<MobileArtikelDto> GetAllArtikelByKeyWord(string searchKeyWord, int start, int length);

        /// <summary>
        /// Zeigt alle Artikel, die auf einem WarenLagerPlatz vorhanden sind. Start und length sind dazu da, Pagination zu erlauben.
        /// </summary>
        /// <param name="warenLagerPlatzKey"></param>
        /// <param name="warenlagerKey"></param>
        /// <param name="start"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        List<MobileArtikelAufWarenLagerPlatzItem> GetAllArtikelAufWarenLagerPlatz(WarenLagerPlatzKey warenLagerPlatzKey, WarenlagerKey warenlagerKey, int start, int length);

        /// <summary>
        /// Zeigt alle Artikel, die auf einem bestimmten WarenlagerPlatz vorhanden sind und deren cArtNr oder EAN dem keyWord entsprechen.
        /// Start und length sind dazu da, Pagination zu erlauben.
        /// </summary>
        /// <param name="warenlagerKey"></param>
        /// <param name="warenLagerPlatzKey"></param>
        /// <param name="searchKeyWord"></param>
        /// <param name="start"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        List<MobileArtikelAufWarenLagerPlatzItem> GetAllArtikelByLagerPlatzAndKeyword(WarenlagerKey warenlagerKey,WarenLagerPlatzKey warenLagerPlatzKey, string searchKeyWord, int start, int length);

        /// <summary>
        /// Zeigt alle Artikel, die auf einem WarenLagerPlatz innerhalb einer Inventur gebucht wurden.
        /// </summary>
        /// <param name="wmsInventurKey"></param>
        /// <param name="warenLagerPlatzKey"></param>
        /// <returns></returns>
        List<MobileArtikelInventurDto> GetAllArtikelByInventurAndLagerPlatz(WMSInventurKey wmsInventurKey, WarenLagerPlatzKey warenLagerPlatzKey);

        /// <summary>
        /// Man bucht einen Artikel von einem WarenLagerPlatz in einer Inventur von einem Warenlager auf einen WarenLagerPlatz. Dadurch wird der Artikel gezählt.
        /// </summary>
        /// <param name="wmsInventurKey"></param>
        /// <param name="warenLagerPlatzKey"></param>
        /// <param name="artikel"></param>
        /// <param name="benutzerKey"></param>
        /// <param name="warenlagerKey"></param>
        /// <returns></returns>
        MobileArtikelInventurDto AddArtikelToInventurAndLagerPlatz(WMSInventurKey wmsInventurKey, WarenLagerPlatzKey warenLagerPlatzKey,
            MobileArtikelInventurDto artikel, BenutzerKey benutzerKey, WarenlagerKey warenlagerKey);

        /// <summary>
        /// Zeigt alle Artikel die in einem bestimmten BoxPlatz enthalten sind.
        /// </summary>
        /// <param name="boxPlatzKey"></param>
        /// <param name="warenlagerKey"></param>
        /// <returns></returns>
        List<MobileArtikelInBox> GetAllArtikelInBox(BoxPlatzKey boxPlatzKey, WarenlagerKey warenlagerKey);

        /// <summary>
        /// Zeigt die Informationen, die man im Details in der Artikelkomponente finden würde.
        /// Da die Kommunikation über http abläuft, wird hierbei eine Liste aus einem Keyvaluepair zurück gegeben.
        /// </summary>
        /// <param name="artikelKey"></param>
        /// <returns></returns>
        List<System.Collections.Generic.KeyValuePair<string, string>> GetAllArtikelDetails(ArtikelKey artikelKey);
    
        /// <summary>
        /// Entfernt aus dem Artikel einen bestimmten WarenLagerPlatz innerhalb eines Inventars. Funktioniert nur bei unbekanntem Artikel. Wenn einer vorhanden ist, so wird nur der Bestand geupdatet.
        /// </summary>
        /// <param name="wmsInventurKey"></param>
        /// <param name="warenLagerPlatzKey"></param>
        /// <param name="artikelKey"></param>
        /// <param name="charge"></param>
        /// <param name="mhd"></param>
        /// <returns></returns>
        bool DeleteArtikelFromInventurAndLagerPlatz(WMSInventurKey wmsInventurKey, WarenLagerPlatzKey warenLagerPlatzKey, ArtikelKey artikelKey, string charge, string mhd);
    
    }
}
