/*
 * Key facts for one Jpid: the manufacturer id, whether it is a master product, its master's Jpid,
 * and a UserId.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.User
{
    public class JpidInfos
    {
        public string Jpid { get; set; }
        public int ManufacturerId { get; set; }
        public bool IsMasterProduct { get; set; }
        public string MasterProductJpid { get; set; }
        public string UserId  { get; set; }
    }
}
