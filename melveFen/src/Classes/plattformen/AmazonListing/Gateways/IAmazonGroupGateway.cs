/*
 * Reads Amazon groups: all of them, one by key, active ones overall or for one platform, and a
 * group key from a name and platform key.
 */
using System.Collections.Generic;
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing.Gateways
{
    public interface IAmazonGroupGateway
    {
        IEnumerable<ICylatroPfAmazonGroup> GetAllAmazonGroups();
        ICylatroPfAmazonGroup GetGroupByKey(int groupKey);
        IEnumerable<ICylatroPfAmazonGroup> GetActiveAmazonGroupsForPlattform(int plattformKey);
        IEnumerable<ICylatroPfAmazonGroup> GetActiveAmazonGroups();
        int GetGroupKeyByNameAndPlattformKey(string name, int plattformKey);
        /// <summary>
        /// Settable, so the IVorlageGateway can be assigned after the group gateway is constructed.
        /// </summary>
        IVorlageGateway VorlageGateway  {get;set;}
    }
}
