using System;

namespace CYLATRO.Wawi.Marketplace.Scx.Types.Exceptions.Clients
{
    /// <summary>
    /// The SCX sync's session is held by another computer (dbo.tUniqueSession), so this one may not sync now.
    /// </summary>
    [Serializable]
    public class ScxUniqueSessionException : ScxBaseException
    {
        public ScxUniqueSessionException(string message)
            : base(message)
        {
        }
    }
}
