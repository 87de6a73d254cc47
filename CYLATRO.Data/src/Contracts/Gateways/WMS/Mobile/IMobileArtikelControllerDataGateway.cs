/*
 * Contract for the mobile WMS item queries and stocktaking edits. It covers searching items by
 * keyword, listing items on a storage place or in a box, reading an item's details as key-value
 * pairs, and adding or removing an item of a stocktaking on a place. The list methods on places
 * and keywords take start and length for paging.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.Artikel;

namespace CYLATRO.Data.Contracts.Gateways.WMS.Mobile
{
    public interface IMobileArtikelControllerDataGateway
    {
        List<MobileArtikelDto> GetAllArtikelByKeyWord(string keyWord, int start, int length);

        List<MobileArtikelAufWarenLagerPlatzItem> GetAllArtikelAufWarenLagerPlatz(WarenLagerPlatzKey warenLagerPlatzKey, WarenlagerKey warenlagerKey, int start, int length);

        /// <summary>
        /// Takes the warehouse key before the place key, the reverse of
        /// GetAllArtikelAufWarenLagerPlatz, so callers must keep the order apart.
        /// </summary>
        List<MobileArtikelAufWarenLagerPlatzItem> GetAllArtikelByLagerPlatzAndKeyword(WarenlagerKey warenlagerKey, WarenLagerPlatzKey warenLagerPlatzKey, string keyWord, int start, int length);

        List<MobileArtikelInventurDto> GetAllArtikelByInventurAndLagerPlatz(WMSInventurKey wmsInventurKey, WarenLagerPlatzKey warenLagerPlatzKey);

        MobileArtikelInventurDto AddArtikelToInventurAndLagerPlatz(WMSInventurKey wmsInventurKey, WarenLagerPlatzKey warenLagerPlatzKey, MobileArtikelInventurDto artikel, BenutzerKey benutzerKey, WarenlagerKey warenlagerKey);

        List<MobileArtikelInBox> GetAllArtikelInBox(BoxPlatzKey boxPlatzKey, WarenlagerKey warenlagerKey);

        List<KeyValuePair<string, string>> GetArtikelDetails(ArtikelKey artikelKey);

        /// <summary>
        /// Picks the entry by charge and mhd strings as well as by item, place and stocktaking.
        /// </summary>
        bool DeleteArtikelFromInventurAndLagerPlatz(WMSInventurKey wmsInventurKey, WarenLagerPlatzKey warenLagerPlatzKey, ArtikelKey artikelKey, string charge, string mhd);
    }
}
