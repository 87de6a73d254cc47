/*
 * Carries one progress report from a worker: a completion percentage and a user-state object of
 * any kind, both set once by the constructor and read-only afterwards.
 */
namespace melveFen.Classes.Versand.SendungsdatenImport.Worker
{
    using System;

    public class WorkerProgressChangedEventArgs : System.EventArgs
    {
        //Properties
        public int PercentComplete { get; private set; }
        public object UserState { get; private set; }

        public WorkerProgressChangedEventArgs(int percentComplete, object userState)
        {
            PercentComplete = percentComplete;
            UserState = userState;
        }
    }
}
