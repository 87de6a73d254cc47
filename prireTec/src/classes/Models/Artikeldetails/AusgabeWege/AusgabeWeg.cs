using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;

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

        /// <summary>A shop read from tShop with its kind, and its record where the reader asks for it.</summary>
        public AusgabeWeg(int pk, string name, ShopTyp shopTyp, prireTec.classes.Models.Shop.IShop shop)
            : this(pk, name, false)
        {
            Shop = shop;
            ShopTyp = shopTyp;
        }

        /// <summary>The channel of an article's texts (tArtikelBeschreibung): its platform and its shop (0: none).</summary>
        public AusgabeWeg(int kPlattform, int kShop)
            : this(kShop, string.Empty, false)
        {
            PlattformTyp = kPlattform;
        }

        public int Pk { get; }

        public int PlattformTyp { get; }

        public bool IsTypeWawi => PlattformTyp == 1;

        public string Name { get; set; }

        /// <summary>Set by the reader that knows the channel's kind; no record read here holds it.</summary>
        public prireTec.classes.Interfaces.CylatroAusgabeWegTyp AusgabeWegTyp { get; set; }

        /// <summary>Set by the reader that orders the channels.</summary>
        public int Order { get; set; }

        public bool IsTypeEbay { get; }

        public int ShopPk => Pk;

        public ShopTyp ShopTyp { get; }

        public prireTec.classes.Models.Shop.IShop Shop { get; }

        public override string ToString() => Name;
    }
}
