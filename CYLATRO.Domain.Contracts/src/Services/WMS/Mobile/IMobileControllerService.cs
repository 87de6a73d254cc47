using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenLager;

namespace CYLATRO.Domain.Contracts.Services.WMS.Mobile
{
    /// <summary>
    /// Dieser Service stellt die Datenbankabfragen, 
    /// die für den Mobilen Controllers benötigt und gespeichert werden, zur Verfügung.
    /// </summary>
    public interface IMobileControllerService : IDomainService
    {
        /// <summary>
        /// Gibt das erste existierende Warenlager zurück. Wird benötigt um Abfragen zu tätigen, die von keinem Warenlagerermittlung Hilfe erhalten.
        /// </summary>
        /// <returns></returns>
        MobileWarenLagerDto GetFirstWarenlager();

        /// <summary>
        /// Gibt den Benutzer wieder, falls er existiert und 
        /// sein Standardlager mit der UserId verknüpft ist.
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        BenutzerDto LoginBenutzer(string username, string password);

        /// <summary>
        /// Prüft ob das Warenlager das Zubuchen von Ware mit abgelaufenen MHDs erlaubt
        /// </summary>
        /// <param name="warenlagerKey"></param>
        /// <returns></returns>
        bool IsAbgelaufenesMhdEinbuchenAllowed(WarenlagerKey warenlagerKey);

        /// <summary>
        /// Prüft, ob die Charge prinzipiell am gescannten Zielplatz gebucht werden kann.
        /// </summary>
        /// <param name="artikelKey"></param>
        /// <param name="warenLagerPlatzKey"></param>
        /// <param name="charge"></param>
        /// <param name="mhd"></param>
        /// <returns></returns>
        string ZielplatzErlaubtWms(ArtikelKey artikelKey, WarenLagerPlatzKey warenLagerPlatzKey, string charge, string mhd);

        /// <summary>
        /// Erstellt einen neuen Log
        /// </summary>
        /// <param name="cMessage"></param>
        /// <param name="benutzerKey"></param>
        void WriteNewLog(string cMessage, BenutzerKey benutzerKey);
    }
}
