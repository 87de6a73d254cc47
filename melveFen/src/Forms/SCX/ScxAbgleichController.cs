/*
 * Runs a synchronization for every SCX-type shop from a modal dialog and shows its progress. The
 * data source loads those shops and builds the seller-user rows and the per-step detail rows that
 * the dialog shows. Pressing start hands the work to a background task. That task waits for the
 * shared session token, builds one queue and progress proxy per shop, and then syncs the shops one
 * after another. Continuations on the UI context stop the progress display and dispose the logger.
 * When the dialog closes, the PDF option is saved and PDF creation may start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using CYLATRO.Database;
using CYLATRO.Domain.Base;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Threading;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Base.ApplicationServices;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Base.Enums;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services;
using CYLATRO.Wawi.Marketplace.Scx.Types.Exceptions;
using CYLATRO.Wawi.Marketplace.Scx.Types.Exceptions.Clients;
using CYLATRO.Wawi.Sync.Core.ApplicationServices.Scx;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository;
using CYLATRO.Wawi.Sync.Core.Services;
using CYLATRO.Wawi.Sync.Core.Services.Scx;
using CYLATRO.Wawi.Sync.Core.Services.Scx.Queue;
using melveFen.ControllerClasses.Scx;
using melveFen.Classes;
using melveFen.Classes.ListView;
using melveFen.Forms.OnlineshopAbgleich;
using prireTec.Attributes;
using prireTec.classes;
using prireTec.Collections;

namespace melveFen.Forms.SCX
{
    /// <summary>
    /// Drives the dialog and holds the cancellation source that the start, cancel and log-book
    /// handlers share.
    /// </summary>
    public class ScxAbgleichController : DialogController<ScxAbgleichDataSource>
    {
        /// <summary>
        /// Replaced on every start, so a cancel from an earlier run does not block the next one;
        /// the cancel handler always signals the current instance.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        public ScxAbgleichController(ScxAbgleichDataSource datasource)
            : base(datasource)
        {
        }

        [TesterVisible]
        public static void Run()
        {
            // The data source gets the current connection, which the background sync later reuses
            // through DataSource.Connection.
            var controller = new ScxAbgleichController(new ScxAbgleichDataSource(DbConnectionManager.Current.GetDbConnection()));
            controller.Execute();
        }

        private void Execute()
        {
            // Form is assigned inside the using, so the handlers reach it through the property
            // while the dialog is open, and it is disposed afterwards.
            using (Form = new ScxAbgleichForm())
            {
                Form.DataSource = DataSource;
                Form.LogbuchAction.Run += LogbuchOeffnenAsync;
                Form.CancelAction.Run += CancelAbgleich;
                Form.CloseAction.Run += CloseAction;
                Form.StartAction.Run += RunAbgleich;
                // Blocks until the dialog is closed, so the steps below run only after the user is
                // done, including any sync they started.
                ShowDialog(Form, false);
                DataSource.SyncToDatabase();
                StartPdfErzeugung();
            }
        }

        private async void LogbuchOeffnenAsync(object sender, EventArgs e)
        {
            var marktplatzVerwaltungService = this.GetInstanceResolver().GetInstance<IMarktplatzVerwaltungUIService>();
            // ConfigureAwait(true) returns to the UI context after the log-book dialog completes.
            await marktplatzVerwaltungService.ShowLogbuchDialogAsync(_cancellationTokenSource.Token, LogbuchTabType.Scx).ConfigureAwait(true);
        }

        private void RunAbgleich(object sender, EventArgs e)
        {
            // Does nothing, without a message, when there are no seller-user rows or no SCX shops.
            if (!DataSource.SellerUserDataSource.GetData().Any())
            {
                return;
            }

            if (!DataSource.ShopEntities.Any())
            {
                return;
            }

            // A failed rights check shows its message and no sync is started.
            if (!ScxAbgleichService.CheckRecht(out var message))
            {
                this.GetInstanceResolver().GetInstance<IMessageWindowService>().ShowMessage(message, false);
                return;
            }

            var scxOptionRepository = new ScxOptionRepository(
                DbConnectionManager.Current.GetDatabaseConnection(), null);
            // Each start resets the stored last event timestamp before any queue is built.
            scxOptionRepository.ResetLastEventTimestamp();
            _cancellationTokenSource = new();
            Form.AbgleichStarted();
            var logger = this.GetInstanceResolver().GetInstance<IScxLoggerFactory>().Create();
            logger.Information("Scxabgleich gestartet");
            // Progress is wired to the form before the task starts, so the first log entries
            // already reach the dialog.
            Form.RegisterProgress(logger.Progress);
            // The body catches every exception and logs it, including the
            // OperationCanceledException raised by a cancel. As a result the task normally ends
            // without faulting and the NotOnFaulted continuation runs.
            var task = Task.Factory.StartNew(() =>
            {
                try
                {
                    RunScxAbgleich(DataSource.Connection, logger);
                }
                catch (ScxBaseException exception)
                {
                    logger.Error(exception.FormattedMessage, exception);
                }
                catch (Exception exception)
                {
                    logger.Error(exception);
                }
            });
            // FromCurrentSynchronizationContext captures the UI context of this click handler, so
            // AbgleichStopped runs on the UI thread. A failure while disposing the logger is
            // reported to the user as a warning box.
            task.ContinueWith(
                _ =>
                {
                    logger.ProgressLog("Abgleich abgeschlossen", 100);
                    Form.AbgleichStopped();

                    try
                    {
                        logger?.Dispose();
                    }
                    catch (Exception)
                    {
                        this.GetInstanceResolver().GetInstance<IMessageWindowService>().ShowMessage(
                            ScxAbgleichResources.ScxAbgleich_Fehler_Text, 
                            ScxAbgleichResources.ScxAbgleich_Fehler_Titel,
                            MessageBoxButton.Ok,
                            MessageBoxIcon.Warning,
                            false);
                    }
                },
                CancellationToken.None,
                TaskContinuationOptions.NotOnFaulted, TaskScheduler.FromCurrentSynchronizationContext());
            // Runs only if an exception escapes the body's own catch blocks, for example one
            // thrown while logging. It does the same cleanup with a failure text.
            task.ContinueWith(
                _ =>
                {
                    logger.ProgressLog("Abgleich fehlerhaft abgeschlossen", 100);
                    Form.AbgleichStopped();

                    try
                    {
                        logger?.Dispose();
                    }
                    catch (Exception)
                    {
                        this.GetInstanceResolver().GetInstance<IMessageWindowService>().ShowMessage(
                            ScxAbgleichResources.ScxAbgleich_Fehler_Text, 
                            ScxAbgleichResources.ScxAbgleich_Fehler_Titel,
                            MessageBoxButton.Ok,
                            MessageBoxIcon.Warning,
                            false);
                    }
                },
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.FromCurrentSynchronizationContext());

        }

        /// <summary>
        /// Starts PDF creation only when the dialog's checkbox value is set; it uses a fresh
        /// database connection.
        /// </summary>
        private void StartPdfErzeugung()
        {
            if (DataSource.StartPdfCreation)
            {
                ScxBeleguploadService.StartPrintingWithProgress(
                    DbConnectionManager.Current.GetDatabaseConnection());
            }
        }

        /// <summary>
        /// Works in two passes. The first pass builds every queue, proxy logger and detail row
        /// before any shop syncs, so the whole step list is visible up front. The second pass runs
        /// the shops in order.
        /// </summary>
        private void RunScxAbgleich(IDbConnection connection, IScxLogger logger)
        {
            var models = DataSource.ShopEntities;
            var countShops = DataSource.ShopEntities.Select(e => e.ShopId).ToList().Count;
            var currentStepCounter = 0;
            DataSource.ClearAbgleichViewModels();
            // The session token is held through the using declaration for the whole run and
            // released when the method exits.
            using var token = TryGetToken(connection, logger);
            if (token is null)
            {
                return;
            }

            var queues = new Dictionary<int, ScxQueue>();
            var terminals = new Dictionary<int, IScxLogger>();
            // One shared step-information service is attached to every queue, so all shops see the
            // steps of all shops.
            ScxShareableStepInformationService shareableService = new();
            foreach (var model in models)
            {
                // Each shop gets its own slice of the overall progress. With 3 shops, the first
                // proxy gets step 0 of 3, the second step 1 of 3, and the third step 2 of 3.
                var terminal = logger.CreateProxy(ProgressRange.CreateFromSteps(currentStepCounter++, countShops));
                terminal.ExtendedLoggingInfo.ShopId = model.ShopId;
                terminals.Add(model.ShopId, terminal);
                var queue = ScxQueueFactory.CreateScxAbgleichQueue(connection, terminal, model.ShopId);
                queues.Add(model.ShopId, queue);
                var syncSteps = queue.GetSyncStepInformations();
                // A step is added only if no entry with the same StepId and ShopId is already
                // there, so duplicates within the list are skipped.
                var shareableSyncSteps = syncSteps.Where(
                    item => !shareableService.ShareableStepInformations.Any(s => s.StepId == item.StepId && s.ShopId == item.ShopId)).ToList();
                shareableService.ShareableStepInformations.AddRange(shareableSyncSteps);
                
                queue.Context.StepInformationService = shareableService;
                // The detail rows are built from the full step list of this shop, not the filtered
                // one.
                DataSource.CreateNewAbgleichViewModels(syncSteps, model.ShopId);
            }

            foreach (var shopEntity in models)
            {
                logger.Information("Starte Abgleich: " + shopEntity.Name);
                // Cancellation is checked once per shop, before it starts. The throw leaves the
                // loop, and the catch in RunAbgleich logs it.
                _cancellationTokenSource.Token.ThrowIfCancellationRequested();
                // First throws if no seller row has this shop id; the seller rows are built from
                // the same ShopEntities list, so each shop has one.
                var benutzer = DataSource.SellerUserDataSource.GetData().First(item => item.Id == shopEntity.ShopId);
                benutzer.AbgleichStatus = OnlineshopAbgleichStatus.InArbeit;
                var terminal = terminals[shopEntity.ShopId];
                var queue = queues[shopEntity.ShopId];
                queue.Preload();
                var abgleich = new ScxAbgleichService(queue, queue.Context);
                Form.SetCurrentAbgleichUser(shopEntity.ShopId);
                // Blocks the background thread until this shop's sync finishes, which keeps the
                // shops strictly sequential.
                var runResult = abgleich.RunWithoutSessionTokenAsync(_cancellationTokenSource.Token).GetAwaiter().GetResult();
                // The status becomes Abgeschlossen only when the shop's sync returned without
                // throwing; otherwise it stays InArbeit.
                benutzer.AbgleichStatus = OnlineshopAbgleichStatus.Abgeschlossen;
                terminal.ProgressLog("Abgleich abgeschlossen", 100);
                logger.Information("Beende Abgleich: " + shopEntity.Name);
            }
        }

        /// <summary>
        /// Loops until a session token is obtained. ScxUniqueSessionException means another session
        /// holds it; the first such failure logs which computer has it, and each failure waits 15
        /// seconds. Any other exception is logged and rethrown, which ends the run.
        /// </summary>
        private IDisposable TryGetToken(IDbConnection connection, ILogger logger)
        {
            bool first = true;
            IDisposable token = null;
            while (token is null)
            {
                try
                {
                    token = ScxAbgleichService.GetSessionToken(logger);
                }
                catch (ScxUniqueSessionException)
                {
                    if (first)
                    {
                        // Reads the computer name from tUniqueSession for the ScxAbgleich context,
                        // so the waiting message can name it.
                        var coderUpdate = connection.ExecuteScalar<string>(
                                            $"""
                                             SELECT tUniqueSession.cRechnername
                                             FROM dbo.tUniqueSession 
                                             WHERE tUniqueSession.cContext = @Context
                                             """,
                                             new { Context = EnumReader.GetDisplayName(Classes.UniqueSessionManager.UniqueAbgleichSessionManager.SessionTypes.ScxAbgleich) });
                        var message = "Der Abgleich läuft gerade auf dem Rechner " + coderUpdate + ". Sobald der Abgleich durchgelaufen ist, wird er hier gestartet.";
                        first = false;
                        logger.ProgressLog(message, 0);
                    }

                    // The wait uses the controller's cancellation token, so a cancel is tied to
                    // this delay.
                    Task.Delay(TimeSpan.FromSeconds(15), _cancellationTokenSource.Token).RunSync();
                }
                catch (Exception e)
                {
                    logger.Error(e.Message, e);
                    throw;
                }
            }

            return token;
        }

        private void CloseAction(object sender, EventArgs e)
        {
            Form.Close();
        }

        /// <summary>
        /// Only signals the token; a running shop is passed the token, and the next shop's check
        /// stops the loop.
        /// </summary>
        private void CancelAbgleich(object sender, EventArgs e)
        {
            _cancellationTokenSource.Cancel();
        }

        private ScxAbgleichForm Form { get; set; }
    }

    /// <summary>
    /// Supplies the shop list, the seller-user rows, the detail rows and the PDF option to the
    /// dialog. The detail rows are rebuilt on every run.
    /// </summary>
    [HasSettings("ScxAbgleich")]
    public class ScxAbgleichDataSource : NotificationObject, ICanSaveToDatabase
    {
        private readonly ShopRepository _shopRepository;
        /// <summary>
        /// Filled on first access through ShopEntities and then kept for the lifetime of the data
        /// source.
        /// </summary>
        private List<ShopEntity> _shopEntities;

        private bool _startPdfCreation;

        public IDbConnection Connection { get; }
        public ScxAbgleichDataSource(IDbConnection connection)
        {
            Connection = connection;
            _shopRepository = new(connection);
            Filter = new OnlineshopAbgleichFilter();
            // GetSellerUsers reads ShopEntities, so constructing the data source already loads the
            // shops from the database.
            SellerUserDataSource = new SellerUserDataSource(Filter, GetSellerUsers());
            OnlineshopAbgleichDetailDataSource = new OnlineshopAbgleichDetailDataSource(Filter);
            ScxAbgleichDetailDataSource = new ScxAbgleichDetailDataSource(Filter);
            // Initialized from the global option; SyncToDatabase writes the possibly changed value
            // back after the dialog closes.
            StartPdfCreation = GlobalOptions.ScxStartPdfCreation;
        }

        public OnlineshopAbgleichFilter Filter { get; }

        [IsSetting("SellerUser")]
        public SellerUserDataSource SellerUserDataSource { get; }

        [IsSetting("OnlineshopAbgleichDetail")]
        public OnlineshopAbgleichDetailDataSource OnlineshopAbgleichDetailDataSource { get; }

        [IsSetting("ScxAbgleichDetail")]
        public ScxAbgleichDetailDataSource ScxAbgleichDetailDataSource { get; }

        /// <summary>
        /// The shop list is loaded once; shops changed in the database later are not picked up by
        /// this instance.
        /// </summary>
        public List<ShopEntity> ShopEntities => _shopEntities ??= GetShopEntities();

        public bool StartPdfCreation
        {
            get => _startPdfCreation;
            set
            {
                // PropertyChanged is raised only on an actual change, so setting the same value
                // notifies no one.
                if (value == _startPdfCreation)
                {
                    return;
                }

                _startPdfCreation = value;
                OnPropertyChanged(nameof(StartPdfCreation));
            }
        }

        private List<ShopEntity> GetShopEntities()
        {
            var entities = _shopRepository.GetShopEntities();
            // Only shops whose type is SCX take part in the sync.
            return entities.Where(item=>item.ShopTyp == ShopTyp.SCX).ToList();
        }

        private List<SellerUserViewModel> GetSellerUsers()
        {
            return ShopEntities.Select(item => new SellerUserViewModel(item.Name, item.ShopId)).ToList();
        }

        public void SyncToDatabase()
        {
            GlobalOptions.ScxStartPdfCreation = StartPdfCreation;
        }

        public void CreateNewAbgleichViewModels(IEnumerable<SyncStepInformation> syncSteps, int shopId)
        {
            // Creates one detail row per step type for the shop. For example, five steps of types
            // A, A, B, B, C yield three rows, each holding its steps.
            var abgleiche = syncSteps.GroupBy(item => item.StepType).Select(item => new ScxAbgleichDetailViewModel(item.ToList(), shopId));
            ScxAbgleichDetailDataSource.AddRange(abgleiche.ToList());
            ScxAbgleichDetailDataSource.Refresh();
        }

        public void ClearAbgleichViewModels()
        {
            // Called at the start of every run, so rows from an earlier run are removed before the
            // new ones are added.
            ScxAbgleichDetailDataSource.Clear();
            ScxAbgleichDetailDataSource.Refresh();
        }
    }
}
