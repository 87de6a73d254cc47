namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Request
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Lädt ein einzelnes Produkt, anhand der ID
    /// </summary>
    [DataContract]
    public class GetFulfillmentProductRequest : RequestBase
    {
        /// <summary>
        /// Id of the product to load.
        /// </summary>
        [DataMember]
        public string Jfpid { get; set; }
    }
}
