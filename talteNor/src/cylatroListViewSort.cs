/*
 * Sets the sort arrow in a ListView column header through Win32 messages. It gets the header
 * control's handle, clears the arrow bits on the previously sorted column, then sets the up or
 * down bit on the new column according to ListView.Sorting. The caller keeps the previously sorted
 * column index and passes it by reference, starting from -1 when no column has an arrow yet.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace talteNor
{
    /// <summary>
    /// Zeigt im Spaltenkopf einer ListView den Pfeil der Sortierrichtung.
    /// </summary>
    public static class cylatroListViewSort
    {
        private const int LVM_GETHEADER = 0x1000 + 31;
        private const int HDM_GETITEM = 0x1200 + 11;
        private const int HDM_SETITEM = 0x1200 + 12;
        private const int HDI_FORMAT = 0x0004;
        private const int HDF_SORTUP = 0x0400;
        private const int HDF_SORTDOWN = 0x0200;

        /// <summary>
        /// The field order must match the native HDITEM layout, because the struct is passed by
        /// reference to SendMessage. With mask set to HDI_FORMAT, only fmt is read or written.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct HDITEM
        {
            public int mask;
            public int cxy;
            [MarshalAs(UnmanagedType.LPTStr)] public string pszText;
            public IntPtr hbm;
            public int cchTextMax;
            public int fmt;
            public IntPtr lParam;
            public int iImage;
            public int iOrder;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessageITEM(IntPtr hWnd, int msg, IntPtr wParam, ref HDITEM lParam);

        /// <summary>
        /// Nimmt den Pfeil von der zuvor sortierten Spalte und setzt ihn nach <see cref="ListView.Sorting"/>
        /// auf die neue; <paramref name="previouslySortedColumn"/> wird die neue Spalte.
        /// </summary>
        public static void SetSortIcons(ListView listView, ref int previouslySortedColumn, int newSortColumn)
        {
            IntPtr hHeader = SendMessage(listView.Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
            // -1 means no column had an arrow yet. When the same column is sorted again, this step
            // is skipped, because the steps below clear that column and set its arrow anyway.
            if (previouslySortedColumn != -1 && previouslySortedColumn != newSortColumn)
            {
                var hdi = new HDITEM { mask = HDI_FORMAT };
                SendMessageITEM(hHeader, HDM_GETITEM, new IntPtr(previouslySortedColumn), ref hdi);
                // Clears only the two arrow bits and keeps the other format flags that HDM_GETITEM
                // read back.
                hdi.fmt &= ~(HDF_SORTDOWN | HDF_SORTUP);
                SendMessageITEM(hHeader, HDM_SETITEM, new IntPtr(previouslySortedColumn), ref hdi);
            }
            var hdiNeu = new HDITEM { mask = HDI_FORMAT };
            SendMessageITEM(hHeader, HDM_GETITEM, new IntPtr(newSortColumn), ref hdiNeu);
            hdiNeu.fmt &= ~(HDF_SORTDOWN | HDF_SORTUP);
            // Any Sorting other than Ascending, including None, gets the down arrow.
            hdiNeu.fmt |= listView.Sorting == SortOrder.Ascending ? HDF_SORTUP : HDF_SORTDOWN;
            SendMessageITEM(hHeader, HDM_SETITEM, new IntPtr(newSortColumn), ref hdiNeu);
            // For example, with a previous column of 2 and a new one of 5, column 2 loses its
            // arrow, column 5 gets one, and the variable becomes 5.
            previouslySortedColumn = newSortColumn;
        }
    }
}
