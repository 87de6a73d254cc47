namespace CYLATRO.Shared
{
    /// <summary>
    /// The progress of a running task: how far it is and what it is doing.
    /// </summary>
    public interface IProgress
    {
        int PercentComplete { get; }

        string StatusMessage { get; }
    }
}
