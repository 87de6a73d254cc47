/*
 * Domain entry point for general mobile WMS tasks: login, reading the first WMS warehouse,
 * checking whether expired MHD may be booked in, checking a target Lagerplatz, and writing a log
 * entry. Every method except GetFirstWarenlager passes its arguments and result straight through
 * the injected gateway. GetFirstWarenlager instead takes the first element of the gateway's
 * warehouse list.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Gateways.WMS.Mobile;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenLager;
using CYLATRO.Domain.Contracts.Services.WMS.Mobile;
using CYLATRO.Shared.Attributes.Documentation;

namespace CYLATRO.Domain.Wawi.Services.WMS.Mobile
{
    [Documentation]
    public class MobileControllerService : DomainServiceBase, IMobileControllerService
    {
        private readonly IMobileControllerDataGateway _mobileControllerDataGateway;

        public MobileControllerService(IMobileControllerDataGateway mobileControllerDataGateway)
        {
            _mobileControllerDataGateway = mobileControllerDataGateway;
        }

        public MobileWarenLagerDto GetFirstWarenlager()
        {
            List<MobileWarenLagerDto> wawiWarenlager = _mobileControllerDataGateway.GetAllWmsWarenlager();
            // Enumerable.First throws InvalidOperationException when the list is empty and
            // ArgumentNullException when it is null. Which warehouse counts as first depends on
            // the order the gateway returns.
            return wawiWarenlager.First();
        }

        public BenutzerDto LoginBenutzer(string username, string password)
        {
            var result = _mobileControllerDataGateway.LoginBenutzer(username, password);
            return result;
        }

        public bool IsAbgelaufenesMhdEinbuchenAllowed(WarenlagerKey warenlagerKey)
        {
            return _mobileControllerDataGateway.IsAbgelaufenesMhdEinbuchenAllowed(warenlagerKey);
        }

        public string ZielplatzErlaubtWms(ArtikelKey artikelKey, WarenLagerPlatzKey warenLagerPlatzKey, string charge, 
            string mhd)
        {
            return _mobileControllerDataGateway.ZielplatzErlaubtWms(artikelKey, warenLagerPlatzKey, charge, mhd);
        }

        public void WriteNewLog(string cMessage, BenutzerKey benutzerKey)
        {
            _mobileControllerDataGateway.WriteNewLog(cMessage, benutzerKey);
        }
    }
}
