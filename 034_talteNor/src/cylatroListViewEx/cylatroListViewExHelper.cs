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

        private const int LVM_GETHEADER = 0x1000 + 31;

        /// <summary>
        /// Returns the column under a screen point, or null outside Details view or outside the
        /// header strip.
        /// </summary>
        public static ColumnHeader HitTestHeader(cylatroListViewEx listView, Point screenPoint)
        {
            if (listView.View != View.Details)
                return null;

            // LVM_GETHEADER (LVM_FIRST + 31) returns the native header control handle, whose
            // bounds are read in screen coordinates.
            IntPtr hHeader = SendMessage(listView.Handle, LVM_GETHEADER, 0, 0);
            RECT headerRect;
            GetWindowRect(hHeader, out headerRect);

            if (screenPoint.X >= headerRect.left && screenPoint.X <= headerRect.right &&
                            screenPoint.Y >= headerRect.top && screenPoint.Y <= headerRect.bottom)
            {
                int x = headerRect.left;
                // Column widths are summed in collection order from the header's left edge, so
                // reordered columns or horizontal scrolling make the result differ from the
                // visible column.
                foreach (ColumnHeader column in listView.Columns)
                {
                    x += column.Width;
                    if (screenPoint.X < x)
                        return column;
                }
            }
            return null;
        }

        private struct RECT
        {
            public int left, top, right, bottom;
        }
    }
}
