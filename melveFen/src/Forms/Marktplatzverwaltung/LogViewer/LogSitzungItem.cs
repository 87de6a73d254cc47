/*
 * Wraps a Logsitzung entity as a row for the log viewer. Most properties read or write the entity
 * directly, and Name builds a display label from the start time and the running state. Equality
 * and hashing use only the entity Id, so two wrappers around different instances with the same Id
 * count as equal.
 */
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using prireTec.BusinessLayer.Logging;
using System;
using System.Collections.Generic;

namespace melveFen.Forms.Marktplatzverwaltung.LogViewer
{
    internal class LogSitzungItem : IEquatable<LogSitzungItem>
    {
        public LogSitzungItem(Logsitzung sitzung)
        {
            Entity = sitzung;
        }

        public bool Equals(LogSitzungItem other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // object.Equals compares the boxed int values, so items built from separate repository
            // reads still match by Id.
            return object.Equals(Id, other.Id);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact type check means a subclass instance never equals a base instance, even
            // when the Ids match.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((LogSitzungItem)obj);
        }

        public override int GetHashCode()
        {
            return Entity?.Id.GetHashCode() ?? 0;
        }

        public Logsitzung Entity { get; }
        public int Id => Entity.Id;
        public string Name => GetName();

        private string GetName()
        {
            // An Id below 1 gets a label counting whole days from Start to now, truncated: a Start
            // 3.5 days ago gives "Letzte 3 Tage", and exactly one day gives the 24h label.
            if (Entity.Id < 1)
            {
                var days = (DateTime.Now - Start).Days;

                if (days == 1)
                {
                    return "Letzte 24h";
                }

                return $"Letzte {days} Tage";
            }

            if (IsRunning == false)
            {
                // The minutes are truncated and then raised by one, so 30 seconds shows "1 Min."
                // and 12 min 59 s shows "13 Min.".
                return $"{Start.ToLocalTime():g} ({(int)Dauer.TotalMinutes + 1} Min.)";
            }

            return $"{Start.ToLocalTime():g} - Laufend";
        }

        /// <summary>
        /// The duration is zero while the session runs; otherwise it is Ende minus Start, with now
        /// used when Ende is null.
        /// </summary>
        public TimeSpan Dauer => IsRunning ? TimeSpan.Zero : Ende.GetValueOrDefault(DateTime.Now) - Start;

        /// <summary>
        /// The setters write straight into the wrapped entity, so any other holder of the same
        /// Logsitzung sees the change.
        /// </summary>
        public int BenutzerId { get => Entity.BenutzerId; set => Entity.BenutzerId = value; }

        public LogsitzungTyp Typ { get => Entity.Typ; set => Entity.Typ = value; }

        public string Benutzername { get => Entity.Benutzername; set => Entity.Benutzername = value; }

        public string Rechnername { get => Entity.Rechnername; set => Entity.Rechnername = value; }

        public DateTime Start { get => Entity.Start; set => Entity.Start = value; }

        public bool IsRunning => Entity.IsRunning;

        public DateTime? Ende { get => Entity.Ende; set => Entity.Ende = value; }

        public LogsitzungStatus Status { get => Entity.Status; set => Entity.Status = value; }

        public string Statusmeldung { get => Entity.Statusmeldung; set => Entity.Statusmeldung = value; }
    }
}
