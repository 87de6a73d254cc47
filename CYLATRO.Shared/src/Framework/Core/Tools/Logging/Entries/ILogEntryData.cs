using System.Collections.Generic;

namespace CYLATRO.Framework.Core.Tools.Logging.Entries
{
    /// <summary>
    /// The context of a logger's entries: values by name (the account, the module, the request), enumerable as pairs.
    /// </summary>
    public interface ILogEntryData : IEnumerable<KeyValuePair<string, object>>
    {
        object this[string name] { get; set; }
    }
}
