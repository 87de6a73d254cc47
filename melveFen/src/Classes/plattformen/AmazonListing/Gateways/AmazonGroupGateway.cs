using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.AmazonListing.Gateways
{
    /// <summary>
    /// Reads the Amazon groups (pf_amazon_group) from the database.
    /// </summary>
    public class AmazonGroupGateway : IAmazonGroupGateway
    {
        public IVorlageGateway VorlageGateway { get; set; }

        public IEnumerable<ICylatroPfAmazonGroup> GetAllAmazonGroups()
        {
            var groups = new cylatroPf_amazon_groupList();
            groups.getAllObjects();
            return groups.ToList();
        }

        /// <summary>
        /// The group with the key, or null where there is none.
        /// </summary>
        public ICylatroPfAmazonGroup GetGroupByKey(int groupKey)
        {
            return cylatroPf_amazon_groupList.FindByGroup(groupKey).FirstOrDefault();
        }

        public IEnumerable<ICylatroPfAmazonGroup> GetActiveAmazonGroupsForPlattform(int plattformKey)
        {
            return GetActiveAmazonGroups().Cast<cylatroPf_amazon_group>().Where(group => group.kPlattform == plattformKey).ToList();
        }

        public IEnumerable<ICylatroPfAmazonGroup> GetActiveAmazonGroups()
        {
            return cylatroPf_amazon_groupList.FindByAktiv(1).ToList();
        }

        /// <summary>
        /// The key of the group of that name on the platform; 0 where there is none.
        /// </summary>
        public int GetGroupKeyByNameAndPlattformKey(string name, int plattformKey)
        {
            var groups = new cylatroPf_amazon_groupList();
            groups.fillListFromDB("SELECT * FROM pf_amazon_group WHERE cName = @cName AND kPlattform = @kPlattform", true,
                new pelriTix("@cName", name), new pelriTix("@kPlattform", plattformKey));
            return groups.FirstOrDefault()?.kGroup ?? 0;
        }
    }
}
