/*
 * Wraps two Amazon SDK clients for one seller account: a marketplace web service client that lists
 * and downloads settlement reports, and a payments client that issues refunds. Report calls go
 * through SendAndRetry, which keeps two fields across calls to pace itself: the time of the last
 * attempt and a wait interval that grows by one minute on each throttling error. Listed reports
 * come back as ReportInfo objects ordered by end date. A downloaded report is written to a temp
 * file and handed, with the en-US culture, to SettlementReport. Refunds are sent once, outside the
 * retry path.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.API
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using MarketplaceWebService;
    using MarketplaceWebService.Model;
    using OffAmazonPaymentsService;
    using OffAmazonPaymentsService.Model;

    /// <seealso cref="System.Object" />
    public sealed class AmazonPaymentsAPIClient
    {
        /// <summary>
        /// The culture information
        /// </summary>
        readonly System.Globalization.CultureInfo cultureInfo;

        /// <summary>
        /// The seller identifier
        /// </summary>
        readonly string sellerId;

        /// <summary>
        /// The maketplace service
        /// </summary>
        readonly MarketplaceWebService.MarketplaceWebService maketplaceService;

        /// <summary>
        /// The off amazon payments service
        /// </summary>
        readonly OffAmazonPaymentsService.OffAmazonPaymentsServiceClient offAmazonPaymentsService;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="AmazonPaymentsAPIClient"/> is sandbox.
        /// </summary>
        /// <value>
        ///   <c>true</c> if sandbox; otherwise, <c>false</c>.
        /// </value>
        public bool IsSandbox { get; set; }

        /// <summary>
        /// The latest signature time stamp
        /// </summary>
        DateTime latestSigTimeStamp;

        /// <summary>
        /// The time stamp distance
        /// </summary>
        TimeSpan timeStampDist;

        /// <summary>
        /// Initializes a new instance of the <see cref="AmazonPaymentsAPIClient" /> class.
        /// </summary>
        /// <param name="sellerId">The seller identifier.</param>
        /// <param name="awsAccessKey">The aws access key.</param>
        /// <param name="secret">The secret.</param>
        public AmazonPaymentsAPIClient(string sellerId, string awsAccessKey, string secret)
        {
            // MinValue means the first call never waits, since any current time minus MinValue
            // exceeds the zero interval set below.
            this.latestSigTimeStamp = DateTime.MinValue;
            // The pacing interval starts at zero and, within this instance, only ever grows, so
            // once throttled, every later request made within the interval of the previous one
            // sleeps.
            this.timeStampDist = TimeSpan.FromSeconds(0);
            string sdkUserAgent = this.GetType().Assembly.GetName().Version.ToString();
            // Credentials and seller id are trimmed, so stray whitespace from configuration input
            // does not reach the request.
            this.sellerId = sellerId.Trim();

            MarketplaceWebServiceConfig maketplaceConfig = new MarketplaceWebServiceConfig();
            maketplaceConfig.SetUserAgentHeader(
                    "PHP_AmazonPaySDK_Library",
                    sdkUserAgent,
                    "PHP");

            OffAmazonPaymentsServiceConfig offAmazonPaymentsConfig = new OffAmazonPaymentsServiceConfig()
                    .WithUserAgent(
                            "PHP_AmazonPaySDK_Library",
                            sdkUserAgent);

            maketplaceConfig.ServiceURL = " https://mws.amazonservices.com";
            offAmazonPaymentsConfig.ServiceURL = "https://payments.amazon.com";

            // The en-US culture is kept for parsing downloaded report files, independent of the
            // machine's regional settings.
            this.cultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");

            this.maketplaceService = new MarketplaceWebServiceClient(awsAccessKey.Trim(), secret.Trim(), maketplaceConfig);

            this.offAmazonPaymentsService = new OffAmazonPaymentsServiceClient(
                    "PHP_AmazonPaySDK_Library",
                    sdkUserAgent,
                    awsAccessKey.Trim(),
                    secret.Trim(),
                    offAmazonPaymentsConfig);
        }

        /// <summary>
        /// Gets the type of the settlement report.
        /// </summary>
        /// <value>
        /// The type of the settlement report.
        /// </value>
        string SettlementReportType
        {
            get
            {
                // Sandbox accounts need the report type with the sandbox prefix; otherwise the
                // listing filter would match no reports.
                if (this.IsSandbox)
                {
                    return "SANDBOX__GET_V2_SETTLEMENT_REPORT_DATA_FLAT_FILE_V2";
                }
                else
                {
                    return "_GET_V2_SETTLEMENT_REPORT_DATA_FLAT_FILE_V2";
                }
            }
        }

        /// <summary>
        /// Gets the settlement reports.
        /// </summary>
        /// <param name="start">The start.</param>
        /// <param name="end">The end.</param>
        /// <returns></returns>
        public IEnumerable<ReportInfo> GetSettlementReports(DateTime? start, DateTime? end)
        {
            // Only finished reports of the settlement type are requested, at most 100 per call; no
            // further pages are fetched.
            var request = new GetReportRequestListRequest()
                    .WithMerchant(this.sellerId)
                    .WithReportProcessingStatusList(new StatusList()
                            .WithStatus(new[] { "_DONE_" }))
                    .WithReportTypeList(new TypeList()
                            .WithType(new[] { this.SettlementReportType }))
                    .WithMaxCount(100);

            if (start.HasValue)
            {
                // Local bounds are converted to UTC before being sent; an unset bound leaves that
                // side of the range open.
                request.RequestedFromDate = start.Value.ToUniversalTime();
            }

            if (end.HasValue)
            {
                request.RequestedToDate = end.Value.ToUniversalTime();
            }

            var response = this.SendAndRetry(() => this.maketplaceService.GetReportRequestList(request));

            if (response.IsSetGetReportRequestListResult())
            {
                // The query is deferred and sorted ascending by local end date; reports without an
                // end date sort before all others.
                return response.GetReportRequestListResult.ReportRequestInfo
                        .Select(report => new ReportInfo(report))
                        .OrderBy(report => report.EndDate);
            }
            else
            {
                // A response without a result yields an empty sequence rather than null, so
                // callers can enumerate directly.
                return Enumerable.Empty<ReportInfo>();
            }
        }

        /// <summary>
        /// Gets the settlement report.
        /// </summary>
        /// <param name="reportId">The report identifier.</param>
        /// <returns></returns>
        public SettlementReport GetSettlementReport(string reportId)
        {
            // The SDK writes the report body into the given stream, so a temp file serves as the
            // download target.
            string fileName = Path.GetTempFileName();

            Trace.WriteLine("Downloading report " + reportId + " to file " + fileName + "...");
            using (FileStream fileStream = File.Open(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                var request = new GetReportRequest()
                        .WithMerchant(this.sellerId)
                        .WithReportId(reportId)
                        .WithReport(fileStream);

                // The using block closes the stream after the download, before SettlementReport
                // reopens the file by name.
                this.SendAndRetry(() => this.maketplaceService.GetReport(request));
            }

            return new SettlementReport(fileName, this.cultureInfo);
        }

        /// <summary>
        /// Sends the refund.
        /// </summary>
        /// <param name="captureId">The capture identifier.</param>
        /// <param name="refundReferenceId">The refund reference identifier.</param>
        /// <param name="refundNote">The refund note.</param>
        /// <param name="amount">The amount.</param>
        /// <param name="currencyCode">The currency code.</param>
        /// <exception cref="Exception">Refund processing failed.</exception>
        public void SendRefund(string captureId, string refundReferenceId, string refundNote, decimal amount, string currencyCode)
        {
            // The amount is formatted with two decimals in invariant culture, for example 12.5
            // becomes "12.50" and 3.456 becomes "3.46", so a comma decimal separator never reaches
            // the request.
            var response = this.offAmazonPaymentsService.Refund(new RefundRequest()
                                                        .WithAmazonCaptureId(captureId)
                                                        .WithRefundAmount(new Price()
                                                                .WithAmount(amount.ToString("0.00", CultureInfo.InvariantCulture))
                                                                .WithCurrencyCode(currencyCode))
                                                        .WithSellerId(this.sellerId)
                                                        .WithSellerRefundNote(refundNote)
                                                        .WithRefundReferenceId(refundReferenceId));

            // A response without a refund result is treated as failure; this call is not retried.
            if (!response.IsSetRefundResult())
            {
                throw new Exception("Refund processing failed. Bitte wenden Sie sich an www.plugin-support.example");
            }
        }

        /// <summary>
        /// Sends the and retry.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="send">The send action.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException">send</exception>
        T SendAndRetry<T>(Func<T> send)
        {
            if (send == null)
            {
                throw new System.ArgumentNullException("send");
            }

            // Three attempts in total: the first call plus at most two retries, and only after
            // throttling errors.
            int retries = 3;
            while (retries > 0)
            {
                try
                {
                    // The check compares the time since the last attempt with the interval, but
                    // the sleep is always the full interval, not the remainder. Example: after one
                    // throttle the interval is one minute, so the next attempt waits one minute.
                    if (DateTime.Now - this.latestSigTimeStamp < this.timeStampDist)
                    {
                        Thread.Sleep(this.timeStampDist);
                    }

                    return send();
                }
                catch (MarketplaceWebServiceException mwsException)
                {
                    // All exception details are traced before the error is classified, so the log
                    // also covers errors that are rethrown at once.
                    Trace.WriteLine("Message: " + mwsException.Message);
                    Trace.WriteLine("HTTP Status Code: " + mwsException.StatusCode);
                    Trace.WriteLine("Error Code: " + mwsException.ErrorCode);
                    Trace.WriteLine("Error Type: " + mwsException.ErrorType);
                    Trace.WriteLine("Request ID: " + mwsException.RequestId);
                    Trace.WriteLine("XML: " + mwsException.XML);
                    Trace.WriteLine("ResponseHeaderMetadata: " + mwsException.ResponseHeaderMetadata);

                    retries--;
                    switch (mwsException.ErrorCode)
                    {
                        case "RequestThrottled":

                            // Each throttle adds a minute: after the first the wait is one minute,
                            // after the second two minutes, and the third throttle rethrows.
                            this.timeStampDist += TimeSpan.FromMinutes(1);

                            if (retries <= 0)
                            {
                                throw;
                            }
                            else
                            {
                                continue;
                            }

                        default:
                            // Errors other than throttling are not retried and propagate to the
                            // caller unchanged.
                            throw;
                    }
                }
                finally
                {
                    // Runs after every attempt, successful or not, so the pacing check measures
                    // from the end of the latest request.
                    this.latestSigTimeStamp = DateTime.Now;
                }
            }

            // The loop leaves only through return or throw, so this line is not reached by the
            // branches above.
            throw new Exception("Failed to call API.");
        }
    }
}
