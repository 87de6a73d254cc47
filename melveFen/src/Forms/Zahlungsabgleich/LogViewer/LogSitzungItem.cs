/*
 * Wraps a stored log session for display in the log viewer. Most properties pass straight through
 * to the wrapped entity, but Start and Ende are stored in UTC and shown in local time. Name uses a
 * resource format: finished sessions show the start and a rounded-up minute count, running ones
 * show only the start. Two items are equal when their Ids match, so fresh wrappers of the same
 * session compare equal.
 */
using System;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using prireTec.BusinessLayer.Logging;

namespace melveFen.Forms.Zahlungsabgleich.LogViewer;

internal class LogSitzungItem : IEquatable<LogSitzungItem>
{
	public LogSitzungItem(Logsitzung sitzung)
	{
		Entity = sitzung;
	}

	public Logsitzung Entity { get; }
	public int Id => Entity.Id;
	public string Name
	{
		get
		{
			if (!IsRunning)
			{
				// The minutes are truncated and then 1 is added, so 90 seconds gives 1.5 → 1 → 2,
				// and an exact 2 minutes gives 3.
				return string.Format(Resources.ZahlungResources.LogSitzungItem_Name__0_g____1__Min__, Start, (int)Dauer.TotalMinutes + 1);
			}

			return string.Format(Resources.ZahlungResources.LogSitzungItem_Name__0_g____Laufend, Start);
		}
	}
	/// <summary>
	/// A running session has a duration of zero. A finished session with no end time is measured up
	/// to now.
	/// </summary>
	public TimeSpan Dauer => !IsRunning ? Ende.GetValueOrDefault(DateTime.Now) - Start : TimeSpan.Zero;
	public int BenutzerId
	{
		get => Entity.BenutzerId;
		set => Entity.BenutzerId = value;
	}
	public LogsitzungTyp Typ
	{
		get => Entity.Typ;
		set => Entity.Typ = value;
	}
	public string Benutzername
	{
		get => Entity.Benutzername;
		set => Entity.Benutzername = value;
	}
	public string Rechnername
	{
		get => Entity.Rechnername;
		set => Entity.Rechnername = value;
	}
	public DateTime Start
	{
		// The getter converts to local time and the setter converts back to UTC, so callers only
		// ever deal in local time.
		get => Entity.Start.ToLocalTime();
		set => Entity.Start = value.ToUniversalTime();
	}
	public bool IsRunning => Entity.IsRunning;
	public DateTime? Ende
	{
		get
		{
			var ende = Entity.Ende;
			return ende?.ToLocalTime();
		}
		set => Entity.Ende = value?.ToUniversalTime();
	}
	public LogsitzungStatus Status
	{
		get => Entity.Status;
		set => Entity.Status = value;
	}
	public string Statusmeldung
	{
		get => Entity.Statusmeldung;
		set => Entity.Statusmeldung = value;
	}

	public override bool Equals(object obj)
	{
		if (obj == null) return false;

		if (ReferenceEquals(this, obj)) return true;

		if (obj.GetType() != GetType()) return false;

		return Equals((LogSitzungItem)obj);
	}

	/// <summary>
	/// The hash uses only the Id, which keeps it consistent with Equals.
	/// </summary>
	public override int GetHashCode()
	{
		return Entity?.Id.GetHashCode() ?? 0;
	}

	public bool Equals(LogSitzungItem other)
	{
		if (other == null) return false;

		if (ReferenceEquals(this, other)) return true;

		return Equals(Id, other.Id);
	}
}
