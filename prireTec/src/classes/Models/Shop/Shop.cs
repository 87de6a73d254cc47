/*
 * A webshop's key, name and active flag, set once in the constructor; ToString gives the name, so
 * lists of shops show it.
 */
namespace prireTec.classes.Models.Shop
{
    /// <summary>
    /// Ein Webshop mit Schlüssel und Name.
    /// </summary>
    public class Shop : IShop
    {
        public Shop(int pk, string name, bool istAktiv = true)
        {
            Pk = pk;
            Name = name;
            IstAktiv = istAktiv;
        }

        public int Pk { get; }

        public string Name { get; }

        public bool IstAktiv { get; }

        public override string ToString() => Name;
    }
}
