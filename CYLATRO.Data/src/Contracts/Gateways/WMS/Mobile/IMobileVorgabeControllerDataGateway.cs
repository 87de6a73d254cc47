/*
 * Contract for an item's Vorgabe within one warehouse in the mobile WMS: reading it, changing it
 * to a given storage area or to a given storage place, or deleting it. Both change methods return
 * the resulting Vorgabe, while deletion takes the dto itself rather than keys.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.Vorgabe;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenLagerBereich;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenLagerPlatz;

namespace CYLATRO.Data.Contracts.Gateways.WMS.Mobile
{
    public interface IMobileVorgabeControllerDataGateway
    {
        MobileVorgabeDto GetVorgabeFromArtikel(ArtikelKey artikelKey, WarenlagerKey warenlagerKey);

        MobileVorgabeDto ChangeLagerBereichVorgabeFromArtikel(ArtikelKey artikelKey, WarenlagerKey warenlagerKey, MobileWarenLagerBereichDto bereich);

        MobileVorgabeDto ChangeLagerPlatzVorgabeFromArtikel(ArtikelKey artikelKey, WarenlagerKey warenlagerKey, MobileWarenLagerPlatzDto lagerPlatz);

        void DeleteVorgabeFromArtikel(MobileVorgabeDto vorgabe);
    }
}
