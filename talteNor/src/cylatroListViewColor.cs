/*
 * Holds one colour rule of a list view: a header ID, an SQL select text, a name, a colour ID, a
 * list view ID and an ordered list of sub-colour entries that addColor appends to. The class is
 * serializable and ICloneable, and Clone gives a copy whose sub-colour list and entries can be
 * changed without touching the original.
 */
using System;
using System.Collections.Generic;

namespace talteNor
{
    [Serializable]
    public class cylatroListViewColor : ICloneable
    {
        /// <summary>
        /// Starts as an empty list under both constructors, so addColor works right after
        /// construction; the lSubColors setter can replace it, even with null.
        /// </summary>
        private List<cylatroListViewSubColorObject> lSubColorObjects = new List<cylatroListViewSubColorObject>();
        private int nHeaderID = -1;
        private int nColorID = -1;
        private int nListViewID = -1;
        private string cSQLSelect = "";
        private string cName = "";

        public cylatroListViewColor(int nColorId, int nHeaderID, int nListViewID, string cName, string cSQLSelect)
        {
            this.nColorID = nColorId;
            this.nHeaderID = nHeaderID;
            this.cSQLSelect = cSQLSelect;
            this.nListViewID = nListViewID;
            this.cName = cName;
        }

        /// <summary>
        /// This constructor leaves ColorID and the dravidor id at -1 and Name empty.
        /// </summary>
        public cylatroListViewColor(int nHeaderID, string cSQLSelect)
        {
            this.nHeaderID = nHeaderID;
            this.cSQLSelect = cSQLSelect;
        }

        #region Clone Methods
        public object Clone()
        {
            // MemberwiseClone copies the IDs and the string references, which is enough since
            // strings are immutable; only the list needs a new instance, because the copy would
            // otherwise share it with the original.
            cylatroListViewColor oTempSelRowFormat = (cylatroListViewColor)this.MemberwiseClone();
            if (this.lSubColorObjects != null)
            {
                oTempSelRowFormat.lSubColorObjects = new List<cylatroListViewSubColorObject>(this.lSubColorObjects.Count);
                foreach (cylatroListViewSubColorObject oSubColor in this.lSubColorObjects)
                {
                    // Each entry is cloned on its own so colour edits on the copy stay off the
                    // original; null entries are carried over as null, and a null list stays null
                    // in the copy.
                    oTempSelRowFormat.lSubColorObjects.Add(oSubColor != null ? (cylatroListViewSubColorObject)oSubColor.Clone() : null);
                }
            }

            return oTempSelRowFormat;
        }
        #endregion

        #region Public Properties
        public int HeaderID
        {
            get
            {
                return this.nHeaderID;
            }
            set
            {
                this.nHeaderID = value;
            }
        }

        public string SQLSelect
        {
            get
            {
                return this.cSQLSelect;
            }
            set
            {
                this.cSQLSelect = value;
            }
        }

        public string Name
        {
            get
            {
                return this.cName;
            }
            set
            {
                this.cName = value;
            }
        }

        public int ColorID
        {
            get
            {
                return this.nColorID;
            }
            set
            {
                this.nColorID = value;
            }
        }

        public List<cylatroListViewSubColorObject> lSubColors
        {
            get
            {
                return this.lSubColorObjects;
            }
            set
            {
                this.lSubColorObjects = value;
            }
        }
        #endregion

        public void addColor(cylatroListViewSubColorObject oSubColor)
        {
            this.lSubColorObjects.Add(oSubColor);
        }
    }
}
