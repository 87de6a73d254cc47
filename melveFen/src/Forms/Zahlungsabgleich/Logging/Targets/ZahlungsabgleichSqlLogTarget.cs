/*
 * Database log target for payment matching runs that opens a session of type 0 through the base
 * class and turns each buffered entry into a ZahlungsabgleichLogeintragEntity when the base
 * flushes.
 */
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Shared;
using CYLATRO.Database;
using melveFen.Forms.Zahlungsabgleich.Logging.Entries;
using melveFen.Forms.Zahlungsabgleich.Resources;

// ReSharper disable ArrangeAccessorOwnerBody

namespace melveFen.Forms.Zahlungsabgleich.Logging.Targets
{
    /// <summary>
    /// Schreibt Logdaten in die Datenbank.
    /// </summary>
    internal sealed class ZahlungsabgleichSqlLogTarget : ZahlungSqlLogTargetBase<ZahlungsabgleichLogEntry, ZahlungsabgleichLogeintragEntity>
    {
        public ZahlungsabgleichSqlLogTarget() : base(logsitzungTyp: 0)
        {
        }

        protected override ZahlungsabgleichLogeintragEntity CreateDbModel(ZahlungsabgleichLogEntry logEntry)
        {
            var entity = new ZahlungsabgleichLogeintragEntity();

            // Null when the entry has no account; the message column receives the full ToString
            // text, including module, account name, progress and exception messages.
            entity.ZahlungsabgleichKontoId = logEntry.Konto?.Id;
            entity.Zeitpunkt = logEntry.Timestamp;
            entity.ZahlungsabgleichLogsitzungId = Sitzung.kZahlungsabgleichLogsitzung;
            entity.Meldung = logEntry.ToString();
            // Stores the numeric enum value as a byte.
            entity.Schweregrad = (byte)logEntry.Severity;

            return entity;
        }
    }
}
