namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// A value of an article (a variation value, e.g. braun) that the item takes and that is not one of the item's valid
    /// values: the user maps it to one of them for the group.
    /// </summary>
    public class MapItem
    {
        public MapItem(string wawiWert, AmazonItem item)
        {
            WawiWert = wawiWert;
            Item = item;
        }

        public string WawiWert { get; }

        public AmazonItem Item { get; }
    }
}
