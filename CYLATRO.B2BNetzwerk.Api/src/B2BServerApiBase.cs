namespace CYLATRO.B2BNetzwerk.Api
{
    /// <summary>
    /// Declares no members, so subclasses gain nothing beyond a shared type.
    /// </summary>
    public abstract class B2BServerApiBase
    {
        /// <summary>
        /// Base class for the B2B network webapi
        /// </summary>
        protected B2BServerApiBase()
        {
        }
    }
}
