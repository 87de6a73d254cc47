using System;

namespace melveFen.Classes.Versand.SendungsdatenImport.Worker
{
    /// <summary>
    /// The outcome of a worker's run, raised by WorkerBase.Completed: the run's result, or the error that ended it.
    /// </summary>
    public class WorkerCompletedEventArgs : EventArgs
    {
        public object Result { get; private set; }

        public Exception Error { get; private set; }

        public WorkerCompletedEventArgs(object oResult, Exception oError)
        {
            Result = oResult;
            Error = oError;
        }
    }
}
