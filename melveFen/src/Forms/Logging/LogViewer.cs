/*
 * Shows log sessions and log entries in a dialog, split by sync type. LogViewer builds the form
 * and a LogViewerDataSource, handing over the shop type the dialog should expand first. The data
 * source reads all shops once when it is built and turns them into filter accounts for the
 * per-type entry sources. Its session lists query the sync repository again with the shared Filter
 * every time they are enumerated. Any property change on Filter raises SitzungenChanged so
 * listeners can reload those lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using melveFen.Classes;
using melveFen.Forms.Logging.Controls;
using melveFen.Forms.Logging.Controls.Connector;
using melveFen.Forms.Logging.Controls.Dbes;
using melveFen.Forms.Logging.Controls.Pos;
using melveFen.Forms.Logging.Controls.Scx;
using prireTec.Attributes;
using prireTec.BusinessLayer.Logging;
using prireTec.BusinessLayer.Logging.Sync;
using prireTec.Collections;
using prireTec.DbaLayer.Logging.Sync.Repository;
using prireTec.DbaLayer.Logging.Wawi.Repository;

namespace melveFen.Forms.Logging;

/// <summary>
/// Wraps a Logsitzung for display and compares wrappers by session Id. Two wrappers built from
/// separate loads of the same session therefore count as equal.
/// </summary>
internal class LogSitzungItem : IEquatable<LogSitzungItem>
{
    public LogSitzungItem( Logsitzung sitzung )
    {
        Entity = sitzung;
    }

    public override bool Equals( object? obj )
    {
        if ( obj is null )
            return false;

        if ( ReferenceEquals( this, obj ) )
            return true;

        // The exact-type check keeps a derived instance from comparing equal to a base one.
        return obj.GetType() == GetType() && Equals( ( LogSitzungItem ) obj );
    }

    public override int GetHashCode()
    {
        // Hashes only the Id, matching Equals; a null Entity hashes to 0.
        return Entity?.Id.GetHashCode() ?? 0;
    }

    public Logsitzung Entity { get; }
    public int Id => Entity.Id;
    /// <summary>
    /// Running and finished sessions both show their start in local time.
    /// The duration counts whole minutes plus one, so 1 h 5 min shows "(66 Min.)" and 30 seconds shows
    /// "(1 Min.)".
    /// </summary>
    public string Name => Entity.IsRunning ? $"{Start.ToLocalTime():g} - Laufend" : $"{Start.ToLocalTime():g} ({( int ) Dauer.TotalMinutes + 1} Min.)";
    /// <summary>
    /// A running session reports zero. A finished session without an Ende is measured up to the
    /// current local time.
    /// </summary>
    public TimeSpan Dauer => Entity.IsRunning ? TimeSpan.Zero : ( Ende ?? DateTime.Now ) - Start;
    public int BenutzerId { get => Entity.BenutzerId; set => Entity.BenutzerId = value; }
    public LogsitzungTyp Typ { get => Entity.Typ; set => Entity.Typ = value; }
    public string Benutzername { get => Entity.Benutzername; set => Entity.Benutzername = value; }
    public string Rechnername { get => Entity.Rechnername; set => Entity.Rechnername = value; }
    public DateTime Start { get => Entity.Start; set => Entity.Start = value; }
    public bool IsRunning => Entity.IsRunning;
    public DateTime? Ende { get => Entity.Ende; set => Entity.Ende = value; }
    public LogsitzungStatus Status { get => Entity.Status; set => Entity.Status = value; }
    public string Statusmeldung { get => Entity.Statusmeldung; set => Entity.Statusmeldung = value; }

    /// <inheritdoc />
    public bool Equals( LogSitzungItem? other )
    {
        if ( other is null )
            return false;

        // object.Equals compares the boxed Ids by value.
        return ReferenceEquals( this, other ) || object.Equals( Id, other.Id );
    }
}

[TesterVisible]
internal class LogViewer : DialogControllerAsync<LogViewer, Controls.LogViewerForm, LogViewerDataSource>
{
    private readonly ShopTyp _shopTyp = ShopTyp.Wawi;

    public LogViewer()
    {
    }

    private LogViewer( ShopTyp shopTyp )
    {
        _shopTyp = shopTyp;
    }

    /// <summary>
    /// Opens the dialog modally for the given shop type; the public constructor keeps Wawi as the
    /// default.
    /// </summary>
    internal static DialogResult Run( ShopTyp shopTyp )
    {
        return new LogViewer( shopTyp ).ShowDialog();
    }

    protected override LogViewerForm CreateForm()
    {
        return new LogViewerForm();
    }

    protected override LogViewerDataSource CreateDatasource()
    {
        var dataSource = new LogViewerDataSource();
        // The shop type is only stored as ExpandShopTyp and has no effect on which data is loaded.
        dataSource.SetFirstSitzungByShopTyp( _shopTyp );
        return dataSource;
    }
}

internal sealed class LogViewerDataSource : ICanSaveToDatabase
{
    public LogViewerDataSource()
    {
        Filter = new LogsitzungFilter();
        _syncRepository = new SyncLogsitzungRepository();
        _wawiRepository = new WawiLogsitzungRepository();

        List<FilterKonto> konten;
        // FilterKonto.None comes first, then one account per query row. The left join yields one
        // row per subshop, so a shop with two subshops gives two accounts. A shop without a
        // subshop gets SubShopId 0, and its name falls back from cIdentifier to cName.
        try
        {
            konten = FilterKonto.None.Yield()
                .Concat( CYLATRO.Database.DbConnectionExtensionsType.Query<Shop>( CYLATRO.Database.DbConnectionManager.Current.GetDbConnection(), @"SELECT 
	tShop.kShop AS kShop,
	ISNULL(kShopSubShop, 0) AS kShopSubShop,
	ISNULL(cIdentifier, cName) AS cName,
    tShop.nTyp,
    tShop.nAktiv,
	tShop.nGesperrt
FROM dbo.tShop 
LEFT JOIN dbo.tShopSubshop ON tShop.kShop = tShopSubshop.kShop" ).Select( item => new FilterKonto( GetName( item ), item.ShopId, item.SubShopId, item.ShopTyp ) ) )
                .ToList();
        }
        catch
        {
            // If the query throws for any reason, the list holds only FilterKonto.None and the
            // constructor still completes.
            konten = FilterKonto.None.Yield().ToList();
        }

        // Each entry source receives only the accounts of its own shop type. POS uses the UX
        // accounts.
        PosEinträge = new PosLogeintragDataSource( konten.Where( item => item.ShopTyp == ShopTyp.UX ) );
        // The SCX source gets None placed in front explicitly, followed by the SCX accounts sorted
        // by name length, shortest first.
        ScxEinträge = new ScxLogeintragDataSource( FilterKonto.None.Yield().Concat( konten.Where( item => item.ShopTyp == ShopTyp.SCX ).OrderBy( item => item.Name.Length ) ) );
        DbesEinträge = new DbesLogeintragDataSource( konten.Where( item => item.ShopTyp == ShopTyp.DBES ) );
        ConnectorEinträge = new ConnectorLogeintragDataSource( konten.Where( item => item.ShopTyp == ShopTyp.CONNECTOR ) );

        // Every Filter property change, whatever its name, raises SitzungenChanged.
        Filter.PropertyChanged += FilterOnPropertyChanged;
    }

    private static string GetName( Shop konto )
    {
        // Inactive or blocked shops get " (inaktiv)" appended, so a blocked shop "Main" shows
        // "Main (inaktiv)". An inactive shop with a null name shows only the suffix.
        return !konto.Aktiv || konto.Gesperrt ? $"{konto.Name} (inaktiv)" : konto.Name;
    }

    private void FilterOnPropertyChanged( object? sender, PropertyChangedEventArgs propertyChangedEventArgs )
    {
        OnSitzungenChanged();
    }

    private void OnSitzungenChanged()
    {
        SitzungenChanged?.Invoke( this, EventArgs.Empty );
    }

    public LogsitzungFilter Filter { get; }

    public DbesLogeintragDataSource DbesEinträge { get; }

    /// <summary>
    /// Each enumeration runs FindAll with the current Filter again and keeps only the POS sessions
    /// in memory. The SCX, DBES and Connector lists below work the same way for their types.
    /// </summary>
    public IEnumerable<LogSitzungItem> PosSitzungen => _syncRepository
        .FindAll( Filter )
        .Select( item => new LogSitzungItem( item ) )
        .Where( item => item.Typ == LogsitzungTyp.POS );

    public PosLogeintragDataSource PosEinträge { get; }
    public ScxLogeintragDataSource ScxEinträge { get; set; }
    public ConnectorLogeintragDataSource ConnectorEinträge { get; set; }

    public IEnumerable<LogSitzungItem> ScxSitzungen => _syncRepository
        .FindAll( Filter )
        .Select( item => new LogSitzungItem( item ) )
        .Where( item => item.Typ == LogsitzungTyp.SCX );

    public IEnumerable<LogSitzungItem> DbesSitzungen => _syncRepository
        .FindAll( Filter )
        .Select( item => new LogSitzungItem( item ) )
        .Where( item => item.Typ == LogsitzungTyp.DBES );

    public IEnumerable<LogSitzungItem> ConnectorSitzungen => _syncRepository
        .FindAll( Filter )
        .Select( item => new LogSitzungItem( item ) )
        .Where( item => item.Typ == LogsitzungTyp.CONNECTOR );

    public event EventHandler<EventArgs> SitzungenChanged;

    public void SyncToDatabase()
    {
    }

    public void SetFirstSitzungByShopTyp( ShopTyp shopTyp )
    {
        ExpandShopTyp = shopTyp;
    }

    public ShopTyp ExpandShopTyp { get; set; } = ShopTyp.Wawi;

    /// <summary>
    /// Row type for the shop query. The Column names match the SQL aliases, and ISNULL there lets a
    /// missing subshop fill the non-nullable int with 0.
    /// </summary>
    private class Shop
    {
        [Column( "kShop" )]
        public int ShopId { get; set; }

        [Column( "nTyp" )]
        public ShopTyp ShopTyp { get; set; }

        [Column( "kShopSubShop" )]
        public int SubShopId { get; set; }

        [Column( "cName" )]
        public string? Name { get; set; }

        [Column( "nAktiv" )]
        public bool Aktiv { get; set; }

        [Column( "nGesperrt" )]
        public bool Gesperrt { get; set; }
    }

    private readonly SyncLogsitzungRepository _syncRepository;
    private readonly WawiLogsitzungRepository _wawiRepository;
}
