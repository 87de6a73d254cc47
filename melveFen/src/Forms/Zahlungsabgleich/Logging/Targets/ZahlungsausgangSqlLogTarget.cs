/*
 * Database log target for outgoing payment runs that opens a session of type 1 through the base
 * class and maps each entry to a ZahlungsausgangLogeintragEntity. Only account, time, session,
 * message and severity come from the entry; the payment columns get zeros, an empty string and the
 * current UTC time, and the entry's Request is not read.
 */
using System;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Shared;
using CYLATRO.Database;
using melveFen.Forms.Zahlungsabgleich.Logging.Entries;

// ReSharper disable ArrangeAccessorOwnerBody

namespace melveFen.Forms.Zahlungsabgleich.Logging.Targets
{
    /// <summary>
    /// Schreibt Logdaten in die Datenbank.
    /// </summary>
    internal sealed class ZahlungsausgangSqlLogTarget : ZahlungSqlLogTargetBase<ZahlungsausgangLogEntry, ZahlungsausgangLogeintragEntity>
    {
        public ZahlungsausgangSqlLogTarget() : base(logsitzungTyp: 1)
        {
        }

        protected override ZahlungsausgangLogeintragEntity CreateDbModel(ZahlungsausgangLogEntry logEntry)
        {
            var entity = new ZahlungsausgangLogeintragEntity();

            entity.ZahlungsabgleichKontoId = logEntry.Konto?.Id;
            entity.Zeitpunkt = logEntry.Timestamp;
            entity.ZahlungsabgleichLogsitzungId = Sitzung.kZahlungsabgleichLogsitzung;
            entity.Meldung = logEntry.ToString();
            entity.Schweregrad = (byte)logEntry.Severity;
            // Fixed zeros and an empty purpose here, so rows written by this target carry no
            // payment details of their own.
            entity.GutschriftId = 0;
            entity.KundeId = 0;
            entity.AnlagebenutzerId = 0;
            entity.BuchungsbenutzerId = 0;
            entity.Verwendungszweck = string.Empty;
            entity.Betrag = 0;
            // Both dates take the current time converted to UTC; they can differ by the few ticks
            // between the two calls.
            entity.Anlagedatum = DateTime.Now.ToUniversalTime();
            entity.Buchungsdatum = DateTime.Now.ToUniversalTime();

            return entity;
        }
    }
}
