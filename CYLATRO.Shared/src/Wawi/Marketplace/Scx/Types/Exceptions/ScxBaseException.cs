using System;

namespace CYLATRO.Wawi.Marketplace.Scx.Types.Exceptions
{
    /// <summary>
    /// An error of the SCX sync, whose message the sync's log shows as <see cref="FormattedMessage"/>.
    /// </summary>
    [Serializable]
    public class ScxBaseException : Exception
    {
        public ScxBaseException(string message)
            : base(message)
        {
        }

        public ScxBaseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>The message as the log shows it: the error's own message, then its cause's.</summary>
        public string FormattedMessage => InnerException is null ? Message : $"{Message} ({InnerException.Message})";
    }
}
