using System.Collections.Generic;

namespace prireTec.classes.Models.Artikeldetails.AusgabeWege
{
    /// <summary>
    /// Reads the output channels of articles.
    /// </summary>
    public interface IAusgabeWegRepository
    {
        /// <summary>Every shop of tShop, ordered by name; with <paramref name="mitShop"/> each channel carries its shop (<see cref="IAusgabeWeg.Shop"/>).</summary>
        IEnumerable<IAusgabeWeg> GetAllShops(bool mitShop = false);
    }
}
