using lanvaFen.Linq;
using prireTec.BusinessLayer.Zahlungsabgleich;
using System;
using System.Runtime.CompilerServices;

namespace melveFen.Forms.Zahlungsabgleich.Logging.Entries
{
	/// <summary>
	/// Bildet einen Logeintrag ab.
	/// </summary>
	internal class LogEntryBase
	{
		#region Fields

		private readonly Exception _error;
		private readonly string _message;
		private readonly LogeintragSchweregrad _severity;
		private readonly DateTime _timestamp;
		private readonly int? _percentComplete;
		private readonly ILogEntryData _data;

		#endregion
		#region Constructors

		/// <summary>
		/// Erstellt eine Instanz von <see cref="LogEntryBase"/>.
		/// </summary>
		/// <param name="severity">Der Status.</param>
		/// <param name="message">Die Meldung.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogEntryBase(LogeintragSchweregrad severity, string message, ILogEntryData data)
		{
			// Stored in UTC; convert before showing local times.
			_timestamp = DateTime.UtcNow;
			_severity = severity;
			_message = message;
			_data = data;
		}

		/// <summary>
		/// Erstellt eine Instanz von <see cref="LogEntryBase"/>.
		/// </summary>
		/// <param name="severity">Der Status.</param>
		/// <param name="percentComplete">Der Prozentwert des Fortschritts.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogEntryBase(LogeintragSchweregrad severity, int? percentComplete, ILogEntryData data)
		{
			// This constructor leaves Message null, so ToString shows an empty message part.
			_timestamp = DateTime.UtcNow;
			_severity = severity;
			_percentComplete = percentComplete;
			_data = data;
		}

		/// <summary>
		/// Erstellt eine Instanz von <see cref="LogEntryBase"/>.
		/// </summary>
		/// <param name="severity">Der Status.</param>
		/// <param name="message">Die Meldung.</param>
		/// <param name="error">Der Fehler.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogEntryBase(LogeintragSchweregrad severity, string message, Exception error, ILogEntryData data)
		{
			_timestamp = DateTime.UtcNow;
			_severity = severity;
			_message = message;
			_error = error;
			_data = data;
		}

		/// <summary>
		/// Erstellt eine Instanz von <see cref="LogEntryBase"/>.
		/// </summary>
		/// <param name="severity">Der Status.</param>
		/// <param name="message">Die Meldung.</param>
		/// <param name="percentComplete">Der Prozentwert des Fortschritts.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogEntryBase(LogeintragSchweregrad severity, string message, int? percentComplete, ILogEntryData data)
		{
			_timestamp = DateTime.UtcNow;
			_severity = severity;
			_message = message;
			_percentComplete = percentComplete;
			_data = data;
		}
		#endregion
		#region Properties

		/// <summary>
		/// Der Status.
		/// </summary>
		public LogeintragSchweregrad Severity =>
			_severity;

		/// <summary>
		/// Die Meldung.
		/// </summary>
		public string Message =>
			_message;

		/// <summary>
		/// Der Zeitstempel.
		/// </summary>
		public DateTime Timestamp =>
			_timestamp;

		/// <summary>
		/// Der Prozentwert des Fortschritts.
		/// </summary>
		public int? PercentComplete =>
			_percentComplete;

		/// <summary>
		/// Der Fehler.
		/// </summary>
		public Exception Error =>
			_error;

		public ILogEntryData Data =>
			_data;
		#endregion
		#region Methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Null or empty parts stay as empty angle brackets so the three fields keep a fixed
			// layout, e.g. "<Meldung: x> <> <>".
			var messageString = string.IsNullOrEmpty(Message) ? string.Empty : $"Meldung: {Message}";
			var percentString = !PercentComplete.HasValue ? string.Empty : $"Prozentwert: {PercentComplete}";
			var errorMessage = _error == null ? string.Empty : $"Fehler: {_error.GetAllMessages()}";

			return $"<{messageString}> <{percentString}> <{errorMessage}>";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Exception ToException()
		{
			// The stored exception is returned as it is; otherwise a new exception wraps the text
			// from ToString, so callers always get a non-null exception.
			return this._error ?? new Exception(ToString());
		}
		#endregion
	}

	/// <summary>
	/// Key/value context store for log entries, where a null value means the key is absent.
	/// </summary>
	internal class LogEntryData : ILogEntryData
	{
		#region Fields

		private readonly System.Collections.Generic.Dictionary<string, object> _items;

		#endregion
		#region Constructors

		/// <summary>
		/// Erstellt eine Instanz von <see cref="LogEntryData"/>.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogEntryData()
		{
			// Initial capacity 10 only presizes the dictionary; it is not an upper limit.
			_items = new System.Collections.Generic.Dictionary<string, object>(10);
		}

		/// <summary>
		/// Erstellt eine Instanz von <see cref="LogEntryData"/>.
		/// </summary>
		/// <param name="data">Die Informationen.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogEntryData(ILogEntryData data)
		{
			_items = new System.Collections.Generic.Dictionary<string, object>(10);
			// Copies a snapshot of the source entries; later changes to the source do not show
			// here.
			foreach (var item in data)
			{
				_items[item.Key] = item.Value;
			}
		}
		#endregion
		#region Properties

		public object this[string name]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// A missing key yields null instead of throwing KeyNotFoundException.
				return _items.TryGetValue(name, out var value) ? value : null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (value == null)
				{
					// Assigning null deletes the key, so enumeration never yields null values.
					_items.Remove(name);
				}
				else
				{
					_items[name] = value;
				}
			}
		}
		#endregion
		#region Methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		public System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, object>> GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		#endregion
	}
}
