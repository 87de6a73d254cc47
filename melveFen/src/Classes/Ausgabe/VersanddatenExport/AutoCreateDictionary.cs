using System;
using System.Collections.Generic;

namespace melveFen.Classes.Ausgabe.VersanddatenExport
{
    /// <summary>
    /// Klasse für ein Dictionary welches bei einem Item Get Aufruf das alt vorhandene Item zurückgibt oder ein neues anlegt und gibt
    /// </summary>
    public sealed class AutoCreateDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        #region Methods

        /// <summary>
        /// Holt den Schlüssel, bzw. legt diesen dann an
        /// </summary>
        public TValue GetOrCreate(TKey key, Func<TValue> generator)
        {
            TValue val;

            // The generator runs only when the key is missing, so an existing entry is never
            // replaced; if the generator throws, nothing is stored.
            if (!TryGetValue(key, out val))
            {
                val = generator();
                // Add throws on a null key.
                Add(key, val);
            }

            return val;
        }

        #endregion Methods
    }
}
