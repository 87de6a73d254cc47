/*
 * Builds SQL fragments (WHERE, JOIN, HAVING and a TOP limit) from a Windows Forms control and
 * stored SQL text. When the control is a ComboBox, the WHERE, HAVING and limit values all come
 * from its selected item. For other controls, getSQLWhere pairs each stored WHERE fragment with
 * the control's current value, using the operation code. The code is set through a constructor or
 * setOperation before the SQL is read. JOIN text is collected through addJoinSQL and joined by
 * getSQLJoin.
 */
namespace talteNor
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Forms;

    public class cylatroFilter
    {
        /// <summary>
        /// Only stored and returned by setLabel/getLabel; no SQL is built from it.
        /// </summary>
        private string cLabel;
        private string cOperation;
        /// <summary>
        /// The control whose type and value decide what every get*SQL method returns; it may be
        /// null when built from the string-only constructors.
        /// </summary>
        private Control ctrl;
        public bool bUseOR;
        /// <summary>
        /// Holds the SQLWhere, SQLJoin and SQLHaving string lists that the add* methods, the
        /// constructors and ResetSQLWhere fill.
        /// </summary>
        public cylatroFilterSQL oFilterSQL = new cylatroFilterSQL();

        /// <param name="control"></param>
        public cylatroFilter(Control control)
        {
            this.ctrl = control;
            // Operation "53" makes getSQLWhere emit a quoted equality, for example Name = 'abc'.
            cOperation = "53";
        }
        /// <summary>
        /// wenn es einen vordefinierten SQLWhere-Value gibt
        /// </summary>
        /// <param name="SQLWhere"></param>
        public cylatroFilter(string SQLWhere)
        {
            // With no control, getSQLWhere later returns this fragment unchanged, with no operator
            // or value appended.
            this.oFilterSQL.SQLWhere.Add(SQLWhere);
            bUseOR = false;
            cOperation = "53";
        }

        public void ResetSQLWhere(string cSQLWhere)
        {
            // Clearing first means exactly one WHERE fragment remains, even if an empty string is
            // passed.
            oFilterSQL.SQLWhere.Clear();
            oFilterSQL.SQLWhere.Add(cSQLWhere);
        }

        /// <summary>
        /// wenn es einen vordefinierten SQLWhere-Value gibt
        /// </summary>
        /// <param name="SQLWhere"></param>
        /// <param name="bUseORnotAND"></param>
        public cylatroFilter(string SQLWhere, bool bUseORnotAND)
        {
            this.oFilterSQL.SQLWhere.Add(SQLWhere);
            bUseOR = bUseORnotAND;
            cOperation = "53";
        }
        /// <summary>
        /// für ComboBoxen
        /// </summary>
        /// <param name="label"></param>
        /// <param name="operation"></param>
        /// <param name="control"></param>
        public cylatroFilter(string label, string operation, Control control)
        {
            // No SQLWhere fragment is added here, so for a non-ComboBox control getSQLWhere
            // returns an empty string until addWhereSQL is called.
            this.cLabel = label;
            this.cOperation = operation;
            this.ctrl = control;
        }

        /// <summary>
        /// für ComboBoxen mit SQL Where
        /// </summary>
        /// <param name="label"></param>
        /// <param name="operation"></param>
        /// <param name="SQLWhere"></param>
        /// <param name="control">Welches Control</param>
        public cylatroFilter(string label, string operation, string SQLWhere, Control control)
        {
            this.cLabel = label;
            this.cOperation = operation;
            this.oFilterSQL.SQLWhere.Add(SQLWhere);
            this.ctrl = control;
        }
        /// <summary>
        /// für ComboBoxen mit SQL Where
        /// </summary>
        /// <param name="label"></param>
        /// <param name="operation"></param>
        /// <param name="SQLWhere"></param>
        /// <param name="control">Welches Control</param>
        public cylatroFilter(string label, string operation, List<string> SQLWhere, Control control)
        {
            this.cLabel = label;
            this.cOperation = operation;
            // AddRange keeps the caller's order, which becomes the order of the OR-joined terms in
            // getSQLWhere.
            this.oFilterSQL.SQLWhere.AddRange(SQLWhere);
            this.ctrl = control;
        }
        public void addWhereSQL(string cSQL)
        {
            // Empty strings are skipped, so no empty fragment is added through this method.
            if (cSQL.Length > 0)
            {
                oFilterSQL.SQLWhere.Add(cSQL);
            }
        }
        public void addJoinSQL(string cSQL)
        {
            if (cSQL.Length > 0)
            {
                oFilterSQL.SQLJoin.Add(cSQL);
            }
        }
        public void addHavingSQL(string cSQL)
        {
            if (cSQL.Length > 0)
            {
                oFilterSQL.SQLHaving.Add(cSQL);
            }
        }
        public void setLabel(string label)
        {
            this.cLabel = label;
        }
        public void setOperation(string operation)
        {
            this.cOperation = operation;
        }
        public void setControl(Control ctrl)
        {
            this.ctrl = ctrl;
        }
        public string getLabel()
        {
            return this.cLabel;
        }
        public string getOperation()
        {
            return this.cOperation;
        }
        public Control getControl()
        {
            return this.ctrl;
        }
        public int getSQLTopLimit()
        {
            // Returns 0 unless a ComboBox has a selected item of one of the two supported item
            // types; in that case it returns that item's TopLimit.
            if (this.ctrl is ComboBox)
            {
                ComboBox cb = (ComboBox)this.ctrl;
                if (cb.SelectedItem != null)
                {
                    if (cb.SelectedItem is cylatroFilterComboBoxItem)
                    {
                        cylatroFilterComboBoxItem item = (cylatroFilterComboBoxItem)cb.SelectedItem;
                        return item.TopLimit;
                    }
                    else if (cb.SelectedItem is cylatroComboBoxItemAmazon)
                    {
                        cylatroComboBoxItemAmazon item = (cylatroComboBoxItemAmazon)cb.SelectedItem;
                        return item.TopLimit;
                    }
                }
            }
            return 0;
        }
        public string getSQLJoin()
        {
            string sJoinsql = "";

            // Each non-empty join is prefixed with one space, so ["JOIN a", "", "JOIN b"] gives "
            // JOIN a JOIN b", with a leading space.
            foreach (string cjoinSQL in this.oFilterSQL.SQLJoin)
            {
                if (cjoinSQL.Length > 0)
                {
                    sJoinsql = sJoinsql + " " + cjoinSQL;
                }
            }

            return sJoinsql;
        }
        public string getSQLHaving()
        {
            string sSQL = "";

            // HAVING text comes only from the selected ComboBox item; every other case returns an
            // empty string.
            if (this.ctrl is ComboBox)
            {
                ComboBox cb = (ComboBox)this.ctrl;
                if (cb.SelectedItem != null)
                {
                    if (cb.SelectedItem is cylatroFilterComboBoxItem)
                    {
                        cylatroFilterComboBoxItem item = (cylatroFilterComboBoxItem)cb.SelectedItem;
                        sSQL = item.getSQLHaving();
                    }
                    else if (cb.SelectedItem is cylatroComboBoxItemAmazon)
                    {
                        cylatroComboBoxItemAmazon item = (cylatroComboBoxItemAmazon)cb.SelectedItem;
                        sSQL = item.getSQLHaving();
                    }
                }
            }
            return sSQL;
        }
        private static string toNumericSQL(string cValue)
        {
            decimal d;
            // Parses with the invariant culture and does not allow thousands separators or
            // exponents, so "4,5" fails and "-3.25" succeeds.
            if (decimal.TryParse(cValue, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d))
            {
                // A numeric value is written unquoted and trimmed, so " 42 " becomes 42; anything
                // else is wrapped in single quotes.
                return cValue.Trim();
            }
            return "'" + cValue + "'";
        }
        public string getSQLWhere()
        {
            string sSQL = "";

            // For a ComboBox the selected item supplies the whole WHERE text, and the stored
            // SQLWhere fragments are not used.
            if (this.ctrl is ComboBox)
            {
                ComboBox cb = (ComboBox)this.ctrl;
                if (cb.SelectedItem != null)
                {
                    if (cb.SelectedItem is cylatroFilterComboBoxItem)
                    {
                        cylatroFilterComboBoxItem item = (cylatroFilterComboBoxItem)cb.SelectedItem;
                        sSQL = item.getSQLWhere();
                    }
                    else if (cb.SelectedItem is cylatroComboBoxItemAmazon)
                    {
                        cylatroComboBoxItemAmazon item = (cylatroComboBoxItemAmazon)cb.SelectedItem;
                        sSQL = item.getSQLWhere();
                    }
                }
            }
            else
            {
                // Each stored fragment is a left-hand expression, such as a column name; fragments
                // are joined with OR. For example, with ["Name", "City"], operation "50" and text
                // O'Neil, the result is Name like 'O''Neil%' OR City like 'O''Neil%'.
                foreach (string c in oFilterSQL.SQLWhere)
                {
                    if (sSQL != "")
                    {
                        sSQL += " OR ";
                    }

                    sSQL += c;
                    string cValue = "";
                    // When there is no control, the fragment is appended as it stands, with no
                    // comparison.
                    if (this.ctrl != null)
                    {
                        if (this.ctrl is TextBox)
                        {
                            cylatroTextBox txt = this.ctrl as cylatroTextBox;
                            // A cylatroTextBox still showing its initialValue gives no value. A
                            // TextBox of another type uses its Text.
                            if (txt == null || txt.Text != txt.initialValue)
                            {
                                cValue = this.ctrl.Text;
                            }
                        }
                        else if (this.ctrl is NumericUpDown)
                        {
                            NumericUpDown n = (NumericUpDown)this.ctrl;
                            // The invariant culture keeps a decimal point, so 12.5 becomes "12.5"
                            // whatever the user's locale is.
                            cValue = n.Value.ToString(CultureInfo.InvariantCulture);
                        }
                        else if (this.ctrl is DateTimePicker)
                        {
                            DateTimePicker dtPick = (DateTimePicker)this.ctrl;
                            // ToShortDateString formats with the current culture, so the date text
                            // depends on the machine's settings.
                            cValue = dtPick.Value.ToShortDateString();
                        }
                        else if (this.ctrl is cylatroListView)
                        {
                            cylatroListView lv = (cylatroListView)this.ctrl;

                            if (lv.SelectedIndices.Count > 0)
                            {
                                // Only the first selected index is used because of the break. Its
                                // row's primary key becomes the value.
                                foreach (int s in lv.SelectedIndices)
                                {
                                    ListViewItem lvi = lv.Items[s];
                                    cylatroDataRow dr = (cylatroDataRow)lvi.Tag;
                                    cValue += dr.getPK();
                                    break;
                                }
                            }
                            else
                                cValue = "0";
                        }

                        // An empty value, for example an unchanged cylatroTextBox, resets the
                        // whole accumulated string to "". This also drops fragments that earlier
                        // loop passes had already added.
                        if (cValue.Length > 0)
                        {
                            // Single quotes are doubled before the value goes into any quoted
                            // literal. The numeric cases get the doubled text too, so a value
                            // containing a quote fails to parse there and is then quoted.
                            cValue = cValue.Replace("'", "''");
                            // An unknown code matches no case, so the fragment stays bare with no
                            // operator appended.
                            switch (this.cOperation)
                            {
                                // The 50/51/52 cases place the % wildcard after, before or around
                                // the value. The 56/57/58 cases are the same patterns with "not
                                // like".
                                case "50":
                                    sSQL = sSQL + " like '" + cValue + "%'";
                                    break;
                                case "53":
                                    sSQL = sSQL + " = '" + cValue + "'";
                                    break;
                                case "51":
                                    sSQL = sSQL + " like '%" + cValue + "'";
                                    break;
                                case "52":
                                    sSQL = sSQL + " like '%" + cValue + "%'";
                                    break;
                                // The null checks ignore the value, but they are only reached when
                                // the value is non-empty.
                                case "54":
                                    sSQL = sSQL + " is null";
                                    break;
                                case "55":
                                    sSQL = sSQL + " is not null";
                                    break;
                                case "56":
                                    sSQL = sSQL + " not like '" + cValue + "%'";
                                    break;
                                case "57":
                                    sSQL = sSQL + " not like '%" + cValue + "'";
                                    break;
                                case "58":
                                    sSQL = sSQL + " not like '%" + cValue + "%'";
                                    break;
                                case "59":
                                    sSQL = sSQL + " != '" + cValue + "'";
                                    break;
                                // The 20/21/22 cases compare numerically through toNumericSQL. The
                                // 40/41/42 cases always compare against a quoted string.
                                case "21":
                                    sSQL = sSQL + " = " + toNumericSQL(cValue);
                                    break;
                                case "22":
                                    sSQL = sSQL + " > " + toNumericSQL(cValue);
                                    break;
                                case "20":
                                    sSQL = sSQL + " < " + toNumericSQL(cValue);
                                    break;
                                case "42":
                                    sSQL = sSQL + " = '" + cValue + "'";
                                    break;
                                case "40":
                                    sSQL = sSQL + " > '" + cValue + "'";
                                    break;
                                case "41":
                                    sSQL = sSQL + " < '" + cValue + "'";
                                    break;
                            }
                        }
                        else
                          sSQL = "";
                    }
                }
            }
            return sSQL;
        }
    }
}
