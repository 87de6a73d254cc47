using System;
using System.Collections.Generic;
using prireTec.classes.solsaTec;
using prireTec;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds
{
    /// <summary>
    /// Process-wide cache of validation rules keyed by field name. It stays empty until FillFromDB
    /// runs, and FilledFromDB is true only once at least one rule has been loaded.
    /// </summary>
    public static class AmazonDynamicControlValidation
    {
        /// <summary>
        /// Liste der Validation Items
        /// </summary>
        private static Dictionary<String, cylatroPf_amazon_validation> _items;

        /// <summary>
        /// Werden die Validaitionsmaßnahmen aus der DB oder per Assembly erzeugt.
        /// </summary>
        public static bool FilledFromDB { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return _items.Count > 0; } }

        /// <summary>
        /// Füllt die Items aus der Datenbank aus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void FillFromDB()
        {
            //iterate over all found objects, fill Dictionary.
            cylatroPf_amazon_validationList items = new cylatroPf_amazon_validationList();
            // Loads every validation row before the loop. The cache is never cleared, so a second
            // call merges into the existing entries instead of replacing them.
            items.getAllObjects();

            foreach (cylatroPf_amazon_validation item in items)
            {
                // Rows with a duplicate cName overwrite earlier ones, so the last row returned for
                // a name wins; for example, two rows named A leave only the second one cached.
                if (!_items.ContainsKey(item.cName))
                {
                    _items.Add(item.cName, item);
                }
                else
                {
                    _items[item.cName] = item;
                }
            }
        }

        /// <summary>
        /// Returns the element related to the given cName, returns null if no element was found.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static cylatroPf_amazon_validation GetObject(String cName)
        {
            // Returns null for an unknown name. A null cName makes the dictionary lookup throw
            // ArgumentNullException.
            if (_items.ContainsKey(cName))
            {
                return _items[cName];
            }
            return null;
        }

        /// <summary>
        /// Empty initialize
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static AmazonDynamicControlValidation()
        {
            // Runs before the first use of any member, so _items is never null and the lookups
            // work even if FillFromDB was never called.
            _items = new Dictionary<string, cylatroPf_amazon_validation>();
        }
    }
}
