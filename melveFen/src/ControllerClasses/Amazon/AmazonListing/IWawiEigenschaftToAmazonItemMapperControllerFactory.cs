/*
 * Creates an IWawiEigenschaftToAmazonItemMapperController without arguments.
 */
namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    public interface IWawiEigenschaftToAmazonItemMapperControllerFactory
    {
        IWawiEigenschaftToAmazonItemMapperController Create();
    }
}
