using System;
using melveFen.Classes.Versand.SendungsdatenImport.Worker.Exceptions;
using System.Windows.Forms;
using System.Threading;

namespace melveFen.Classes.Versand.SendungsdatenImport.Worker
{
    /// <summary>
    /// Provides the base class for running an operation in the background.
    /// </summary>
    public abstract class WorkerBase
    {
        /// <summary>
        /// Notifies when an error occured in the worker.
        /// </summary>
        public event EventHandler<WorkerErrorEventArgs> Error;

        /// <summary>
        /// Handles error raising.
        /// </summary>
        /// <param name="args">Information about the error.</param>
        protected virtual void OnError(WorkerErrorEventArgs args)
        {
            InvokeEvent(InvokeTarget, Error, args);
        }

        /// <summary>
        /// Notifies when the state of the operation changed.
        /// </summary>
        public event EventHandler<WorkerProgressChangedEventArgs> ProgressChanged;

        /// <summary>
        /// Raises the ProgressChanged event.
        /// </summary>
        /// <param name="args">Information about the new progress.</param>
        protected virtual void OnProgressChanged(WorkerProgressChangedEventArgs args)
        {
            InvokeEvent(InvokeTarget, ProgressChanged, args);
        }

        /// <summary>
        /// Notifies when the action completed or got cancelled.
        /// </summary>
        public event EventHandler<WorkerCompletedEventArgs> Completed;

        /// <summary>
        /// Handles the raising of the WorkerCompleted event.
        /// </summary>
        /// <param name="args">Information about the results, means and reason of the completion.</param>
        protected virtual void OnCompletedHandler(WorkerCompletedEventArgs args)
        {
            InvokeEvent(InvokeTarget, Completed, args);
        }

        /// <summary>
        /// Performs raise-operations.
        /// </summary>
        /// <param name="c">The control to invoke on.</param>
        /// <param name="handler">The event handler.</param>
        /// <param name="args">Information about the event.</param>
        private void InvokeEvent<T>(Control c, EventHandler<T> handler, T args) where T : EventArgs
        {
            if (handler != null)
            {
                if ((c != null) && c.InvokeRequired)
                {
                    // Invoke blocks the worker thread until the UI thread has run the handler, so
                    // handlers see args before the worker continues and can set Cancel.
                    c.Invoke((MethodInvoker) (() => handler(this, args)));
                }
                else
                {
                    handler(this, args);
                }
            }
        }

        /// <summary>
        /// Gets or sets the target the event invocations are performed on.
        /// </summary>
        public Control InvokeTarget { get; set; }


        /// <summary>
        /// Gets a value indicating whether a cancellation was requested.
        /// </summary>
        public bool CancellationPending { get; private set; }

        /// <summary>
        /// Stores whether the worker is busy.
        /// </summary>
        private volatile bool fIsBusy;

        /// <summary>
        /// Stores the last error occured.
        /// </summary>
        private Exception fLastError;

        /// <summary>
        /// Gets a value that holds the result of the worker operation.
        /// </summary>
        public object Result { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the worker is busy performing an operation.
        /// </summary>
        public bool IsBusy
        {
            get { return fIsBusy; }
            private set { fIsBusy = value; }
        }

        /// <summary>
        /// Gets the last error occured during the run.
        /// </summary>
        public Exception LastError
        {
            get { return fLastError; }
            private set { fLastError = value; }
        }

        protected WorkerBase()
        {
            InvokeTarget = null;
        }

        /// <summary>
        /// Handles error raising.
        /// </summary>
        /// <param name="ex">Exception to forward</param>
        protected virtual void OnError(Exception ex)
        {
            // A cancellation is rethrown without raising Error, so RunWorker ends and reports it
            // through Completed.
            if (ex is CancelException)
            {
                LastError = ex;
                throw ex;
            }
            var args = new WorkerErrorEventArgs(ex);
            OnError(args);
            // Handlers decide whether the error stops the run. If Cancel stays false, the caller
            // of OnError carries on.
            if (args.Cancel)
            {
                LastError = ex;
                throw ex;
            }
        }

        /// <summary>
        /// Performs the reporting of progress.
        /// </summary>
        /// <param name="percentComplete">The new progress value in percentage.</param> 
        protected virtual void ReportProgress(int percentComplete)
        {
            OnProgressChanged(new WorkerProgressChangedEventArgs(percentComplete, null));
        }

        /// <summary>
        /// Performs the reporting of progress.
        /// </summary>
        /// <param name="percentComplete">The new progress value in percentage.</param>
        /// <param name="userState">Any State or data the calling code wants to pass.</param>
        protected virtual void ReportProgress(int percentComplete, object userState)
        {
            OnProgressChanged(new WorkerProgressChangedEventArgs(percentComplete, userState));
        }

        /// <summary>
        /// Checks of a cancellation is pending and raises CancelException if so.
        /// </summary>
        protected void CancelIfRequested()
        {
            if (CancellationPending)
            {
                try
                {
                    // The finally clears the flag while the exception propagates, so a later run
                    // starts without a pending cancellation.
                    throw new CancelException();
                }
                finally
                {
                    CancellationPending = false;
                }
            }
        }

        /// <summary>
        /// Performs tasks responsible for the asynchronously processed actions.
        /// </summary>
        protected virtual object RunWorker()
        {
            // This check is not atomic with setting IsBusy, so two threads starting together can
            // both pass it.
            if (IsBusy)
            {
                throw new InvalidOperationException("The worker is already busy.");
            }

            try
            {
                IsBusy = true;
                LastError = null;
                Result = DoWork();
                OnCompletedHandler(new WorkerCompletedEventArgs(Result, null));
                return Result;
            }
            catch (Exception ex)
            {
                // Failures, cancellations included, do not reach the caller. They end in Completed
                // with a null result and are kept in LastError, and the method then returns null.
                LastError = ex;
                OnCompletedHandler(new WorkerCompletedEventArgs(null, LastError));
            }
            finally
            {
                // Runs after the Completed handlers, so IsBusy is still true while they execute.
                IsBusy = false;
            }
            return null;
        }

        /// <summary>
        /// Starts asynchronous operation in a background thread.
        /// </summary>
        protected virtual void RunWorkerAsync()
        {
            // The pool thread runs RunWorker, so exceptions from DoWork are caught there and
            // reported through Completed.
            ThreadPool.QueueUserWorkItem(RunWorker);
        }

        /// <summary>
        /// Cancels async operation.
        /// </summary>
        public void CancelAsync()
        {
            // Only sets a flag. DoWork must call CancelIfRequested to actually stop.
            CancellationPending = true;
        }

        /// <summary>
        /// This is the core of the action, which has to be performed in the background.
        /// </summary>
        /// <returns>This should be an operation result</returns>
        protected abstract object DoWork();


        /// <summary>
        /// Internal handling of the given threaded action.
        /// </summary>
        /// <param name="tParam"></param>
        private void RunWorker(object tParam)
        {
            try
            {
                RunWorker();
            }
            catch (InvalidOperationException)
            {
                // A start that raced with a running operation is dropped on the pool thread.
            }
        }
    }
}
