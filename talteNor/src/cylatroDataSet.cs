/*
 * Keeps display rows for a list in a Hashtable keyed by row number, and separately filters object
 * lists against the current state of filter controls. fill, AddDataRow and refreshDataRow write
 * rows by key, deleteDataRow closes the gap left by a removed key, and getDataRow and
 * getDataRowList read the rows back. GetFilteredObjectList neither reads nor changes the row
 * table. For each object it asks every filter's control for a search text or a selected object,
 * then compares that with the object's members using the filter's operation. Row keys run from 0
 * without gaps when fill writes into an empty table, for example right after clearDataRows.
 */
using System;
using System.Collections.Generic;

namespace talteNor
{
    /// <summary>
    /// Holds cylatroDataRow entries in a Hashtable keyed by row number. Several methods assume the
    /// keys run from 0 to Count-1 without gaps.
    /// </summary>
    public class cylatroDataSet
    {
        /// <summary>
        /// Keys are boxed int row numbers and values are cylatroDataRow. Hashtable compares boxed
        /// ints by value, so getDataRow(2) finds the row stored under key 2.
        /// </summary>
        private System.Collections.Hashtable htDataRow = new System.Collections.Hashtable();

        public cylatroDataSet()
        {

        }

        /// <summary>
        /// Keys follow list order from 0. The table is not cleared first, so entries with keys at
        /// or above lObject.Count keep their old rows.
        /// </summary>
        public void fill(System.Collections.Generic.List<prireTec.cylatroObject> lObject, System.Collections.Generic.List<cylatroListViewHeader> lHeader, System.Collections.Generic.List<cylatroListViewColor> lColors)
        {
            int nRowNum = 0;
            foreach (prireTec.cylatroObject o in lObject)
            {
                // The indexer replaces any row already at this key instead of throwing on a
                // duplicate, as Hashtable.Add would.
                htDataRow[nRowNum] = new cylatroDataRow(o, lHeader, lColors);
                nRowNum++;
            }
        }

