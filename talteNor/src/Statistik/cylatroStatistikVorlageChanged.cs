/*
 * Declares StatikVorlageChangedEventHandler, a delegate taking a sender and plain EventArgs.
 */
using System;

namespace talteNor.Statistik
{
    public delegate void StatikVorlageChangedEventHandler(object sender, EventArgs e);
}
