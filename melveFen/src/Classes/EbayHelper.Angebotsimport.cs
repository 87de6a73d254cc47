namespace melveFen.Classes
{
    public partial class EbayHelper
    {
        /// <summary>
        /// Called by the listing import after it saved templates and running listings, to hide the listings no longer running
        /// again in the marketplace lists.
        /// </summary>
        public static void RefreshHidingNichtLaufendeAngebote()
        {
            // Stand-in (README 001, eBay): no file says where listings are hidden or what hides them; nothing is hidden.
        }
    }
}
