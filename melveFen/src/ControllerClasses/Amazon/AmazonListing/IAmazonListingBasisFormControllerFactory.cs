/*
 * Internal factory that creates the basis form controller around a given IAmazonListingBasisForm
 * view.
 */
using melveFen.Forms.Amazon.AmazonListing;

namespace melveFen.ControllerClasses.Amazon.AmazonListing {
    internal interface IAmazonListingBasisFormControllerFactory
    {
        IAmazonListingBasisFormController CreateWithView(IAmazonListingBasisForm view);
    }
}
