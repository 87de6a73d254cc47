/*
 * Runs the shop synchronisation ("Abgleich"), choosing for each shop between a queue-based dbeS
 * run, a connector controller run and an SCX queue run. The entry points report failure through
 * their return value, true or 1 meaning an error, and do not rethrow. Failures are caught, written
 * to a per-run logger or to Trace, and sent to the worker messenger where one is passed. The dbeS
 * paths create a silent logger, build an Abgleich queue from the given SQL connection and shop,
 * and run it through a DbeSAbgleichService. ExtendedLogging and ExtendedLoggingException add trace
 * output only while the global extended-logging option is on.
 */
using prireTec.classes;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services;
using CYLATRO.Wawi.Marketplace.Scx.Types.Exceptions.Clients;
using CYLATRO.Wawi.Sync.Core.ApplicationServices.dbeS;
using CYLATRO.Wawi.Sync.Core.ApplicationServices.Scx;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.dbeS;
using CYLATRO.Wawi.Sync.Core.Services.Scx.Queue;
using CYLATRO.Worker.Contracts.Services;
using melveFen.ControllerClasses.Connector.Abgleich;
using Microsoft.Data.SqlClient;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace melveFen.Classes.Sync
{
    /// <summary>
    /// Service-Factory for syncronisation process
    /// Allows the sync-queue calls
    /// </summary>
    public class SyncAbgleichService
    {
        /// <summary>
        /// Calls the Abgleich-Worker with set parameters
        /// Includes a preceding logic definition before synchronizing all shops.
        /// </summary>
        /// <returns></returns>
        public static int RunShopabgleichSilent()
        {
            // Locked shops (IstGesperrt) are dropped here, and the list is built once so the loop
            // below filters it in memory.
            var shops = drameTorList.FindAll().Where(item => !item.IstGesperrt).ToList();
            // This one connection is passed to every dbeS shop run in the loop.
            var connection = DbConnectionManager.Current.GetDbConnection();
            bool anyError = false;

            // Only shops with a positive kShop take part, so a shop with kShop 0 is skipped; shops
            // of any type other than Shop or Connector get no action.
            foreach (drameTor shop in shops.Where(item => item.kShop > 0))
            {
                // legacy mode - dbeS and also "CFG" mode for Shop2, Shop3, Shop4 and OfflineShop
                if (shop.ShopTyp == ShopTyp.Shop)
                {
                    // The compound OR keeps anyError true once any shop has failed, so a later
                    // success cannot reset it, and the loop still goes on to the remaining shops.
                    anyError |= RunShopabgleichSilentByShop(connection, shop);
                }

                // connector abgleich - including OFA
                if (shop.ShopTyp == ShopTyp.Connector)
                {
                    // A failed connection is only traced and flagged, and the loop moves on to the
                    // next shop.
                    if (ConnectionFactory.GetConnection(shop, out var connector, out string errorText))
                    {
                        var ctrl = new AbgleichController(connector);
                        // AbgleichWorker runs synchronously and is not wrapped in a try, so an
                        // exception from it leaves this method.
                        ctrl.AbgleichWorker();
                    }
                    else
                    {
                        Trace.WriteLine($"Fehler beim Verbindungsaufbau: {errorText}");
                        anyError = true;
                    }
                }
            }
            // Gives an exit-code style result: 1 if at least one shop failed, otherwise 0, which
            // includes the case where no shop qualifies.
            return anyError ? 1 : 0;
        }

        /// <summary>
        /// Extended logging optional switched by constant property (with internal logger)
        /// Used, when the constant <code>GlobalOptions.WorkerDebugErweitertesLogging</code> is true.
        /// </summary>
        /// <param name="message">Any output as string.</param>
        /// <param name="logger">Any logger.</param>
        private static void ExtendedLogging(string message, DbeSLogger logger)
        {
            // check once - too often is no good performance for NLog
            if (GlobalOptions.WorkerDebugErweitertesLogging && !string.IsNullOrWhiteSpace(message))
            {
                // Output always goes to Trace and also goes to the logger when one is given, so
                // passing null before a logger exists writes the trace only.
                Trace.WriteLine(message);
                logger?.InformationWithForceFlushIndicatorSuffix(message);
            }
        }

        /// <summary>
        /// Calls the Abgleich-Worker with set parameters
        /// Includes a preceding logic definition before synchronizing a defined shop.
        /// </summary>
        /// <returns></returns>
        public static async Task<bool> RunShopabgleichSilentByShopAsync(SqlConnection connection, drameTor shop, IWorkerMessenger workerMessenger)
        {
            // The prefix marks lines from the async path so they can be told apart from the output
            // of the synchronous variant.
            string logEntryPrefix = "[SyncAbgleichService|Shop|Async] ";
            // No logger exists yet, so null is passed and only Trace receives this line.
            ExtendedLogging(logEntryPrefix + " Create Local logger", null);


            try
            {
                // A token built with new CancellationToken() can never be cancelled, so this run
                // cannot be stopped from here.
                var ct = new CancellationToken();
                // The logger is disposed when the using block ends, including on the return paths
                // inside the catches.
                using (var logger = LoggerFactory.CreateSilentDbeS())
                {
                    ExtendedLogging($"{logEntryPrefix}Local logger created", logger);

                    try
                    {
                        ExtendedLogging($"{logEntryPrefix}Fetching AbgleichQueue for shop '{shop.DisplayValue}'...", logger);
                        // A new queue is built for each call from the given connection and shop,
                        // and its Context is handed to the service together with the queue.
                        var queueAbgleich = DbeSQueueFactory.CreateAbgleichQueue(connection, logger, shop);

                        ExtendedLogging($"{logEntryPrefix}Creating DbeSAbgleichService...", logger);
                        var abgleich = new DbeSAbgleichService(queueAbgleich, queueAbgleich.Context);
                        string currentProcessId = Process.GetCurrentProcess().Id.ToString();
                        ExtendedLogging($"{logEntryPrefix}Executing Worker(-Client) with PID = {currentProcessId}...", logger);

                        // Nothing after this await relies on the original synchronisation context,
                        // so ConfigureAwait(false) lets the rest of the method run on any thread.
                        var result = await abgleich.RunWorker(workerMessenger, ct).ConfigureAwait(false);

                        // Only an Ok status gets a debug entry; any other status still counts as
                        // success, and the method returns false.
                        if (result.Status == CYLATRO.Wawi.Sync.Core.Services.SyncStatus.Ok)
                        {
                            logger.Debug("Abgleich erfolgreich beendet");
                        }

                        ExtendedLogging($"{logEntryPrefix}Worker(-Client) finished with result '{Enum.GetName(typeof(CYLATRO.Wawi.Sync.Core.Services.SyncStatus), result.Status)}'", logger);
                    }
                    catch (AggregateException ex)
                    {
                        // Missing multishop license errors are logged with their Description and
                        // sent to the messenger. The whole aggregate is logged only when none of
                        // its inner exceptions is such a license error.
                        bool singleError = true;
                        // Flatten unwraps nested AggregateExceptions, so a license error is found
                        // at any depth.
                        foreach (var innerException in ex.Flatten().InnerExceptions)
                        {
                            if (innerException is DbeSMissingMultishopLicense missMultishopEx)
                            {
                                logger.Error(missMultishopEx.Description);
                                await workerMessenger.SendErrorAsync(missMultishopEx.Description, ct).ConfigureAwait(false);
                                singleError = false;

                                ExtendedLoggingException(logEntryPrefix, missMultishopEx, logger);
                            }
                        }

                        if (singleError)
                        {
                            logger.Error(ex);
                            ExtendedLoggingException(logEntryPrefix, ex, logger);
                        }

                        // True signals an error to the caller in place of rethrowing.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                        ExtendedLoggingException(logEntryPrefix, ex, logger);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // This outer catch covers failures outside the inner try, such as creating or
                // disposing the logger, so no logger is available here.
                Trace.WriteLine(ex);

                if (ex is AggregateException aggEx)
                {
                    // Each inner exception is sent separately: an aggregate holding three failures
                    // produces three error messages.
                    foreach (var innerException in aggEx.Flatten().InnerExceptions)
                    {
                        await workerMessenger.SendErrorAsync(innerException.Message, default(CancellationToken)).ConfigureAwait(false);
                    }
                }
                else
                {
                    await workerMessenger.SendErrorAsync(ex.Message, default(CancellationToken)).ConfigureAwait(false);
                }

                return true;
            }

            // Reached only when the run ended without an exception, whatever status it returned.
            return false;
        }

        /// <summary>
        /// Calls the Abgleich-Worker with set parameters
        /// Includes a preceding logic definition before synchronizing a defined shop.
        /// </summary>
        /// <returns></returns>
        public static bool RunShopabgleichSilentByShop(SqlConnection connection, drameTor shop)
        {
            // The prefix marks lines from the synchronous path.
            string logEntryPrefix = "[SyncAbgleichService|Shop|Sync] ";
            ExtendedLogging(logEntryPrefix + " Create Local logger", null);

            try
            {
                var ct = new CancellationToken();
                using (var logger = LoggerFactory.CreateSilentDbeS())
                {
                    ExtendedLogging($"{logEntryPrefix}Local logger created", logger);

                    try
                    {
                        ExtendedLogging($"{logEntryPrefix}Fetching AbgleichQueue for shop '{shop.DisplayValue}'...", logger);
                        var queueAbgleich = DbeSQueueFactory.CreateAbgleichQueue(connection, logger, shop);

                        ExtendedLogging($"{logEntryPrefix}Creating DbeSAbgleichService...", logger);
                        var abgleich = new DbeSAbgleichService(queueAbgleich, queueAbgleich.Context);
                        string currentProcessId = Process.GetCurrentProcess().Id.ToString();
                        ExtendedLogging($"{logEntryPrefix}Executing Worker(-Client) with PID = {currentProcessId}...", logger);

                        // Blocks the calling thread until Run completes. A failure inside Run
                        // surfaces through Result as an AggregateException, which the first catch
                        // below handles. This path calls Run instead of RunWorker and has no
                        // messenger.
                        var result = Task.Run(async () => await abgleich.Run(ct), ct).Result;

                        if (result.Status == CYLATRO.Wawi.Sync.Core.Services.SyncStatus.Ok)
                        {
                            logger.Debug("Abgleich erfolgreich beendet");
                        }

                        ExtendedLogging($"{logEntryPrefix}Worker(-Client) finished with result '{Enum.GetName(typeof(CYLATRO.Wawi.Sync.Core.Services.SyncStatus), result.Status)}'", logger);
                    }
                    catch (AggregateException ex)
                    {
                        // Follows the async variant, but license errors are only logged because
                        // there is no messenger to send them to.
                        bool singleError = true;
                        foreach (var innerException in ex.Flatten().InnerExceptions)
                        {
                            if (innerException is DbeSMissingMultishopLicense missMultishopEx)
                            {
                                logger.Error(missMultishopEx.Description);
                                singleError = false;

                                ExtendedLoggingException(logEntryPrefix, missMultishopEx, logger);
                            }
                        }

                        if (singleError)
                        {
                            logger.Error(ex);
                            ExtendedLoggingException(logEntryPrefix, ex, logger);
                        }

                        return true;
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                        ExtendedLoggingException(logEntryPrefix, ex, logger);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures outside the inner try reach Trace only.
                Trace.WriteLine(ex);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Calls the Abgleich-Worker with set parameters
        /// Extended by OFA/Connector-Init
        /// </summary>
        /// <returns></returns>
        public static bool RunConnectorAbgleichSilentByShop(SqlConnection connection, drameTor shop, IWorkerMessenger workerMessenger)
        {
            try
            {
                // The connector comes from the shop through ConnectionFactory. When it cannot be
                // created, the error text goes to the messenger and the method still returns
                // false.
                if (ConnectionFactory.GetConnection(shop, out var connector, out string errorText))
                {
                    // add IWorkerMessenger
                    var ctrl = new AbgleichController(connector);
                    // The messenger is attached before AbgleichWorker starts.
                    ctrl.WorkerMessenger = workerMessenger;
                    ctrl.AbgleichWorker(); 
                }
                else
                {
                    workerMessenger.SendError(errorText);
                }
            }
            catch (Exception ex)
            {
                string errorText = ex.Message;
                // For a SolvableException the Description is appended right after the message with
                // no separator, so "A" and "B" become "AB".
                if (ex is CYLATRO.Shared.Exceptions.SolvableException solvableException)
                {
                    errorText += solvableException.Description;
                }

                workerMessenger.SendError(errorText);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Calls the Abgleich-Worker with set parameters
        /// Extended by OFA/Connector-Init
        /// </summary>
        /// <returns></returns>
        public static async Task<bool> RunScxAbgleichSilentByShopAsync(SqlConnection connection, drameTor shop, IWorkerMessenger workerMessenger)
        {
            try
            {
                var ct = new CancellationToken();
                // The instance resolver is obtained from the token, and the SCX logger factory is
                // resolved through it.
                var scope = ct.GetInstanceResolver();
                var scxLoggerFactory = scope.GetInstance<IScxLoggerFactory>();
                var logger = scxLoggerFactory.Create();

                // The using block disposes the logger once the SCX run ends or fails.
                using (logger)
                {
                    try
                    {
                        var queueAbgleich = ScxQueueFactory.CreateScxAbgleichQueue(connection, logger, shop);
                        var abgleich = new ScxAbgleichService(queueAbgleich, queueAbgleich.Context);
                        // Unlike the dbeS paths, this run has no extended logging.
                        var result = await abgleich.RunWorkerAsync(workerMessenger, ct).ConfigureAwait(false);

                        if (result.Status == CYLATRO.Wawi.Sync.Core.Services.SyncStatus.Ok)
                        {
                            logger.Debug("Abgleich erfolgreich beendet");
                        }
                    }
                    catch (ScxUniqueSessionException)
                    {
                        return false;
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the exception message for the Worker process with extended logging.
        /// </summary>
        /// <param name="logEntryPrefix">Prefix for log path based information</param>
        /// <param name="exception">Exception to compose</param>
        /// <param name="logger">Logger for output.</param>
        private static void ExtendedLoggingException(string logEntryPrefix, Exception exception, DbeSLogger logger)
        {
            // Picks the text in a set order: the exception's own Description if it is a
            // SolvableException, else its direct InnerException's Description if that one is, else
            // exception.Message. Only one level of inner exception is examined.
            string message = exception is CYLATRO.Shared.Exceptions.SolvableException solvableException
                ? solvableException.Description
                : exception.InnerException is CYLATRO.Shared.Exceptions.SolvableException innerSolvableException
                ? innerSolvableException.Description
                : exception.Message;

            // Goes through ExtendedLogging, so nothing is written while the extended-logging
            // option is off.
            ExtendedLogging($"{logEntryPrefix}{"Exception occured: "}{message}", logger);
        }
    }
}
