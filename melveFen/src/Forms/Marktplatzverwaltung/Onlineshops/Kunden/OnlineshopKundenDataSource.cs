/*
 * Supplies list-view rows of online-shop customers by loading the customers that match the filter
 * through the repository and wrapping each one in a view model together with the relevant customer
 * groups. The group list is read from the database once per instance and cached, then narrowed to
 * the filter's shop when one is set.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using prireTec.BusinessLayer.Shopverwaltung;
using prireTec.DbaLayer.Shopverwaltung.Repository;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using melveFen.Classes.ListView;

namespace melveFen.Forms.Marktplatzverwaltung.Onlineshops.Kunden;

/// <summary>
/// Datenquelle für OnlineshopKunden
/// </summary>
[HasSettings("OnlineshopKunden")]
public class OnlineshopKundenDataSource : ListViewDataSourceBase<OnlineshopKundeViewModel, ShopverwaltungFilter>
{
    private readonly InetKundeRepository _kundeRepository;
    /// <summary>
    /// Stays null until KundenGruppen is first read, then holds the groups for the lifetime of this
    /// instance, so later group changes in the database are not picked up.
    /// </summary>
    private List<KundenGruppeEntity> _kundenGruppen;

    /// <inheritdoc cref="OnlineshopKundenDataSource"/>
    public bool SofortUebernehmen { get; set; } = true;

    /// <inheritdoc cref="OnlineshopKundenDataSource"/>
    public IDatabaseConnection Connection { get; }

    /// <inheritdoc cref="OnlineshopKundenDataSource"/>
    public bool MassenVerarbeitung { get; set; }

    /// <inheritdoc cref="OnlineshopKundenDataSource"/>
    public bool EMailMatching { get; set; }

    /// <inheritdoc cref="OnlineshopKundenDataSource"/>
    private List<KundenGruppeEntity> KundenGruppen => _kundenGruppen ??= GetKundenGruppen();

    /// <inheritdoc cref="OnlineshopKundenDataSource"/>
    public OnlineshopKundenDataSource(IDatabaseConnection connection, ShopverwaltungFilter filter) : base(filter)
    {
        Connection = connection;
        _kundeRepository = new InetKundeRepository(connection);
    }

    /// <inheritdoc cref="OnlineshopKundenDataSource"/>
    public OnlineshopKundenDataSource(IDatabaseConnection connection) : this(connection, new ShopverwaltungFilter())
    {
    }

    /// <summary>
    /// The inner join returns one row per group-shop link, so a group linked to two shops appears
    /// twice, and a group with no shop link is left out.
    /// </summary>
    private List<KundenGruppeEntity> GetKundenGruppen()
    {
        // ToList runs the query before the session is disposed at the end of the method.
        using var database = Connection.BeginSession();
        return database.Query<KundenGruppeEntity>(@"SELECT 
	tKundenGruppe.kKundenGruppe,
	tKundenGruppe.cName,
	tShopKundenGruppe.kWebShop AS kShop,
	tShopKundenGruppe.nStandard
FROM tKundenGruppe 
JOIN tShopKundenGruppe ON tKundenGruppe.kKundenGruppe = tShopKundenGruppe.kKundenGruppe").ToList();
    }

    /// <inheritdoc />
    protected override IEnumerable<OnlineshopKundeViewModel> GetDataInternal()
    {
        var kundenGruppen = GetKundenGruppe(Filter.ShopUser);

        return _kundeRepository
            .FindAll(Filter)
            .Select(item => new OnlineshopKundeViewModel(item, kundenGruppen));
    }

    private IEnumerable<KundenGruppeEntity> GetKundenGruppe(int shopId)
    {
        // A ShopUser of 0 or less yields the groups of every shop; a value of 3 keeps only the
        // rows whose ShopId is 3.
        return shopId <= 0
            ? KundenGruppen
            : KundenGruppen.Where(item => item.ShopId == shopId);
    }

    /// <inheritdoc />
    protected override string GetPropertyName(IListViewColumn column)
    {
        return OnlineshopKundeViewModel.GetPropertyName(column);
    }
}
