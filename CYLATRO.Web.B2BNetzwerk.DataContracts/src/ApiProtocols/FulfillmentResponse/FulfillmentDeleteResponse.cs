/*
 * Response that reports how many records of each kind were deleted: products, inbounds, outbounds,
 * stock updates, warehouses, tasks and authorisations.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;

    [DataContract]
    public class FulfillmentDeleteResponse : ResponseBase
    {
        /// <summary>
        /// Each count defaults to zero, so a count that was never set reads the same as no
        /// deletions of that kind.
        /// </summary>
        [DataMember]
        public long ProductsDeleted { get; set; }

        [DataMember]
        public long InboundsDeleted { get; set; }

        [DataMember]
        public long OutboundsDeleted { get; set; }

        [DataMember]
        public long StockUpdatesDeleted { get; set; }

        [DataMember]
        public long WarehousesDeleted { get; set; }

        [DataMember]
        public long TasksDeleted { get; set; }

        [DataMember]
        public long AuhtorisationsDeleted { get; set; }
    }
}
