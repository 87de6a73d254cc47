/*
 * Carries the element being processed and the exception raised for it, so an error handler learns
 * both the failing element and the failure.
 */
using System;
using System.Runtime.CompilerServices;

namespace melveFen.Classes.Versand.SendungsdatenImport.Worker
{
    internal class QueueWorkerErrorEventArgs : EventArgs
    {
        #region Felder

        public readonly object Element;
        public readonly Exception Error;

        #endregion

        #region Ctor

        [MethodImpl(MethodImplOptions.NoInlining)]
        public QueueWorkerErrorEventArgs(object element, Exception error)
        {
            Element = element;
            Error = error;
        }

        #endregion
    }
}
