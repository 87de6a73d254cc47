/*
 * Downloads Amazon returns for one user page by page and passes each page to a return service to
 * be saved. In a separate step behind a feature flag, it asks a return service to create ERP
 * returns for the same user. Execute stops when a page comes back empty or when a time budget runs
 * out. The budget depends on the user's last return id and is measured by a shared stopwatch.
 * Failures are traced and written to the platform log book instead of thrown, so both methods
 * report true.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using melveFen.Classes.plattformen.calls.DebugSession;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Amazon.Client.Contracts.ApplicationServices;
using CYLATRO.Wawi.Amazon.Client.Contracts.Dtos.Returns;
using CYLATRO.Wawi.Amazon.Client.Contracts.Exceptions;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Returns;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Classes.plattformen.calls.amazon.Returns
{
    internal class CallAmazonGetReturns : AmazonCall
    {
        #region Fields

        /// <summary>
        /// Supplies the kUser key for every service call and log entry, and the nLastReturnId that
        /// picks the time budget.
        /// </summary>
        private readonly miroDex _user;

        /// <summary>
        /// Timed across the whole download loop: started in Execute, stopped in its finally block,
        /// and read by IsTimeOut between pages.
        /// </summary>
        private readonly Stopwatch _stopwatch = new();

        #endregion

        #region Constructors

        public CallAmazonGetReturns
        (
            miroDex user,
            ICallDebugSession debugSession,
            IPlattformAbgleichOptionen plattformAbgleichOptionen
        )
            : base(debugSession, plattformAbgleichOptionen)
        {
            _user = user;
            Callname = "Retouren herunterladen";
        }

        #endregion

        #region Properties

        /// <summary>
        /// A user with return id 0 gets five minutes and any other value gets two. The check runs
        /// only before each page, so a first-load request started at 4:59 still finishes and is
        /// saved.
        /// </summary>
        private bool IsTimeOut =>
            _user.nLastReturnId == 0
                ? _stopwatch.Elapsed >= TimeSpan.FromMinutes(5) // initial load timeout
                : _stopwatch.Elapsed >= TimeSpan.FromMinutes(2); // incremental load timeout

        private IAmazonReturnService? _returnService;

        /// <summary>
        /// Resolved on first use and cached in _returnService, so every page in Execute reuses one
        /// instance.
        /// </summary>
        private IAmazonReturnService ReturnService =>
            _returnService ??= this.GetDependencyResolver().GetInstance<IAmazonReturnService>();

        #endregion

        #region Methods

        public override bool Execute()
        {
            // Resolved anew on each Execute and reused for every page of the loop.
            var service = this.GetDependencyResolver().GetInstance<IAmazonReturnRefundsCallService>();

            Trace.WriteLine("AmazonDebug: Start Executed Download-Retouren");
            _stopwatch.Start();

            try
            {
                var keepCalling = true;
                // Leaves when the last page was empty or the budget is spent; an exception exits
                // through the outer catch blocks.
                while (keepCalling && !IsTimeOut)
                {
                    // Blocks on the async call. With CancellationToken.None, a running request is
                    // never cut short when the budget expires; only the next page is skipped.
                    var result = Task
                        .Run(async () => await service
                            .GetReturnAsync(
                                new AmazonUserKey(_user.kUser),
                                CancellationToken.None
                            )
                        )
                        .GetAwaiter()
                        .GetResult();

                    Trace.WriteLine($"AmazonDebug: Download-Retouren. [{result.Data.ReturnListData.Count} Retouren gefunden]");
                    // An empty page ends the loop but is still saved below. Example: pages of 50,
                    // 12 and 0 returns mean three calls and three saves.
                    keepCalling = result.Data.ReturnListData.Count > 0;

                    AmazonReturnImportResult importResult = ReturnService.SaveReturns(
                        new AmazonUserKey(_user.kUser),
                        result.Data
                    );

                    // A failed save is only logged, and the loop goes on to the next page.
                    if (!importResult.IsSuccess)
                    {
                        dbPf_logbuch.doLog(
                            _user.kUser,
                            "Download-Retouren",
                            "Fehler",
                            importResult.ErrorMessage
                        );
                    }

                    Trace.WriteLine(
                          $"[Download-Retouren] Import von {result.Data.ReturnListData.Count} Retouren in {importResult.Stopwatch.ElapsedMilliseconds}ms."
                      );
                }
            }
            catch (RequestFailedException ex)
            {
                Trace.WriteLine(ex.Message);
                dbPf_logbuch.doLog(_user.kUser, "Download-Refunds", "Fehler", ex.Message);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                dbPf_logbuch.doLog(_user.kUser, "Download-Retouren", "Fehler", ex.Message);
            }
            finally
            {
                // Stopped here so that the traced time covers the whole run, whether it ended
                // normally or with an error.
                _stopwatch.Stop();

                Trace.WriteLine($"AmazonDebug: Executed Download-Retouren [{_stopwatch.ElapsedMilliseconds}ms]");
            }

            // Every path returns true; errors show only in the trace and the log book.
            return true;
        }

        /// <summary>
        /// <inheritdoc
        ///     cref="AmazonCall.WorkOnResult()" />
        /// </summary>
        public override bool WorkOnResult()
        {
            Trace.WriteLine(
                "AmazonDebug: Start Download-Retouren.WorkOnResult"
            );

            // If the feature flag service cannot be resolved, it is treated like a disabled flag:
            // nothing is processed and true is returned.
            var isActivated =
                ObjectExtensions.DefaultDependencyResolver.TryGetInstance<IFeatureFlagService>(out var featureFlags);

            if (!isActivated)
            {
                Trace.WriteLine(
                    "AmazonDebug: Finished Download-Retouren.WorkOnResult (IFeatureFlagService konnte nicht aufgelöst werden)"
                );
                return true;
            }

            if (!featureFlags!.IsFeatureActivated(AmazonFeatureFlags.AmazonReturn))
            {
                Trace.WriteLine(
                    "AmazonDebug: Finished Download-Retouren.WorkOnResult (Feature-Flag deaktiviert)"
                );
                return true;
            }

            // Resolves the return service again here rather than using ReturnService; if it cannot
            // be found, the failure is logged and processing is skipped.
            var resolver = ((IDependencyResolver)this.GetInstanceResolver());
            if (resolver.TryGetInstance(out IAmazonReturnService? returnService) == false)
            {
                var msg = "Retourenservice konnte nicht aufgelöst werden.";
                Trace.WriteLine(msg);
                dbPf_logbuch.doLog(
                    _user.kUser,
                    "Retouren-Verarbeitung",
                    "Fehler",
                    msg
                );
                return true;
            }

            try
            {
                // False means not every return could be created; this is logged but not retried.
                var isSuccess = returnService!.CreateErpReturns(
                    new AmazonUserKey(_user.kUser)
                );

                if (!isSuccess)
                {
                    var msg = "Es konnten nicht alle Retouren bei der Verarbeitung erstellt werden.";
                    Trace.WriteLine(msg);
                    dbPf_logbuch.doLog(
                        _user.kUser,
                        "Retouren-Verarbeitung",
                        "Fehler",
                        msg
                    );
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                dbPf_logbuch.doLog(
                    _user.kUser,
                    "Retouren-Verarbeitung",
                    "Fehler",
                    e.Message
                );
            }
            finally
            {
                Trace.WriteLine(
                    "AmazonDebug: Finished Download-Retouren.WorkOnResult"
                );
            }

            return true;
        }

        #endregion
    }
}
