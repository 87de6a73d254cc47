/*
 * Wraps the Amazon Pay web store client to list finished settlement reports, open one report
 * document for reading, and create refunds. The constructor builds one configuration that is
 * shared by the client and by the check that picks the sandbox or production report type.
 * GetSettlementReports, GetSettlementReport and CreateRefund each pass their response to
 * AssertApiResponse, which turns a failed response into an AmazonPayClientException. That message
 * uses the parsed ErrorResponse when the error body has a reason code, and otherwise falls back to
 * the raw response text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Amazon.Pay.API;
using Amazon.Pay.API.Exceptions;
using Amazon.Pay.API.Types;
using Amazon.Pay.API.WebStore;
using Amazon.Pay.API.WebStore.Refund;
using Amazon.Pay.API.WebStore.Reports;
using Amazon.Pay.API.WebStore.Types;
using Newtonsoft.Json;
using Environment = Amazon.Pay.API.Types.Environment;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.API
{
	// API documentation: https://github.com/amzn/amazon-pay-api-sdk-dotnet
	// API documentation version: v2
	internal sealed class AmazonPayApiClient
	{
		private readonly WebStoreClient _webStoreClient;
		/// <summary>
		/// Kept as a field so that GetSettlementReportType can read the environment after
		/// construction.
		/// </summary>
		private readonly ApiConfiguration _apiConfiguration;

		public AmazonPayApiClient(Region region, Environment environment, String publicKeyId, String privateKey)
		{
			_apiConfiguration = new ApiConfiguration(region, environment, publicKeyId, privateKey);
			_webStoreClient = new WebStoreClient(_apiConfiguration);
		}

		/// <summary>
		/// Asks only for settlement reports of the current environment whose processing status is
		/// DONE and that were created at or after start, which is first converted to UTC.
		/// CreatedUntil is left null, so no end of the time range is set.
		/// </summary>
		public IEnumerable<Report> GetSettlementReports(DateTime start)
		{
			var reportType = GetSettlementReportType();
			var reportsRequest = new GetReportsRequest(
				new List<ReportTypes>
				{
					reportType
				},
				new List<ProcessingStatus>
				{
					ProcessingStatus.DONE
				},
				start.ToUniversalTime())
			{
				CreatedUntil = null
			};
			// A new request id header is built for each call, so repeated calls never share an id.
			var reportsResponse = _webStoreClient.GetReports(reportsRequest, CreateUniqueRequestIdHeader());
			AssertApiResponse("GetReports", reportsResponse);
			return reportsResponse.Reports;
		}

		/// <summary>
		/// Returns at once on success. A failure is always thrown, with the method name and HTTP
		/// status in the message.
		/// </summary>
		private static void AssertApiResponse(String apiMethod, AmazonPayResponse response)
		{
			if (response.Success)
			{
				return;
			}
			// A body that is not valid JSON is tolerated. errorResponse stays null and the raw
			// text is reported instead.
			ErrorResponse errorResponse = null;
			try
			{
				errorResponse = JsonConvert.DeserializeObject<ErrorResponse>(response.RawResponse);
			}
			catch (JsonException)
			{
			}
			// Example: a body with reasonCode R and message M is reported as "R > M", followed by
			// one line per error detail. An empty reason code falls through to the raw body.
			if (errorResponse != null && !String.IsNullOrEmpty(errorResponse.ReasonCode))
			{
				throw new AmazonPayClientException($"API call to {apiMethod} failed! HTTP status code: {response.Status}, Response: {errorResponse}");
			}
			throw new AmazonPayClientException($"API call to {apiMethod} failed! HTTP status code: {response.Status}, Response: {response.RawResponse}");
		}

		/// <summary>
		/// Only Sandbox maps to the sandbox report type. Every other environment gets the
		/// production type.
		/// </summary>
		private ReportTypes GetSettlementReportType()
		{
			return _apiConfiguration.Environment == Environment.Sandbox
				? ReportTypes.SANDBOX_SETTLEMENT_REPORT
				: ReportTypes.SETTLEMENT_REPORT;
		}

		/// <summary>
		/// Reads the metadata of one report document and returns a reader for its URL. An empty
		/// compression algorithm or "NONE" (in any case) is accepted. Any other value throws,
		/// naming the algorithm, the document id and the URL.
		/// </summary>
		public SettlementReportReader GetSettlementReport(String reportDocumentId)
		{
			var reportDocumentReponse = _webStoreClient.GetReportDocument(reportDocumentId, CreateUniqueRequestIdHeader());
			AssertApiResponse("GetReportDocument", reportDocumentReponse);
			if (!String.IsNullOrEmpty(reportDocumentReponse.CompressionAlgorithm)
				&& !String.Equals(reportDocumentReponse.CompressionAlgorithm, "NONE"
					, StringComparison.OrdinalIgnoreCase))
			{
				throw new AmazonPayClientException("Zahlung: Der Payment-Report ist mit dem bisher nicht unterstützten Algorithmus "
					+ reportDocumentReponse.CompressionAlgorithm + " gepackt worden. ReportDocumentId: "
					+ reportDocumentReponse.ReportDocumentId + ", URL: "
					+ reportDocumentReponse.URL);
			}
			// The en-US culture is passed on so the reader parses amounts with "." as the decimal
			// separator.
			return new SettlementReportReader(reportDocumentReponse.URL, System.Globalization.CultureInfo.GetCultureInfo("en-US"));
		}

		/// <summary>
		/// The currency text is mapped to the SDK enum before the request is built, so an unknown
		/// code throws before any call is made. Returns the refund id from a successful response.
		/// </summary>
		public String CreateRefund(String captureId, Decimal amount, String currency)
		{
			var refundRequest = new CreateRefundRequest(captureId, amount, GetCurrencyApiVersion2(currency));
			var refundResponse = _webStoreClient.CreateRefund(refundRequest);
			AssertApiResponse("CreateRefund", refundResponse);
			return refundResponse.RefundId;
		}

		/// <summary>
		/// Shape of the JSON error body. The JsonConstructor attribute lets Newtonsoft fill the
		/// get-only properties through the constructor.
		/// </summary>
		[Serializable]
		internal sealed class ErrorResponse
		{
			[JsonConstructor]
			public ErrorResponse(
				[JsonProperty("errorDetails")] List<ErrorDetail> errorDetails,
				[JsonProperty("message")] String message,
				[JsonProperty("reasonCode")] String reasonCode)
			{
				ErrorDetails = errorDetails;
				Message = message;
				ReasonCode = reasonCode;
			}

			[JsonProperty("errorDetails")]
			public IReadOnlyList<ErrorDetail> ErrorDetails { get; }

			[JsonProperty("message")]
			public String Message { get; }

			[JsonProperty("reasonCode")]
			public String ReasonCode { get; }

			/// <summary>
			/// Format is "reason &gt; message", with each detail on its own following line when
			/// there are any.
			/// </summary>
			public override String ToString()
			{
				if (ErrorDetails != null && ErrorDetails.Any())
				{
					return ReasonCode + " > " + Message + System.Environment.NewLine + String.Join(System.Environment.NewLine, ErrorDetails.Select(e => e.ToString()));
				}
				return ReasonCode + " > " + Message;
			}
		}

		[Serializable]
		internal sealed class ErrorDetail
		{
			[JsonConstructor]
			public ErrorDetail(
				[JsonProperty("code")] String code,
				[JsonProperty("message")] String message,
				[JsonProperty("param")] String param)
			{
				Code = code;
				Message = message;
				Param = param;
			}

			[JsonProperty("code")]
			public String Code { get; }

			[JsonProperty("message")]
			public String Message { get; }

			[JsonProperty("param")]
			public String Param { get; }

			/// <summary>
			/// Format is "Detail: code &gt; param &gt; message".
			/// </summary>
			public override String ToString()
			{
				return "Detail: " + Code + " > " + Param + " > " + Message;
			}
		}

		/// <summary>
		/// Matching ignores case, so "eur" finds a member named EUR if the enum has one. A failed
		/// match throws a plain Exception with a localized message that contains the input.
		/// </summary>
		private static Currency GetCurrencyApiVersion2(String currency)
		{
			if (Enum.TryParse(currency, true, out Currency enumCurrency))
			{
				return enumCurrency;
			}
			throw new Exception(String.Format(Resources.ZahlungResources.AmazonPayApiClient_GetCurrencyApiVersion2_Es_konnte_kein_Amazon_Pay_Währungscode_für_die_Währung___0___gefunden_werden_, currency));
		}

		/// <summary>
		/// The header name is fixed, and a new Guid is generated each time.
		/// </summary>
		private Dictionary<String, String> CreateUniqueRequestIdHeader()
		{
			return new Dictionary<String, String>
			{
				{ "x-amzn-RequestId", Guid.NewGuid().ToString() }
			};
		}
	}
}
