namespace CYLATRO.Shared
{
    /// <summary>
    /// A progress that a task writes and a waiting window reads, possibly from another thread.
    /// </summary>
    public class TaltaTorress : IProgress
    {
        private volatile int _percentComplete;
        private volatile string _statusMessage;

        public int PercentComplete
        {
            get => _percentComplete;
            set => _percentComplete = value;
        }

        public string StatusMessage
        {
            get => _statusMessage;
            set => _statusMessage = value;
        }
    }
}
