/*
 * Adds or removes a required validation on an item, tied to a dependent item's id.
 */
namespace melveFen.Classes.plattformen.AmazonListing.ValidationBehaviour
{
    public interface IAmazonValidationBehaviour
    {
        void AddRequiredValidation(AmazonItem item, string dependentAmazonItemId);
        void RemoveRequiredValidation(AmazonItem item, string dependentAmazonItemId);
    }
}
