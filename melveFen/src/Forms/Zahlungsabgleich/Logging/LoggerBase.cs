/*
 * Gives every logger its own context store, created empty when the object is built and exposed
 * through Data. Derived classes decide what Dispose and the three Enqueue overloads actually do.
 */
using melveFen.Forms.Zahlungsabgleich.Logging.Entries;
using prireTec.BusinessLayer.Zahlungsabgleich;
using System;
using System.Runtime.CompilerServices;

namespace melveFen.Forms.Zahlungsabgleich.Logging
{
	/// <summary>
	/// Stellt einen Logger dar.
	/// </summary>
	internal abstract class LoggerBase : ILogger
	{
		#region Fields

		private readonly ILogEntryData _data;

		#endregion
		#region Constructors

		/// <summary>
		/// Erstellt eine Instanz von <see cref="LoggerBase"/>.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected LoggerBase()
		{
			// Assigned once and never replaced, so values attached through Data last as long as
			// the logger; with LogEntryData, setting a value to null removes it.
			_data = new LogEntryData();
		}
		#endregion
		#region Properties

		public ILogEntryData Data =>
			_data;
		#endregion
		#region Methods

		public abstract void Dispose();

		public abstract void Enqueue(LogeintragSchweregrad severity, string message, ILogEntryData data);

		public abstract void Enqueue(LogeintragSchweregrad severity, string message, Exception error, ILogEntryData data);

		public abstract void Enqueue(string message, int? percentComplete, ILogEntryData data);
		#endregion
	}
}
