/*
 * Disposable log target that accepts entries. It is contravariant in T, so a target of
 * LogEntryBase also serves any derived entry type.
 */
using System;

using melveFen.Forms.Zahlungsabgleich.Logging.Entries;

namespace melveFen.Forms.Zahlungsabgleich.Logging.Targets
{
	internal interface ILogTarget<in T> : IDisposable
		where T : LogEntryBase
	{
		void AddEntry(T entry);
	}
}
