/*
 * Runs a per-shop sync dialog: Execute creates the form, wires its four actions and shows it, and
 * RunAbgleich starts the work when the run action fires. The work runs as a task on a new SQL
 * connection and walks DataSource.ShopEntities one shop at a time. For each shop it builds a queue
 * and a sync service, adds detail rows to the data source and blocks on the service result.
 * Progress and step status go to the form through the logger and the service callbacks.
 * Continuations on the captured synchronization context stop the form and dispose the logger. One
 * cancellation source is shared by the cancel button, the shop loop and every service run.
 */
using melveFen.Classes;
using melveFen.Forms.Logging;
using prireTec;
using prireTec.Attributes;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Shared.Exceptions;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services;
using CYLATRO.Wawi.Sync.Core.Services.dbeS;
using CYLATRO.Wawi.Sync.Core.ApplicationServices.dbeS;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Forms.SCX;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;

namespace melveFen.Forms.OnlineshopAbgleich;

public class OnlineshopAbgleichController : DialogController<OnlineshopAbgleichDataSource>
{
    #region Fields

    /// <summary>
    /// Created once per controller and never replaced or reset. Cancelling it affects the running
    /// loop and also any later run started from the same dialog.
    /// </summary>
    private readonly CancellationTokenSource _cancelationTokenSource = new();

    #endregion

    #region CTor

    public OnlineshopAbgleichController(OnlineshopAbgleichDataSource datasource)
        : base(datasource) { }

    #endregion

    #region Methods

    /// <summary>
    /// Builds its own DatabaseConnection from DB.ConnectionFactory(); the overload below uses a
    /// connection the caller supplies.
    /// </summary>
    [TesterVisible]
    public static void Run() => new OnlineshopAbgleichController(new OnlineshopAbgleichDataSource(new DatabaseConnection(DB.ConnectionFactory(), true))).Execute();
    public static void Run(IDatabaseConnection dbConnection) => new OnlineshopAbgleichController(new OnlineshopAbgleichDataSource(dbConnection)).Execute();
    private void Execute()
    {
        // Assigns the Form property as well as the local, because the event handlers reach the
        // form only through that property. The using disposes the form once ShowDialog returns.
        using var form = Form = new OnlineshopAbgleichForm();

        form.DataSource = DataSource;
        form.LogbuchAction.Run += LogbuchOeffnen;
        form.CancelAction.Run += CancelAbgleich;
        form.CloseAction.Run += CloseAction;
        form.RunAbgleichAction.Run += RunAbgleich;

        ShowDialog(form, false);
    }

    /// <summary>
    /// Abgleich
    /// </summary>
    private void RunAbgleich(object sender, EventArgs e)
    {
        // With no shops there is nothing to sync, so the form is never switched to its started
        // state and no logger is created.
        if (!DataSource.ShopEntities.Any())
        {
            return;
        }

            //Connection erst hier öffnen, damit im Form eine neue benutzt wird
            var connection = new Microsoft.Data.SqlClient.SqlConnection(DataSource.Connection.ConnectionString);
        // Switches the form to its started state before the task exists, so the form is already in
        // that state while the first shop is processed.
        Form.AbgleichStarted();

        var logger = LoggerFactory.CreateDbeS();
        logger.Information("Shopabgleich gestartet");

        // Binds the form to the logger's progress; each shop's proxy logger reports into a slice
        // of this progress.
        Form.RegisterProgress(logger.Progress);

        var task = Task.Factory.StartNew(() =>
        {
            try
            {
                // RunOnlineshopAbgleich catches its own exceptions, so this catch only sees what
                // escapes that method. A SolvableException as the inner exception is logged by its
                // Description; anything else is logged whole.
                RunOnlineshopAbgleich(connection, logger);
            }
            catch (Exception ex)
            {
                if (ex.InnerException is SolvableException solvableException)
                {
                    logger.Error(solvableException.Description, ex);
                    return;
                }

                logger.Error(ex);
            }
            finally
            {
                // Disposes the connection on the task's thread whether the loop finished, stopped
                // early or threw.
                connection.Dispose();
            }
        });

        // The two continuations are mutually exclusive. NotOnFaulted covers both completion and
        // cancellation, and OnlyOnFaulted covers a faulted task. Both run on the synchronization
        // context current at this call, so Form is touched from that context.
        task.ContinueWith(t =>
        {
            logger.ProgressLog("Abgleich abgeschlossen", 100);
            Form.AbgleichStopped();

            logger?.Dispose();
        }, CancellationToken.None, TaskContinuationOptions.NotOnFaulted, TaskScheduler.FromCurrentSynchronizationContext());

        task.ContinueWith(t => 
        {
            logger.ProgressLog("Abgleich fehlerhaft abgeschlossen", 100);
            Form.AbgleichStopped();
            
            logger?.Dispose();
        }, CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.FromCurrentSynchronizationContext());
    }

