/*
 * Opens one database connection, hands it to a shop repository and two child data sources, and
 * loads the shop list from the repository on the first read of ShopEntities.
 */
using System.Collections.Generic;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using prireTec;

namespace melveFen.Forms.Marktplatzverwaltung.Onlineshops;

[HasSettings("Onlineshop")]
public class OnlineshopDataSource
{
    private readonly OnlineshopAbgleich.ShopRepository _repository;
    public DatabaseConnection Connection { get; }

    private readonly List<OnlineshopAbgleich.ShopEntity> _shops = [];

    public OnlineshopDataSource()
    {
        // The same connection object is passed to the repository and both child data sources, so
        // all of them work through it.
        Connection = new DatabaseConnection(DB.ConnectionFactory(), true);
        _repository = new OnlineshopAbgleich.ShopRepository(Connection);

        OnlineShopFehlerhafteBestellungen = new FehlerhafteBestellungen.OnlineshopFehlerhafteBestellungenDataSource(Connection);
        OnlineshopKunden = new Kunden.OnlineshopKundenDataSource(Connection);
    }

    [IsSetting("OnlineshopFehlerhafteBestellungen")]
    internal FehlerhafteBestellungen.OnlineshopFehlerhafteBestellungenDataSource OnlineShopFehlerhafteBestellungen { get; }

    [IsSetting("OnlineshopKunden")]
    internal Kunden.OnlineshopKundenDataSource OnlineshopKunden { get; }

    public List<OnlineshopAbgleich.ShopEntity> ShopEntities
    {
        get
        {
            // An empty list counts as not loaded, so if the repository returns no shops, every
            // read queries it again.
            if (_shops.Count == 0)
            {
                LoadShops();
            }

            return _shops;
        }
    }

    private void LoadShops()
    {
        // Clearing first keeps a repeated load from adding the same shops twice.
        _shops.Clear();

        _shops.AddRange(_repository.GetShopEntities());
    }
}
