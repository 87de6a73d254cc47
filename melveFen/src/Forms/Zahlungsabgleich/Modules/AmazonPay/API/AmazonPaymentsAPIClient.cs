/*
 * Wraps two Amazon clients for one seller: a Marketplace Web Service client that lists finished
 * settlement reports and downloads one, and a payments client that sends refunds. Both are built
 * in the constructor from the same trimmed key pair, and the sandbox flag picks the payments
 * endpoint and the report type. Report calls go through Execute, which retries throttled requests
 * and spaces later calls using the shared timing fields. A downloaded report goes to a temporary
 * file that the returned SettlementReport then owns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using CYLATRO.Shared.Exceptions;
using LumenWorks.Framework.IO.Csv;
using lanvaFen;
using MarketplaceWebService;
using MarketplaceWebService.Model;
using OffAmazonPaymentsService;
using OffAmazonPaymentsService.Model;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.API
{
	public sealed class AmazonPaymentsAPIClient
	{
		private readonly CultureInfo        _cultureInfo;
		private readonly string             _sellerId;
		private readonly MarketplaceWebService.MarketplaceWebService       _marketplaceClient;
		private readonly OffAmazonPaymentsServiceClient      _apClient;
		private readonly bool               _isSandbox;
		/// <summary>
		/// Set after every Execute attempt; MinValue together with a zero pause means the first
		/// call never waits.
		/// </summary>
		private          DateTime                _lastApiCall    = DateTime.MinValue;
		/// <summary>
		/// Pause applied before calls; it grows by one minute per throttled response and is kept
		/// for the life of the instance.
		/// </summary>
		private          TimeSpan                _sleepDuration  = TimeSpan.FromSeconds(0);

		public bool IsSandbox
		{
			get { return _isSandbox; }
		}

		public AmazonPaymentsAPIClient(string sellerId, string awsAccessKey, string secret, bool useSandbox)
		{
			string fileVersion = typeof(AmazonPaymentsAPIClient).Assembly.GetName().Version.ToString();
			_sellerId  = sellerId.Trim();
			// Only a null key is rejected; a blank key trims to an empty string and passes on.
			string trimmedAccessKey = awsAccessKey?.Trim();
			if (trimmedAccessKey is null)
			{
				throw new SolvableException("Fehler bei der Event-Accountdaten-Angabe", "Kein gültiger AWS-Access-Key angegeben");
			}
			awsAccessKey = trimmedAccessKey;

			string trimmedSecret = secret?.Trim();
			if (trimmedSecret is null)
			{
				throw new SolvableException("Fehler bei der Event-Accountdaten-Angabe", "Kein gültiges AWS-Secret angegeben");
			}
			secret = trimmedSecret;

			_isSandbox = useSandbox;
			
			var mwsConfig         = new MarketplaceWebServiceConfig();
			var paymentsAPIConfig = new OffAmazonPaymentsServiceConfig();
			mwsConfig.SetUserAgentHeader("jtlevent", fileVersion, "QUADEDOR",
				Array.Empty<string>());
			paymentsAPIConfig.WithUserAgent("jtlevent", fileVersion);
			mwsConfig.ServiceURL         = "https://mws.amazonservices.de";
			paymentsAPIConfig.ServiceURL = (IsSandbox ? "https://pay-api.amazon.eu/sandbox" : "https://pay-api.amazon.eu/live");
			// Passed to each SettlementReport to read its entry values.
			_cultureInfo           = CultureInfo.CreateSpecificCulture("en-GB");
			_marketplaceClient     = new MarketplaceWebServiceClient(awsAccessKey, secret, mwsConfig);
			_apClient              = new OffAmazonPaymentsServiceClient("jtlevent", fileVersion, awsAccessKey, secret, paymentsAPIConfig);
		}

		private string SettlementReportType
		{
			get
			{
				if (!IsSandbox)
				{
					return "_GET_V2_SETTLEMENT_REPORT_DATA_FLAT_FILE_V2_";
				}
				return "_GET_V2_SETTLEMENT_REPORT_DATA_FLAT_FILE_V2_SANDBOX_";
			}
		}

		public IEnumerable<ReportInfo> GetSettlementReports(DateTime? start, DateTime? end)
		{
			// Requests at most 100 report requests that finished processing, of the settlement
			// type matching the sandbox flag.
			var request = new GetReportRequestListRequest().WithMerchant(_sellerId).WithReportProcessingStatusList(new StatusList().WithStatus("_DONE_")).WithReportTypeList(new TypeList().WithType(SettlementReportType))
				.WithMaxCount(100);
			if (start.HasValue)
			{
				// Bounds go out in UTC; ReportInfo turns the returned dates back into local time.
				request.RequestedFromDate = start.Value.ToUniversalTime();
			}

			if (end.HasValue)
			{
				request.RequestedToDate = end.Value.ToUniversalTime();
			}

			GetReportRequestListResponse result = Execute(() => _marketplaceClient.GetReportRequestList(request));
			if (result.IsSetGetReportRequestListResult())
			{
				// Ascending by EndDate; the default nullable comparer puts reports without an end
				// date first. The query is deferred until the caller enumerates it.
				return result.GetReportRequestListResult.ReportRequestInfo.Select((report => new ReportInfo(report))).OrderBy((report => report.EndDate));
			}
			return Enumerable.Empty<ReportInfo>();
		}

		public SettlementReport GetSettlementReport(string reportId)
		{
			string tempFileName = Path.GetTempFileName();
			Trace.WriteLine("Downloading report " + reportId + " to " + tempFileName + "...");
			// The stream is closed before SettlementReport reopens the file, and the caller must
			// dispose the returned report, which passes the path to PathHelper.LoescheDatei.
			using (FileStream outputStream = File.Open(tempFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
			{
				GetReportRequest request = new GetReportRequest().WithMerchant(_sellerId).WithReportId(reportId).WithReport(outputStream);
				Execute(() => _marketplaceClient.GetReport(request));
			}
			return new SettlementReport(tempFileName, _cultureInfo);
		}

		public void SendRefund(string captureId, string refundReferenceId, string refundNote, decimal amount, string currencyCode)
		{
			// The amount uses two decimals and a dot in any culture, e.g. 12.5 becomes "12.50".
			// This call bypasses Execute, so it gets no throttle retry.
			RefundResponse result = _apClient.Refund(new RefundRequest().WithAmazonCaptureId(captureId).WithRefundAmount(new Price().WithAmount(amount.ToString("#0.00", CultureInfo.InvariantCulture)).WithCurrencyCode(currencyCode))
				.WithSellerId(_sellerId).WithSellerRefundNote(refundNote)
				.WithRefundReferenceId(refundReferenceId));
			if (!result.IsSetRefundResult())
			{
				throw new Exception("Keine existierende und gültige Zahlung gefunden.");
			}
		}

		/// <summary>
		/// Makes up to three attempts. Only a MarketplaceWebServiceException with code
		/// RequestThrottled is retried; other codes are logged and rethrown at once, and other
		/// exception types pass through. Example: the first throttle sets a one-minute pause, the
		/// second a two-minute pause, and the third is rethrown.
		/// </summary>
		private T Execute<T>(Func<T> serviceCall)
		{
			if (serviceCall == null)
			{
				throw new ArgumentNullException("The delegate was empty, service call failed.");
			}
			int attemptsLeft = 3;
			while (attemptsLeft > 0)
			{
				try
				{
					// Sleeps for the whole pause, not just the remaining time, whenever the last
					// attempt was more recent than the pause length.
					if (DateTime.Now - _lastApiCall < _sleepDuration)
					{
						Thread.Sleep(_sleepDuration);
					}
					return serviceCall();
				}
				catch (MarketplaceWebServiceException ex)
				{
					Trace.WriteLine("Caught Exception: " + ex.Message);
					Trace.WriteLine("Response Status Code: " + ex.StatusCode);
					Trace.WriteLine("Error Code: " + ex.ErrorCode);
					Trace.WriteLine("Error Type: " + ex.ErrorType);
					Trace.WriteLine("Request ID: " + ex.RequestId);
					Trace.WriteLine("XML: " + ex.XML);
					Trace.WriteLine("ResponseHeaderMetadata: " + ex.ResponseHeaderMetadata);
					attemptsLeft--;
					if (ex.ErrorCode == "RequestThrottled")
					{
						_sleepDuration += TimeSpan.FromMinutes(1.0);
						if (attemptsLeft <= 0)
						{
							throw;
						}
						continue;
					}
					throw;
				}
				finally
				{
					// Runs after success and failure alike, so the next attempt is measured from
					// this one.
					_lastApiCall = DateTime.Now;
				}
			}
			throw new Exception("Failed to process service call after retries.");
		}
	}
}
