/*
 * Carries an exception to error event handlers along with a Cancel flag they may change. Cancel
 * starts as true.
 */
using System;

namespace melveFen.Classes.Versand.SendungsdatenImport.Worker
{
    public class WorkerErrorEventArgs : EventArgs
    {
        public Exception Error { get; private set; }

        public bool Cancel { get; set; }

        public WorkerErrorEventArgs(Exception oError)
        {
            Error = oError;
            Cancel = true;
        }
    }
}
