/*
 * Named log values that can be read and written by key and enumerated as pairs.
 */
using System.Collections.Generic;

namespace melveFen.Forms.Zahlungsabgleich.Logging.Entries
{
	internal interface ILogEntryData : IEnumerable<KeyValuePair<string, object>>
	{
		object this[string name] { get; set; }
	}
}
