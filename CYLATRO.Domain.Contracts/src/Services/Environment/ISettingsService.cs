using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.Environment;

namespace CYLATRO.Domain.Contracts.Services.Environment
{
    /// <summary>
    /// Ausgelagerter Service, der grundsätzliche Funktionalitäten bzgl. der Einstellungen zur Verfügung stellt.
    /// </summary>
    public interface ISettingsService:IDomainService
    {
        /// <summary>
        /// Gibt alle gelesenen Einstellungswerte aus der DB in einer einfachen Liste zurück
        /// </summary>
        /// <returns>Liste gefüllt mit den Einstellungen</returns>
        List<GlobalSettingDto> GetAllGlobalSettings();
    }
}
