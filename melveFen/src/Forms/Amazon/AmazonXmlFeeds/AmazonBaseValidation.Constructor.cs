/*
 * Stores the PurgeAndReplace flag and KategorieName in backing fields, and gives each new instance
 * an empty XmlNode list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds
{
    public partial class AmazonBaseValidation
    {
        public bool PurgeAndReplace
        {
            get { return xspLDdeH5Hc; }
            set { xspLDdeH5Hc = value; }
        }
        public string KategorieName
        {
            get { return jSmLDNkwixg; }
            set { jSmLDNkwixg = value; }
        }
        public AmazonBaseValidation()
        {
            // A new instance starts with an empty, non-null node list.
            nLOL2ehnf9R = new List<XmlNode>();
        }
    }
}
