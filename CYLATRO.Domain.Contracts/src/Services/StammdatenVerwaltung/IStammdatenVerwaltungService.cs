using CYLATRO.Data.Contracts.TransferObjects.StammdatenVerwaltung;
using System.Collections.Generic;

namespace CYLATRO.Domain.Contracts.Services.StammdatenVerwaltung
{
    /// <summary>
    /// Dieser Service erlaubt den lesenden und den schreibenden Zugriff auf den Datenbankteil der Stammdatenverwaltung.
    /// </summary>
    public interface IStammdatenVerwaltungService : IDomainService
    {
        /// <summary>
        /// Gibt die Liste aller in der Datenbank eingespeicherten verfügbaren Bestellungsfarben zurück.
        /// </summary>
        IEnumerable<AuftragsfarbenViewDto> GetAllAvailableAuftragsfarben();

        /// <summary>
        /// Liefert die übergebenen Auftragsfarben in der Datenbank ab.
        /// </summary>
        /// <param name="allAuftragsfarben"></param>
        void SaveListAuftragsfarben(IEnumerable<AuftragsfarbenViewDto> allAuftragsfarben);
    }
}
