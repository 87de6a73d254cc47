/*
 * Contract for stock bookings on a storage place from the mobile WMS. Minusbuchung and Plusbuchung
 * take the same warehouse, item, place and user keys plus a booking dto, and each returns a
 * MobileWarenBuchungSuccessfullDto.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenBuchung;

namespace CYLATRO.Data.Contracts.Gateways.WMS.Mobile
{
    public interface IMobileWarenBuchungControllerDataGateway
    {
        MobileWarenBuchungSuccessfullDto MinusbuchungOnWarenLagerPlatz(WarenlagerKey warenlagerKey, ArtikelKey artikelKey, WarenLagerPlatzKey warenLagerPlatzKey, BenutzerKey benutzerKey, MobileWarenBuchungDto warenBuchung);

        MobileWarenBuchungSuccessfullDto PlusbuchungOnWarenLagerPlatz(WarenlagerKey warenlagerKey, ArtikelKey artikelKey, WarenLagerPlatzKey warenLagerPlatzKey, BenutzerKey benutzerKey, MobileWarenBuchungDto warenBuchung);
    }
}
