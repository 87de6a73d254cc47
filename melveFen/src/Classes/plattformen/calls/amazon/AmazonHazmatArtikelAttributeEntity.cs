namespace melveFen.Classes.plattformen.calls.amazon
{
    /// <summary>
    /// One dangerous-goods attribute of an article for Amazon (in no file of the first commit; what <see cref="melveFen.Classes.Amazon.AmazonHazmat"/>
    /// reads): its name and its value as a number, a decimal or a text, as the attribute's type keeps it.
    /// </summary>
    public class AmazonHazmatArtikelAttributeEntity
    {
        public string Name { get; set; }

        public int? WertInt { get; set; }

        public decimal? WertDecimal { get; set; }

        public string WertVarchar { get; set; }
    }
}
