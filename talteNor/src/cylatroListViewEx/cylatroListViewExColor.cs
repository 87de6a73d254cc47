/*
 * Describes the coloring of one column as a list of sub colors plus either an SQL select or an IIF
 * expression that picks among them. The full constructor sets the mode flags from which of the two
 * texts is given and, for SQL, takes the member name from the text after the first " AS ". The
 * group-by text is parsed from the SQL select on first read and cached in a field. Copying goes
 * through cylatroIClonable, which copies the scalar fields and rebuilds each sub color as a new
 * cylatroListViewExSubColorObject.
 */
namespace talteNor.cylatroListViewEx
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Drawing;

    /// <summary>
    /// Bildet eine Color einer ganzen Spalte inkl aller Subcolors ab.
    /// in DB-Modus: (INT COLORID) hat (STRING COLUMNNAME) mit (INT SQLSELECT)
    /// in Object-Modus: (INT COLORID) hat (STRING COLUMNNAME) mit (STRING EXPRESSION)
    /// </summary>
    public class cylatroListViewExColor
    {

        #region private Member

        /// <summary>
        /// The list is handed out directly by lSubColors and filled by addColor, so callers and
        /// this object share one list.
        /// </summary>
        private List<cylatroListViewExSubColorObject> lSubColorObjects = new List<cylatroListViewExSubColorObject>();

        /// <summary>
        /// These stay -1 when the parameterless constructor is used and no setter runs.
        /// </summary>
        private int nHeaderID = -1;
        private int nColorID = -1;
        private int nListViewID = -1;

        /// <summary>
        /// Only the full constructor and cylatroIClonable set these flags, since the properties
        /// have no setters. Both are true when both an SQL select and an expression are given.
        /// </summary>
        private bool bDataBaseMode = false;
        private bool bObjectListMode = false;

        private string cSQLSelect = "";
        private string cName = "";
        private string cMember = "";
        private string cExpression = "";
        /// <summary>
        /// null marks the group-by text as not yet computed. GetSQLGroupBy replaces it with a
        /// string, possibly empty, on first use.
        /// </summary>
        private string cSQLGroupBy = null;

        #endregion //private Member

        #region Constructors

        public cylatroListViewExColor()
        {

        }

        public cylatroListViewExColor(int ColorId, int HeaderID, int ListViewID, string Name, string SQLSelect, string Expression)
        {
            this.nColorID = ColorId;
            this.nHeaderID = HeaderID;
            this.cSQLSelect = SQLSelect;
            this.nListViewID = ListViewID;
            this.cName = Name;
            this.cExpression = Expression;

            if (!String.IsNullOrEmpty(SQLSelect))
            {
                // The search runs on the upper-cased text but the index is applied to the
                // original, so " as " is found in any case. Example: "CASE WHEN a.x = 1 THEN 1 END
                // AS nStatus" yields Member "nStatus". Only the first occurrence counts, and
                // everything after it becomes the member.
                int nPosition = cSQLSelect.ToUpper().IndexOf(" AS ");
                if (nPosition == -1)
                    throw new cylatroListViewExConfigurationException("Wie jetzt, gibst du der Farbe keinen Namen? Schon mal drüber nachgedacht, dass so ein Member in einem Object irgendwie heißt?");
                this.cMember = cSQLSelect.Substring(nPosition + 4);
                this.bDataBaseMode = true;
            }
            if (!String.IsNullOrEmpty(Expression))
            {
                // The check is case-sensitive and looks only at the prefix, so "iif(" is rejected
                // and the rest of the expression is not validated.
                if (!(Expression.StartsWith("IIF(")))
                    throw new cylatroListViewExConfigurationException("Wie jetzt, Du gibst was als Expression an, obwohl Du nicht mal die Syntax kennst?");

                this.bObjectListMode = true;
            }
        }

        #endregion //Constructors

        #region Properties

        /// <summary>
        /// The setter replaces the list that addColor appends to. The getter returns the live list,
        /// not a copy.
        /// </summary>
        public List<cylatroListViewExSubColorObject> lSubColors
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

        #region Properties for Persistence

        #region DB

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

        public int ListViewID
        {
            get
            {
                return this.nListViewID;
            }
            set
            {
                this.nListViewID = value;
            }
        }

        /// <summary>
        /// Setting this after construction does not re-derive Member or DataBaseMode, and does not
        /// clear a group-by value that is already cached.
        /// </summary>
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

        #endregion

        #region XML
        public string Expression
        {
            get
            {
                return this.cExpression;
            }
            set
            {
                this.cExpression = value;
            }
        }


        #endregion //XML

        #endregion //Properties for Persistence

        #region additional Properties

        public string Member
        {
            get
            {
                return cMember;
            }
            set
            {
                cMember = value;
            }
        }

        /// <summary>
        /// Computed on the first read and cached in cSQLGroupBy for all later reads.
        /// </summary>
        public string SQLGroupBy
        {
            get
            {
                return GetSQLGroupBy();
            }
        }

        public bool DataBaseMode
        {
            get
            {
                return bDataBaseMode;
            }
        }

        public bool ObjectListMode
        {
            get
            {
                return bObjectListMode;
            }
        }
        #endregion //additional Properties

        #endregion //Properties
        #region Methods

        private string GetSQLGroupBy()
        {
            //Caching
            if (cSQLGroupBy != null) return cSQLGroupBy;

            // Set before parsing so that an empty result is cached too and the SQL is not parsed
            // again.
            this.cSQLGroupBy = "";

            //Zeilenweise durchsuchen nach Conditions:
            string[] selectString = Regex.Split(this.cSQLSelect, Environment.NewLine);
            string[] subCondition = null;
            double dummy = 0; //nur für Parser-Zwecke vorhanden
            string condition = null;
            foreach (string s in selectString)
            {
                condition = s.Trim();

                // Operators, brackets and commas become spaces so that column references are split
                // into separate tokens below.
                condition = condition.Replace("(", " ");
                condition = condition.Replace(")", " ");
                condition = condition.Replace("=", " ");
                condition = condition.Replace("+", " ");
                condition = condition.Replace("-", " ");
                condition = condition.Replace("/", " ");
                condition = condition.Replace("*", " ");
                condition = condition.Replace(">", " ");
                condition = condition.Replace("<", " ");
                condition = condition.Replace(",", " ");

                // Only lines that begin with "WHEN " or "ELSE " after trimming contribute. A line
                // that starts with a bracket gets a leading space from the replacement above and
                // is skipped.
                if (condition.StartsWith("WHEN ") || condition.StartsWith("ELSE "))
                {
                    subCondition = Regex.Split(condition, " ");
                    // Splitting on single spaces leaves empty tokens, which fail the dot test.
                    // Example: "WHEN t.nStatus = 1.5 THEN 'x.y'" keeps t.nStatus, skips 1.5 as a
                    // number and skips 'x.y' as a literal. A token already contained anywhere in
                    // the list, even inside a longer name, is not added again.
                    foreach (string sub in subCondition)
                    {
                        //die eventuell im SQLString enthaltenen Werte brauchen nicht in die GroupBy-Clause eingebaut werden => NUR wenn der Parser das SQLStatement nach möglichen Werten abcheckt, dann weiß der Praser auch in welche Tabelle er joinen muss!
                        if (sub.Contains(".") && !sub.StartsWith("'") && !sub.StartsWith("0.") && !Double.TryParse(sub, out dummy) && !this.cSQLGroupBy.Contains(sub))
                        {
                            // The first entry is added without a separator. Later ones are joined
                            // with ", ".
                            if (String.IsNullOrEmpty(cSQLGroupBy))
                                cSQLGroupBy += sub;
                            else
                                cSQLGroupBy = cSQLGroupBy + ", " + sub;
                        }
                    }
                }
            }
            return cSQLGroupBy;
        }

        /// <summary>
        /// Copies another color into this instance. Each sub color is cloned into a new object and
        /// appended to this instance's existing list, so the source's list is not shared. The
        /// cached group-by text is not copied.
        /// </summary>
        public void cylatroIClonable(cylatroListViewExColor oColor)
        {
            this.nColorID = oColor.ColorID;
            this.nHeaderID = oColor.HeaderID;
            this.nListViewID = oColor.ListViewID;
            this.cName = oColor.Name;
            this.cSQLSelect = oColor.SQLSelect;
            this.cExpression = oColor.Expression;
            this.cMember = oColor.Member;
            this.bDataBaseMode = oColor.DataBaseMode;
            this.bObjectListMode = oColor.ObjectListMode;

            foreach (cylatroListViewExSubColorObject subColor in oColor.lSubColors)
            {
                this.lSubColorObjects.Add(subColor.cylatroIClonable());
            }
        }

        /// <summary>
        /// Appends to the same list that lSubColors returns, without any check for a duplicate
        /// SubColorID.
        /// </summary>
        public void addColor(cylatroListViewExSubColorObject oSubColor)
        {
            this.lSubColorObjects.Add(oSubColor);
        }

        #endregion
    }

    /// <summary>
    /// One selectable choice within a column color: an ID, the drawing color, a value and a
    /// description.
    /// </summary>
    public class cylatroListViewExSubColorObject
    {
        private Color oColor;
        private int nSubColorId;
        private string cBeschreibung;
        private string cWert;

        public cylatroListViewExSubColorObject()
        {

        }

        public cylatroListViewExSubColorObject(int SubColorID, Color color, string Wert, string Beschreibung)
        {
            this.nSubColorId = SubColorID;
            this.oColor = color;
            this.cWert = Wert;
            this.cBeschreibung = Beschreibung;
        }

        #region Properties for Persistence

        #region DB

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
        #endregion

        #region XML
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
        #endregion //XML

        #endregion //Persistence

        /// <summary>
        /// Returns a new object with the same four fields. Color is a struct, so the copy holds its
        /// own value.
        /// </summary>
        public cylatroListViewExSubColorObject cylatroIClonable()
        {
            cylatroListViewExSubColorObject oCloned = new cylatroListViewExSubColorObject(this.nSubColorId, this.oColor, this.cWert, this.cBeschreibung);
            return oCloned;
        }


    }

}
