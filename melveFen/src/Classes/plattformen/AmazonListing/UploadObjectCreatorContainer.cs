namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Resolves the feeds' creator through the first commit's factory; each call gives a new one.
    /// </summary>
    public class UploadObjectCreatorContainer
    {
        public UploadObjectCreator Resolve()
        {
            return new UploadObjectCreatorFactory().Create();
        }
    }
}
