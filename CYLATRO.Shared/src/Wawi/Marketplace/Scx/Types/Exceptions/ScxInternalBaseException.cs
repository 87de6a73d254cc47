using System;

namespace CYLATRO.Wawi.Marketplace.Scx.Types.Exceptions
{
    /// <summary>
    /// An error of the further channels' own services, whose message the marketplace window shows as it is.
    /// </summary>
    [Serializable]
    public class ScxInternalBaseException : Exception
    {
        public ScxInternalBaseException(string message)
            : base(message)
        {
        }

        public ScxInternalBaseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
