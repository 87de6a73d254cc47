/*
 * Maps header cell keys to display strings held in a Hashtable, falling back to the key itself
 * when no mapping exists.
 */
using System;
using System.Collections;

namespace talteNor
{
    [Serializable]
    public class cylatroListViewHeaderValueMapping : ICloneable
    {
        #region private Member
        private Hashtable htValues = new Hashtable();
        #endregion

        #region public Methods
        public string getValue(string cKey)
        {
            if (String.IsNullOrEmpty(cKey))
            {
                return "";
            }
            if (this.htValues.Contains(cKey))
            {
                return this.htValues[cKey].ToString();
            }

            // Unmapped keys pass through unchanged: after pushValue("1", "Ja"), getValue("1")
            // gives "Ja" and getValue("2") gives "2".
            return cKey;
        }

        public void pushValue(string cKey, string cValue)
        {
            // The first value pushed for a key wins; later pushes with the same key are ignored.
            if (!this.htValues.Contains(cKey))
            {
                htValues.Add(cKey, cValue);
            }
        }
        #endregion

        #region Clone Methods
        public object Clone()
        {
            cylatroListViewHeaderValueMapping obj = (cylatroListViewHeaderValueMapping)this.MemberwiseClone();
            obj.htValues = (this.htValues != null) ? (Hashtable)this.htValues.Clone() : null;

            return obj;
        }
        #endregion
    }
    
}
