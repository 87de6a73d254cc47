/*
 * Contract for general mobile WMS calls: listing warehouses, logging in by user name and password,
 * asking IsAbgelaufenesMhdEinbuchenAllowed per warehouse, and writing a log message for a user.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenLager;

namespace CYLATRO.Data.Contracts.Gateways.WMS.Mobile
{
    public interface IMobileControllerDataGateway
    {
        List<MobileWarenLagerDto> GetAllWmsWarenlager();

        BenutzerDto LoginBenutzer(string username, string password);

        bool IsAbgelaufenesMhdEinbuchenAllowed(WarenlagerKey warenlagerKey);

        /// <summary>
        /// The target place check answers with a string, not a bool, for an item, place, charge and
        /// mhd.
        /// </summary>
        string ZielplatzErlaubtWms(ArtikelKey artikelKey, WarenLagerPlatzKey warenLagerPlatzKey, string charge, string mhd);

        void WriteNewLog(string cMessage, BenutzerKey benutzerKey);
    }
}
