/*
 * Holds one settable Debug flag for the global options interface; it starts as false.
 */
using melveFen.Classes.plattformen.calls.amazon.AmazonCallHelperServices;

namespace melveFen.Classes.plattformen.calls.amazon.AmazonCallHelperServices
{
    public class GlobalOptionsHelper : IGlobalOptionsHelper
    {
        public bool Debug { get; set; }
    }
}
