using System;

namespace CYLATRO.Wawi.Marketplace.Scx.Types.Exceptions.Offers
{
    /// <summary>
    /// An article could not be assigned to a further channel's offer. The marketplace window shows the inner error's
    /// description where it is solvable, else its message, else this one's.
    /// </summary>
    [Serializable]
    public class MarketplaceOfferAssignmentFailedException : Exception
    {
        public MarketplaceOfferAssignmentFailedException(string message)
            : base(message)
        {
        }

        public MarketplaceOfferAssignmentFailedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
