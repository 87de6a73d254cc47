using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database.Entities.Dbo;

namespace prireTec.BusinessLayer.Shopverwaltung
{
    /// <summary>
    /// The criteria of the marketplace window's shop lists (faulty orders, new customers): the shop (none chosen: all)
    /// and three searches, name and first name, user name and mail, street and city.
    /// </summary>
    public class ShopverwaltungFilter : FilterBase
    {
        /// <summary>The first of the shops to choose from: it does not restrict.</summary>
        public static readonly FilterValue<int> AlleShopsWert = new FilterValue<int>(0, "Alle Shops");

        private List<FilterValue<int>> _shops;

        /// <summary>The shops (dbo.tShop) to choose from, read from the logged-in database when the filter bar first asks.</summary>
        public List<FilterValue<int>> Shops => _shops ??= LadeShops();

        private static List<FilterValue<int>> LadeShops()
        {
            using (var verbindung = DB.DatabaseConnection())
            {
                return new[] { AlleShopsWert }
                    .Concat(verbindung.Query<ShopEntity>("SELECT tShop.kShop, tShop.cName FROM dbo.tShop ORDER BY tShop.cName")
                        .Select(shop => new FilterValue<int>(shop.Id, shop.Name)))
                    .ToList();
            }
        }

        private FilterValue<int> _shop = AlleShopsWert;

        public FilterValue<int> Shop
        {
            get => _shop;
            set
            {
                if (SetField(ref _shop, value))
                {
                    OnPropertyChanged(nameof(ShopUser));
                }
            }
        }

        /// <summary>The chosen shop's key (dbo.tShop.kShop); 0 or less: all shops.</summary>
        public int ShopUser => _shop?.Value ?? 0;

        private string _sucheNameVorname;

        public string SucheNameVorname
        {
            get => _sucheNameVorname;
            set => SetField(ref _sucheNameVorname, value);
        }

        private string _sucheBenutzernameMail;

        public string SucheBenutzernameMail
        {
            get => _sucheBenutzernameMail;
            set => SetField(ref _sucheBenutzernameMail, value);
        }

        private string _sucheStrasseOrt;

        public string SucheStrasseOrt
        {
            get => _sucheStrasseOrt;
            set => SetField(ref _sucheStrasseOrt, value);
        }

        /// <summary>Clears the criteria: all rows again.</summary>
        public void ClearFilter()
        {
            Suspended = true;
            try
            {
                Shop = AlleShopsWert;
                SucheNameVorname = null;
                SucheBenutzernameMail = null;
                SucheStrasseOrt = null;
            }
            finally
            {
                Suspended = false;
            }
            OnSearch();
        }

        /// <summary>Loads the list again with the same criteria.</summary>
        public void Refresh()
        {
            OnSearch();
        }
    }
}
