/*
 * Alters an existing IAmazonListingBasisForm in place; being internal, only this assembly can use
 * it.
 */
using melveFen.Forms.Amazon.AmazonListing;

namespace melveFen.Classes.plattformen.AmazonListing
{
    internal interface IAmazonListingBasisFormModifier
    {
        void EditAmazonListingCylatroForm(IAmazonListingBasisForm amazonListingBasisForm);
    }
}
