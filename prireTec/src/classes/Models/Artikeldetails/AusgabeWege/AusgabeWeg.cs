namespace prireTec.classes.Models.Artikeldetails.AusgabeWege
{
    /// <summary>
    /// An output channel read from its record: a shop (tShop) or an eBay account (ebay_user).
    /// </summary>
    public class AusgabeWeg : IAusgabeWeg
    {
        public AusgabeWeg(int pk, string name, bool isTypeEbay)
        {
            Pk = pk;
            Name = name;
            IsTypeEbay = isTypeEbay;
        }

        public int Pk { get; }

        public string Name { get; }

        public bool IsTypeEbay { get; }

        public override string ToString() => Name;
    }
}
