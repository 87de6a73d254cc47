/*
 * Event data holding a single exception, which the constructor sets once.
 */
using System;

namespace melveFen.Classes.Ausgabe.Prozesse
{
    [Obsolete]
    public class MailProcessFinishedEventArgs : EventArgs
    {
        /// <summary>
        /// This stores whatever the constructor receives, including null.
        /// </summary>
        public readonly Exception Error;

        public MailProcessFinishedEventArgs(Exception error)
        {
            Error = error;
        }
    }
}
