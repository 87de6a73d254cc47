namespace CYLATRO.Wawi.CoreConnector.Contracts.Amazon.AmazonBusiness
{
    /// <summary>
    /// The take-over of Amazon orders into Wawi orders (melveFen's AmazonBusinessService). No file calls a member through
    /// this contract: the callers create the service itself.
    /// </summary>
    public interface IAmazonBusinessService
    {
    }
}
