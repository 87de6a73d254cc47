/*
 * Parameterless factory for IAmazonGroup; any data is set on the returned group afterwards.
 */
namespace melveFen.Classes.plattformen.AmazonListing {
    public interface IAmazonGroupFactory {
        IAmazonGroup Create();
    }
}
