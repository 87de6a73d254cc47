/*
 * Disposable logger that queues entries. An entry is either a severity with a message, optionally
 * with an exception, or a progress message with a nullable percent. Each entry may carry extra
 * ILogEntryData.
 */
using System;

using melveFen.Forms.Zahlungsabgleich.Logging.Entries;

using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.Logging
{
	internal interface ILogger : IDisposable
	{
		ILogEntryData Data { get; }

		void Enqueue(LogeintragSchweregrad severity, string message, ILogEntryData data = null);
		void Enqueue(LogeintragSchweregrad severity, string message, Exception error, ILogEntryData data = null);
		void Enqueue(string message, int? percentComplete, ILogEntryData data = null);
	}
}
