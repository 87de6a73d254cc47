/*
 * Contract for box queries of the mobile WMS: one box by warehouse and box key, or every box
 * holding a given item within a warehouse.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.BoxPlatz;

namespace CYLATRO.Data.Contracts.Gateways.WMS.Mobile
{
    public interface IMobileBoxPlatzControllerDataGateway
    {
        MobileBoxPlatzDto GetBoxById(WarenlagerKey warenlagerKey, BoxPlatzKey boxPlatzKey);

        List<MobileBoxPlatzArtikelDto> GetAllBoxenMitArtikel(ArtikelKey artikelKey, WarenlagerKey warenlagerKey);
    }
}
