/*
 * Contract for storage place queries of the mobile WMS. It offers empty or already assigned places
 * as suggestions for an item, and looks up one place by name or by key. It also reads the places
 * of a stocktaking, all of them or one by name, and the places holding an item. Finally, it marks
 * a place empty within a stocktaking.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenLagerPlatz;

namespace CYLATRO.Data.Contracts.Gateways.WMS.Mobile
{
    public interface IMobileWarenLagerPlatzControllerDataGateway
    {
        /// <summary>
        /// Both suggestion lists share their parameter order: item, warehouse, then start and
        /// length.
        /// </summary>
        List<MobileWarenLagerPlatzVorschlagDto> GetAllEmptyWarenLagerPlatz(ArtikelKey artikelKey, WarenlagerKey warenlagerKey, int start, int length);

        List<MobileWarenLagerPlatzVorschlagDto> GetAllAssignedWarenLagerPlatz(ArtikelKey artikelKey, WarenlagerKey warenlagerKey, int start, int length);

        MobileWarenLagerPlatzDto GetWarenLagerPlatzByName(WarenlagerKey warenlagerKey, string warenLagePlatzName);

        MobileWarenLagerPlatzDto GetWarenLagerPlatzById(WarenlagerKey warenlagerKey, WarenLagerPlatzKey warenLagerPlatzKey);

        List<MobileWarenLagerPlatzInventurDto> GetAllWarenLagerPlatzByInventur(WarenlagerKey warenlagerKey, WMSInventurKey wmsInventurKey);

        MobileWarenLagerPlatzInventurDto GetWarenLagerPlatzByNameAndInventur(WarenlagerKey warenlagerKey, WMSInventurKey wmsInventurKey, string name);

        List<MobileWarenLagerPlatzArtikelDto> GetAllLagerPlatzMitArtikel(ArtikelKey artikelKey, WarenlagerKey warenlagerKey);

        void SetWarenLagerPlatzEmptyByInventur(WarenlagerKey warenlagerKey, WMSInventurKey wmsInventurKey, WarenLagerPlatzKey warenLagerPlatzKey);
    }
}
