/*
 * Creates an AmazonBildVorschauControl without arguments.
 */
namespace melveFen.Forms.Amazon.AmazonListing
{
    public interface IAmazonBildVorschauControlFactory
    {
        AmazonBildVorschauControl Create();
    }
}
