namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    /// <summary>
    /// Resolves the removal of the DotLiquid mappings of an Amazon group; each call gives a new controller.
    /// </summary>
    public class AmazonsDotLiquidMappingRemoverControllerContainer
    {
        public AmazonsDotLiquidMappingRemoverController Resolve()
        {
            return new AmazonsDotLiquidMappingRemoverControllerFactory().Create();
        }
    }
}
