namespace CYLATRO.Wawi.Amazon.Abgleich.Contracts.Dtos.FbaInbound
{
    /// <summary>
    /// An address of an inbound shipment to Amazon's fulfilment: the sender's (the source warehouse) in a request, the
    /// fulfilment centre's in a shipment plan.
    /// </summary>
    public class FbaFromAddress
    {
        public string Name { get; set; }

        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string City { get; set; }

        public string CountryCode { get; set; }

        public string PostalCode { get; set; }

        public string Phone { get; set; }

        public string StateOrProvinceCode { get; set; }
    }
}
