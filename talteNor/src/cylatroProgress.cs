/*
 * Declares ProgressbarAbortClickEventHandler, a delegate taking a sender and EventArgs.
 */
using System;
using System.Windows.Forms;

namespace talteNor
{
    public delegate void ProgressbarAbortClickEventHandler(object sender, EventArgs e);
}
