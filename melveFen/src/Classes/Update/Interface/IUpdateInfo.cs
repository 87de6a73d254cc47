/*
 * Describes what an update run exposes: mode, current client against a maximum count, version,
 * progress, current SQL, backup file, source client, status and errors.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace melveFen.Classes.Update.Interface
{
    public interface IUpdateInfo
    {
        UpdateModus.Modus UpdateModus { get; }
        string Mandant { get; set; }

        int AnzahlMandantAktuell { get; set; }
        /// <summary>
        /// Consumers can set the current count, but only read the maximum.
        /// </summary>
        int AnzahlMandantMax { get; }

        string AktuelleVersion { get; set; }

        int AnzahlFehler { get; }

        int FortschrittAktuell { get; set; }
        int FortschrittMax { get; set; }

        string CurrentSql { get; set; }
        string BackupFile { get; set; }
        string SourceMandant { get; set; }
        UpdateStatus.Status UpdateStatus { get; set; }

        IList<Exception> Exceptions { get; }
        Exception Exception { get; set; }

        int tUpdateLogLastPrimaryKey { get; set; }
    }
}
