/*
 * Resolves the concrete AmazonListingExistingGroupEditor for internal callers.
 */
namespace melveFen.Classes.plattformen.AmazonListing
{
    internal interface IAmazonListingExistingGroupEditorContainer
    {
        AmazonListingExistingGroupEditor Resolve();
    }
}
