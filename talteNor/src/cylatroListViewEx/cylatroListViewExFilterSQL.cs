/*
 * Collects SQL fragments for a list view query: WHERE conditions, JOIN clauses and HAVING
 * conditions, plus a row limit. getSQLWhere and getSQLHaving join their fragments into one string.
 * The join list and the limit are only stored and handed out through properties. The lists are
 * exposed directly, so callers fill them by adding to SQLWhere, SQLJoin or SQLHaving before
 * reading the joined text.
 */
using System.Collections.Generic;
using prireTec.classes.solsaTec;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using System.Data.SqlClient;
using prireTec;

namespace talteNor.cylatroListViewEx
{
    public class cylatroListViewExFilterSQL
    {
        private List<string> lSQLWhere = new List<string>();
        private List<string> lSQLJoin = new List<string>();
        private List<string> lSQLHaving = new List<string>();
        private bool bWhereAND = true;
        private bool bHavingAND = true;
        private int nTopLimit = 0;

        public int TopLimit
        {
            get { return nTopLimit; }
            set { nTopLimit = value; }
        }

        public string getSQLWhere()
        {
            string cSQL = "";
            int n = 0;
            foreach (string str in lSQLWhere)
            {
                // Fragments are joined without parentheses. For example, ["a = 1", "b = 2"] gives
                // "a = 1 AND b = 2", or "a = 1 OR b = 2" when WhereAND is false. An empty list
                // gives "".
                if (n > 0 && bWhereAND)
                {
                    cSQL += @" AND ";
                }
                if (n > 0 && !bWhereAND)
                {
                    cSQL += @" OR ";
                }
                cSQL += str;
                n++;
            }
            return cSQL;
        }

        /// <summary>
        /// Joins HAVING fragments the same way as getSQLWhere, but uses the separate bHavingAND
        /// flag.
        /// </summary>
        public string getSQLHaving()
        {
            string cSQL = "";
            int n = 0;
            foreach (string str in lSQLHaving)
            {
                if (n > 0 && bHavingAND)
                {
                    cSQL += @" AND ";
                }
                if (n > 0 && !bHavingAND)
                {
                    cSQL += @" OR ";
                }
                cSQL += str;
                n++;
            }
            return cSQL;
        }
        /// <summary>
        /// Bestimmt, ob die Elemente in Listen (SQLWhere) mit AND oder OR behandelt werden.
        /// </summary>
        public bool WhereAND
        {
            get { return bWhereAND; }
            set { bWhereAND = value; }
        }

        /// <summary>
        /// The setter replaces the list itself, so fragments added to the old list are no longer
        /// read.
        /// </summary>
        public List<string> SQLWhere
        {
            get { return lSQLWhere; }
            set { lSQLWhere = value; }
        }
        public List<string> SQLJoin
        {
            get { return lSQLJoin; }
            set { lSQLJoin = value; }
        }
        public List<string> SQLHaving
        {
            get { return lSQLHaving; }
            set { lSQLHaving = value; }
        }
    }
}
