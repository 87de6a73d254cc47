namespace melveFen.Classes.Ebay.SecondChance
{
    /// <summary>
    /// A bidder who did not win a listing and to whom its item can be offered (in no file; written from the second chance
    /// dialog, which lists them and hands the one chosen to its send action, and the call CallEbayAddSecondChanceItem,
    /// which takes the bidder's eBay user ID).
    /// </summary>
    public class EbaySecondChanceRecipient
    {
        public EbaySecondChanceRecipient(string userId)
        {
            UserId = userId;
        }

        /// <summary>The bidder's eBay user ID.</summary>
        public string UserId { get; }

        public override string ToString() => UserId;
    }
}
