// Stand-in: the check for a hanging worker of the native main program, whose worker process is not part of this build.
namespace melveFen.Classes
{
    public static class WorkerUtils
    {
        /// <summary>Looks for a worker that no longer answers; there is no worker process in this build.</summary>
        public static void CheckForHangingWorker()
        {
        }
    }
}
