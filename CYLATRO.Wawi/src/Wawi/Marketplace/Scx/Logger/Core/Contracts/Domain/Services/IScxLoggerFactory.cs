namespace CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services
{
    /// <summary>
    /// Opens the log of an SCX sync run: a new session of the SCX log, closed with its status when the logger is disposed.
    /// </summary>
    public interface IScxLoggerFactory
    {
        IScxLogger Create();
    }
}
