using log4net;

namespace CYLATRO.Framework.Core.Tools.Logging
{
    /// <summary>
    /// The client's log file (log4net), for the log targets that write their entries there.
    /// </summary>
    public static class Log
    {
        public static ILog Logger { get; } = LogManager.GetLogger("CYLATRO");
    }
}