    /// <summary>
    /// Processes the shops strictly in order on the calling task thread. Each shop gets a proxy
    /// logger whose progress range is step index of totalCount, so with three shops the calls pass
    /// 0, 1 and 2 of 3. The queue is preloaded, its steps become detail rows, and the service runs
    /// to completion before the next shop starts.
    /// </summary>
    private void RunOnlineshopAbgleich(Microsoft.Data.SqlClient.SqlConnection connection, DbeSLogger logger)
    {
        #region Exception Handling if intialization fails - run action for all shops after each other

        try
        {
            var totalCount = DataSource.ShopEntities.Count;
            var index = 0;

            foreach (var shopEntity in DataSource.ShopEntities)
            {
                logger.Information("Starte Abgleich: " + shopEntity.Name);

                // Checked only between shops here. An OperationCanceledException is raised outside
                // the inner try, so it reaches the outer catch and ends the loop there.
                _cancelationTokenSource.Token.ThrowIfCancellationRequested();

                // First throws when no user row has this shop id; that exception also ends the
                // whole loop in the outer catch.
                var item = DataSource.ShopUserDataSource.GetData().First(item => item.Id == shopEntity.ShopId);
                item.AbgleichStatus = OnlineshopAbgleichStatus.InArbeit;

                #region Exception Handling while running dbeSqueue - run action for all shops after each other

                try
                {
                    var proxyLogger = logger.CreateProxy(ProgressRange.CreateFromSteps(index++, totalCount));
                    proxyLogger.LoggingInfo = new DbeSLoggingInfo
                    {
                        ShopId = shopEntity.ShopId,
                        Shopname = shopEntity.Name,
                    };

                    DbeSQueue queue;
                    // A queue that cannot be created skips only this shop. The error is logged,
                    // the row is marked finished and its progress slice is filled to 100 before
                    // the loop continues.
                    try
                    {
                        queue = DbeSQueueFactory.CreateAbgleichQueue(connection, proxyLogger, shopEntity.ShopId);
                    }
                    catch (Exception exception)
                    {
                        logger.Error(exception);
                        item.AbgleichStatus = OnlineshopAbgleichStatus.Abgeschlossen;

                        proxyLogger.ProgressLog("Abgleich abgeschlossen", 100);
                        continue;
                    }

                    queue.Preload();

                    DataSource.CreateNewAbgleichViewModels(queue.GetAllSyncSteps(), shopEntity.ShopId);

                    var service = new DbeSAbgleichService(queue, queue.Context);
                    // Registered before Run so the form receives status changes for every step of
                    // this shop's queue.
                    service.RegisterStepstatusChanged(Form.StepStatusChanged);
                    Form.SetCurrentAbgleichUser(shopEntity.ShopId);

                    // Result blocks this task thread until the service finishes. A fault inside
                    // the service surfaces as an AggregateException, which the next catch handles.
                    var result = service.Run(_cancelationTokenSource.Token)
                        .Result;

                    item.AbgleichStatus = OnlineshopAbgleichStatus.Abgeschlossen;

                    proxyLogger.ProgressLog("Abgleich abgeschlossen", 100);
                }
                catch (AggregateException ex)
                {
                    // Stays true unless at least one inner exception is
                    // DbeSMissingMultishopLicense. In that case the shop is logged and marked
                    // finished, and the loop continues with the next shop. Otherwise the exception
                    // is logged and rethrown, which ends the loop.
                    var multipleErrors = true;

                    foreach (var innerException in ex.Flatten().InnerExceptions)
                    {
                        if (innerException is DbeSMissingMultishopLicense missingMultishopLicense)
                        {
                            logger.Error(missingMultishopLicense.Description, null);
                            item.AbgleichStatus = OnlineshopAbgleichStatus.Abgeschlossen;
                            multipleErrors = false;
                        }
                    }

                    if (multipleErrors)
                    {
                        logger.Error(ex);
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    throw;
                }

                // Reached after a successful run and after a missing-license skip, but not after a
                // queue-creation skip.
                logger.Information("Beende Abgleich: " + shopEntity.Name);
            }

            #endregion
            #endregion
        }
        catch (Exception ex)
        {
            // Shows the error that ended the loop from the task thread, then returns normally. The
            // task therefore is not faulted, and the NotOnFaulted continuation runs.
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMultipleErrors(new AggregateException(ex), null);
        }
    }

    private void CloseAction(object sender, EventArgs e)
    {
        // Sets the result before closing so the dialog reports OK.
        Form.DialogResult = System.Windows.Forms.DialogResult.OK;
        Form.Close();
    }

    private void CancelAbgleich(object sender, EventArgs e)
    {
        // Only signals the token. The loop and the running service stop at their next check, and
        // the form is reset later by a continuation.
        _cancelationTokenSource.Cancel();
    }

    private void LogbuchOeffnen(object sender, EventArgs e)
    {
        // Opens the log viewer for the DBES shop type, the same type the shop list is filtered to.
        LogViewer.Run(ShopTyp.DBES);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Null until Execute assigns it, so the handlers and the task rely on Execute having run
    /// first.
    /// </summary>
    private OnlineshopAbgleichForm Form { get; set; }

    #endregion
}
