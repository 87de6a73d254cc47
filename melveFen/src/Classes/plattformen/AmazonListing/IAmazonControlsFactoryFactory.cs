/*
 * Internal factory that binds an AmazonControlsFactory to one listing form and one IAmazonGroup,
 * returning the concrete class.
 */
using melveFen.Forms.Amazon.AmazonListing;

namespace melveFen.Classes.plattformen.AmazonListing
{
    internal interface IAmazonControlsFactoryFactory
    {
        AmazonControlsFactory CreateWith(IAmazonListingBasisForm amazonListingBasisForm, IAmazonGroup amazonGroup);
    }
}
