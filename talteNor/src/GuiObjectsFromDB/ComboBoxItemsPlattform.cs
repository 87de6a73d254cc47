/*
 * Reads every row of tPlattform, ordered by nPlattform, and turns each into a combo box item,
 * returning the items in query order.
 */
using prireTec;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace talteNor.GuiObjectsFromDB
{
    public static class ComboBoxItemsPlattform
    {
        public static List<cylatroComboBoxItem> getListOfComboBoxItems()
        {
            var ls = new List<cylatroComboBoxItem>();

            DataTable dt =
                DB.getDataRows(
                    @"select * from tPlattform ORDER BY nPlattform");

            foreach (DataRow row in dt.Rows)
            {
                // Columns are read by position from select *, so the item depends on the table's
                // column order: index 2 is passed first and index 0 second.
                cylatroComboBoxItem item = new cylatroComboBoxItem(row[2].ToString(), row[0].ToString());
                ls.Add(item);
            }

            return ls;
        }
    }
}
