using System;
using CYLATRO.Data.Contracts.TransferObjects.Sync;

namespace prireTec.BusinessLayer.Logging
{
    /// <summary>
    /// A log session as the log viewers list it: one run (of the payment matching, the outgoing payments, a sync) with its
    /// user, machine, start and end (UTC) and the status its most severe entry gave it.
    /// </summary>
    public class Logsitzung
    {
        public int Id { get; set; }

        public LogsitzungTyp Typ { get; set; }

        public int BenutzerId { get; set; }

        public string Benutzername { get; set; }

        public string Rechnername { get; set; }

        /// <summary>UTC.</summary>
        public DateTime Start { get; set; }

        /// <summary>UTC; empty while the session runs.</summary>
        public DateTime? Ende { get; set; }

        /// <summary>A session without an end is still running.</summary>
        public bool IsRunning => !Ende.HasValue;

        public LogsitzungStatus Status { get; set; }

        public string Statusmeldung { get; set; }
    }
}
