using prireTec.classes.Models.ProxyBase.Interfaces;

namespace prireTec.classes.Models.Shop
{
    /// <summary>
    /// Ein Webshop (tShop).
    /// </summary>
    public interface IShop : IProxyWithPk<IShop>
    {
        /// <summary>Name des Shops (tShop.cName).</summary>
        string Name { get; }

        /// <summary>Ob der Shop aktiv ist (tShop.nAktiv).</summary>
        bool IstAktiv { get; }
    }
}
