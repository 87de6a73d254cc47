/*
 * Icon state of a control's mapping; None is 0, the value an unset field of this type holds.
 */
using melveFen.Forms.Amazon.AmazonListing;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public enum MappingIconType
    {
        None = 0,
        AmaGemapped = 1,
        AmaUngemapped = 2
    }
}
