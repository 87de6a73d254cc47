/*
 * Maps value keys to display texts. Every pushValue overload ends in the string indexer, so a
 * repeated key overwrites the earlier text. Int and long keys are turned into strings with
 * ToString first. getValue falls back to the key itself when no mapping exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using prireTec;
using prireTec.Reflection;

namespace talteNor.cylatroListViewEx
{
    public class cylatroListViewExHeaderValueMapping : Dictionary<string, string>
    {
        public cylatroListViewExHeaderValueMapping()
        {}

        /// <summary>
        /// A null or empty key returns an empty string without a lookup, which avoids the
        /// ArgumentNullException that TryGetValue throws on null. An unmapped key comes back
        /// unchanged: getValue("5") returns "5" when there is no "5" entry.
        /// </summary>
        public string getValue(string cKey)
        {
            if (String.IsNullOrEmpty(cKey))
            {
                return "";
            }
            string cValue;
            if (!this.TryGetValue(cKey, out cValue))
            {
                return cKey;
            }
            return cValue;
        }

        /// <summary>
        /// For example, pushValue(3, "Drei") stores the key "3", so getValue("3") finds it.
        /// </summary>
        public void pushValue(int nKey, string cValue)
        {
            this.pushValue(nKey.ToString(), cValue);
        }

        public void pushValue(long nKey, string cValue)
        {
            this.pushValue(nKey.ToString(), cValue);
        }

        /// <summary>
        /// The indexer adds or replaces. A null key throws ArgumentNullException.
        /// </summary>
        public void pushValue(string cKey, string cValue)
        {
            this[cKey] = cValue;
        }


        /// <summary>
        /// A null sequence is ignored. Duplicate keys inside the sequence keep the last value.
        /// </summary>
        public void pushValues(IEnumerable<KeyValuePair<string, string>> kvpValues_enum)
        {
            if (kvpValues_enum == null)
            {
                return;
            }
            foreach (KeyValuePair<string, string> kvpValue_kvp in kvpValues_enum)
            {
                this.pushValue(kvpValue_kvp.Key, kvpValue_kvp.Value);
            }
        }

        public void pushValues(IEnumerable<KeyValuePair<int, string>> kvpValues_enum)
        {
            if (kvpValues_enum == null)
            {
                return;
            }
            foreach (KeyValuePair<int, string> kvpValue_kvp in kvpValues_enum)
            {
                this.pushValue(kvpValue_kvp.Key, kvpValue_kvp.Value);
            }
        }

        /// <summary>
        /// Both selectors run once per element, the key selector first. A null key from the
        /// selector makes the indexer throw.
        /// </summary>
        public void pushValues<T>(
            IEnumerable<T> oEnumeration,
            Func<T, string> fKeySelector,
            Func<T, string> fValueSelector)
        {
            if (oEnumeration == null)
            {
                return;
            }
            foreach (T t in oEnumeration)
            {
                this.pushValue(fKeySelector(t), fValueSelector(t));
            }
        }

        public void pushValues<T>(
            IEnumerable<T> oEnumeration,
            Func<T, int> fKeySelector,
            Func<T, string> fValueSelector)
        {
            if (oEnumeration == null)
            {
                return;
            }
            foreach (T t in oEnumeration)
            {
                this.pushValue(fKeySelector(t), fValueSelector(t));
            }
        }


        /// <summary>
        /// Maps the strings "1" and "0", for flags stored as numbers.
        /// </summary>
        public void pushDefaultValueNumericYesNo(
            string cYesTitle = "Ja",
            string cNoTitle = "Nein")
        {
            this.pushValue("1", cYesTitle);
            this.pushValue("0", cNoTitle);
        }

        /// <summary>
        /// Maps "Y" and "N", for flags stored as characters.
        /// </summary>
        public void pushDefaultValuesCharYesNo(
            string cYesTitle = "Ja",
            string cNoTitle = "Nein")
        {
            this.pushValue("Y", cYesTitle);
            this.pushValue("N", cNoTitle);
        }

        /// <summary>
        /// Takes int keys and display names from EnumReader.GetDisplayNames. The keys are stored as
        /// strings, for example 2 becomes "2".
        /// </summary>
        public void pushValuesEnumeration(Type tEnumType)
        {
            foreach (KeyValuePair<int, string> kvpDisplayValue_kvp in EnumReader.GetDisplayNames(tEnumType))
            {
                this.pushValue(kvpDisplayValue_kvp.Key, kvpDisplayValue_kvp.Value);
            }
        }
    }
}
