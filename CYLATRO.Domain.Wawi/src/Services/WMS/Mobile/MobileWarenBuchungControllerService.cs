/*
 * Books stock out of or into a Lagerplatz for the mobile WMS client by forwarding each request to
 * the injected Warenbuchung data gateway. Both methods take the same five arguments: warehouse,
 * article, Lagerplatz, user key and the booking DTO. Both return the gateway's success DTO
 * unchanged. No quantities are checked or adjusted here.
 */
using CYLATRO.Data.Contracts.Gateways.WMS.Mobile;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenBuchung;
using CYLATRO.Domain.Contracts.Services.WMS.Mobile;
using CYLATRO.Shared.Attributes.Documentation;

namespace CYLATRO.Domain.Wawi.Services.WMS.Mobile
{
    [Documentation]
    public class MobileWarenBuchungControllerService : DomainServiceBase, IMobileWarenBuchungControllerService
    {
        private readonly IMobileWarenBuchungControllerDataGateway _mobileWarenBuchungControllerDataGateway;

        public MobileWarenBuchungControllerService(
            IMobileWarenBuchungControllerDataGateway mobileWarenBuchungControllerDataGateway)
        {
            this._mobileWarenBuchungControllerDataGateway = mobileWarenBuchungControllerDataGateway;
        }

        /// <summary>
        /// The minus and plus variants differ only in which gateway method they call. In both, the
        /// user key is handed on together with the booking.
        /// </summary>
        public MobileWarenBuchungSuccessfullDto MinusbuchungOnWarenLagerPlatz(WarenlagerKey warenlagerKey, ArtikelKey artikelKey, WarenLagerPlatzKey warenLagerPlatzKey, BenutzerKey userkey, MobileWarenBuchungDto buchung)
        {

            return this._mobileWarenBuchungControllerDataGateway.MinusbuchungOnWarenLagerPlatz(warenlagerKey, artikelKey, warenLagerPlatzKey, userkey, buchung);
        }

        public MobileWarenBuchungSuccessfullDto PlusbuchungOnWarenLagerPlatz(WarenlagerKey warenlagerKey, ArtikelKey artikelKey, WarenLagerPlatzKey warenLagerPlatzKey, BenutzerKey userkey, MobileWarenBuchungDto buchung)
        {
            return this._mobileWarenBuchungControllerDataGateway.PlusbuchungOnWarenLagerPlatz(warenlagerKey, artikelKey, warenLagerPlatzKey, userkey, buchung);
        }
    }
}
