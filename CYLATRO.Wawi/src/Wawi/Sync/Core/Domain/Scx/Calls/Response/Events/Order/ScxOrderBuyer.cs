namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events.Order
{
    /// <summary>
    /// The buyer of an SCX channel order (in no file, written from the order mapping that reads it).
    /// </summary>
    public class ScxOrderBuyer
    {
        public string Email { get; set; }

        public string VatId { get; set; }
    }
}
