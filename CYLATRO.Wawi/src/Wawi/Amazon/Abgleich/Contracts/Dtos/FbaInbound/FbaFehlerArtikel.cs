namespace CYLATRO.Wawi.Amazon.Abgleich.Contracts.Dtos.FbaInbound
{
    /// <summary>
    /// An article that Amazon left out of a shipment plan, with its reason.
    /// </summary>
    public class FbaFehlerArtikel
    {
        public string Sku { get; set; }

        public string Reason { get; set; }
    }
}
