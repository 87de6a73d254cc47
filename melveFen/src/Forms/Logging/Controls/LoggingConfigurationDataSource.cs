/*
 * Loads every logging configuration row, wraps each one in a LogConfigurationItem and exposes the
 * result as a bindable list whose changes can be written back. The outer wrapper class forwards
 * HasChanged and saving to an inner DeltaList. That inner list adds a default row for each
 * LogsitzungTyp that has none when it is built. When saving, it updates the modified rows and
 * creates the added ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Dbo;
using CYLATRO.Database.Repositories.Dbo;
using prireTec.classes.Models;
using prireTec.Collections;

namespace melveFen.Forms.Logging.Controls;

public class LoggingConfigurationDataSource : BindingCollectionWrapper<LoggingConfigurationDataSourceSyncToDatabase, LogConfigurationItem>, ICanSaveToDatabase, ISupportsChangeNotification, INotifyPropertyChanged
{
    /// <summary>
    /// LoadData is static, so it runs before the base constructor and reads the table once. The
    /// inner list then tops up any missing types.
    /// </summary>
    public LoggingConfigurationDataSource( DbConnectionFactory factory )
        : base( new LoggingConfigurationDataSourceSyncToDatabase( factory, LoadData( factory ) ) )
    {
    }

    public void SyncToDatabase()
    {
        // When nothing has changed, no repository is created and nothing is written.
        if ( HasChanged )
            WrappedList.SyncToDatabase();
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged( [CallerMemberName] string? propertyName = null )
    {
        PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
    }

    public bool HasChanged => WrappedList.HasChanged;

    [SuppressMessage( "ReSharper", "ParameterHidesMember" )]
    private static List<LogConfigurationItem> LoadData( DbConnectionFactory factory )
    {
        var entityList = new List<LoggingConfigurationEntity>();
        var entitites = new LoggingConfigurationRepository( factory ).FindAll();
        entityList.AddRange( entitites );

        return entityList.Select( item => new LogConfigurationItem( item ) ).ToList();
    }
}

public class LoggingConfigurationDataSourceSyncToDatabase : DeltaList<LogConfigurationItem>
{
    private readonly DbConnectionFactory _dbConnectionFactory;

    [SuppressMessage( "ReSharper", "ParameterHidesMember" )]
    public LoggingConfigurationDataSourceSyncToDatabase( DbConnectionFactory dbConnectionFactory, IList<LogConfigurationItem> list )
        : base( list )
    {
        _dbConnectionFactory = dbConnectionFactory;
        AddMissingItems();
    }

    public LoggingConfigurationDataSourceSyncToDatabase()
    {
    }

    /// <summary>
    /// Creates one row per enum value that no loaded item already covers. With three enum values
    /// and one stored row, two default rows are added through Add.
    /// </summary>
    private void AddMissingItems()
    {
        foreach ( var typ in Enum.GetValues( typeof( LogsitzungTyp ) ) )
        {
            // Both sides are compared as ints. Unboxing typ to int only works while the enum's
            // underlying type is int.
            if ( Items.All( item => ( int ) item.LogsitzungTyp != ( int ) typ ) )
            {
                // New rows end yesterday, and the type id is narrowed to a byte, so enum values
                // above 255 would wrap.
                var entity = new LoggingConfigurationEntity
                {
                    LogsitzungTypId = ( byte ) ( int ) typ,
                    LogDateEnd = DateTime.Now.AddDays( -1 ),
                    AufbewahrungErfolgreich = 3,
                    AufbewahrungFehlerhaft = 7,
                };
                Add( new LogConfigurationItem( entity ) );
            }
        }
    }

    /// <summary>
    /// Any pending addition, change or deletion counts as a change.
    /// </summary>
    public bool HasChanged => AddedItemsList.Any() || ModifiedItemsList.Any() || DeletedItemsList.Any();

    /// <summary>
    /// Changed rows are updated before new rows are created. Only the modified and added lists are
    /// emptied afterwards.
    /// </summary>
    public void SyncToDatabase()
    {
        var repository = new LoggingConfigurationRepository( _dbConnectionFactory );
        repository.Update( ModifiedItemsList.Select( item => item.Entity ) );
        repository.Create( AddedItemsList.Select( item => item.Entity ) );
        ModifiedItemsList.Clear();
        AddedItemsList.Clear();
    }
}
