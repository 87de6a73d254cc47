/*
 * Fetches shipping discount profiles for each eBay user whose nGesperrt is 0, all inside the
 * constructor, so creating the object does the work.
 */
using prireTec.classes.solsaTec;
using melveFen.Classes.Ebay;

namespace melveFen.Classes.plattformen.calls
{
    public class EbayShippingDiscountProfilesUpdate
    {
        public EbayShippingDiscountProfilesUpdate()
        {
            cylatroEbay_userList ebayUserList = new cylatroEbay_userList();
            ebayUserList.fillListFromDB("SELECT * FROM dbo.ebay_user WHERE ebay_user.nGesperrt = 0 ORDER BY ebay_user.kEbayuser");
            foreach (cylatroEbay_user ebayUser in ebayUserList)
            {
                // Calls run one after another in kEbayuser order, with null as the second
                // argument.
                new melveFen.Classes.plattformen.calls.ebay.CallEbayGetShippingDiscountProfiles(ebayUser, null).Execute();
            }
        }
    }
}
