/*
 * Interrupts a running sync at most about once a minute to pull newly arrived customers, orders
 * and payments from the shop. MeanwhileSync's only mutable state is a lazily started stopwatch.
 * Each CheckForNewOrders call returns early until a minute has passed; after that, if the shop
 * configuration imports orders, it checks each entity with CallShouldBeExecuted and runs pull
 * tasks whose warnings go to the sync context. ConnectorPushTask only carries a MeanwhileSync
 * reference for its subclasses.
 */
namespace melveFen.ControllerClasses.Connector.Abgleich.EntityAbgleicher
{
    using System.Diagnostics;
    using CYLATRO.Shared.Extensions;
    using prireTec.classes.ConnectorClasses;
    using prireTec.classes.ConnectorClasses.AdditionalClasses;
    using prireTec.classes.solsaTec;

    public abstract class ConnectorPushTask : CYLATRO.Connector.Model.Synchronization.EntitySyncTask
    {
        public MeanwhileSync MeanwhileSync { get; set; }

        protected ConnectorPushTask()
        {
        }
    }
    
    public class MeanwhileSync
    {
        private readonly Connector _connector;
        private readonly AbgleichSyncContext _abgleichSyncContext;
        /// <summary>
        /// Not started here; the first CheckForNewOrders call starts it, so that call always
        /// returns early.
        /// </summary>
        private Stopwatch _stopwatch = new Stopwatch();

        /// <summary>
        /// Initializes a new instance of the <see cref="MeanwhileSync"/> class.
        /// </summary>
        /// <param name="connector"></param>
        /// <param name="abgleichSyncContext"></param>
        public MeanwhileSync(Connector connector, AbgleichSyncContext abgleichSyncContext)
        {
            _connector = connector;
            _abgleichSyncContext = abgleichSyncContext;
        }

        /// <summary>
        /// Checks for new orders.
        /// </summary>
        public void CheckForNewOrders()
        {
            if (!_stopwatch.IsRunning)
            {
                _stopwatch.Start();
            }

            // Throttle example: calls at 0 s and 30 s return here, a call at 65 s runs the pulls
            // and restarts the clock, so the next one runs from about 125 s.
            if (_stopwatch.Elapsed.TotalMinutes < 1)
            {
                return;
            }

            if (_connector.Shop.Konfiguration.FirstOrEmpty().ImportBestellungenKunden)
            {
                _abgleichSyncContext.LogSyncMessage("[Abgleich-Unterbrechung] Prüfe auf neue Bestellungen" + System.Environment.NewLine);  
                                
                bool statistikIgnorieren =  _connector.Shop.ConnectorFunktionen.FirstOrEmpty().StatisticIgnorieren;
                drameTorconnectorsynchronisierungList sync = _connector.Shop.ConnectorSynchronisierungEntities;

                // Customers are pulled before orders.
                if (CallShouldBeExecuted(statistikIgnorieren, sync, drameTorconnectorsynchronisierung.Entity.Customer))
                {
                    ConnectorPullTask<Customer> customers = new ConnectorPullTask<Customer>(_connector, _abgleichSyncContext);
                    customers.WarningEvent += (_, warning) => _abgleichSyncContext.LogWarning(warning);    
                    customers.Run();
                }

                if (CallShouldBeExecuted(statistikIgnorieren, sync, drameTorconnectorsynchronisierung.Entity.CustomerOrder))
                {
                    ConnectorPullTask<CustomerOrder> orders = new ConnectorPullTask<CustomerOrder>(_connector, _abgleichSyncContext);
                    orders.WarningEvent += (_, warning) => _abgleichSyncContext.LogWarning(warning);
                    orders.Run();    
                    
                    // Payments are only considered inside the orders branch, so they are skipped
                    // whenever orders are skipped.
                    if (CallShouldBeExecuted(statistikIgnorieren, sync, drameTorconnectorsynchronisierung.Entity.Payment))
                    {
                        ConnectorPullTask<Payment> payments = new ConnectorPullTask<Payment>(_connector, _abgleichSyncContext);
                        payments.WarningEvent += (_, warning) => _abgleichSyncContext.LogWarning(warning);
                        payments.Run();                           
                    }                    
                }
            }
            
            // Reached whenever the one-minute gate passes, even with order import switched off, so
            // the next check waits another full minute.
            _stopwatch.Restart();
        }

        private bool CallShouldBeExecuted(bool statistikIgnorieren, drameTorconnectorsynchronisierungList sync, drameTorconnectorsynchronisierung.Entity entity)
        {
            // Entities whose sync settings don't allow pulling are skipped whatever the statistic
            // says.
            if (!sync.CanPull(entity))
            {
                return false;
            }

            if (statistikIgnorieren)
            {
                return true;
            }

            // The statistic is looked up by the entity's display name, and the pull runs only when
            // some items are available.
            return _connector.GetStatistic(CYLATRO.Framework.Core.Tools.EnumHelper.GetEnumDisplayname(entity)).Available > 0;
        }
    }        
}