        /// <summary>
        /// Returns the objects of lObject that pass every filter, in their original order. For
        /// example, take filter A over members X and Y and filter B over member Z. An object is
        /// kept when A matches on X or Y and B matches on Z. The search value is read from each
        /// control at call time, so the result reflects what the user has entered at that moment.
        /// </summary>
        public System.Collections.Generic.List<prireTec.cylatroObject> GetFilteredObjectList(System.Collections.Generic.List<prireTec.cylatroObject> lObject, System.Collections.Generic.List<cylatroFilter> lFilter)
        {
            // With no filters, the caller's own list instance is returned rather than a copy.
            if (lFilter == null || lFilter.Count == 0) { return lObject; }

            // A new list is built only when at least one filter exists, so the caller's list is
            // never changed.
            System.Collections.Generic.List<prireTec.cylatroObject> lObject_Return = new System.Collections.Generic.List<prireTec.cylatroObject>();
            bool bResult = true;

            foreach (prireTec.cylatroObject o in lObject)
            {
                // An object is kept only when every filter passes. The first failing filter drops
                // it and the remaining filters are skipped.
                bResult = true;
                foreach (cylatroFilter f in lFilter)
                {
                    bool bTempResult = false;
                    // Each entry of the filter's SQLWhere list is used as a member name and looked
                    // up on the object with getMember.
                    foreach (string MemberName in f.oFilterSQL.SQLWhere)
                    {
                        // Within one filter the member names are alternatives. A match on one
                        // member ends the search for that filter.
                        if (bTempResult == true)
                        {
                            bResult = true;
                            break;
                        }
                        prireTec.cylatroMember oMember = o.getMember(MemberName);
                        if (oMember != null)
                        {
                            string cSearch = null;
                            // oAmazonObject holds the object behind a combo box selection. It
                            // stays null for text box and numeric controls.
                            prireTec.cylatroObject oAmazonObject = null;

                            // Only one control kind supplies the search value: a text box gives
                            // its text, and any other control gives a combo box selection or a
                            // NumericUpDown value. A control of none of these kinds leaves cSearch
                            // null, so the filter passes.
                            if (f.getControl() is cylatroTextBox)
                            {
                                // Text still equal to initialValue counts as no input.
                                if (((cylatroTextBox)f.getControl()).Text != ((cylatroTextBox)f.getControl()).initialValue)
                                {
                                    cSearch = ((cylatroTextBox)f.getControl()).Text;
                                }
                            }
                            else
                            {

                                if (f.getControl() is cylatroComboBoxExt)
                                {
                                    // With nothing selected, cSearch stays null and the filter
                                    // passes further down.
                                    if (((cylatroComboBoxExt)f.getControl()).SelectedIndex >= 0)
                                    {
                                        // The selected entry's underlying object. For combo boxes,
                                        // a match is first tried by comparing this object's member
                                        // value with the row's member value of the same name.
                                        oAmazonObject = ((cylatroComboBoxExtItem)(((cylatroComboBoxExt)f.getControl()).SelectedItem)).getObject();

                                        
                                        // For this combo box type the item's Value also becomes
                                        // the search text. That text is used by the operation
                                        // switch when the object comparison below finds no match.
                                        if (f.getControl() is cylatroComboBoxAmazon)
                                        {
                                            cylatroComboBoxItemAmazon oAmazonSelectedItem = (cylatroComboBoxItemAmazon)(((cylatroComboBoxAmazon)f.getControl()).SelectedItem);

                                            // An item whose Value is "0" sets no search text.
                                            if (oAmazonSelectedItem.Value != "0")
                                            {
                                                cSearch = oAmazonSelectedItem.Value;
                                            }
                                        }

                                        // Both members are looked up by the same name. If the
                                        // selected object lacks the member, this combo box type
                                        // falls back to comparing its item Value with the row's
                                        // member value.
                                        prireTec.cylatroMember oAmazonObjectMember = oAmazonObject.getMember(MemberName);
                                        prireTec.cylatroMember oObjectMember = o.getMember(MemberName);


                                        // getWert() returns strings, so == compares their content.
                                        if (oAmazonObjectMember != null && oObjectMember != null && oAmazonObjectMember.getWert() != null && oObjectMember.getWert() != null)
                                        {
                                            // This comparison is exact and case-sensitive, unlike
                                            // contains and equals. A match breaks out of the
                                            // member loop directly, skipping the search-text check
                                            // and the operation switch, so the filter passes.
                                            if (oAmazonObject.getMember(MemberName).getWert() == o.getMember(MemberName).getWert())
                                            {
                                                bTempResult = true;
                                                break;
                                            }
                                        }
                                        else if (f.getControl() is cylatroComboBoxAmazon && oAmazonObjectMember == null && (((cylatroComboBoxItemAmazon)((cylatroComboBoxAmazon)f.getControl()).SelectedItem).Value == o.getMember(MemberName).getWert()))
                                        {
                                            bTempResult = true;
                                            break;
                                        }

                                        // A selection on a plain combo box that does not match fails for this member.
                                        if (!(f.getControl() is cylatroComboBoxAmazon))
                                        {
                                            bTempResult = false;
                                            // continue moves on to the next member name, so a
                                            // plain combo box never reaches the search-text
                                            // operations below.
                                            continue;
                                        }

                                    }
                                }
                                // Value.ToString() uses the current culture, for example "1,5" on
                                // a German system.
                                if (f.getControl() is System.Windows.Forms.NumericUpDown)
                                {
                                    cSearch = ((System.Windows.Forms.NumericUpDown)f.getControl()).Value.ToString();
                                }
                            }

                            // An empty search means the filter sets no condition, so it passes for
                            // this object.
                            if (string.IsNullOrEmpty(cSearch) || (string.IsNullOrEmpty(cSearch) && oAmazonObject == null))
                            {
                                bTempResult = true;
                                bResult = true;
                                break;
                            }

                            // A break inside a case leaves only the switch. The member loop then
                            // runs on: a true result ends it at the top of the next pass, and a
                            // false result tries the next member name. So when no earlier name
                            // matched, the last member name decides.
                            switch (f.getOperation())
                            {
                                case msDatabase.msFilterOperations.contains:
                                    {
                                        // contains and equals ignore case. An empty or null member
                                        // value fails.
                                        if (!string.IsNullOrEmpty(oMember.getWert()) && oMember.getWert().ToLower().Contains(cSearch.ToLower()))
                                        {
                                            bTempResult = true;
                                            break;
                                        }
                                        else
                                        {
                                            bTempResult = false;
                                            break;
                                        }
                                    }
                                case msDatabase.msFilterOperations.equals:
                                    {
                                        // The whole value must match, ignoring case: search "abc"
                                        // passes for member "ABC" but fails for "abcd".
                                        if (!string.IsNullOrEmpty(oMember.getWert()) && oMember.getWert().ToLower() == cSearch.ToLower())
                                        {
                                            bTempResult = true;
                                            break;
                                        }
                                        else
                                        {
                                            bTempResult = false;
                                            break;
                                        }
                                    }
                                case msDatabase.msFilterOperations.right:
                                    {
                                        // right, rightnot, left and leftnot compare
                                        // case-sensitively.
                                        if (oMember.getWert() != null && oMember.getWert().EndsWith(cSearch))
                                        {
                                            bTempResult = true;
                                            break;
                                        }
                                        else
                                        {
                                            bTempResult = false;
                                            break;
                                        }
                                    }
                                case msDatabase.msFilterOperations.rightnot:
                                    {
                                        // A null member value passes here, since it cannot end
                                        // with the search text.
                                        if (oMember.getWert() == null || !oMember.getWert().EndsWith(cSearch))
                                        {
                                            bTempResult = true;
                                            break;
                                        }
                                        else
                                        {
                                            bTempResult = false;
                                            break;
                                        }
                                    }
                                // Unlike contains, like keeps case: search "B" fails against
                                // member "abc".
                                case msDatabase.msFilterOperations.like:
                                    {
                                        if (oMember.getWert() != null && oMember.getWert().Contains(cSearch))
                                        {
                                            bTempResult = true;
                                            break;
                                        }
                                        else
                                        {
                                            bTempResult = false;
                                            break;
                                        }
                                    }
                                case msDatabase.msFilterOperations.left:
                                    {
                                        if (oMember.getWert() != null && oMember.getWert().StartsWith(cSearch))
                                        {
                                            bTempResult = true;
                                            break;
                                        }
                                        else
                                        {
                                            bTempResult = false;
                                            break;
                                        }
                                    }
                                case msDatabase.msFilterOperations.leftnot:
                                    {
                                        // A null member value passes, just as in rightnot.
                                        if (oMember.getWert() == null || !oMember.getWert().StartsWith(cSearch))
                                        {
                                            bTempResult = true;
                                            break;
                                        }
                                        else
                                        {
                                            bTempResult = false;
                                            break;
                                        }
                                    }
                                case msDatabase.msFilterOperations.not:
                                    {
                                        // Plain string inequality, case-sensitive: search "abc"
                                        // passes against member "ABC", and a null member value
                                        // also passes.
                                        if (oMember.getWert() != cSearch)
                                        {
                                            bTempResult = true;
                                            break;
                                        }
                                        else
                                        {
                                            bTempResult = false;
                                            break;
                                        }
                                    }
                                case msDatabase.msFilterOperations.NotNull:
                                    {
                                        // NotNull and IsNull ignore the search text, yet they are
                                        // reached only when the text is non-empty, because an
                                        // empty search already passed the filter further up.
                                        if (!string.IsNullOrEmpty(oMember.getWert()))
                                        {
                                            bTempResult = true;
                                            break;
                                        }
                                        else
                                        {
                                            bTempResult = false;
                                            break;
                                        }
                                    }
                                case msDatabase.msFilterOperations.IsNull:
                                    {
                                        if (string.IsNullOrEmpty(oMember.getWert()))
                                        {
                                            bTempResult = true;
                                            break;
                                        }
                                        else
                                        {
                                            bTempResult = false;
                                            break;
                                        }
                                    }
                                case msDatabase.msFilterOperations.equal:
                                    {
                                        // decimal.TryParse uses the current culture, so the
                                        // decimal separator follows the machine settings.
                                        decimal dSearch = 0;
                                        decimal dMember = 0;

                                        // A failed parse sets the out value to 0. Negative values
                                        // also fail the above-zero test, so search -3 never
                                        // matches anything.
                                        decimal.TryParse(cSearch, out dSearch);
                                        decimal.TryParse(oMember.getWert(), out dMember);

                                        // Numbers are compared only when both parse to a value
                                        // above zero. For example, search 5 against member 0 or
                                        // against text leaves the filter failed.
                                        if (dSearch > 0 && dMember > 0)
                                        {
                                            if (dSearch == dMember)
                                            {
                                                bTempResult = true;
                                                break;
                                            }
                                            else
                                            {
                                                bTempResult = false;
                                                break;
                                            }
                                        }
                                        // When the test above fails, bTempResult keeps its earlier
                                        // value. That value is false here, because a true value
                                        // would already have ended the member loop.
                                        break;
                                    }
                                case msDatabase.msFilterOperations.greater:
                                    {
                                        decimal dSearch = 0;
                                        decimal dMember = 0;

                                        decimal.TryParse(cSearch, out dSearch);
                                        decimal.TryParse(oMember.getWert(), out dMember);

                                        if (dSearch > 0 && dMember > 0)
                                        {
                                            // Passes when the member is smaller than the search
                                            // value: search 10 with member 4 passes, and search 10
                                            // with member 12 fails.
                                            if (dSearch > dMember)
                                            {
                                                bTempResult = true;
                                                break;
                                            }
                                            else
                                            {
                                                bTempResult = false;
                                                break;
                                            }
                                        }

                                        break;
                                    }
                                case msDatabase.msFilterOperations.less:
                                    {
                                        decimal dSearch = 0;
                                        decimal dMember = 0;

                                        decimal.TryParse(cSearch, out dSearch);
                                        decimal.TryParse(oMember.getWert(), out dMember);

                                        if (dSearch > 0 && dMember > 0)
                                        {
                                            // Passes when the member is larger than the search
                                            // value: search 10 with member 12 passes, and search
                                            // 10 with member 4 fails.
                                            if (dSearch < dMember)
                                            {
                                                bTempResult = true;
                                                break;
                                            }
                                            else
                                            {
                                                bTempResult = false;
                                                break;
                                            }
                                        }

                                        break;
                                    }

                                default:
                                    {
                                        // An operation not handled above fails the filter for this
                                        // member name.
                                        bTempResult = false;
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            // An object without the named member fails the filter.
                            bTempResult = false;
                            break;
                        }
                    }
                    // Reached after the member loop. False here means no member name matched or a
                    // member was missing, so no further filters are checked for this object.
                    if (bTempResult == false)
                    {
                        bResult = false;
                        break;
                    }
                }
                // bResult is still true only if no filter set it to false, so the object passed
                // every filter.
                if (bResult)
                {
                    lObject_Return.Add(o);
                }
            }
            // When no object passes, the result is an empty new list, not null.
            return lObject_Return;
        }

        /// <summary>
        /// Replaces the row at an existing key, otherwise adds it. This gives the same result as
        /// refreshDataRow.
        /// </summary>
        public void AddDataRow(int nRowNum, cylatroDataRow oDataRow)
        {
            if (htDataRow.ContainsKey(nRowNum))
            {
                htDataRow[nRowNum] = oDataRow;
            }
            else
            {
                // Reached only for a new key, so Add does not meet a duplicate here.
                htDataRow.Add(nRowNum, oDataRow);
            }
        }

        /// <summary>
        /// Returns the live table, not a copy. Changes made through it affect this data set.
        /// </summary>
        public System.Collections.Hashtable getDataRowList()
        {
            return htDataRow;
        }

        public void clearDataRows()
        {
            // A new table is created rather than cleared, so a table obtained earlier from
            // getDataRowList keeps the old rows.
            htDataRow = new System.Collections.Hashtable();
        }

        public cylatroDataRow getDataRow(int nRowNum)
        {
            if (htDataRow.ContainsKey(nRowNum))
            {
                return (cylatroDataRow)htDataRow[nRowNum];
            }
            else
            {
                // Missing row numbers give null, not an exception.
                return null;
            }
        }

        /// <summary>
        /// Shifts every row above nRowNum down by one and removes the last key. Keys 0..3 with
        /// nRowNum 1 become: 2 moves to 1, 3 moves to 2, key 3 is removed. This needs keys
        /// 0..Count-1 without gaps.
        /// </summary>
        public void deleteDataRow(int nRowNum)
        {
            // Count stays the same during the loop because each assignment overwrites a key that
            // already exists. A nRowNum equal to Count-1 skips the loop and only the last key is
            // removed. A larger nRowNum also skips the loop and still removes the last key.
            for (int i = nRowNum; i < htDataRow.Count - 1; i++)
            {
                htDataRow[i] = htDataRow[i + 1];
            }

            // With an empty table this is Remove(-1), which finds no such key and changes nothing.
            htDataRow.Remove(htDataRow.Count - 1);
        }

        public void refreshDataRow(int nRowNum, cylatroDataRow oDataRow)
        {
            // The indexer adds a missing key or replaces the row at an existing one, so no
            // existence check is needed.
            htDataRow[nRowNum] = oDataRow;
        }
    }
}
