/*
 * Collects SQL WHERE, JOIN and HAVING fragments and a row limit, and joins the WHERE and HAVING
 * fragments into single condition strings. Callers fill the lists through the list properties and
 * then read getSQLWhere or getSQLHaving. The join list and the limit are only stored here and are
 * not used by either builder.
 */
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;

namespace talteNor
{
    public class cylatroFilterSQL
    {
        private List<string> lSQLWhere = new List<string>();
        private List<string> lSQLJoin = new List<string>();
        private List<string> lSQLHaving = new List<string>();

        /// <summary>
        /// Chooses whether getSQLWhere links fragments with AND (true) or OR. No member changes
        /// bHavingAND, so HAVING fragments are always linked with AND.
        /// </summary>
        private bool bWhereAND = true;
        private bool bHavingAND = true;

        /// <summary>
        /// Zero by default.
        /// </summary>
        private int nTopLimit = 0;

        public int TopLimit
        {
            get { return nTopLimit; }
            set { nTopLimit = value; }
        }

        /// <summary>
        /// Puts the connector before every fragment except the first, in list order. For example,
        /// ["a=1","b=2"] with WhereAND false gives "a=1 OR b=2". Fragments are not wrapped in
        /// parentheses, and an empty list gives an empty string.
        /// </summary>
        public string getSQLWhere()
        {
            string sResult = "";

            int i = 0;
            foreach (string sWhere in lSQLWhere)
            {
                if ((i > 0) && bWhereAND)
                {
                    sResult += " AND ";
                }

                if ((i > 0) && !bWhereAND)
                {
                    sResult += " OR ";
                }

                sResult += sWhere;
                i++;
            }

            return sResult;
        }

        public string getSQLHaving()
        {
            string sResult = "";

            int i = 0;
            foreach (string sHaving in lSQLHaving)
            {
                if ((i > 0) && bHavingAND)
                {
                    sResult += " AND ";
                }

                if ((i > 0) && !bHavingAND)
                {
                    sResult += " OR ";
                }

                sResult += sHaving;
                i++;
            }

            return sResult;
        }

        public bool WhereAND
        {
            get
            {
                return bWhereAND;
            }
            set
            {
                bWhereAND = value;
            }
        }

        /// <summary>
        /// The getter returns the live list, so adding to it changes what getSQLWhere builds. The
        /// setter replaces the list, and a null list makes the foreach in getSQLWhere throw.
        /// </summary>
        public List<string> SQLWhere
        {
            get
            {
                return lSQLWhere;
            }
            set
            {
                lSQLWhere = value;
            }
        }

        public List<string> SQLJoin
        {
            get
            {
                return lSQLJoin;
            }
            set
            {
                lSQLJoin = value;
            }
        }

        public List<string> SQLHaving
        {
            get
            {
                return lSQLHaving;
            }
            set
            {
                lSQLHaving = value;
            }
        }
    }
}
