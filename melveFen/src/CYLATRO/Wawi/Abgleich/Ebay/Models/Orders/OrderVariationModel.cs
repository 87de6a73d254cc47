namespace CYLATRO.Wawi.Abgleich.Ebay.Models.Orders
{
    /// <summary>The variation of a listing that a position bought: the Wawi's variation combination (0: none given) and its title.</summary>
    public class OrderVariationModel
    {
        public int VariationId { get; set; }

        public string Title { get; set; } = string.Empty;
    }
}
