namespace CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Dtos.Universals
{
    /// <summary>
    /// A document as SCX's seller API hands it out.
    /// </summary>
    public class ScxBinaryResponse
    {
        /// <summary>The document's content; null where SCX sent none.</summary>
        public byte[] Data { get; set; }
    }
}
