using System.Collections.Generic;

namespace WMS.Core.Hilfsklassen
{
    /// <summary>
    /// The filter values of a list view: one entry per filter control, its key (the control's Tag)
    /// and the value entered or chosen there.
    /// </summary>
    public class SearchItem
    {
        private readonly List<KeyValuePair<string, string>> lWerte = new List<KeyValuePair<string, string>>();

        public void Add(string cKey, string cValue)
        {
            lWerte.Add(new KeyValuePair<string, string>(cKey, cValue));
        }

        /// <summary>
        /// The value of the filter with this key; a filter that is not there gives an empty value.
        /// </summary>
        public SearchValue Get(string cKey)
        {
            foreach (var oWert in lWerte)
            {
                if (oWert.Key == cKey)
                {
                    return new SearchValue(oWert.Value);
                }
            }

            return new SearchValue("");
        }
    }
}
