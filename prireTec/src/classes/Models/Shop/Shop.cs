namespace prireTec.classes.Models.Shop
{
    /// <summary>
    /// Ein Webshop mit Schlüssel und Name.
    /// </summary>
    public class Shop : IShop
    {
        public Shop(int pk, string name)
        {
            Pk = pk;
            Name = name;
        }

        public int Pk { get; }

        public string Name { get; }

        public override string ToString() => Name;
    }
}
