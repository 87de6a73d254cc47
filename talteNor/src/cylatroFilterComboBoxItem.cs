/*
 * Describes one entry of a filter combo box: a display name, a value kept as text, and a
 * cylatroFilterSQL object that collects WHERE, JOIN and HAVING fragments plus a top limit. The
 * getters and TopLimit pass straight through to that object.
 */
using System;

namespace talteNor
{
    public class cylatroFilterComboBoxItem
    {
        private string cName;
        private string cValue;
        private cylatroFilterSQL oFilterSQL = new cylatroFilterSQL();

        public cylatroFilterComboBoxItem(string name, string value)
        {
            this.cName = name;
            this.cValue = value;
        }

        /// <summary>
        /// The int is kept as its string form, so 5 becomes "5".
        /// </summary>
        public cylatroFilterComboBoxItem(string name, int value)
        {
            this.cName = name;
            this.cValue = value.ToString();
        }

        public String getSQLWhere()
        {
            return oFilterSQL.getSQLWhere();
        }

        public String getSQLHaving()
        {
            return oFilterSQL.getSQLHaving();
        }

        /// <summary>
        /// cWhere is a String.Format template whose {0} is replaced by the value's text; with
        /// "nStatus = {0}" and 3 the fragment becomes "nStatus = 3". The item is added to the combo
        /// box before it is returned, and a null oValue throws before anything is added.
        /// </summary>
        public static cylatroFilterComboBoxItem createFilterItem(String cName, object oValue, String cWhere, cylatroListViewEx.cylatroListViewExFilterComboBox oComboBox)
        {
            cylatroFilterComboBoxItem oItem = new cylatroFilterComboBoxItem(cName, oValue.ToString());
            oItem.AddSQLWhere(String.Format(cWhere, oValue.ToString()));

            oComboBox.Items.Add(oItem);

            return oItem;
        }

        public int TopLimit
        {
            get
            {
                return oFilterSQL.TopLimit;
            }
            set
            {
                oFilterSQL.TopLimit = value;
            }
        }

        /// <summary>
        /// Unlike AddSQLWhere, this drops all earlier WHERE fragments and keeps only the given one.
        /// </summary>
        public void ResetSQLWhere(String cSQLWhere)
        {
            this.oFilterSQL.SQLWhere.Clear();
            this.oFilterSQL.SQLWhere.Add(cSQLWhere);
        }

        public void AddSQLWhere(String cSQLWhere)
        {
            this.oFilterSQL.SQLWhere.Add(cSQLWhere);
        }

        public void AddSQLJoin(String cSQLJoin)
        {
            this.oFilterSQL.SQLJoin.Add(cSQLJoin);
        }

        public void AddSQLHaving(String cSQLHaving)
        {
            this.oFilterSQL.SQLHaving.Add(cSQLHaving);
        }

        public String Name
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

        public String Value
        {
            get
            {
                return this.cValue;
            }
            set
            {
                this.cValue = value;
            }
        }

        /// <summary>
        /// Gibt den Wert bei Abfrage von ToString zurück
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            // The combo box shows items through ToString, so the list displays the name, not the
            // value.
            return this.cName;
        }
    }
}
