/*
 * Pairs a Color with an int ID and two strings, Wert and Beschreibung, all settable through
 * properties; cylatroListViewColor keeps these in its sub-colour list and clones each one when it
 * is cloned itself.
 */
using System;
using System.Drawing;

namespace talteNor
{
    [Serializable]
    public class cylatroListViewSubColorObject : ICloneable
    {
        private Color oColor;
        private int nSubColorId;
        private string cBeschreibung;
        private string cWert;

        /// <summary>
        /// Constructor For Designer
        /// </summary>
        public cylatroListViewSubColorObject()
        {
        }

        /// <summary>
        /// Normal Constructor
        /// </summary>
        /// <param name="SubColorID"></param>
        /// <param name="color"></param>
        /// <param name="Wert"></param>
        /// <param name="Beschreibung"></param>
        public cylatroListViewSubColorObject(int SubColorID, Color color, string Wert, string Beschreibung)
        {
            // All four fields are stored as given, without any checks, so null strings stay null.
            this.nSubColorId = SubColorID;
            this.oColor = color;
            this.cWert = Wert;
            this.cBeschreibung = Beschreibung;
        }

        #region Clone Methods
        public object Clone()
        {
            // A memberwise copy is enough here: Color is a struct and the other fields are an int
            // and immutable strings, so the copy shares nothing that can be changed in place.
            object obj = this.MemberwiseClone();

            return obj;
        }
        #endregion

        #region Public Properties
        public Color color
        {
            get
            {
                return this.oColor;
            }
            set
            {
                this.oColor = value;
            }
        }

        public int SubColorID
        {
            get
            {
                return this.nSubColorId;
            }
            set
            {
                this.nSubColorId = value;
            }
        }

        public string Wert
        {
            get
            {
                return this.cWert;
            }
            set
            {
                this.cWert = value;
            }
        }

        public string Beschreibung
        {
            get
            {
                return this.cBeschreibung;
            }
            set
            {
                this.cBeschreibung = value;
            }
        }
        #endregion
    }
}
