/*
 * Collects the current user's pending refunds, uploads the clean ones in one batch and records
 * either success or per-return errors. Execute first needs a resolvable feature flag service and
 * an active return flag; without either it returns true having done nothing. It then resolves
 * three services and hands them, with an empty list, to SendRefund, which fills that list before
 * calling out. Execute's catch blocks read the same list to mark every collected refund as failed
 * when an exception escapes. Every return in Execute is true, so failures show only in the log,
 * the trace and the error service.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using melveFen.Classes.plattformen.calls.DebugSession;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.Keys.Amazon;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Amazon.Client.Contracts.ApplicationServices;
using CYLATRO.Wawi.Amazon.Client.Contracts.Dtos.Returns;
using CYLATRO.Wawi.Amazon.Client.Contracts.Exceptions;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Returns;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Returns;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Returns;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Dtos.Returns;

#pragma warning disable 1591

namespace melveFen.Classes.plattformen.calls.amazon.Returns
{
    internal class CallAmazonUploadRefund : AmazonCall
    {
        private readonly prireTec.classes.solsaTec.miroDex _user;
        private readonly Stopwatch _stopwatch = new Stopwatch();

        public CallAmazonUploadRefund(prireTec.classes.solsaTec.miroDex user, ICallDebugSession debugSession, IPlattformAbgleichOptionen plattformAbgleichOptionen) : base(debugSession, plattformAbgleichOptionen)
        {
            _user = user;
            Callname = "Refunds herunterladen";
        }

        public override bool Execute()
        {
            Trace.WriteLine("AmazonDebug: Start Upload-Refunds.Execute");

            // A missing flag service or a disabled flag counts as a finished run, not a failure,
            // so the caller sees true either way.
            if (!ObjectExtensions.DefaultDependencyResolver.TryGetInstance<IFeatureFlagService>(out var featureFlagService))
            {
                Trace.WriteLine("AmazonDebug: Finished Upload-Refunds.Execute (IFeatureFlagService konnte nicht aufgelöst werden)");
                return true;
            }

            if (!featureFlagService.IsFeatureActivated(CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.AmazonFeatureFlags.AmazonReturn))
            {
                Trace.WriteLine("AmazonDebug: Finished Upload-Refunds.Execute (Feature-Flag deaktiviert)");
                return true;
            }

            var callService = this.GetDependencyResolver().GetInstance<IAmazonReturnRefundsCallService>();
            var refundService = this.GetDependencyResolver().GetInstance<IAmazonRefundService>();
            var errorService = this.GetDependencyResolver().GetInstance<IAmazonReturnErrorService>();

            Trace.WriteLine("AmazonDebug: Start Executed Upload-Refunds");
            // Started only after the feature checks and service resolution, so the traced time
            // covers loading, uploading and error handling.
            _stopwatch.Start();

            // Created here rather than inside SendRefund so the catch blocks can still see which
            // refunds were collected; if the failure comes before SendRefund fills it, the list is
            // empty and SetError gets no items.
            var refundsToUpload = new List<AmazonUploadRefundDto>();

            try
            {
                SendRefund(refundsToUpload, callService, refundService, errorService);
            }
            catch (RequestFailedException requestFailedException)
            {
                // Both catch blocks write the same error for each return; only the trace output
                // differs, with the general case tracing the whole exception.
                Trace.WriteLine(requestFailedException.Message);
                prireTec.classes.solsaTecOLD.dbPf_logbuch.doLog(_user.kUser, "Upload-Refunds", "Fehler", requestFailedException.Message);

                errorService.SetError(refundsToUpload.Select(item => new AmazonReturnSetError
                {
                    Key = item.ReturnKey,
                    ErrorCode = AmazonReturnErrorCode.AmazonReturnErrorCodeUnknown,
                    Message = requestFailedException.Message,
                    Severity = AmazonReturnSeverityType.Error,
                    ErrorDateUtc = DateTime.UtcNow
                }));
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                prireTec.classes.solsaTecOLD.dbPf_logbuch.doLog(_user.kUser, "Upload-Refunds", "Fehler", e.Message);

                errorService.SetError(refundsToUpload.Select(item => new AmazonReturnSetError
                {
                    Key = item.ReturnKey,
                    ErrorCode = AmazonReturnErrorCode.AmazonReturnErrorCodeUnknown,
                    Message = e.Message,
                    Severity = AmazonReturnSeverityType.Error,
                    ErrorDateUtc = DateTime.UtcNow
                }));
            }
            finally
            {
                // Runs on success and failure alike, so the elapsed time is traced on every path
                // through the try block.
                _stopwatch.Stop();
                Trace.WriteLine($"AmazonDebug: Executed Upload-Refunds [{_stopwatch.ElapsedMilliseconds}ms]");
            }

            return true;
        }

        /// <summary>
        /// Splits the loaded resources into those already carrying an error, which go straight to
        /// the error service, and clean ones, which are sent together in a single upload call.
        /// </summary>
        private void SendRefund(List<AmazonUploadRefundDto> refundsToUpload, IAmazonReturnRefundsCallService callService, IAmazonRefundService refundService, IAmazonReturnErrorService errorService)
        {
            var userKey = new AmazonUserKey(_user.kUser);
            var resources = refundService.GetRefundsToUpload(userKey);

            var errorItems = resources.Where(item => item.HasError).Select(item => item.Error);
            errorService.SetError(errorItems);

            // Filling the caller's list, not a new one, is what lets Execute mark these entries as
            // failed if the upload throws.
            refundsToUpload.AddRange(resources.Where(item => !item.HasError).ToList());
            var refunds = refundsToUpload.Select(item => item.AmazonRefund).ToList();
            // With nothing to send, no call is made, nothing is marked as uploaded and no status
            // is traced.
            if (refunds.Count == 0)
                return;

            // Runs the async upload on the thread pool and blocks this thread on Result until it
            // completes.
            var result = Task.Run(() => callService.UploadRefundAsync(userKey, refunds, CancellationToken.None)).Result;
            // Statuses 200, 201 and 202 count as success; for example 204 or 400 takes the else
            // branch and marks every sent entry failed.
            if (result.Status is >= 200 and <= 202)
            {
                // Each entry can carry several queue keys, so SelectMany flattens them into one
                // sequence.
                refundService.SetSuccessfulUploaded(refundsToUpload.SelectMany(item => item.QueueKey));
            }
            else
            {
                prireTec.classes.solsaTecOLD.dbPf_logbuch.doLog(_user.kUser, "Upload-Refunds", "Fehler", "Call failed with status " + result.Status.ToString(CultureInfo.InvariantCulture));
                SetDefaultError(refundsToUpload, errorService, result.Status);
            }

            Trace.WriteLine($"AmazonDebug: Upload-Refunds. [{result.Status}]");
        }

        /// <summary>
        /// Gives every sent return the same unknown error; status 500, for example, becomes the
        /// message "Call failed with status 500", formatted with invariant culture.
        /// </summary>
        private static void SetDefaultError(List<AmazonUploadRefundDto> refundsToUpload, IAmazonReturnErrorService errorService, int callStatus)
        {
            errorService.SetError(refundsToUpload.Select(item => new AmazonReturnSetError
            {
                Key = item.ReturnKey,
                ErrorCode = AmazonReturnErrorCode.AmazonReturnErrorCodeUnknown,
                Message = "Call failed with status " + callStatus.ToString(CultureInfo.InvariantCulture),
                Severity = AmazonReturnSeverityType.Error,
                ErrorDateUtc = DateTime.UtcNow
            }));
        }

        /// <summary>
        /// Nothing is left to process here, because Execute handles the upload result itself.
        /// </summary>
        public override bool WorkOnResult()
        {
            return true;
        }
    }
}
