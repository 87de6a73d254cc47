/*
 * Finds the list view column under a screen point by asking the native header control. It gets the
 * header handle with LVM_GETHEADER and checks the point against the header's screen rectangle. It
 * then compares the point's offset from the header's left edge with each column's item rectangle.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace talteNor.cylatroListViewEx
{
    public static class cylatroListViewExHelper
    {
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hwnd, int message, int wParam, int lParam);
        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hwnd, out RECT rect);
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hwnd, int message, int wParam, out RECT lParam);

        /// <summary>
        /// The message bases 0x1000 and 0x1200 are the standard Win32 list view and header message
        /// ranges.
        /// </summary>
        private const int LVM_GETHEADER = 0x1000 + 31;
        private const int HDM_GETITEMRECT = 0x1200 + 7;

        public static ColumnHeader HitTestHeader(cylatroListViewEx listView, Point screenPoint)
        {
            // Only the Details view shows a header, so every other view returns null.
            if (listView.View != View.Details)
                return null;

            IntPtr hHeader = SendMessage(listView.Handle, LVM_GETHEADER, 0, 0);
            RECT headerRect;
            GetWindowRect(hHeader, out headerRect);

            // Header edges count as inside here. Column bounds below exclude the right edge, so a
            // point on a shared border goes to the right-hand column: with columns 0–100 and
            // 100–180, x = 100 selects the second.
            if (screenPoint.X >= headerRect.left && screenPoint.X <= headerRect.right &&
                            screenPoint.Y >= headerRect.top && screenPoint.Y <= headerRect.bottom)
            {
                int x = screenPoint.X - headerRect.left;
                // Each column's rectangle is read from the header control, which reflects the
                // display order and horizontal scrolling.
                foreach (ColumnHeader column in listView.Columns)
                {
                    RECT itemRect;
                    SendMessage(hHeader, HDM_GETITEMRECT, column.Index, out itemRect);
                    if (x >= itemRect.left && x < itemRect.right)
                        return column;
                }
            }
            return null;
        }

        /// <summary>
        /// The field order left, top, right, bottom must match the Win32 RECT layout for P/Invoke
        /// marshalling.
        /// </summary>
        private struct RECT
        {
            public int left, top, right, bottom;
        }
    }
}
