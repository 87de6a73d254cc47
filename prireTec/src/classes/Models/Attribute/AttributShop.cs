using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Attribute
{
    /// <summary>
    /// Die Verbindung eines Attributs mit einem Shop (tAttributShop).
    /// </summary>
    public sealed class AttributShop
    {
        private readonly cylatroAttributshop _oAttributshop;

        public AttributShop(cylatroAttributshop oAttributshop)
        {
            _oAttributshop = oAttributshop;
        }

        public int ShopKey => _oAttributshop.kShop;
    }
}
