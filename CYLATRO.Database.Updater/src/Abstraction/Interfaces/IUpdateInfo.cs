using System;
using System.Collections.Generic;

namespace CYLATRO.Database.Update.Abstraction.Interfaces
{
    /// <summary>
    /// Stand und Fehler des Updates eines Mandanten, wie Update und Sicherung sie fortschreiben.
    /// </summary>
    public interface IUpdateInfo
    {
        UpdateModus.Modus UpdateModus { get; }

        /// <summary>Die Datenbank, die aktualisiert wird.</summary>
        string Mandant { get; set; }

        string CurrentSql { get; set; }

        string BackupFile { get; set; }

        IList<Exception> Exceptions { get; }

        void AddException(Exception exception);
    }
}
