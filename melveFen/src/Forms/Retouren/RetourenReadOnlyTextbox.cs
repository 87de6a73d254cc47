/*
 * A borderless, read-only TextBox that shows an arrow cursor, is skipped by Tab, and hides its
 * text caret through the Win32 HideCaret call whenever it gains focus.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace melveFen.Forms.Retouren
{
    [Obsolete]
    internal sealed class RetourenReadOnlyTextbox : TextBox
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RetourenReadOnlyTextbox()
        {
            base.ReadOnly = true;
            base.GotFocus += base_GotFocus;
            Cursor = Cursors.Arrow;
            BorderStyle = BorderStyle.None;
            TabStop = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void base_GotFocus(object sender, EventArgs e)
        {
            // The caret is hidden on every GotFocus rather than once in the constructor, because a
            // focused edit control gets its caret again each time.
            HideCaret(base.Handle);
        }

        [DllImport("user32.dll")]
        static extern bool HideCaret(IntPtr hwnd);
    }
}
