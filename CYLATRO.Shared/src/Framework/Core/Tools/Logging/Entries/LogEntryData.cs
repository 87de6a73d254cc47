/*
 * Keeps a logger's context values in a dictionary keyed by name. Reading an absent name gives
 * null, and storing null deletes the name, so enumeration lists only names that hold a value.
 */
using System.Collections;
using System.Collections.Generic;

namespace CYLATRO.Framework.Core.Tools.Logging.Entries
{
    /// <summary>
    /// A logger's context values by name; setting null removes a name.
    /// </summary>
    public sealed class LogEntryData : ILogEntryData
    {
        private readonly Dictionary<string, object> _items = new Dictionary<string, object>();

        public object this[string name]
        {
            get => _items.TryGetValue(name, out var value) ? value : null;
            set
            {
                // Removing instead of storing null keeps a cleared name out of the enumerated
                // pairs; removing an absent name does nothing.
                if (value == null)
                {
                    _items.Remove(name);
                }
                else
                {
                    _items[name] = value;
                }
            }
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
