/*
 * Wraps the Amazon Pay WebStore SDK client to read charges, refunds and settlement reports,
 * download a report document and create refunds. Most calls pass the shared header builder and run
 * their response through HandleError, which turns an unsuccessful response into an
 * AmazonPayClientException. That exception carries the call name, the status, and either the
 * parsed error or the raw body. Report listing is split by environment: live lists finished
 * reports directly, while sandbox also requests a fresh report when the newest one is older than
 * an hour. Listing follows the API's next-token paging until no token remains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Amazon.Pay.API;
using Amazon.Pay.API.Exceptions;
using Amazon.Pay.API.Types;
using Amazon.Pay.API.WebStore;
using Amazon.Pay.API.WebStore.Charge;
using Amazon.Pay.API.WebStore.Refund;
using Amazon.Pay.API.WebStore.Reports;
using Amazon.Pay.API.WebStore.Types;
using melveFen.Forms.Zahlungsabgleich.Resources;
using Newtonsoft.Json;
using Environment = Amazon.Pay.API.Types.Environment;
using Region = Amazon.Pay.API.Types.Region;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Client
{
    internal sealed class AmazonPayClient
    {
        private readonly WebStoreClient      _client;
        private readonly ApiConfiguration _config;

        public AmazonPayClient(Region region, Environment environment, string publicKeyId, string privateKey)
        {
            _config = new ApiConfiguration(region, environment, publicKeyId, privateKey, AmazonSignatureAlgorithm.Default);
            _client = new WebStoreClient(_config);
        }
        
        /// <summary>
        /// Lists settlement reports created in the last two days; a credential or request problem
        /// surfaces as the exception thrown by HandleError.
        /// </summary>
        public void TestLogin()
        {
            GetSettlementReports(DateTime.Now.AddDays(-2));
        }
        
        public ChargeResponse GetCharge(string chargeId)
        {
            var response = _client.GetCharge(chargeId, GetDefaultHeaders());
            HandleError(nameof(GetCharge), response);

            return response;
        }

        public RefundResponse GetRefund(string refundId)
        {
            var response = _client.GetRefund(refundId, GetDefaultHeaders());
            HandleError(nameof(GetRefund), response);

            return response;
        }

        public IEnumerable<Report> GetSettlementReports(DateTime start, DateTime? ende = null)
        {
            // An end at or after the start of yesterday (UTC) is dropped, which leaves the query
            // open-ended. For example, with UtcNow at 10:00 on day D, an ende of 23:00 on D-1
            // becomes null, while one on D-2 is kept.
            if(ende != null && ende.Value >= DateTime.UtcNow.AddDays(-1).Date)
                ende = null;

            if (_config.Environment == Environment.Sandbox)
                return GetSettlementReportsSandboxEnvironment(start, ende);

            return GetSettlementReportsLiveEnvironment(start, ende);
        }
        
        /// <summary>
        /// Requests a sandbox settlement report for yesterday, from UTC midnight to UTC midnight; a
        /// failure throws via HandleError.
        /// </summary>
        public void RequestSettlementReportsInSandboxEnviroment()
        {
            var         reportType      = ReportTypes._GET_FLAT_FILE_OFFAMAZONPAYMENTS_SANDBOX_SETTLEMENT_DATA_;
            DateTime    createdSince    = DateTime.UtcNow.Date.AddDays(-1);
            DateTime    createdUntil    = DateTime.UtcNow.Date;
                
            var request         = new CreateReportRequest(reportType, createdSince, createdUntil);
            var response        = _client.CreateReport(request, GetDefaultHeaders());
            
            HandleError("CreateReport", response);
        }
        
        private IEnumerable<Report> GetSettlementReportsSandboxEnvironment(DateTime start, DateTime? ende)
        {
            var reportType      = ReportTypes._GET_FLAT_FILE_OFFAMAZONPAYMENTS_SANDBOX_SETTLEMENT_DATA_;
            
            // In the sandbox a given end is widened by one day before querying.
            var reports         = GetSettlementReports(start, reportType, ende == null ? null : ende.Value.AddDays(1)).ToList();

            var lastReportEnd   = DateTime.MinValue;
            
            if (reports.Any())
                lastReportEnd = reports.Select(report => report.ProcessingStartTime).OrderByDescending(endTime => endTime).First();

            var now             = DateTime.UtcNow;
            
            // When the newest report started more than an hour ago, or none exists, a new sandbox
            // report is requested. With no reports it covers the last 14 days; otherwise it starts
            // one hour before the newest start. In both cases it runs up to today's UTC midnight.
            if (lastReportEnd < now.AddHours(-1))
            {
                lastReportEnd = lastReportEnd == DateTime.MinValue ? DateTime.UtcNow.Date.AddDays(-14) : lastReportEnd.AddHours(-1);
                
                const ReportTypes reportType1 = ReportTypes._GET_FLAT_FILE_OFFAMAZONPAYMENTS_SANDBOX_SETTLEMENT_DATA_;
                DateTime createdSince    = lastReportEnd;
                DateTime createdUntil    = DateTime.UtcNow.Date;
                
                var request         = new CreateReportRequest(reportType1, createdSince, createdUntil);
                var response        = _client.CreateReport(request, GetDefaultHeaders());

                // A failed request is only traced, and the reports already listed are still
                // returned.
                if (!response.Success)
                    System.Diagnostics.Trace.WriteLine("Fehler beim Erzeugen der Sandbox-Settlement-Reports");
            } 
           
            return reports;
        }

        private IEnumerable<Report> GetSettlementReportsLiveEnvironment(DateTime start, DateTime? ende)
        {
            var reportType = ReportTypes._GET_FLAT_FILE_OFFAMAZONPAYMENTS_SETTLEMENT_DATA_;
            
            return GetSettlementReports(start, reportType, ende);
        }
        
        private IEnumerable<Report> GetSettlementReports(DateTime start, ReportTypes reportType, DateTime? ende)
        {
            var reports = new List<Report>();
            
            string nextToken = null;
            
            do
            {
                // The first page carries the filters: report type, DONE status, created since
                // start and optionally until ende, both in UTC. Later pages send only the next
                // token and a page size of 10.
                var request = !string.IsNullOrEmpty(nextToken)
                                  ? new GetReportsRequest(null, null, null, null, 10, nextToken)
                                  : new GetReportsRequest(
                                    new List<ReportTypes> { reportType },
                                    new List<ProcessingStatus> { ProcessingStatus.DONE },
                                    createdSince: start.ToUniversalTime(),
                                    pageSize: 10)
                                  {
                                      CreatedUntil = ende?.ToUniversalTime()
                                  };

                var response = _client.GetReports(request, GetDefaultHeaders());
                HandleError("GetReports", response);

                reports.AddRange(response.Reports);
                nextToken = response.NextToken;
            } while (!string.IsNullOrEmpty(nextToken));

            return reports;
        }

        private static void HandleError(string callName, AmazonPayResponse response)
        {
            if (response.Success)
                return;
            
            ErrorResponse errorResponse = null;
            try
            {
                // The body may not be the error JSON, so parse failures are swallowed and the raw
                // body is used below.
                errorResponse = JsonConvert.DeserializeObject<ErrorResponse>(response.RawResponse);
            }
            catch (JsonException)
            {
            }
            catch (ArgumentException)
            {
            }

            // A parsed body without a reason code counts as unparsed, so the message falls back to
            // the raw response.
            if (errorResponse != null && !string.IsNullOrEmpty(errorResponse.ReasonCode))
                throw new AmazonPayClientException($"{callName} ({response.Status}) - {errorResponse}");
            
            throw new AmazonPayClientException($"{callName} ({response.Status}) - {response.RawResponse}");
        }

        /// <summary>
        /// Shape of the error JSON body. ToString gives "ReasonCode - Message", followed by one
        /// line per detail when details exist.
        /// </summary>
        [Serializable]
        internal sealed class ErrorResponse
        {
            [JsonConstructor]
            public ErrorResponse([JsonProperty("errorDetails")] List<ErrorDetail> errorDetails,
                                 [JsonProperty("message")] string message,
                                 [JsonProperty("reasonCode")] string reasonCode)
            {
                ErrorDetails = errorDetails;
                Message      = message;
                ReasonCode   = reasonCode;
            }

            [JsonProperty("errorDetails")]
            public IReadOnlyList<ErrorDetail> ErrorDetails { get; }
            
            [JsonProperty("message")]
            public string Message { get; }
            
            [JsonProperty("reasonCode")]
            public string ReasonCode { get; }
            
            public override string ToString()
            {
                if (ErrorDetails != null && ErrorDetails.Any())
                    return $"{ReasonCode} - {Message}{System.Environment.NewLine}{string.Join(System.Environment.NewLine, ErrorDetails.Select(e => e.ToString()))}";

                return ReasonCode + " - " + Message;
            }
        }
        
        [Serializable]
        internal sealed class ErrorDetail
        {
            [JsonConstructor]
            public ErrorDetail([JsonProperty("code")] string code,
                               [JsonProperty("message")] string message,
                               [JsonProperty("param")] string param)
            {
                Code    = code;
                Message = message;
                Param   = param;
            }

            [JsonProperty("code")]
            public string Code { get; }
            
            [JsonProperty("message")]
            public string Message { get; }
            
            [JsonProperty("param")]
            public string Param { get; }

            /// <summary>
            /// For example, code X, param amount and message M give "Error #X in amount: M".
            /// </summary>
            public override string ToString() => $"Error #{Code} in {Param}: {Message}";
        }

        public ISettlementReportReader GetSettlementReport(string reportDocumentId)
        {
            var response = _client.GetReportDocument(reportDocumentId, GetDefaultHeaders());
            HandleError("GetReportDocument", response);
            
            // Only uncompressed documents are accepted: an empty algorithm or "N/A" in any case
            // passes, and anything else throws.
            if(!string.IsNullOrEmpty(response.CompressionAlgorithm) && !string.Equals(response.CompressionAlgorithm, "N/A", StringComparison.OrdinalIgnoreCase))
                throw new AmazonPayClientException($"GetReportDocument: Unexpected CompressionAlgorithm {response.CompressionAlgorithm} in document {response.ReportDocumentId} - url {response.URL}");
            
            // The reader downloads the document URL at once and parses amounts with German
            // culture.
            return new SettlementReportReader(response.URL, System.Globalization.CultureInfo.CreateSpecificCulture("de-DE"));
        }
        
        public string CreateRefund(string captureId, string uniqueId, decimal amount, string currency)
        {
            var request = new CreateRefundRequest(captureId, amount, GetCurrencyApiVersion2(currency));
            // uniqueId is sent as the x-amz-pay-idempotency-key header; it is omitted when empty.
            var response= _client.CreateRefund(request, GetDefaultHeaders(uniqueId));
            HandleError(nameof(CreateRefund), response);

            return response.RefundId;
        }
        
        private static Currency GetCurrencyApiVersion2(string waehrungIso)
        {
            // Case-insensitive match against the Currency enum member names; an unknown code
            // throws with a localized message.
            if (Enum.TryParse(waehrungIso, true, out Currency waehrung))
                return waehrung;

            throw new Exception(string.Format(ZahlungResources.AmazonPayApiClient_GetCurrencyApiVersion2_Es_konnte_kein_Amazon_Pay_Währungscode_für_die_Währung___0___gefunden_werden_, waehrungIso));
        }

        private Dictionary<string, string> GetDefaultHeaders(string uniqueId = null)
        {
            // Without an id, null is passed in place of a header dictionary.
            if (string.IsNullOrEmpty(uniqueId))
                return null;

            return new Dictionary<string, string> { { "x-amz-pay-idempotency-key", uniqueId } };
        }
    }
}
