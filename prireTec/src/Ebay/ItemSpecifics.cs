using System.Collections.Generic;

namespace prireTec.Ebay
{
    /// <summary>
    /// The item specifics of an eBay listing: each attribute's name with its values ("Marke" → "Acme").
    /// </summary>
    public class ItemSpecifics : Dictionary<string, List<string>>
    {
    }
}
