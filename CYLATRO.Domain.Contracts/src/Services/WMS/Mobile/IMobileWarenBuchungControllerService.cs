using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenBuchung;

namespace CYLATRO.Domain.Contracts.Services.WMS.Mobile
{
    /// <summary>
    /// Dieser Service stellt die Datenbankabfragen, 
    /// die für den WarenbuchungsController benötigt und gespeichert werden, zur Verfügung.
    /// </summary>
    public interface IMobileWarenBuchungControllerService: IDomainService
    {
        /// <summary>
        /// Bucht den Artikel mit den angegebenen Mengen vom WarenlagerPlatz ab
        /// </summary>
        /// <param name="warenlagerKey">WWaerenlager Key</param>
        /// <param name="artikelKey">Artikel Key</param>
        /// <param name="warenLagerPlatzKey">WarenLagerPlatz von dem der Artikel abzubuchen ist</param>
        /// <param name="userkey">Benutzer Key</param>
        /// <param name="buchung">DTO mit der anzahl der abzubuchenden Artikel. die charge, mhd und inventur wird für die Buchung herangezogen.
        /// Wichtig: die menge wird da nicht verwendet</param>
        /// <returns>tNullBestandLetzterArtikel = true wenn die Buchung erfolgreich durchgeführt wurde und der der ausgewählte bestand NULL ist, ansonsten false</returns>
        MobileWarenBuchungSuccessfullDto MinusbuchungOnWarenLagerPlatz(WarenlagerKey warenlagerKey, ArtikelKey artikelKey, WarenLagerPlatzKey warenLagerPlatzKey, BenutzerKey userkey, MobileWarenBuchungDto buchung);

        /// <summary>
        /// Bucht den Artikel mit den angegebenen Mengen auf den WarenlagerPlatz auf
        /// </summary>
        /// <param name="warenlagerKey">WWaerenlager Key</param>
        /// <param name="artikelKey">Artikel Key</param>
        /// <param name="warenLagerPlatzKey">WarenLagerPlatz auf den der Artikel aufzubuchen ist</param>
        /// <param name="userkey">Benutzer Key</param>
        /// <param name="buchung">DTO mit der anzahl der aufzubuchenden Artikel. die charge, mhd und inventur wird für die Buchung herangezogen.
        /// Wichtig: die menge wird da nicht verwendet</param>
        /// <returns>tNullBestandLetzterArtikel = true wenn die Buchung erfolgreich durchgeführt wurde und der der ausgewählte bestand NULL ist, ansonsten false</returns>
        MobileWarenBuchungSuccessfullDto PlusbuchungOnWarenLagerPlatz(WarenlagerKey warenlagerKey, ArtikelKey artikelKey, WarenLagerPlatzKey warenLagerPlatzKey, BenutzerKey userkey, MobileWarenBuchungDto buchung);
    }
}
